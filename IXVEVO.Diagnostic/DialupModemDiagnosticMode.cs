namespace IXVEVO.Diagnostic
{
	/// <summary>
	/// The modes that can be used with DialupModem.
	/// </summary>
	public enum DialupModemDiagnosticMode
	{
		/// <summary>
		/// In the real mode, we position to the correct port for the current computer. If we cannot, it is an error.
		/// </summary>
		real,

		/// <summary>
		/// If no device is found, or if it is disabled, the tests are simulated to pass.
		/// </summary>
		test,

		/// <summary>
		/// Pretends that the computer does not have an Onboard Modem.
		/// </summary>
		testNoneFound
	}
}
