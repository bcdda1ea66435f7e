using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Linq;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using ASCOM;
using ASCOM.DeviceInterface;
using ASCOM.Utilities;

namespace ASCOM.SeeingMonitor.ObservingConditions
{
    //
    // Your driver's DeviceID is ASCOM.SeeingMonitor.ObservingConditions
    //
    // The Guid attribute sets the CLSID for ASCOM.SeeingMonitor.ObservingConditions
    // The ClassInterface/None attribute prevents an empty interface called
    // _ObservingConditions from being created and used as the [default] interface
    //

    /// <summary>
    /// ASCOM ObservingConditions Driver that reads seeing data from the SeeingMonitor log file.
    /// </summary>
    [Guid("9050E47D-1F46-4467-9CC5-44778736D773")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ASCOM.SeeingMonitor.ObservingConditions")]
    public class ObservingConditions : IObservingConditions
    {
        /// <summary>
        /// ASCOM DeviceID (COM ProgID) for this driver.
        /// The DeviceID is used by ASCOM applications to load the driver at runtime.
        /// </summary>
        internal static string driverID = "ASCOM.SeeingMonitor.ObservingConditions";
        /// <summary>
        /// Driver description that displays in the ASCOM Chooser.
        /// </summary>
        private static string driverDescription = "SeeingMonitor Seeing (StarFWHM) Driver";

        private Util utilities;  ///< Private variable to hold an ASCOM Utilities object.
        public TraceLogger tl;  ///< Variable to hold the trace logger object.

        private bool connectedState;  ///< Private variable to hold the connected state.

        /// <summary>
        /// Private variable to hold the seeing log file or directory path.
        /// </summary>
        private string seeingDataFilePath;

        /// <summary>
        /// Private variable to hold the last file read time.
        /// </summary>
        private DateTime lastSeeingFileReadTime = DateTime.MinValue;

        /// <summary>
        /// Private variable to cache the seeing value.
        /// </summary>
        private double cachedSeeingValue;

        /// <summary>
        /// Private variable to store cache timeout.
        /// </summary>
        private TimeSpan cacheTimeout = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Initializes a new instance of the <see cref="SeeingMonitor.ObservingConditions" /> class.
        /// Must be public for COM registration.
        /// </summary>
        public ObservingConditions()
        {
            // The trace logger is enabled before the profile is read so construction is always
            // logged; ReadProfile then replaces Enabled with the stored "Trace Level" setting,
            // which defaults to false.
            tl = new TraceLogger("", "SeeingMonitor");
            tl.Enabled = true;
            tl.LogMessage("ObservingConditions", "Starting initialization");

            connectedState = false;  // Initialise connected to false
            utilities = new Util();  // Initialise util object

            // Must run after tl is created, because ReadProfile assigns tl.Enabled and would throw
            // on a null logger.
            ReadProfile(); // Read device configuration from the ASCOM Profile store
            tl.LogMessage("ObservingConditions", "Completed initialization");
        }


        //
        // PUBLIC COM INTERFACE IObservingConditions IMPLEMENTATION
        //

        #region Common properties and methods.

        /// <summary>
        /// Displays the Setup Dialog form. If the user clicks the OK button to dismiss the form, then
        /// the new settings are saved, otherwise the old values are reloaded.
        /// THIS IS THE ONLY PLACE WHERE SHOWING USER INTERFACE IS ALLOWED!
        /// </summary>
        public void SetupDialog()
        {
            tl.LogMessage("SetupDialog", "Showing setup dialog");

            // consider only showing the setup dialog if not connected
            // or call a different dialog if connected
            if (connectedState)
            {
                MessageBox.Show("Already connected, disconnect before changing settings");
                return;
            }

            // The form runs on its own STA thread because Windows Forms dialogs need a
            // single-threaded apartment, and the COM caller's thread may not be one. Join blocks
            // SetupDialog until the form closes, so the profile is written before control returns
            // to the client.
            Thread setupThread = new Thread(ShowSetupDialogForm);
            setupThread.SetApartmentState(ApartmentState.STA);
            setupThread.Start();
            setupThread.Join();
        }

        /// <summary>
        /// Shows the setup dialog form in a new thread to avoid blocking the ASCOM client.
        /// </summary>
        private void ShowSetupDialogForm()
        {
            using (SetupDialogForm F = new SetupDialogForm(this))
            {
                // The form writes the path and trace flag straight into this driver, so on OK they
                // are persisted here; on Cancel the profile is not rewritten.
                var result = F.ShowDialog();
                if (result == DialogResult.OK)
                {
                    WriteProfile(); // persist device configuration values to the ASCOM Profile store
                }
            }
        }

        /// <summary>Returns the list of custom action names supported by this driver.</summary>
        public ArrayList SupportedActions
        {
            get
            {
                tl.LogMessage("SupportedActions Get", "Returning empty arraylist");
                return new ArrayList();
            }
        }

        /// <summary>Invokes the specified device-specific custom action.</summary>
        public string Action(string actionName, string actionParameters)
        {
            throw new ASCOM.NotImplementedException("Action");
        }

        /// <summary>
        /// Transmits an arbitrary string to the device and does not wait for a response.
        /// </summary>
        /// <param name="command">The literal command string to be transmitted.</param>
        /// <param name="raw">
        /// if set to <c>true</c> the string is transmitted 'as-is'.
        /// If set to <c>false</c> then protocol framing characters may be added prior to transmission.
        /// </param>
        public void CommandBlind(string command, bool raw)
        {
            throw new ASCOM.NotImplementedException("CommandBlind");
        }

        /// <summary>
        /// Transmits an arbitrary string to the device and waits for a boolean response.
        /// Optionally protocol framing characters may be added to the string before transmission.
        /// </summary>
        /// <param name="command">The literal command string to be transmitted.</param>
        /// <param name="raw">
        /// if set to <c>true</c> the string is transmitted 'as-is'.
        /// If set to <c>false</c> then protocol framing characters may be added prior to transmission.
        /// </param>
        /// <returns>
        /// Returns the interpreted boolean response received from the device.
        /// </returns>
        public bool CommandBool(string command, bool raw)
        {
            throw new ASCOM.NotImplementedException("CommandBool");
        }

        /// <summary>
        /// Transmits an arbitrary string to the device and waits for a string response.
        /// Optionally protocol framing characters may be added to the string before transmission.
        /// </summary>
        /// <param name="command">The literal command string to be transmitted.</param>
        /// <param name="raw">
        /// if set to <c>true</c> the string is transmitted 'as-is'.
        /// If set to <c>false</c> then protocol framing characters may be added prior to transmission.
        /// </param>
        /// <returns>
        /// Returns the string response received from the device.
        /// </returns>
        public string CommandString(string command, bool raw)
        {
            throw new ASCOM.NotImplementedException("CommandString");
        }

        /// <summary>
        /// Releases all resources held by this device.
        /// </summary>
        public void Dispose()
        {
            // Clean up the tracelogger and util objects
            tl.Enabled = false;
            tl.Dispose();
            tl = null;
            utilities.Dispose();
            utilities = null;
        }

        /// <summary>
        /// Gets or sets the connected state of the device.
        /// </summary>
        public bool Connected
        {
            get
            {
                tl.LogMessage("Connected", "Get " + connectedState.ToString());
                return connectedState;
            }
            set
            {
                tl.LogMessage("Connected", "Set " + value.ToString());
                // Setting the current state again is a no-op, so a repeated connect does not
                // re-run the path checks.
                if (value == connectedState)
                {
                    return;
                }

                if (value)
                {
                    // Validate the seeing file or directory path
                    if (string.IsNullOrEmpty(seeingDataFilePath))
                    {
                        tl.LogMessage("Connected", "Error: No Seeing data path configured");
                        throw new ASCOM.InvalidOperationException("No Seeing data path configured. Please configure a path in ASCOM setup.");
                    }

                    // The path may name either a single log file or a folder; connecting fails
                    // only when it is neither.
                    if (!File.Exists(seeingDataFilePath) && !Directory.Exists(seeingDataFilePath))
                    {
                        tl.LogMessage("Connected", "Error: Seeing path not found: " + seeingDataFilePath);
                        throw new ASCOM.InvalidOperationException("Seeing file or directory not found: " + seeingDataFilePath);
                    }

                    // If path is a directory, validate that it contains at least one .txt file
                    if (Directory.Exists(seeingDataFilePath))
                    {
                        // Same search order as ReadSeeingFromFile: SeeingLog_*.txt first, then any
                        // *.txt, so a folder that passes here also yields a file there, unless its
                        // files are removed later.
                        string[] files = Directory.GetFiles(seeingDataFilePath, "SeeingLog_*.txt");
                        if (files.Length == 0)
                        {
                            // Try any .txt file
                            files = Directory.GetFiles(seeingDataFilePath, "*.txt");
                            if (files.Length == 0)
                            {
                                tl.LogMessage("Connected", "Warning: No .txt files found in Seeing directory");
                                throw new ASCOM.InvalidOperationException("No .txt files found in Seeing directory: " + seeingDataFilePath);
                            }
                        }
                        tl.LogMessage("Connected", "Found " + files.Length + " Seeing file(s) in directory");
                    }

                    connectedState = true;
                    tl.LogMessage("Connected", "Connected to Seeing path: " + seeingDataFilePath);
                }
                else
                {
                    connectedState = false;
                    tl.LogMessage("Connected", "Disconnected");
                }
            }
        }

        /// <summary>
        /// Returns a description of the device, such as manufacturer and model number.
        /// </summary>
        public string Description
        {
            get
            {
                tl.LogMessage("Description Get", driverDescription);
                return driverDescription;
            }
        }

        /// <summary>
        /// Returns a description of the driver, such as that it records chart traces for example.
        /// </summary>
        public string DriverInfo
        {
            get
            {
                string driverInfo = "SeeingMonitor Seeing File Reader ObservingConditions Driver. Reads star FWHM (seeing) data from the SeeingMonitor log file.";
                tl.LogMessage("DriverInfo Get", driverInfo);
                return driverInfo;
            }
        }

        /// <summary>
        /// Returns a string containing only the major and minor version of the driver.
        /// </summary>
        public string DriverVersion
        {
            get
            {
                System.Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                string driverVersion = string.Format(CultureInfo.InvariantCulture, "{0}.{1}", version.Major, version.Minor);
                tl.LogMessage("DriverVersion Get", driverVersion);
                return driverVersion;
            }
        }

        /// <summary>
        /// The interface version number that this device supports.
        /// </summary>
        public short InterfaceVersion
        {
            get
            {
                tl.LogMessage("InterfaceVersion Get", "1");
                return Convert.ToInt16("1");
            }
        }

        /// <summary>
        /// The short name of the driver, for display purposes
        /// </summary>
        public string Name
        {
            get
            {
                string name = "SeeingMonitor Seeing Reader";
                tl.LogMessage("Name Get", name);
                return name;
            }
        }

        #endregion

        #region IObservingConditions Implementation


        /// <summary>
        /// Returns 0.0 so clients read the value as instantaneous; setting 0.0 is accepted, any other period throws.
        /// </summary>
        public double AveragePeriod { get { tl.LogMessage("AveragePeriod", "Get - 0.0"); return 0.0; } set { tl.LogMessage("AveragePeriod", "Set " + value.ToString() + (value == 0.0 ? "" : " - not implemented")); if (value != 0.0) throw new ASCOM.NotImplementedException("AveragePeriod (set)"); } }

        public double CloudCover { get { tl.LogMessage("CloudCover", "Get - Not implemented"); throw new ASCOM.NotImplementedException("CloudCover (get)"); } }

        public double DewPoint { get { tl.LogMessage("DewPoint", "Get - Not implemented"); throw new ASCOM.NotImplementedException("DewPoint (get)"); } }

        public double Humidity { get { tl.LogMessage("Humidity", "Get - Not implemented"); throw new ASCOM.NotImplementedException("Humidity (get)"); } }

        public double Pressure { get { tl.LogMessage("Pressure", "Get - Not implemented"); throw new ASCOM.NotImplementedException("Pressure (get)"); } }

        public double RainRate { get { tl.LogMessage("RainRate", "Get - Not implemented"); throw new ASCOM.NotImplementedException("RainRate (get)"); } }

        public double SkyBrightness { get { tl.LogMessage("SkyBrightness", "Get - Not implemented"); throw new ASCOM.NotImplementedException("SkyBrightness (get)"); } }

        public double SkyQuality { get { tl.LogMessage("SkyQuality", "Get - Not implemented"); throw new ASCOM.NotImplementedException("SkyQuality (get)"); } }

        public double SkyTemperature { get { tl.LogMessage("SkyTemperature", "Get - Not implemented"); throw new ASCOM.NotImplementedException("SkyTemperature (get)"); } }

        /// <summary>
        /// Gets the Seeing (Star FWHM) from the SeeingMonitor log file.
        /// </summary>
        /// <value>Seeing in arcseconds (FWHM of stars)</value>
        public double StarFWHM
        {
            get
            {
                CheckConnected("StarFWHM");
                double seeingValue = ReadSeeingFromFile();
                tl.LogMessage("StarFWHM", "Get " + seeingValue.ToString());
                return seeingValue;
            }
        }

        public double Temperature { get { tl.LogMessage("Temperature", "Get - Not implemented"); throw new ASCOM.NotImplementedException("Temperature (get)"); } }

        public double WindDirection { get { tl.LogMessage("WindDirection", "Get - Not implemented"); throw new ASCOM.NotImplementedException("WindDirection (get)"); } }

        public double WindGust { get { tl.LogMessage("WindGust", "Get - Not implemented"); throw new ASCOM.NotImplementedException("WindGust (get)"); } }

        public double WindSpeed { get { tl.LogMessage("WindSpeed", "Get - Not implemented"); throw new ASCOM.NotImplementedException("WindSpeed (get)"); } }

        public void Refresh()
        {
            tl.LogMessage("Refresh", "Force reading of data file");
            // MinValue makes the next StarFWHM read miss the cache, since now minus MinValue
            // always exceeds the 30 second timeout.
            lastSeeingFileReadTime = DateTime.MinValue;  // Force re-read on next access
        }

        public string SensorDescription(string PropertyName)
        {
            tl.LogMessage("SensorDescription", PropertyName);

            // Check if the requested property is supported
            if (PropertyName.Trim().ToLowerInvariant().Equals("starfwhm"))
            {
                return "Seeing in arcseconds";
            }

            tl.LogMessage("SensorDescription", "PropertyName=" + PropertyName + " - not implemented");
            throw new ASCOM.NotImplementedException("SensorDescription(" + PropertyName + ")");
        }

        public double TimeSinceLastUpdate(string PropertyName)
        {
            CheckConnected("TimeSinceLastUpdate");

            if (PropertyName.Trim().ToLowerInvariant().Equals("starfwhm"))
            {
                // This measures time since the last successful file read, not since the monitor
                // wrote the line. Before any read, or after Refresh, lastSeeingFileReadTime is
                // MinValue, so the result is a very large number of seconds.
                double timeSinceLastFile = (DateTime.Now - lastSeeingFileReadTime).TotalSeconds;
                tl.LogMessage("TimeSinceLastUpdate", PropertyName + " = " + timeSinceLastFile.ToString());
                return timeSinceLastFile;
            }

            tl.LogMessage("TimeSinceLastUpdate", PropertyName + " - not implemented");
            throw new ASCOM.NotImplementedException("TimeSinceLastUpdate(" + PropertyName + ")");
        }

        #endregion

        #region Private properties and methods

        /// <summary>Logs and throws an InvalidOperationException if the device is not connected.</summary>
        private void CheckConnected(string message)
        {
            if (!connectedState)
            {
                tl.LogMessage(message, "Not connected");
                throw new InvalidOperationException(message);
            }
        }

        /// <summary>
        /// Opens a text file while allowing other processes to read and write it concurrently,
        /// and returns the file contents as a line-by-line array.
        /// </summary>
        /// <param name="path">Full path of the text file to open.</param>
        /// <returns>Array of text lines from the file (empty array if the file has no content).</returns>
        private static string[] ReadAllLinesShared(string path)
        {
            // FileShare.ReadWrite | FileShare.Delete lets the monitor keep appending to, rotating
            // or deleting the log while it is open here; File.ReadAllLines would fail with a
            // sharing violation against a writer.
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (var reader = new StreamReader(fs))
            {
                var lines = new List<string>();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    lines.Add(line);
                }
                // An empty file gives an empty array, and the caller rejects it through its
                // line-count check.
                return lines.ToArray();
            }
        }

        /// <summary>
        /// Reads the Seeing (Star FWHM) value from the SeeingMonitor log file.
        /// Uses caching to avoid excessive file I/O.
        /// </summary>
        /// <returns>The seeing value in arcseconds.</returns>
        private double ReadSeeingFromFile()
        {
            // Return cached value if less than timeout
            if (DateTime.Now - lastSeeingFileReadTime < cacheTimeout)
            {
                // Within 30 seconds of the last successful read, the file is not touched. A failed
                // read does not update the timestamp, so errors are retried on every call.
                tl.LogMessage("ReadSeeingFromFile", "Returning cached value: " + cachedSeeingValue.ToString());
                return cachedSeeingValue;
            }

            try
            {
                string filePathToRead = seeingDataFilePath;

                // Check if path is a directory
                if (Directory.Exists(seeingDataFilePath))
                {
                    tl.LogMessage("ReadSeeingFromFile", "Path is directory, finding latest Seeing file");

                    // Find the most recently modified Seeing file
                    var files = Directory.GetFiles(seeingDataFilePath, "SeeingLog_*.txt")
                        .OrderByDescending(f => File.GetLastWriteTime(f))
                        .ToArray();

                    if (files.Length == 0)
                    {
                        tl.LogMessage("ReadSeeingFromFile", "No SeeingLog_*.txt files found, trying *.txt");
                        files = Directory.GetFiles(seeingDataFilePath, "*.txt")
                            .OrderByDescending(f => File.GetLastWriteTime(f))
                            .ToArray();
                    }

                    if (files.Length == 0)
                    {
                        throw new ArgumentException("No Seeing files found in directory: " + seeingDataFilePath);
                    }

                    filePathToRead = files[0];
                    tl.LogMessage("ReadSeeingFromFile", "Using latest file: " + Path.GetFileName(filePathToRead));
                }

                tl.LogMessage("ReadSeeingFromFile", "Reading from file: " + filePathToRead);

                // Read all lines shared (allows SeeingMonitor to write while we read)
                string[] lines = ReadAllLinesShared(filePathToRead);

                // Line 0 is taken as a header, so at least one data line is needed beyond it.
                if (lines.Length < 2)
                {
                    throw new ArgumentException("Seeing data file is empty or has no data");
                }

                // Read all lines and find the LAST line with valid Seeing data
                // Skip header (line 0) and process from last line backwards
                double seeingValue = 0;
                bool validValueFound = false;
                // Scans backwards from the end and stops at the first usable line, so the newest
                // valid measurement wins. The index stops at 1 so the header line is never parsed.
                for (int i = lines.Length - 1; i >= 1; i--)
                {
                    var line = lines[i].Trim();
                    if (string.IsNullOrEmpty(line))
                        continue;

                    // Split by tabs (standard format) or spaces
                    string[] columns = line.Split('\t');

                    // If tab split didn't work, try space split
                    if (columns.Length < 4)
                    {
                        columns = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    }

                    if (columns.Length >= 4)
                    {
                        // Parse column 4 (index 3) = Seeing in arcseconds
                        string seeingString = columns[3].Trim();
                        // The invariant culture requires a '.' decimal separator. "1,8" fails to
                        // parse regardless of the Windows locale.
                        if (double.TryParse(seeingString, NumberStyles.Float, CultureInfo.InvariantCulture, out seeingValue))
                        {
                            // Only accept seeing values > 0.5 (filter invalid measurements)
                            // Values below 0.5 usually indicate phantom/invalid star detection
                            if (seeingValue > 0.5)
                            {
                                validValueFound = true;
                                tl.LogMessage("ReadSeeingFromFile", "Parsed Seeing from column 4: " + seeingValue.ToString() + " (from " + columns.Length.ToString() + " columns)");
                                break; // Found valid value, stop searching
                            }
                            else
                            {
                                tl.LogMessage("ReadSeeingFromFile", "Skipping invalid seeing value: " + seeingValue.ToString());
                            }
                        }
                        else
                        {
                            tl.LogMessage("ReadSeeingFromFile", "Could not parse column 4 as double: '" + seeingString + "'");
                        }
                    }
                    else
                    {
                        tl.LogMessage("ReadSeeingFromFile", "Line has only " + columns.Length.ToString() + " columns, need at least 4");
                    }
                }

                if (!validValueFound)
                {
                    throw new ArgumentException("No valid seeing data found in file");
                }

                // Validate seeing value (should be between 0.5 and 20.0 typically)
                if (seeingValue < 0.5 || seeingValue > 20.0)
                {
                    tl.LogMessage("ReadSeeingFromFile", "Warning: Seeing value outside typical range: " + seeingValue.ToString());
                }

                // Cache the value
                cachedSeeingValue = seeingValue;
                // The timestamp is set only after a value passes the checks, so a failed read
                // never yields a stale cached value within the timeout.
                lastSeeingFileReadTime = DateTime.Now;
                tl.LogMessage("ReadSeeingFromFile", "Successfully read Seeing value: " + seeingValue.ToString());

                return seeingValue;
            }
            catch (Exception ex)
            {
                tl.LogMessage("ReadSeeingFromFile", "Error reading file: " + ex.Message);
                // All failures, including missing files, sharing errors and format errors, reach
                // the client as one ASCOM InvalidOperationException with the original message
                // text.
                throw new ASCOM.InvalidOperationException("Error reading Seeing data file: " + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets the path to the SeeingMonitor log file or directory.
        /// If a directory is specified, the driver will find the most recently modified log file.
        /// </summary>
        internal string SeeingDataFilePath
        {
            get { return seeingDataFilePath; }
            // There is no validation here. Connected and ReadSeeingFromFile check the path when
            // they run, and the value is persisted only through WriteProfile.
            set { seeingDataFilePath = value; }
        }

        #region ASCOM Registration

        // Register / Unregister ASCOM and host-side COM registration when called from the
        // ASCOM Platform's Chooser and by all clients when regsvr32.exe is used to register
        // the driver's COM DLL with the system.

        [ComRegisterFunction]
        public static void RegisterASCOM(Type t)
        {
            using (var p = new ASCOM.Utilities.Profile())
            {
                p.DeviceType = "ObservingConditions";
                // The ProgId and the registry DeviceID must stay identical to driverID, or the
                // Chooser cannot load the driver.
                p.Register(ObservingConditions.driverID, ObservingConditions.driverDescription);
            }
        }

        [ComUnregisterFunction]
        public static void UnregisterASCOM(Type t)
        {
            using (var p = new ASCOM.Utilities.Profile())
            {
                p.DeviceType = "ObservingConditions";
                p.Unregister(ObservingConditions.driverID);
            }
        }

        #endregion


        #region Private methods

        /// <summary>
        /// Reads the device-specific setup values stored in the ASCOM Profile store (called from the constructor).
        /// </summary>
        internal void ReadProfile()
        {
            using (ASCOM.Utilities.Profile profileReader = new ASCOM.Utilities.Profile())
            {
                profileReader.DeviceType = "ObservingConditions";
                // The profile stores the flag as the bool's ToString text ("True"/"False"), which
                // Convert.ToBoolean parses. A missing value defaults to "false".
                tl.Enabled = Convert.ToBoolean(profileReader.GetValue(ObservingConditions.driverID, "Trace Level", string.Empty, "false"));
                seeingDataFilePath = profileReader.GetValue(ObservingConditions.driverID, "SeeingDataFilePath", string.Empty, "");
            }
        }

        /// <summary>
        /// Writes the device configuration values to the ASCOM Profile store (only called by SetupDialog OK button).
        /// </summary>
        internal void WriteProfile()
        {
            using (ASCOM.Utilities.Profile profileWriter = new ASCOM.Utilities.Profile())
            {
                profileWriter.DeviceType = "ObservingConditions";
                profileWriter.WriteValue(ObservingConditions.driverID, "Trace Level", tl.Enabled.ToString());
                // An empty path is stored as-is and makes the next Connect fail with the "no path
                // configured" error.
                profileWriter.WriteValue(ObservingConditions.driverID, "SeeingDataFilePath", seeingDataFilePath);
            }
        }

        #endregion
    }
}
