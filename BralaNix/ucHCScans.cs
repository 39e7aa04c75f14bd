/*
 * Shows last scan, scan schedule and version in a two-column table inside a group box. The value
 * labels keep their designer text until getPreviousResults copies fresh values from a settings
 * object, and the caller decides when that happens.
 */
using System.Drawing;
using System.Windows.Forms;
using quameZa;

namespace BralaNix
{
    /// <summary>
    /// The "Scans" box at the bottom of the windows: the last scan, the scan schedule and the
    /// version. getPreviousResults reads them again.
    /// </summary>
    public class ucHCScans : UserControl
    {
        private csSettings HCSettings = new csSettings();
        private Grouper grpScans;
        private TableLayoutPanel tblScans;
        private Label lblScan;
        private Label lblScanDate;
        private Label lblScanSchedule;
        private Label lblVersionName;
        private Label lblShedule;
        private Label lblVersion;

        public ucHCScans()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call reads the settings again, so calling it after a scan or a save shows the new
        /// values.
        /// </summary>
        internal void getPreviousResults()
        {
            lblScanDate.Text = HCSettings.strLastRun;
            lblScanSchedule.Text = HCSettings.getScanSchedule();
            lblVersionName.Text = HCSettings.getAppVersion();
        }

        private void InitializeComponent()
        {
            this.grpScans = new Grouper();
            this.tblScans = new TableLayoutPanel();
            this.lblScan = new Label();
            this.lblScanDate = new Label();
            this.lblScanSchedule = new Label();
            this.lblVersionName = new Label();
            this.lblShedule = new Label();
            this.lblVersion = new Label();
            this.grpScans.SuspendLayout();
            this.tblScans.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpScans
            // 
            this.grpScans.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.grpScans.BackgroundColor = Color.White;
            this.grpScans.BackgroundGradientColor = Color.White;
            this.grpScans.BackgroundGradientMode = Grouper.GroupBoxGradientMode.None;
            this.grpScans.BorderColor = Color.Black;
            this.grpScans.BorderThickness = 1F;
            this.grpScans.Controls.Add(this.tblScans);
            this.grpScans.CustomGroupBoxColor = Color.White;
            this.grpScans.GroupImage = null;
            this.grpScans.GroupTitle = "Scans";
            this.grpScans.Dock = DockStyle.Fill;
            this.grpScans.Margin = new Padding(10, 10, 0, 0);
            this.grpScans.Name = "grpScans";
            this.grpScans.Padding = new Padding(20, 20, 20, 0);
            this.grpScans.PaintGroupBox = false;
            this.grpScans.RoundCorners = 20;
            this.grpScans.ShadowColor = Color.LightGray;
            this.grpScans.ShadowControl = true;
            this.grpScans.ShadowThickness = 4;
            this.grpScans.Size = new Size(585, 108);
            this.grpScans.TabIndex = 7;
            // 
            // tblScans
            // 
            this.tblScans.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tblScans.ColumnCount = 2;
            this.tblScans.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 27.08978F));
            this.tblScans.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 72.91022F));
            this.tblScans.Controls.Add(this.lblScan, 0, 0);
            this.tblScans.Controls.Add(this.lblScanDate, 1, 0);
            this.tblScans.Controls.Add(this.lblScanSchedule, 1, 1);
            this.tblScans.Controls.Add(this.lblVersionName, 1, 2);
            this.tblScans.Controls.Add(this.lblShedule, 0, 1);
            this.tblScans.Controls.Add(this.lblVersion, 0, 2);
            this.tblScans.Location = new Point(10, 35);
            this.tblScans.Name = "tblScans";
            this.tblScans.RowCount = 3;
            this.tblScans.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tblScans.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tblScans.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblScans.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblScans.Size = new Size(659, 63);
            this.tblScans.TabIndex = 0;
            // 
            // lblScan
            // 
            this.lblScan.AutoSize = true;
            this.lblScan.Location = new Point(3, 0);
            this.lblScan.Name = "lblScan";
            this.lblScan.Size = new Size(56, 13);
            this.lblScan.TabIndex = 0;
            this.lblScan.Text = "Last scan:";
            // 
            // lblScanDate
            // 
            this.lblScanDate.AutoSize = true;
            this.lblScanDate.Location = new Point(181, 0);
            this.lblScanDate.Name = "lblScanDate";
            this.lblScanDate.Size = new Size(175, 13);
            this.lblScanDate.TabIndex = 1;
            this.lblScanDate.Text = "A scan has not been performed yet.";
            // 
            // lblScanSchedule
            // 
            this.lblScanSchedule.AutoSize = true;
            this.lblScanSchedule.Location = new Point(181, 21);
            this.lblScanSchedule.Name = "lblScanSchedule";
            this.lblScanSchedule.Size = new Size(0, 13);
            this.lblScanSchedule.TabIndex = 2;
            // 
            // lblVersionName
            // 
            this.lblVersionName.AutoSize = true;
            this.lblVersionName.Location = new Point(181, 42);
            this.lblVersionName.Name = "lblVersionName";
            this.lblVersionName.Size = new Size(0, 13);
            this.lblVersionName.TabIndex = 4;
            // 
            // lblShedule
            // 
            this.lblShedule.AutoSize = true;
            this.lblShedule.Location = new Point(3, 21);
            this.lblShedule.Name = "lblShedule";
            this.lblShedule.Size = new Size(83, 13);
            this.lblShedule.TabIndex = 5;
            this.lblShedule.Text = "Scan Schedule:";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(3, 42);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(128, 13);
            this.lblVersion.TabIndex = 7;
            this.lblVersion.Text = "Version:";
            // 
            // ucHCScans
            // 
            this.Controls.Add(this.grpScans);
            this.MinimumSize = new Size(0, 104);
            this.Name = "ucHCScans";
            this.Size = new Size(585, 108);
            this.grpScans.ResumeLayout(false);
            this.tblScans.ResumeLayout(false);
            this.tblScans.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
