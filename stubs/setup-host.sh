#!/bin/sh
# Stand-in for the product's installer: lays out an installation's host state, the registry values
# and folders the parts read, pointing at the build output (bin/) and a data folder.
#   MONO_REGISTRY_PATH  where Mono keeps HKLM (use a scratch folder, never /etc/mono/registry)
#   HC_DATA             the data folder (default $HOME/HealthCheckData); `net start` uses the same
# Usage: MONO_REGISTRY_PATH=/tmp/reg stubs/setup-host.sh
set -e
BIN="$(cd "$(dirname "$0")/../bin" && pwd)/"
HC_DATA="${HC_DATA:-$HOME/HealthCheckData}"
mkdir -p "$HC_DATA/Logs" "$HC_DATA/HPAsset" "$HC_DATA/HPSI" "$HC_DATA/Windows/Help/OEM" "$HC_DATA/EventLog" "${BIN}tools"
DATA="$(cd "$HC_DATA" && pwd)/"

# Writes the values read from stdin, one a line: <key under HKLM\Software\MellaDor> TAB <name> TAB <value>
set_values() {
    csharp -e '
string line;
while ((line = Console.In.ReadLine()) != null) {
    string[] v = line.Split((char)9);
    if (v.Length < 3) continue;
    using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("Software\\MellaDor\\" + v[0])) { key.SetValue(v[1], v[2]); key.Flush(); }
}'
}

set_values <<VALUES
HPActiveSupport\\BRARONIX	Path	$BIN
HPActiveSupport\\BRARONIX	Lang	en-US
HPActiveSupport\\LOGS	Path	${DATA}Logs/
HPActiveSupport\\HPSI	Path	${DATA}HPSI/
HPActiveSupport\\HPBC	Path	$BIN
HPActiveSupport\\HPMC	Path	$BIN
CPSS	ServerName	localhost
CPSS\\ActiveCheck	Path	${BIN}ActiveCheck/
CPSS\\ActiveCheck	timestamp	
CPSS\\HPAsset	Path	${DATA}HPAsset/
CPSS\\HPAsset	timestamp	
SDPApp	CeePath	${BIN}uploader
VALUES

# The first schedule, set as the installer sets it: through the scheduler part (005).
csharp -r:"${BIN}HP.ActiveSupportLibrary.dll" -r:"${BIN}HealthCheckScheduler.dll" -e '
var api = new HP.ActiveSupportLibrary.ActiveSupportLibrary();
HealthCheckScheduler.ScheduleApiSetter.setHealthCheckScheduleFreq(api);
HealthCheckScheduler.ScheduleApiSetter.setHealthCheckScheduleTime(api);'

# --- 007 modem check: the modem's host state ---
# The modem of the stand-in (stubs/modem) as Windows holds it in the modem device class, linked at
# MODEM_PORT (default /dev/ttyUSB9), its DTE speed and inactivity time not yet as the check wants
# them; the telephony location (call waiting not disabled) and the user's region (United States).
MODEM_PORT="${MODEM_PORT:-/dev/ttyUSB9}" csharp -e '
using (var modem = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\Class\{4D36E96D-E325-11CE-BFC1-08002BE10318}\0000")) {
    modem.SetValue("FriendlyName", "Standard 56000 bps Modem");
    modem.SetValue("AttachedTo", Environment.GetEnvironmentVariable("MODEM_PORT"));
    modem.SetValue("DriverDate", "6-21-2006");
    modem.SetValue("MaximumPortSpeed", 57600, Microsoft.Win32.RegistryValueKind.DWord);
    var dcb = new byte[28];
    BitConverter.GetBytes(28).CopyTo(dcb, 0);
    BitConverter.GetBytes(57600).CopyTo(dcb, 4);
    modem.SetValue("DCB", dcb, Microsoft.Win32.RegistryValueKind.Binary);
    var defaults = new byte[8];
    BitConverter.GetBytes(60).CopyTo(defaults, 0);
    BitConverter.GetBytes(30).CopyTo(defaults, 4);
    modem.SetValue("Default", defaults, Microsoft.Win32.RegistryValueKind.Binary);
    modem.Flush();
}
using (var locations = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Telephony\Locations")) {
    locations.SetValue("CurrentID", 1, Microsoft.Win32.RegistryValueKind.DWord);
    using (var location = locations.CreateSubKey("Location1")) {
        location.SetValue("Flags", 0, Microsoft.Win32.RegistryValueKind.DWord);
        location.SetValue("DisableCallWaiting", "");
        location.Flush();
    }
    locations.Flush();
}
using (var geo = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Control Panel\International\Geo")) {
    geo.SetValue("Nation", "244");
    geo.Flush();
}'

# --- 004 main window: the product version it shows (the check engine's list of checks, which the full
#     report lists, comes with the engine stand-in: stubs/HPActiveCheck/issuelist.xml) ---
set_values <<VALUES
HPActiveSupport	Version	1.0
VALUES
