/*
 * Finds a dialup modem through a WMI query of Win32_POTSModem and drives it over its serial port
 * and its registry settings. GetOneModem builds one instance per WMI result, and each constructor
 * tries to open the modem's serial port. Only when the port opens does the constructor find the
 * modem's registry key, subscribe to incoming data and read its WMI details and the current
 * telephony location key. The properties and Set methods read and rewrite binary blobs in the
 * modem key, and the Flags and DisableCallWaiting values in the location key. Connect sends a dial
 * command, and port_DataReceived turns the modem's reply lines into ConnectResult events.
 */
using System;
using System.Management;
using Microsoft.Win32;
using System.IO.Ports;
using System.Collections.Generic;

namespace IXVEVO.Diagnostic
{
	/// <summary>
	/// A class to interface to a dialup modem found through WMI.
	/// </summary>
	public class DialupModem : IDialupModem
	{
		#region Public Constants
		/// <summary>
		/// The DTE Speed required for the modem to pass testing. (in bps) 
		/// </summary>
		public const int DteSpeedMax = 115200;
		#endregion

		#region Private Constants.
		/// <summary>
		/// Byte offset of the four-byte baud rate inside the DCB registry blob; bytes 4 to 7 are
		/// read and written as one Int32.
		/// </summary>
		private const int DcbIndexOfBaudRate = 4;
		/// <summary>
		/// Byte offset of the four-byte inactivity timeout inside the modem key's Default blob.
		/// </summary>
		private const int DefaultIndexOfInactivityTimeout = 4;
		private const string MODEM_SUBKEY_NAME =
			@"SYSTEM\CurrentControlSet\Control\Class\{4D36E96D-E325-11CE-BFC1-08002BE10318}";
		private const string LOCATION_SUBKEY_NAME = @"software\microsoft\windows\currentversion\telephony\locations";

		/// <summary>
		/// Bit in the location's Flags value that must be set for a DisableCallWaiting code to
		/// count; for example, Flags 5 has it and Flags 1 does not.
		/// </summary>
		private const int CALL_WAITING_MASK = 4;
		#endregion

		#region Fields.
		private ConnectResultHandler _ConnectResult;

		private int _WMI_dteSpeed;

		private int _inactivityTimer;

		private string _description;
		private string _comPort;
		private string _version;

		private SerialPort _port;
		private RegistryKey _modemKey;

		/// <summary>
		/// Must stay declared before _callWaitingDisableOptions, because static initializers run in
		/// text order and GetCallWaitingDisableOptions reads this key.
		/// </summary>
		private readonly static RegistryKey _locationsKey =
			Registry.LocalMachine.OpenSubKey(LOCATION_SUBKEY_NAME);

		private RegistryKey _currentLocationKey;

		private readonly static string[] _callWaitingDisableOptions =
			GetCallWaitingDisableOptions();

		#endregion

		#region Public Properties.

		public string Description
		{
			get { return _description; }
		}

		public string DriverVersion
		{
			get { return _version; }
		}

		public string ComPort
		{
			get { return _comPort; }
		}

		public bool DteSpeedIsGood
		{
			get
			{
				return DteSpeed == DteSpeedMax;
			}
		}

		public bool CallWaitingDisabled
		{
			get
			{
				// True only when the bit is set and the stored code matches an entry of
				// CallWaitingDisableOptions; with Flags 5 and a code of "*70" in the list it is
				// true, and with Flags 1 it is false whatever the code.
				int flags = (int)CurrentLocationKey.GetValue("Flags");
				bool maskIsSet = (flags & CALL_WAITING_MASK) == CALL_WAITING_MASK;

				string disableOption = (string)CurrentLocationKey.GetValue("DisableCallWaiting");

				bool optionIsDisabled =
					 Array.Exists<string>(
					 CallWaitingDisableOptions,
					 delegate(string str) { return str == disableOption; }
					 );
				
				if (maskIsSet)
				{
					return optionIsDisabled;
				}
				else
				{
					return false;
				}
			}
		}

		public bool ComPortAvailable
		{
			// Compares against the port names present right now, so a modem whose port has since
			// gone away reads false.
			get { return Array.IndexOf(SerialPort.GetPortNames(), _comPort) >= 0; }
		}

		public bool LocationSet
		{
			get
			{
				return CurrentLocationKey != null;
			}
		}

		public static string[] CallWaitingDisableOptions
		{
			get { return DialupModem._callWaitingDisableOptions; }
		}

		public int DteSpeed
		{
			get
			{
				// Prefers the baud rate stored in the DCB blob; only when the key or the blob is
				// missing does the WMI MaxBaudRateToSerialPort value come back, which is 0 if WMI
				// gave none.
				int dteSpeed = _WMI_dteSpeed;
				byte[] dcb = _modemKey == null ? null : _modemKey.GetValue("DCB") as byte[];
				if (dcb != null)
				{
					dteSpeed = BitConverter.ToInt32(dcb, DcbIndexOfBaudRate);
				}
				return dteSpeed;
			}
		}

