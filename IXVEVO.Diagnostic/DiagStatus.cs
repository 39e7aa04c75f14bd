namespace IXVEVO.Diagnostic
{
	/// <summary>
	/// Status of a diagnostic test
	/// </summary>
	public enum DiagStatus { Blue, Green, Yellow, Red };
}
