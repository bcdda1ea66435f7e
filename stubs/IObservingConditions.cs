// Stand-in for the ASCOM Platform's IObservingConditions device interface, which no package registry serves.
using System.Collections;

namespace ASCOM.DeviceInterface
{
    /// <summary>What an ASCOM client calls on an ObservingConditions driver.</summary>
    public interface IObservingConditions
    {
        void SetupDialog();
        ArrayList SupportedActions { get; }
        string Action(string actionName, string actionParameters);
        void CommandBlind(string command, bool raw);
        bool CommandBool(string command, bool raw);
        string CommandString(string command, bool raw);
        void Dispose();
        bool Connected { get; set; }
        string Description { get; }
        string DriverInfo { get; }
        string DriverVersion { get; }
        short InterfaceVersion { get; }
        string Name { get; }
        double AveragePeriod { get; set; }
        double CloudCover { get; }
        double DewPoint { get; }
        double Humidity { get; }
        double Pressure { get; }
        double RainRate { get; }
        double SkyBrightness { get; }
        double SkyQuality { get; }
        double SkyTemperature { get; }
        double StarFWHM { get; }
        double Temperature { get; }
        double WindDirection { get; }
        double WindGust { get; }
        double WindSpeed { get; }
        void Refresh();
        string SensorDescription(string PropertyName);
        double TimeSinceLastUpdate(string PropertyName);
    }
}
