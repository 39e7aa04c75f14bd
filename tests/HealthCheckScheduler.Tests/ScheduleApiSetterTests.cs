/*
 * Calls each health-check schedule setter with a new library object and reads back the string it
 * stored in the registry: the frequency must be a weekday name and the run time a whole hour.
 */
using System;
using System.Linq;
using HealthCheckScheduler;
using HP.ActiveSupportLibrary;
using Microsoft.Win32;
using Xunit;

public class ScheduleApiSetterTests : ScratchHost
{
    // Read back where 004's csSettings.hcFrequency / hcRunTime read them.
    static string braronix(string name)
    {
        // The key is opened on every call. If the setter did not create the key, OpenSubKey
        // returns null and this line throws instead of failing an assertion.
        return (string)Registry.LocalMachine.OpenSubKey("Software\\MellaDor\\HPActiveSupport\\BRARONIX").GetValue(name);
    }

    [Fact]
    public void FrequencyIsAWeekday()
    {
        ScheduleApiSetter.setHealthCheckScheduleFreq(new ActiveSupportLibrary());
        Assert.Contains(braronix("Frequency"), Enum.GetNames(typeof(DayOfWeek)));
    }

    [Fact]
    public void TimeIsAnHourFrom8AmTo8Pm()
    {
        ScheduleApiSetter.setHealthCheckScheduleTime(new ActiveSupportLibrary());
        // Range(8, 13) gives hours 8 to 20, formatted invariantly as "8:00 AM" through "8:00 PM".
        // A value such as "8:30 AM" or "08:00 AM" does not match.
        string[] allowed = Enumerable.Range(8, 13).Select(h => DateTime.Today.AddHours(h).ToString("h:mm tt", System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        Assert.Contains(braronix("RunTime"), allowed);
    }
}
