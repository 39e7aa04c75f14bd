namespace IXVEVO.Diagnostic
{
	/// <summary>
	/// Result of an attempt to connect a dial-up modem to a telephone line.
	/// </summary>
	public enum DialupModemConnectResult
	{
		/// <summary>
		/// NotTested comes first, so default(DialupModemConnectResult) is NotTested.
		/// </summary>
		NotTested,
		Testing,
		Success,
		NoDialTone,
		InUse,
		NoAnswer,
		Cancel,
		TimeOut
	}
}