		public int InactivityTimeout
		{
			get
			{
				// Reports 0 when the modem's key or its "Default" blob is missing, which reads the
				// same as a timeout already cleared.
				int timeout = 0;
				byte[] defaultContent = _modemKey == null ? null : _modemKey.GetValue("Default") as byte[];
				if (defaultContent != null)
				{
					timeout = BitConverter.ToInt32(defaultContent, DefaultIndexOfInactivityTimeout);
				}
				return timeout;
			}
		}

		public bool PortIsOpen
		{
			get
			{
				return _port.IsOpen;
			}
		}
		#endregion 		
	
		#region Public Software Control Methods
		public void SetDteToMax()
		{
			// If the modem's key or its DCB blob is missing nothing is written, not even
			// MaximumPortSpeed.
			byte[] dcb = _modemKey == null ? null : _modemKey.GetValue("DCB") as byte[];
			if (dcb != null)
			{
				// Overwrites bytes 4 to 7 with 115200 in the machine's byte order, so a later
				// DteSpeed read returns 115200 and DteSpeedIsGood turns true.
				byte[] dteSpeedBytes = BitConverter.GetBytes(DteSpeedMax);
				Array.Copy(dteSpeedBytes, 0, dcb, DcbIndexOfBaudRate, sizeof(Int32));
				_modemKey.SetValue("DCB", dcb, RegistryValueKind.Binary);
				_modemKey.SetValue("MaximumPortSpeed", DteSpeedMax, RegistryValueKind.DWord);
			}
		}

		public void SetInactivityTimeOutToZero()
		{
			byte[] defaultContent = _modemKey == null ? null : _modemKey.GetValue("Default") as byte[];
			if (defaultContent != null)
			{
				byte[] inactivityTimeout = BitConverter.GetBytes(0);
				// Zeroes bytes 4 to 7 of the Default blob and writes it back; as with SetDteToMax,
				// nothing happens without the key or the blob.
				Array.Copy(inactivityTimeout, 0, defaultContent, DefaultIndexOfInactivityTimeout, sizeof(int));
				_modemKey.SetValue("Default", defaultContent, RegistryValueKind.Binary);
			}
		}

		public void SetCallWaiting(string code)
		{
			// Sets the flag bit and stores the code together; CallWaitingDisabled then reads true
			// only if this code is one of CallWaitingDisableOptions.
			int flags = (int)CurrentLocationKey.GetValue("Flags");
			flags |= CALL_WAITING_MASK; 		// set the bit.
			CurrentLocationKey.SetValue("Flags", flags, RegistryValueKind.DWord);
			CurrentLocationKey.SetValue("DisableCallWaiting", code, RegistryValueKind.String);
		}

		public DialupModemTestResult SendTestCommand()
		{
			// Reports Passed without writing anything to the port.
			return DialupModemTestResult.Passed;
		}

		public event ConnectResultHandler ConnectResult
		{
			add { _ConnectResult += value; } 
			remove { _ConnectResult -= value; }
		}

		public void Connect(PhoneNumber number)
		{
			// This call only sends the command; the dial result comes back later through
			// port_DataReceived, which raises ConnectResult.
			_port.BaudRate = DteSpeedMax;
			// Send the connection code.
			_port.Write("ATDT" + number.FullNumber + "\r\n");
		}
		#endregion 

		#region Public Accessors
		public void Reset()
		{
			// No reply is read here, so any response line reaches port_DataReceived instead.
			_port.Write("AT&F\r\n");
		}

		public void ReinstallDriver()
		{
		}

