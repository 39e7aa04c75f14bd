/*
 * Supplies the navigation menu shown at the top of the program's windows. Each link first raises
 * its event if the hosting window has subscribed to it. Otherwise it shows the target window and
 * hides the current one. The report link has no event: it reuses an open report window or creates
 * a new one, then loads the previous results every time.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BralaNix.controls
{
    /// <summary>
    /// The banner and the menu at the top of the windows: Home, Scan, Full Report and Tools. A
    /// window that handles Home, Scan or Tools itself (the welcome window) subscribes to the
    /// link's event; on the other windows the menu opens the window the link names and hides its
    /// own, since closing a window ends the program.
    /// </summary>
    public class ucAslTopMenu : UserControl
    {
        /// <summary>
        /// A subscriber replaces the built-in navigation of its link entirely, because the click
        /// handler returns right after raising the event.
        /// </summary>
        internal event LinkLabelLinkClickedEventHandler HomeClicked;
        internal event LinkLabelLinkClickedEventHandler ScanClicked;
        internal event LinkLabelLinkClickedEventHandler ToolsClicked;

        private HpBanner hpBanner;
        private FlowLayoutPanel pnlLinks;
        private LinkLabel lnkHome;
        private LinkLabel lnkScan;
        private LinkLabel lnkReport;
        private LinkLabel lnkTools;

        public ucAslTopMenu()
        {
            InitializeComponent();
            // Must come after InitializeComponent, which creates lnkReport. It replaces the fixed
            // "Full Report" text set there with the localized string.
            lnkReport.Text = BralaNix.Properties.Resources.strFullReport;
        }

        private void lnkHome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (HomeClicked != null)
            {
                HomeClicked(this, e);
                return;
            }
            // Application.OpenForms looks a form up by its Name, so an already open welcome window
            // is reused and not duplicated. The status is loaded before the window is shown.
            frmWelcome welcome = (frmWelcome)Application.OpenForms["frmWelcome"] ?? new frmWelcome(false);
            welcome.loadHealthStatus("home");
            welcome.Show();
            // The current window is hidden rather than closed.
            ParentForm.Hide();
        }

        private void lnkScan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (ScanClicked != null)
            {
                ScanClicked(this, e);
                return;
            }
            // Unlike Home, a fresh scan window is created on every click, even if one is already
            // open.
            frmScan scan = new frmScan(false);
            scan.Show();
            ParentForm.Hide();
        }

        private void lnkReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // An open report window is reused and read again.
            frmReport report = (frmReport)Application.OpenForms["frmReport"];
            if (report == null)
            {
                report = new frmReport();
            }
            else
            {
                report.reloadReport();
            }
            // Runs on both paths, so a reused window also shows the latest results.
            report.getPreviousResults();
            report.Show();
            // When the menu sits on the report window itself, ParentForm is that same window, and
            // hiding it would hide the report that was just shown.
            if (ParentForm != report)
            {
                ParentForm.Hide();
            }
        }

        private void lnkTools_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (ToolsClicked != null)
            {
                ToolsClicked(this, e);
                return;
            }
            // On the tools window itself the click does nothing.
            if (!(ParentForm is frmTools))
            {
                frmTools tools = new frmTools();
                tools.Show();
                ParentForm.Hide();
            }
        }

        /// <summary>
        /// pnlLinks is added to Controls before hpBanner, so the top-docked banner is laid out
        /// first and the panel fills the space left below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.hpBanner = new HpBanner();
            this.pnlLinks = new FlowLayoutPanel();
            this.lnkHome = new LinkLabel();
            this.lnkScan = new LinkLabel();
            this.lnkReport = new LinkLabel();
            this.lnkTools = new LinkLabel();
            this.pnlLinks.SuspendLayout();
            this.SuspendLayout();
            this.hpBanner.Dock = DockStyle.Top;
            this.hpBanner.Name = "hpBanner";
            this.pnlLinks.Controls.Add(this.lnkHome);
            this.pnlLinks.Controls.Add(this.lnkScan);
            this.pnlLinks.Controls.Add(this.lnkReport);
            this.pnlLinks.Controls.Add(this.lnkTools);
            this.pnlLinks.Dock = DockStyle.Fill;
            this.pnlLinks.Name = "pnlLinks";
            this.pnlLinks.Padding = new Padding(10, 10, 0, 0);
            this.setLink(this.lnkHome, "lnkHome", "Home", this.lnkHome_LinkClicked);
            this.setLink(this.lnkScan, "lnkScan", "Scan", this.lnkScan_LinkClicked);
            this.setLink(this.lnkReport, "lnkReport", "Full Report", this.lnkReport_LinkClicked);
            this.setLink(this.lnkTools, "lnkTools", "Tools", this.lnkTools_LinkClicked);
            this.BackColor = Color.White;
            this.MinimumSize = new Size(0, 111);
            this.Controls.Add(this.pnlLinks);
            this.Controls.Add(this.hpBanner);
            this.Name = "ucAslTopMenu";
            this.Size = new Size(772, 111);
            this.pnlLinks.ResumeLayout(false);
            this.pnlLinks.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Gives all four links the same bold navy style and a 30-pixel right margin, which spaces
        /// them inside the flow panel. It also wires the click handler.
        /// </summary>
        private void setLink(LinkLabel link, string strName, string strText, LinkLabelLinkClickedEventHandler handler)
        {
            link.AutoSize = true;
            link.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            link.LinkBehavior = LinkBehavior.HoverUnderline;
            link.LinkColor = Color.Navy;
            link.Margin = new Padding(0, 0, 30, 0);
            link.Name = strName;
            link.Text = strText;
            link.LinkClicked += handler;
        }
    }
}
