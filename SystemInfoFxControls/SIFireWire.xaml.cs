/*
 * A DockPanel page whose only action is printing: doPrint opens a print dialog with all pages
 * selected and, if the user confirms, prints the whole panel as one visual titled SIFireWire.
 */
using System.Windows;

namespace SystemInfoFxControls
{
	/// <summary>
	/// Interaction logic for SIFireWire.xaml
	/// </summary>

	public partial class SIFireWire : System.Windows.Controls.DockPanel
	{

		public SIFireWire()
		{
			this.InitializeComponent();

		}

        public void doPrint(object sender,RoutedEventArgs e)
		{
            System.Windows.Controls.PrintDialog printDialog = new System.Windows.Controls.PrintDialog();
            printDialog.PageRangeSelection = System.Windows.Controls.PageRangeSelection.AllPages;
            printDialog.UserPageRangeEnabled = true;

            if (printDialog.ShowDialog() == true)
            {
                printDialog.PrintVisual(this, "SIFireWire");
            }
		}
	}
}
