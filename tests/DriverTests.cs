/*
 * Tests for the driver, run through the client interface as a host would. Each test first stores
 * the path and trace setting in the Profile through NewDriver, then builds the driver, whose
 * constructor reads those settings. Seeing files are written into a temporary folder that belongs
 * to one test instance. Each file starts with the column header, followed by the test's data
 * lines. Because xUnit builds a new class instance for every test, each test gets its own folder,
 * which Dispose deletes.
 */
using System;
using System.IO;
using System.Linq;
using ASCOM.DeviceInterface;
using ASCOM.Utilities;
using Xunit;
using Driver = ASCOM.SeeingMonitor.ObservingConditions.ObservingConditions;

// The tests share the driver's settings in the Profile, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ASCOM.SeeingMonitor.Tests
{
    public class DriverTests : IDisposable
    {
        private const string DriverId = "ASCOM.SeeingMonitor.ObservingConditions";
        private const string Header = "Time\tStars\tBackground\tSeeing";
        /// <summary>
        /// The GUID in "N" form is 32 hex digits with no hyphens. It keeps folders apart across
        /// tests and runs, so a path string also identifies one test's log lines.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "seeing-" + Guid.NewGuid().ToString("N"));

        public DriverTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The delete is recursive, so every seeing file the test wrote goes with the folder.
            Directory.Delete(folder, true);
        }

        /// <summary>Stores the settings as the setup dialog leaves them, then creates the driver as a client does.</summary>
        internal static IObservingConditions NewDriver(string path, bool trace = false)
        {
            // The settings must be written before the driver is constructed, because the
            // constructor reads them. trace.ToString() stores "True" or "False".
            using (var profile = new Profile { DeviceType = "ObservingConditions" })
            {
                profile.WriteValue(DriverId, "SeeingDataFilePath", path);
                profile.WriteValue(DriverId, "Trace Level", trace.ToString());
            }
            return new Driver();
        }

        private string Write(string name, params string[] lines)
        {
            string path = Path.Combine(folder, name);
            // WriteAllLines overwrites any existing file. The caching test relies on this to
            // change seeing.txt in place.
            File.WriteAllLines(path, new[] { Header }.Concat(lines));
            return path;
        }

        [Fact]
        public void ConnectRefusesNoPathUnknownPathAndFolderWithoutTxt()
        {
            File.WriteAllText(Path.Combine(folder, "notes.csv"), "x");
            // There are three refused cases: an empty path, a path that does not exist, and a
            // folder whose only file is a .csv. In each, connecting must throw and leave the
            // driver disconnected.
            foreach (string path in new[] { "", Path.Combine(folder, "missing"), folder })
            {
                IObservingConditions driver = NewDriver(path);
                Assert.Throws<ASCOM.InvalidOperationException>(() => driver.Connected = true);
                Assert.False(driver.Connected);
                driver.Dispose();
            }
        }

        [Fact]
        public void StarFWHMFromFileTakesLastLineAboveHalfArcsecond()
        {
            // The result 1.70 shows the rules: the space-separated line is read like the
            // tab-separated ones, 0.50 is not above half an arcsecond, and the empty line is
            // skipped. So 1.70 is the last line that qualifies.
            string path = Write("seeing.txt", "21:00\t12\t310\t2.10", "21:01 11 305 1.70", "21:02\t3\t300\t0.50", "");
            IObservingConditions driver = NewDriver(path);
            // Reading StarFWHM before connecting throws.
            Assert.Throws<ASCOM.InvalidOperationException>(() => driver.StarFWHM);
            driver.Connected = true;
            Assert.True(driver.Connected);
            Assert.Equal(1.70, driver.StarFWHM);
            driver.Connected = false;
            Assert.False(driver.Connected);
            driver.Dispose();
        }

        [Fact]
        public void StarFWHMFromFolderTakesNewestSeeingLogElseNewestTxt()
        {
            // The first SeeingLog file is two hours old, the second one hour, and other.txt is
            // new. The expected 1.20 shows that the newest SeeingLog file wins over a newer file
            // with another name.
            File.SetLastWriteTime(Write("SeeingLog_1.txt", "21:00\t12\t310\t1.10"), DateTime.Now.AddHours(-2));
            File.SetLastWriteTime(Write("SeeingLog_2.txt", "21:00\t12\t310\t1.20"), DateTime.Now.AddHours(-1));
            File.SetLastWriteTime(Write("other.txt", "21:00\t12\t310\t1.30"), DateTime.Now);
            IObservingConditions driver = NewDriver(folder);
            driver.Connected = true;
            Assert.Equal(1.20, driver.StarFWHM);
            driver.Dispose();

            File.Delete(Path.Combine(folder, "SeeingLog_1.txt"));
            File.Delete(Path.Combine(folder, "SeeingLog_2.txt"));
            // With no SeeingLog files left, the choice is between other.txt (now) and older.txt
            // (an hour ago). The newest .txt gives 1.30.
            File.SetLastWriteTime(Write("older.txt", "21:00\t12\t310\t1.40"), DateTime.Now.AddHours(-1));
            driver = NewDriver(folder);
            driver.Connected = true;
            Assert.Equal(1.30, driver.StarFWHM);
            driver.Dispose();
        }

        [Fact]
        public void StarFWHMWithoutValidLineIsRefusedWithCause()
        {
            // Neither line is valid: 0.40 is too small, and "cloudy" leaves the line with three
            // fields.
            IObservingConditions driver = NewDriver(Write("seeing.txt", "21:00\t12\t310\t0.40", "21:01\t12\tcloudy"));
            driver.Connected = true;
            var error = Assert.Throws<ASCOM.InvalidOperationException>(() => driver.StarFWHM);
            Assert.Contains("No valid seeing data", error.Message);
            driver.Dispose();
        }

        [Fact]
        public void StarFWHMIsCachedUntilRefreshAndAgeIsReported()
        {
            string path = Write("seeing.txt", "21:00\t12\t310\t2.00");
            IObservingConditions driver = NewDriver(path);
            driver.Connected = true;
            Assert.Equal(2.00, driver.StarFWHM);
            // The value was read moments ago, so its age should be between 0 and 5 seconds.
            // Humidity is unsupported for both the age and the description.
            Assert.InRange(driver.TimeSinceLastUpdate("StarFWHM"), 0.0, 5.0);
            Assert.Equal("Seeing in arcseconds", driver.SensorDescription("StarFWHM"));
            Assert.Throws<ASCOM.NotImplementedException>(() => driver.TimeSinceLastUpdate("Humidity"));
            Assert.Throws<ASCOM.NotImplementedException>(() => driver.SensorDescription("Humidity"));

            // The file now ends with 3.00, but the cached 2.00 is still returned. The new value
            // appears only after Refresh.
            Write("seeing.txt", "21:00\t12\t310\t2.00", "21:01\t12\t310\t3.00");
            Assert.Equal(2.00, driver.StarFWHM);
            driver.Refresh();
            Assert.Equal(3.00, driver.StarFWHM);
            driver.Dispose();
        }

        [Fact]
        public void IdentifiesItselfAndRefusesTheUnsupported()
        {
            // With an empty path and no connection, identity and unsupported members still answer.
            IObservingConditions driver = NewDriver("");
            Assert.Equal("SeeingMonitor Seeing Reader", driver.Name);
            Assert.Equal("SeeingMonitor Seeing (StarFWHM) Driver", driver.Description);
            Assert.Contains("SeeingMonitor", driver.DriverInfo);
            Version version = typeof(Driver).Assembly.GetName().Version;
            Assert.Equal(version.Major + "." + version.Minor, driver.DriverVersion);
            Assert.Equal(1, driver.InterfaceVersion);
            Assert.Empty(driver.SupportedActions);
            Assert.Equal(0.0, driver.AveragePeriod);
            Assert.Throws<ASCOM.NotImplementedException>(() => driver.CloudCover);
            // An AveragePeriod of 0 is accepted; any other value, such as 60, is refused.
            driver.AveragePeriod = 0.0;
            Assert.Throws<ASCOM.NotImplementedException>(() => driver.AveragePeriod = 60);
            Assert.Throws<ASCOM.NotImplementedException>(() => driver.CommandString("X", true));
            driver.Dispose();
        }

        [Fact]
        public void TraceFlagDecidesWhetherMessagesAreLogged()
        {
            // The folder is where the TraceLogger stub writes its logs.
            string logs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "ASCOM", "Logs");
            string path = Write("seeing.txt", "21:00\t12\t310\t2.00");
            foreach (bool trace in new[] { false, true })
            {
                IObservingConditions driver = NewDriver(path, trace);
                driver.Connected = true;
                driver.Dispose();
            }
            // Only the pass with trace on should log this message. Since the path holds this
            // test's GUID folder, logs from other runs cannot match.
            int logged = Directory.GetFiles(logs).Count(f => File.ReadAllText(f).Contains("Connected to Seeing path: " + path));
            Assert.Equal(1, logged);
        }

        [Fact]
        public void SettingsWrittenByOneDriverAreReadByTheNext()
        {
            // The cast gives access to the driver's own members, which are not on the interface.
            var first = (Driver)NewDriver("");
            first.SeeingDataFilePath = folder;
            first.tl.Enabled = true;
            first.WriteProfile();
            first.Dispose();

            // The next driver is built without NewDriver, so it must get both values from what
            // WriteProfile stored.
            var next = new Driver();
            Assert.Equal(folder, next.SeeingDataFilePath);
            Assert.True(next.tl.Enabled);
            next.Dispose();
        }

        [Fact]
        public void RegisterEntersAndUnregisterRemovesTheDriver()
        {
            using (var profile = new Profile { DeviceType = "ObservingConditions" })
            {
                Driver.RegisterASCOM(typeof(Driver));
                // Register stores the description as the key's default value, the value named "".
                Assert.Equal("SeeingMonitor Seeing (StarFWHM) Driver", profile.GetValue(DriverId, "", "", null));
                Driver.UnregisterASCOM(typeof(Driver));
                // Unregister deletes the key, so GetValue falls back to the default passed in,
                // null.
                Assert.Null(profile.GetValue(DriverId, "", "", null));
            }
        }
    }
}
