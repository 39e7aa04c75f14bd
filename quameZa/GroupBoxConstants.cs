using System.Windows.Forms;
namespace quameZa
{
	/// <summary>
	/// GroupBoxConstance constants that used by GroupBox.
	/// </summary>
	public class GroupBoxConstants
	{
		/// <summary>
		/// Constructor of GroupBoxConstants
		/// </summary>
		public GroupBoxConstants(){}	
		/// <summary>
		/// SweepAngle for GroupBox icons
		/// </summary>
		public const int SweepAngle=90;
		/// <summary>
		/// MinControlHeight
		/// </summary>
		public const int MinControlHeight=32;
		/// <summary>
		/// MinControlWidth
		/// </summary>
		public const int MinControlWidth=96;
		
	}
}
