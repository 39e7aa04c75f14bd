/*
 * Implements IDialupModem entirely in memory, so callers can be exercised without hardware. DTE
 * speed, inactivity timeout, call waiting and port availability live in fields that the setters
 * and Set methods change. Description, port name, driver version, LocationSet and PortIsOpen
 * return fixed values. Connect reports Success to the ConnectResult subscribers at once, inside
 * the call.
 */
using System;

namespace IXVEVO.Diagnostic
{
    /// <summary>
    /// A simulated modem used for testing.
    /// </summary>
    internal class TestModem : IDialupModem
    {
        /// <summary>
        /// Reuses DialupModem's 115200, so DteSpeedIsGood here applies the same threshold as the
        /// real modem.
        /// </summary>
        public const int DteSpeedMax = DialupModem.DteSpeedMax;
        #region Fields
        private ConnectResultHandler _ConnectResult;

        private bool _callWaitingDisabled;
        private int _inactivityTimeout;
        private bool _comPortAvailable;
        private int _dteSpeed;

        DialupModemConnectResult _connectionResult;

        #endregion
        #region Properties
        public bool CallWaitingDisabled
        {
            get { return _callWaitingDisabled; }
        }

        public bool LocationSet
        {
            get { return true; }
        }

        public string ComPort
        {
            get { return "COM4";}
        }

        public bool ComPortAvailable
        {
            get
            {
                return _comPortAvailable;
            }
            set
            {
                _comPortAvailable = value;
            }
        }

        public string Country
        {
            get
            {
                return "United States";
            }
        }

        public string Description
        {
            get
            {
                return "Test Modem";
            }
        }

        public string DriverVersion
        {
            get { return "2/3/1995"; }
        }

        public int DteSpeed
        {
            get
            {
                return _dteSpeed;
            }
            set
            {
                _dteSpeed = value;
            }
        }

        public bool DteSpeedIsGood
        {
            get
            {
                // Starts false because _dteSpeed defaults to 0, and becomes true after SetDteToMax
                // or after DteSpeed is set to 115200.
                return _dteSpeed == DteSpeedMax;
            }
        }

        public int InactivityTimeout
        {
            get { return _inactivityTimeout; }
        }

        public DialupModemConnectResult ConnectionResult
        {
            get
            {
                return _connectionResult;
            }
            set
            {
                _connectionResult = value;
            }
        }

        public bool PortIsOpen
        {
            get
            {
                return true;
            }
        }
        #endregion
        #region Methods
        public void SetCallWaiting(string code)
        {
            // The code is ignored; any call marks call waiting as disabled.
            _callWaitingDisabled = true;
        }

        public void Connect(PhoneNumber connection)
        {
            // Subscribers run before Connect returns, whatever number is passed and whatever
            // ConnectionResult holds.
            _ConnectResult(DialupModemConnectResult.Success);
        }
        
        public void Reset()
        {
        }

        public void SetInactivityTimeOutToZero()
        {
            // Only the field changes, so InactivityTimeout reads 0 afterwards.
            _inactivityTimeout = 0;
        }

        public void SetDteToMax()
        {
            // After this, DteSpeed reads 115200 and DteSpeedIsGood is true.
            _dteSpeed = DteSpeedMax;
        }

        public DialupModemTestResult SendTestCommand()
        {
            return DialupModemTestResult.Passed;
        }

        public void ReinstallDriver()
        {
            throw new Exception("The method or operation is not implemented.");
        }
		#endregion

		#region IDialupModem members
		public void Dispose()
		{
		}

		public event ConnectResultHandler ConnectResult
		{
			add { _ConnectResult += value; }
			remove { _ConnectResult -= value; }
		}
		#endregion
	}
}