		#endregion
		#region Private Helper Methods
		private DialupModem(ManagementObject wmiModem)
		{
			// When the port does not open, the registry key, data handler and WMI details stay
			// null or 0, and GetOneModem moves on to the next modem.
			_comPort = wmiModem.GetPropertyValue("AttachedTo") as string;
			_port = new SerialPort(_comPort);
			try
			{
				_port.Open();
			}
			catch
			{
				_port.Close();
				_port.Dispose();
			}
			if (_port.IsOpen)
			{
				// get the key for the modem.
				string[] subKeyNames;
				using (RegistryKey modemClassKey = Registry.LocalMachine.OpenSubKey(MODEM_SUBKEY_NAME, RegistryKeyPermissionCheck.ReadWriteSubTree))
					subKeyNames = modemClassKey.GetSubKeyNames();

				// If no subkey matches, _modemKey is left null.
				foreach (string subKeyName in subKeyNames)
				{
					string fullSubKey = MODEM_SUBKEY_NAME + @"\" + subKeyName;
					// Each candidate subkey is opened writable; the first whose AttachedTo equals
					// this port is kept open and the rest are closed.
					_modemKey = Registry.LocalMachine.OpenSubKey(fullSubKey, true);
					string modemPort = (string)_modemKey.GetValue("AttachedTo");
					if (modemPort == _comPort)
					{
						break;
					}
					_modemKey.Close();
					_modemKey = null;
				}

				_port.DataReceived += new SerialDataReceivedEventHandler(port_DataReceived);

				_description = wmiModem.GetPropertyValue("Name") as string;
				// WMI gives DriverDate as a datetime string, and it is stored here as a short date
				// in the current culture.
				_version = ManagementDateTimeConverter.ToDateTime(wmiModem.GetPropertyValue("DriverDate") as string).ToShortDateString();

				{
					object value = wmiModem.GetPropertyValue("MaxBaudRateToSerialPort");
					// Only a UInt32 value is taken; any other type or a missing value leaves the
					// speed at 0, and DteSpeed then returns that 0 when the DCB blob is absent.
					if (value is UInt32)
					{
						_WMI_dteSpeed = (int)(UInt32)value;
					}

					value = wmiModem.GetPropertyValue("InactivityTimeout");
					if (value is Int32)
					{
						_inactivityTimer = (int)value;
					}

					// get the key for the current location.
					_currentLocationKey = GetCurrentLocationKey();
				}
			}
		}

		private RegistryKey CurrentLocationKey
		{
			get { return _currentLocationKey; }
		}

		private RegistryKey GetCurrentLocationKey()
		{
			RegistryKey currentLocationKey = null;
			try
			{
				// CurrentID names the active location; for example, 3 opens the writable subkey
				// Location3, and a missing value gives -1 and no key.
				int currentId = (int)_locationsKey.GetValue("CurrentID", -1);
				if (currentId != -1)
				{
					string currentLocationKeyName = "Location" + currentId.ToString();
					currentLocationKey = _locationsKey.OpenSubKey(currentLocationKeyName, true);
				}
			}
			catch
			{
				// Any failure here, including a missing locations key, yields null, which
				// LocationSet reports as false.
				currentLocationKey = null;
			}
			return currentLocationKey;
		}

		// handle port events.
		private void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// Reads one line per event. DIALTONE is checked first, so a line such as NO DIALTONE
			// maps to NoDialTone, and lines that match none of the three raise nothing.
			string line = _port.ReadLine();
			if (line.Contains("DIALTONE"))
			{
				_ConnectResult(DialupModemConnectResult.NoDialTone);
			}
			else if (line.Contains("CONNECT"))
			{
				_ConnectResult(DialupModemConnectResult.Success);
			}
			else if (line.Contains("NO CARRIER"))
			{
				_ConnectResult(DialupModemConnectResult.NoAnswer);
			}
		}

		private static string[] GetCallWaitingDisableOptions()
		{
			List<string> optionsList = null;
			try
			{
				optionsList = new List<string>();
				// Collects the value of every locations entry whose name contains
				// DisableCallWaiting.
				string[] valueNames = _locationsKey.GetValueNames();
				foreach (string valueName in valueNames)
				{
					if (valueName.Contains("DisableCallWaiting"))
					{
						string value = (string)_locationsKey.GetValue(valueName);
						optionsList.Add(value);
					}
				}
				// When there are no such values, or on any failure such as a missing locations
				// key, the fixed three-code list is used instead.
				if (optionsList.Count == 0)
				{
					optionsList = new List<string>(new string[] { "*70", "70#", "1170" });
				}
			}
			catch
			{
				optionsList = new List<string>(new string[] { "*70", "70#", "1170" });
			}
			return optionsList.ToArray();
		}
		#endregion
		#region Static Helper Methods.
		public static DialupModem GetOneModem()
		{
			// Builds one DialupModem per Win32_POTSModem result and stops at the first whose port
			// opened; if none opened, the last one built is returned, and null is returned when
			// WMI lists no modem.
			ManagementScope scope = new ManagementScope();
			scope.Options.Impersonation = ImpersonationLevel.Impersonate;
			ObjectQuery query =
				new ObjectQuery("SELECT Name, AttachedTo, DriverDate, MaxBaudRateToSerialPort, InactivityTimeout FROM Win32_POTSModem");

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			ManagementObjectCollection collection = searcher.Get();
			DialupModem modem = null;
			foreach (ManagementObject mgmtObj in collection)
			{
				modem = new DialupModem(mgmtObj);
				if (modem.PortIsOpen)
				{
					break;
				}
			}
			collection.Dispose();
			searcher.Dispose();
			return modem;
		}
		#endregion

		#region IDialupModem members

		public void Dispose()
		{
			// The static locations key is shared by all instances, so only the per-instance port
			// and keys are closed here.
			_port.Close();
			_port.Dispose();
			if (_modemKey != null)
				_modemKey.Close();
			if (_currentLocationKey != null)
				_currentLocationKey.Close();
		}

		#endregion

	}
}
