/*
 * Pairs an integer time with the name of a state.
 */
namespace IXVEVO.Diagnostic
{
	public struct HistoryState
	{
		public int Time
		{
			get;
			set;
		}

		public string StateName
		{
			get;
			set;
		}
	}

}
