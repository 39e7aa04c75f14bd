namespace IXVEVO.Diagnostic
{
	/// <summary>
	/// Result of sending command to the DTE to see if it is capable of communicating with us.
	/// </summary>
	public enum DialupModemTestResult
	{
		/// <summary>
		/// The DTE is able to communication with us.
		/// </summary>
		Passed,
		/// <summary>
		/// Some other application is using the DTE, so we cannot communication with it.
		/// </summary>
		InUse,
		/// <summary>
		/// Communications to the DTE have failed.
		/// </summary>
		Fail
	}

	/// <summary>
	/// Connect returns before the attempt ends, and the outcome arrives through this delegate.
	/// Handlers may therefore run later than the Connect call, and they receive exactly one
	/// DialupModemConnectResult value per notification. Handlers that update Windows Forms controls
	/// must not assume they run on the UI thread. The interface does not say which thread raises
	/// ConnectResult.
	/// </summary>
	public delegate void ConnectResultHandler(DialupModemConnectResult result);

	/// <summary>
	/// Interface to a dial-up modem.
	/// </summary>
	public interface IDialupModem
	{
		/// <summary>
		/// Disables call waiting on this modem.
		/// </summary>
		bool CallWaitingDisabled { get;}

		/// <summary>
		/// The communications port connected to the DTE (see OnboardModemConfig.DtePorts).
		/// </summary>
		string ComPort { get;}

		/// <summary>
		/// Indicates that the communications port connected to the DTE is available.
		/// </summary>
		bool ComPortAvailable { get;}

		/// <summary>
		/// Attempts to connect to the telephone line.
		/// </summary>
		/// <param name="connection">The line to connect to. See PhoneExchange.OnboardModemTests.</param>
		/// <remarks>This is an asynchronous call. Connection results are indicated by the ConnectResult event, and
		/// no other operations can occur while this object is in the testing state.</remarks>
		void Connect(PhoneNumber connection);

		/// <summary>
		/// Causes all dial-up modem COM ports to be reset.
		/// </summary>
		void Reset();

		/// <summary>
		/// Gets the name the installed driver reports that it has.
		/// </summary>
		string Description { get;}

		/// <summary>
		/// The version of the installed driver.
		/// </summary>
		string DriverVersion { get;}

		/// <summary>
		/// The speed setting of the DTE.
		/// </summary>
		int DteSpeed { get;}

		/// <summary>
		/// Indicates that the DTE is locked in at the maximum-supported speed.
		/// </summary>
		bool DteSpeedIsGood { get;}

		/// <summary>
		/// Gets the number of minutes of inactivity the device is set to as a connection time-out.
		/// </summary>
		int InactivityTimeout { get;}

		/// <summary>
		/// Indicates that the COM port is being used by another application, and that we cannot read/set speed or send commands.
		/// </summary>
		bool PortIsOpen { get;}

		/// <summary>
		/// indicates false if property sheet of the modem was not opened successfully to set the Dialing properties of the modem.
		/// </summary>
		bool LocationSet { get;}

		/// <summary>
		/// Reinstalls the default Microsoft driver, which is different than the driver we ship with the OS image.
		/// </summary>
		void ReinstallDriver();

		/// <summary>
		/// Sends an AT command to the DTE to test communications.
		/// </summary>
		DialupModemTestResult SendTestCommand();

		/// <summary>
		/// Changes the speed of the DTE to the maximum speed.
		/// </summary>
		void SetDteToMax();

		/// <summary>
		/// Sets the number of minutes of inactivity before the phone line is released.
		/// </summary>
		void SetInactivityTimeOutToZero();

		/// <summary>
		/// Method Tested to be used for various DTEs with Call-Waiting, but not used by the Onboard Modem because we 
		/// cannot set call-waiting configuration for the OBM. Thus, a call must not be in progress when we dial. 
		/// </summary>
		void SetCallWaiting(string code);

		/// <summary>
		/// Disposes dialup modem.
		/// </summary>
		void Dispose();

		/// <summary>
		/// Connection attempt results indication.
		/// </summary>
		event ConnectResultHandler ConnectResult;
	}
}
