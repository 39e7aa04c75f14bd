/*
 * Shows a progress window for a health-check scan run through ActiveSupportLibrary, or, when
 * constructed with bIsScanning true, waits for a scan that is already running. frmScan_Load sets
 * the localized texts and calls doScan. If the support service is not running, doScan starts it on
 * a background worker first. doScanAction then starts a one-second elapsed-time timer and either
 * procHc, which runs the scan, or bgCancelling, which polls every five seconds. Both paths end in
 * scanCompleted, which disposes the timer, shows the welcome form and closes this one; Stop goes
 * through cancelAll. The static bCloseForm flag decides whether a user close really closes the
 * form or hides it to a tray icon.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Security.Principal;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using HP.ActiveSupportLibrary;
using BralaNix.Properties;
using quameZa;
using Timer = System.Threading.Timer;

#endregion

namespace BralaNix
{
    public class frmScan : Form
    {
        private IContainer components;
        private Grouper grpScans;
        private TableLayoutPanel tblScans;
        private Label lblScan;
        private Label lblScanDate;
        private Label lblScanSchedule;
        private Label lblVersionName;
        private Label lblShedule;
        private Label lblVersion;
        private Label lblOk;
        private Grouper grpSystemOk;
        private Grouper grpCritical;
        private DataGridView dgrCritical;
        private DataGridViewTextBoxColumn Category;
        private Button btnHome;
        private Label lblLogo;
        private TableLayoutPanel tblFormContainer;
        private TableLayoutPanel tblHeader;
        private Button button4;
        private Button button3;
        private Button button2;
        private Button button1;
        private Grouper grpGroupers;
        private TableLayoutPanel tblGroupers;
        private Grouper grpRecommended;
        private DataGridView dgrRecommended;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Grouper grpStatus;
        private ProgressBar progStatus;
        private LinkLabel linkLabel1;
        private Label lblOverall;
        private TableLayoutPanel tblStatus;
        private LinkLabel lnkSecurity;
        private LinkLabel lnkPerformance;
        private LinkLabel lnkOS;
        private BralaNix.controls.ucAslTopMenu ucAslTopMenu1;
        private Grouper grpScan;
        private Label lblScanImg;
        private ProgressBar pgrScan;
        private TableLayoutPanel tblScanStatus;
        private Label lblCheckPoints;
        private Label lblCheckPointsLbl;
        private Label lblScanDuration;
        private Label lblScanDurationLbl;
        private Label lblStartTime;
        private Label lblStartTimeLbl;
        private Button btnStop;
        private Label lblScanStatus;
        private Button btnScan;
        private TableLayoutPanel tblFormLayoutScan;
        private ucHCScans ucHCScans1;

        /// <summary>
        /// Created on bgSetText's pool thread and raises Elapsed on pool threads, but it is stopped
        /// and disposed from the UI thread in cancelAll, scanCompleted and the load error path.
        /// </summary>
        private System.Timers.Timer checkPointTimer;
        /// <summary>
        /// Replaced by a new instance on each scan and each Stop, so the scan and the stop request
        /// use separate library objects.
        /// </summary>
        private ActiveSupportLibrary hcApi;
        private System.Timers.Timer hcTimer;
        /// <summary>
        /// Created only when the form attaches to an already running scan; stays null otherwise,
        /// which is why cancelAll checks it.
        /// </summary>
        private BackgroundWorker bgCancelling;
        private BackgroundWorker bgServiceStart;
        private DateTime dtStartTime;

        /// <summary>
        /// Queried for the text direction, the service state, the auto-download setting and the
        /// scan language; it also starts the service.
        /// </summary>
        private csSettings HCSettings = new csSettings();

    	/// <summary>
    	/// bIsScanning is kept in _bIsScanning and later chooses between polling an existing scan
    	/// and starting a new one.
    	/// </summary>
    	public frmScan(bool bIsScanning)
        {
            InitializeComponent();
            
            frmWelcome._bSendCeement = true;
            
            _bIsScanning = bIsScanning;

            // The RightToLeft change is made between SuspendLayout and ResumeLayout, so the form
            // lays out once after the switch instead of while it happens.
            this.SuspendLayout();
            if (HCSettings.isBidirectionalLanguage())
            {
                this.RightToLeft = RightToLeft.Yes;
            }
            
            this.ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. The form shows only tblFormLayoutScan, whose three auto-sized
        /// rows hold the top menu, the scan progress group and ucHCScans1. It also hooks
        /// btnStop.Click, Load and FormClosing, and creates procHc, whose handlers doScanAction
        /// attaches later.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmScan));
            this.btnScan = new Button();
            this.tblFormLayoutScan = new TableLayoutPanel();
            this.grpScan = new Grouper();
            this.lblScanImg = new Label();
            this.pgrScan = new ProgressBar();
            this.tblScanStatus = new TableLayoutPanel();
            this.lblCheckPoints = new Label();
            this.lblCheckPointsLbl = new Label();
            this.lblScanDuration = new Label();
            this.lblScanDurationLbl = new Label();
            this.lblStartTime = new Label();
            this.lblStartTimeLbl = new Label();
            this.btnStop = new Button();
            this.lblScanStatus = new Label();
            this.ucAslTopMenu1 = new BralaNix.controls.ucAslTopMenu();
            this.ucHCScans1 = new ucHCScans();
            this.grpScans = new Grouper();
            this.tblScans = new TableLayoutPanel();
            this.lblScan = new Label();
            this.lblScanDate = new Label();
            this.lblScanSchedule = new Label();
            this.lblVersionName = new Label();
            this.lblShedule = new Label();
            this.lblVersion = new Label();
            this.lblOk = new Label();
            this.grpSystemOk = new Grouper();
            this.grpCritical = new Grouper();
            this.dgrCritical = new DataGridView();
            this.Category = new DataGridViewTextBoxColumn();
            this.btnHome = new Button();
            this.lblLogo = new Label();
            this.tblFormContainer = new TableLayoutPanel();
            this.tblHeader = new TableLayoutPanel();
            this.button4 = new Button();
            this.button3 = new Button();
            this.button2 = new Button();
            this.button1 = new Button();
            this.grpGroupers = new Grouper();
            this.tblGroupers = new TableLayoutPanel();
            this.grpRecommended = new Grouper();
            this.dgrRecommended = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.grpStatus = new Grouper();
            this.progStatus = new ProgressBar();
            this.linkLabel1 = new LinkLabel();
            this.lblOverall = new Label();
            this.tblStatus = new TableLayoutPanel();
            this.lnkSecurity = new LinkLabel();
            this.lnkPerformance = new LinkLabel();
            this.lnkOS = new LinkLabel();
            this.procHc = new BackgroundWorker();
            this.tblFormLayoutScan.SuspendLayout();
            this.grpScan.SuspendLayout();
            this.tblScanStatus.SuspendLayout();
            this.grpScans.SuspendLayout();
            this.tblScans.SuspendLayout();
            this.grpSystemOk.SuspendLayout();
            this.grpCritical.SuspendLayout();
            ((ISupportInitialize)(this.dgrCritical)).BeginInit();
            this.tblFormContainer.SuspendLayout();
            this.tblHeader.SuspendLayout();
            this.grpGroupers.SuspendLayout();
            this.tblGroupers.SuspendLayout();
            this.grpRecommended.SuspendLayout();
            ((ISupportInitialize)(this.dgrRecommended)).BeginInit();
            this.grpStatus.SuspendLayout();
            this.tblStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnScan
            // 
            this.btnScan.Anchor = AnchorStyles.Left;
            this.btnScan.FlatAppearance.BorderSize = 0;
            this.btnScan.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 51, 102);
            this.btnScan.FlatStyle = FlatStyle.Flat;
            this.btnScan.ForeColor = Color.White;
            this.btnScan.Image = ((Image)(ResImages.scan_png));
            this.btnScan.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnScan.Location = new Point(854, 3);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new Size(92, 14);
            this.btnScan.TabIndex = 5;
            this.btnScan.Text = "Scan";
            this.btnScan.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnScan.UseVisualStyleBackColor = true;
            // 
            // tblFormLayoutScan
            // 
            this.tblFormLayoutScan.AutoSize = true;
            this.tblFormLayoutScan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tblFormLayoutScan.BackColor = Color.White;
            this.tblFormLayoutScan.ColumnCount = 1;
            this.tblFormLayoutScan.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblFormLayoutScan.Controls.Add(this.grpScan, 0, 1);
            this.tblFormLayoutScan.Controls.Add(this.ucAslTopMenu1, 0, 0);
            this.tblFormLayoutScan.Controls.Add(this.ucHCScans1, 0, 2);
            this.tblFormLayoutScan.Dock = DockStyle.Fill;
            this.tblFormLayoutScan.Location = new Point(0, 0);
            this.tblFormLayoutScan.Margin = new Padding(3, 3, 3, 0);
            this.tblFormLayoutScan.Name = "tblFormLayoutScan";
            this.tblFormLayoutScan.RowCount = 3;
            this.tblFormLayoutScan.RowStyles.Add(new RowStyle());
            this.tblFormLayoutScan.RowStyles.Add(new RowStyle());
            this.tblFormLayoutScan.RowStyles.Add(new RowStyle());
            this.tblFormLayoutScan.Size = new Size(772, 636);
            this.tblFormLayoutScan.TabIndex = 10;
            // 
            // grpScan
            // 
            this.grpScan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.grpScan.BackgroundColor = Color.WhiteSmoke;
            this.grpScan.BackgroundGradientColor = Color.White;
            this.grpScan.BackgroundGradientMode = Grouper.GroupBoxGradientMode.Horizontal;
            this.grpScan.BorderColor = Color.Black;
            this.grpScan.BorderThickness = 1F;
            this.grpScan.Controls.Add(this.lblScanImg);
            this.grpScan.Controls.Add(this.pgrScan);
            this.grpScan.Controls.Add(this.tblScanStatus);
            this.grpScan.Controls.Add(this.btnStop);
            this.grpScan.Controls.Add(this.lblScanStatus);
            this.grpScan.CustomGroupBoxColor = Color.White;
            this.grpScan.Dock = DockStyle.Fill;
            this.grpScan.GroupImage = null;
            this.grpScan.GroupTitle = "";
            this.grpScan.Location = new Point(10, 121);
            this.grpScan.Margin = new Padding(10);
            this.grpScan.Name = "grpScan";
            this.grpScan.Padding = new Padding(20);
            this.grpScan.PaintGroupBox = false;
            this.grpScan.RoundCorners = 4;
            this.grpScan.ShadowColor = Color.LightGray;
            this.grpScan.ShadowControl = true;
            this.grpScan.ShadowThickness = 4;
            this.grpScan.Size = new Size(752, 233);
            this.grpScan.TabIndex = 6;
            // 
            // lblScanImg
            // 
            this.lblScanImg.Image = ((Image)(ResImages.scan_png));
            this.lblScanImg.Location = new Point(20, 27);
            this.lblScanImg.Name = "lblScanImg";
            this.lblScanImg.Size = new Size(36, 37);
            this.lblScanImg.TabIndex = 15;
            // 
            // pgrScan
            // 
            this.pgrScan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pgrScan.Location = new Point(279, 35);
            this.pgrScan.Name = "pgrScan";
            this.pgrScan.Size = new Size(236, 23);
            this.pgrScan.TabIndex = 14;
            // 
            // tblScanStatus
            // 
            this.tblScanStatus.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tblScanStatus.BackColor = Color.Transparent;
            this.tblScanStatus.ColumnCount = 2;
            this.tblScanStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 202F));
            this.tblScanStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 217F));
            this.tblScanStatus.Controls.Add(this.lblCheckPoints, 1, 2);
            this.tblScanStatus.Controls.Add(this.lblCheckPointsLbl, 0, 2);
            this.tblScanStatus.Controls.Add(this.lblScanDuration, 1, 1);
            this.tblScanStatus.Controls.Add(this.lblScanDurationLbl, 0, 1);
            this.tblScanStatus.Controls.Add(this.lblStartTime, 1, 0);
            this.tblScanStatus.Controls.Add(this.lblStartTimeLbl, 0, 0);
            this.tblScanStatus.Location = new Point(20, 69);
            this.tblScanStatus.Margin = new Padding(3, 20, 3, 3);
            this.tblScanStatus.Name = "tblScanStatus";
            this.tblScanStatus.RowCount = 3;
            this.tblScanStatus.RowStyles.Add(new RowStyle(SizeType.Percent, 27.05627F));
            this.tblScanStatus.RowStyles.Add(new RowStyle(SizeType.Percent, 27.05628F));
            this.tblScanStatus.RowStyles.Add(new RowStyle(SizeType.Percent, 45.88745F));
            this.tblScanStatus.Size = new Size(419, 148);
            this.tblScanStatus.TabIndex = 13;
            // 
            // lblCheckPoints
            // 
            this.lblCheckPoints.AutoSize = true;
            this.lblCheckPoints.Location = new Point(205, 80);
            this.lblCheckPoints.Name = "lblCheckPoints";
            this.lblCheckPoints.Size = new Size(16, 13);
            this.lblCheckPoints.TabIndex = 6;
            this.lblCheckPoints.Text = "---";
            this.lblCheckPoints.Visible = false;
            // 
            // lblCheckPointsLbl
            // 
            this.lblCheckPointsLbl.AutoSize = true;
            this.lblCheckPointsLbl.Location = new Point(3, 80);
            this.lblCheckPointsLbl.Name = "lblCheckPointsLbl";
            this.lblCheckPointsLbl.Size = new Size(80, 13);
            this.lblCheckPointsLbl.TabIndex = 5;
            this.lblCheckPointsLbl.Text = "Now Checking:";
            this.lblCheckPointsLbl.Visible = false;
            // 
            // lblScanDuration
            // 
            this.lblScanDuration.AutoSize = true;
            this.lblScanDuration.Location = new Point(205, 40);
            this.lblScanDuration.Name = "lblScanDuration";
            this.lblScanDuration.Size = new Size(13, 13);
            this.lblScanDuration.TabIndex = 4;
            this.lblScanDuration.Text = "--";
            // 
            // lblScanDurationLbl
            // 
            this.lblScanDurationLbl.AutoSize = true;
            this.lblScanDurationLbl.Location = new Point(3, 40);
            this.lblScanDurationLbl.Name = "lblScanDurationLbl";
            this.lblScanDurationLbl.Size = new Size(74, 13);
            this.lblScanDurationLbl.TabIndex = 3;
            this.lblScanDurationLbl.Text = "Time Elapsed:";
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Location = new Point(205, 0);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new Size(13, 13);
            this.lblStartTime.TabIndex = 2;
            this.lblStartTime.Text = "--";
            // 
            // lblStartTimeLbl
            // 
            this.lblStartTimeLbl.AutoSize = true;
            this.lblStartTimeLbl.Location = new Point(3, 0);
            this.lblStartTimeLbl.Name = "lblStartTimeLbl";
            this.lblStartTimeLbl.Size = new Size(58, 13);
            this.lblStartTimeLbl.TabIndex = 1;
            this.lblStartTimeLbl.Text = "Start Time:";
            // 
            // btnStop
            // 
            this.btnStop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnStop.AutoSize = true;
            this.btnStop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnStop.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnStop.Location = new Point(675, 34);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new Size(67, 23);
            this.btnStop.TabIndex = 12;
            this.btnStop.Text = "Stop Scan";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new EventHandler(this.btnStop_Click);
            // 
            // lblScanStatus
            // 
            this.lblScanStatus.AutoSize = true;
            this.lblScanStatus.BackColor = Color.Transparent;
            this.lblScanStatus.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblScanStatus.Location = new Point(53, 42);
            this.lblScanStatus.Name = "lblScanStatus";
            this.lblScanStatus.Size = new Size(131, 13);
            this.lblScanStatus.TabIndex = 11;
            this.lblScanStatus.Text = "Scanning your computer...";
            this.lblScanStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ucAslTopMenu1
            // 
            this.ucAslTopMenu1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ucAslTopMenu1.AutoSize = true;
            this.ucAslTopMenu1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ucAslTopMenu1.BackColor = Color.White;
            this.ucAslTopMenu1.Location = new Point(0, 0);
            this.ucAslTopMenu1.Margin = new Padding(0);
            this.ucAslTopMenu1.Name = "ucAslTopMenu1";
            this.ucAslTopMenu1.Size = new Size(772, 111);
            this.ucAslTopMenu1.TabIndex = 12;
            // 
            // ucHCScans1
            // 
            this.ucHCScans1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ucHCScans1.AutoSize = true;
            this.ucHCScans1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ucHCScans1.BackColor = Color.Transparent;
            this.ucHCScans1.Location = new Point(15, 522);
            this.ucHCScans1.Margin = new Padding(15, 3, 15, 10);
            this.ucHCScans1.Name = "ucHCScans1";
            this.ucHCScans1.Size = new Size(742, 104);
            this.ucHCScans1.TabIndex = 13;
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
            this.grpScans.Location = new Point(10, 50);
            this.grpScans.Margin = new Padding(10, 10, 0, 0);
            this.grpScans.Name = "grpScans";
            this.grpScans.Padding = new Padding(20, 20, 20, 0);
            this.grpScans.PaintGroupBox = false;
            this.grpScans.RoundCorners = 20;
            this.grpScans.ShadowColor = Color.LightGray;
            this.grpScans.ShadowControl = true;
            this.grpScans.ShadowThickness = 4;
            this.grpScans.Size = new Size(705, 10);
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
            this.lblVersion.Text = "Contoso Health Check Version";
            // 
            // lblOk
            // 
            this.lblOk.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblOk.AutoSize = true;
            this.lblOk.Location = new Point(1, 27);
            this.lblOk.Margin = new Padding(0);
            this.lblOk.Name = "lblOk";
            this.lblOk.Size = new Size(140, 13);
            this.lblOk.TabIndex = 0;
            this.lblOk.Text = "No further action necessary.";
            // 
            // grpSystemOk
            // 
            this.grpSystemOk.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.grpSystemOk.BackgroundColor = Color.Honeydew;
            this.grpSystemOk.BackgroundGradientColor = Color.White;
            this.grpSystemOk.BackgroundGradientMode = Grouper.GroupBoxGradientMode.None;
            this.grpSystemOk.BorderColor = Color.Black;
            this.grpSystemOk.BorderThickness = 1F;
            this.grpSystemOk.Controls.Add(this.lblOk);
            this.grpSystemOk.CustomGroupBoxColor = Color.Transparent;
            this.grpSystemOk.GroupImage = ResImages.status_green;
            this.grpSystemOk.GroupTitle = "System Ok";
            this.grpSystemOk.Location = new Point(0, 214);
            this.grpSystemOk.Margin = new Padding(0);
            this.grpSystemOk.Name = "grpSystemOk";
            this.grpSystemOk.Padding = new Padding(20);
            this.grpSystemOk.PaintGroupBox = false;
            this.grpSystemOk.RoundCorners = 10;
            this.grpSystemOk.ShadowColor = Color.DarkGray;
            this.grpSystemOk.ShadowControl = false;
            this.grpSystemOk.ShadowThickness = 3;
            this.grpSystemOk.Size = new Size(479, 70);
            this.grpSystemOk.TabIndex = 9;
            // 
            // grpCritical
            // 
            this.grpCritical.AutoSize = true;
            this.grpCritical.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.grpCritical.BackgroundColor = Color.AntiqueWhite;
            this.grpCritical.BackgroundGradientColor = Color.White;
            this.grpCritical.BackgroundGradientMode = Grouper.GroupBoxGradientMode.None;
            this.grpCritical.BorderColor = Color.Black;
            this.grpCritical.BorderThickness = 1F;
            this.grpCritical.Controls.Add(this.dgrCritical);
            this.grpCritical.CustomGroupBoxColor = Color.Transparent;
            this.grpCritical.GroupImage = ResImages.status_red;
            this.grpCritical.GroupTitle = "Critical";
            this.grpCritical.Location = new Point(0, 0);
            this.grpCritical.Margin = new Padding(0, 0, 0, 10);
            this.grpCritical.Name = "grpCritical";
            this.grpCritical.Padding = new Padding(20, 20, 0, 20);
            this.grpCritical.PaintGroupBox = false;
            this.grpCritical.RoundCorners = 10;
            this.grpCritical.ShadowColor = Color.DarkGray;
            this.grpCritical.ShadowControl = false;
            this.grpCritical.ShadowThickness = 3;
            this.grpCritical.Size = new Size(479, 99);
            this.grpCritical.TabIndex = 7;
            this.grpCritical.Visible = false;
            // 
            // dgrCritical
            // 
            this.dgrCritical.AllowUserToAddRows = false;
            this.dgrCritical.AllowUserToDeleteRows = false;
            this.dgrCritical.AllowUserToResizeColumns = false;
            this.dgrCritical.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(255, 224, 192);
            dataGridViewCellStyle1.SelectionBackColor = Color.AntiqueWhite;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dgrCritical.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgrCritical.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgrCritical.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgrCritical.BackgroundColor = Color.AntiqueWhite;
            this.dgrCritical.BorderStyle = BorderStyle.None;
            this.dgrCritical.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgrCritical.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.IndianRed;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgrCritical.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgrCritical.ColumnHeadersHeight = 18;
            this.dgrCritical.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgrCritical.Columns.AddRange(new DataGridViewColumn[] {
            this.Category});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.White;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgrCritical.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgrCritical.EnableHeadersVisualStyles = false;
            this.dgrCritical.GridColor = SystemColors.Info;
            this.dgrCritical.Location = new Point(1, 30);
            this.dgrCritical.Margin = new Padding(0, 0, 1, 0);
            this.dgrCritical.Name = "dgrCritical";
            this.dgrCritical.ReadOnly = true;
            this.dgrCritical.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgrCritical.RowHeadersVisible = false;
            this.dgrCritical.RowHeadersWidth = 4;
            this.dgrCritical.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgrCritical.ScrollBars = ScrollBars.Vertical;
            this.dgrCritical.ShowCellErrors = false;
            this.dgrCritical.Size = new Size(477, 49);
            this.dgrCritical.TabIndex = 0;
            // 
            // Category
            // 
            this.Category.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Category.DataPropertyName = "Category";
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = Color.White;
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            this.Category.DefaultCellStyle = dataGridViewCellStyle4;
            this.Category.FillWeight = 20F;
            this.Category.HeaderText = "Category";
            this.Category.Name = "Category";
            this.Category.ReadOnly = true;
            // 
            // btnHome
            // 
            this.btnHome.Location = new Point(3, 3);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new Size(75, 14);
            this.btnHome.TabIndex = 0;
            // 
            // lblLogo
            // 
            this.lblLogo.Location = new Point(952, 0);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Size = new Size(100, 20);
            this.lblLogo.TabIndex = 1;
            // 
            // tblFormContainer
            // 
            this.tblFormContainer.AutoSize = true;
            this.tblFormContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tblFormContainer.BackColor = Color.FromArgb(0, 51, 102);
            this.tblFormContainer.ColumnCount = 2;
            this.tblFormContainer.ColumnStyles.Add(new ColumnStyle());
            this.tblFormContainer.ColumnStyles.Add(new ColumnStyle());
            this.tblFormContainer.Controls.Add(this.tblHeader, 0, 0);
            this.tblFormContainer.Controls.Add(this.grpGroupers, 1, 1);
            this.tblFormContainer.Controls.Add(this.grpScans, 0, 2);
            this.tblFormContainer.Location = new Point(0, 0);
            this.tblFormContainer.Name = "tblFormContainer";
            this.tblFormContainer.RowCount = 4;
            this.tblFormContainer.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblFormContainer.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblFormContainer.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblFormContainer.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblFormContainer.Size = new Size(200, 100);
            this.tblFormContainer.TabIndex = 0;
            // 
            // tblHeader
            // 
            this.tblHeader.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tblHeader.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tblHeader.BackColor = Color.FromArgb(0, 51, 102);
            this.tblHeader.ColumnCount = 7;
            this.tblFormContainer.SetColumnSpan(this.tblHeader, 2);
            this.tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70.94595F));
            this.tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 29.05405F));
            this.tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 42F));
            this.tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 89F));
            this.tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 98F));
            this.tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 275F));
            this.tblHeader.Controls.Add(this.btnHome, 0, 0);
            this.tblHeader.Controls.Add(this.lblLogo, 6, 0);
            this.tblHeader.Controls.Add(this.btnScan, 5, 0);
            this.tblHeader.Controls.Add(this.button4, 4, 0);
            this.tblHeader.Controls.Add(this.button3, 3, 0);
            this.tblHeader.Controls.Add(this.button2, 2, 0);
            this.tblHeader.Controls.Add(this.button1, 1, 0);
            this.tblHeader.Location = new Point(0, 0);
            this.tblHeader.Margin = new Padding(0);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 1;
            this.tblHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblHeader.Size = new Size(1225, 20);
            this.tblHeader.TabIndex = 8;
            // 
            // button4
            // 
            this.button4.Location = new Point(774, 3);
            this.button4.Name = "button4";
            this.button4.Size = new Size(74, 14);
            this.button4.TabIndex = 6;
            // 
            // button3
            // 
            this.button3.Location = new Point(685, 3);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 14);
            this.button3.TabIndex = 7;
            // 
            // button2
            // 
            this.button2.Anchor = AnchorStyles.Left;
            this.button2.AutoSize = true;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 51, 102);
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.ImageAlign = ContentAlignment.MiddleLeft;
            this.button2.Location = new Point(640, 3);
            this.button2.Margin = new Padding(0, 3, 3, 3);
            this.button2.Name = "button2";
            this.button2.Size = new Size(32, 14);
            this.button2.TabIndex = 2;
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Left;
            this.button1.AutoSize = true;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 51, 102);
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ImageAlign = ContentAlignment.MiddleRight;
            this.button1.Location = new Point(457, 3);
            this.button1.Margin = new Padding(3, 3, 0, 3);
            this.button1.Name = "button1";
            this.button1.Size = new Size(32, 14);
            this.button1.TabIndex = 1;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // grpGroupers
            // 
            this.grpGroupers.AutoSize = true;
            this.grpGroupers.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.grpGroupers.BackgroundColor = Color.White;
            this.grpGroupers.BackgroundGradientColor = Color.White;
            this.grpGroupers.BackgroundGradientMode = Grouper.GroupBoxGradientMode.None;
            this.grpGroupers.BorderColor = Color.Black;
            this.grpGroupers.BorderThickness = 1F;
            this.grpGroupers.Controls.Add(this.tblGroupers);
            this.grpGroupers.CustomGroupBoxColor = Color.White;
            this.grpGroupers.GroupImage = null;
            this.grpGroupers.GroupTitle = "";
            this.grpGroupers.Location = new Point(725, 25);
            this.grpGroupers.Margin = new Padding(10, 5, 0, 0);
            this.grpGroupers.Name = "grpGroupers";
            this.grpGroupers.Padding = new Padding(15);
            this.grpGroupers.PaintGroupBox = false;
            this.grpGroupers.RoundCorners = 20;
            this.grpGroupers.ShadowColor = Color.LightGray;
            this.grpGroupers.ShadowControl = true;
            this.grpGroupers.ShadowThickness = 4;
            this.grpGroupers.Size = new Size(500, 15);
            this.grpGroupers.TabIndex = 6;
            // 
            // tblGroupers
            // 
            this.tblGroupers.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tblGroupers.AutoSize = true;
            this.tblGroupers.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tblGroupers.ColumnCount = 1;
            this.tblGroupers.ColumnStyles.Add(new ColumnStyle());
            this.tblGroupers.Controls.Add(this.grpRecommended, 0, 1);
            this.tblGroupers.Controls.Add(this.grpSystemOk, 0, 2);
            this.tblGroupers.Controls.Add(this.grpCritical, 0, 0);
            this.tblGroupers.Location = new Point(6, 29);
            this.tblGroupers.Margin = new Padding(0);
            this.tblGroupers.Name = "tblGroupers";
            this.tblGroupers.RowCount = 3;
            this.tblGroupers.RowStyles.Add(new RowStyle());
            this.tblGroupers.RowStyles.Add(new RowStyle());
            this.tblGroupers.RowStyles.Add(new RowStyle());
            this.tblGroupers.Size = new Size(479, 284);
            this.tblGroupers.TabIndex = 10;
            // 
            // grpRecommended
            // 
            this.grpRecommended.AutoSize = true;
            this.grpRecommended.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.grpRecommended.BackgroundColor = Color.LightGoldenrodYellow;
            this.grpRecommended.BackgroundGradientColor = Color.White;
            this.grpRecommended.BackgroundGradientMode = Grouper.GroupBoxGradientMode.None;
            this.grpRecommended.BorderColor = Color.Black;
            this.grpRecommended.BorderThickness = 1F;
            this.grpRecommended.Controls.Add(this.dgrRecommended);
            this.grpRecommended.CustomGroupBoxColor = Color.LightGoldenrodYellow;
            this.grpRecommended.GroupImage = ResImages.status_yellow;
            this.grpRecommended.GroupTitle = "Recommended";
            this.grpRecommended.Location = new Point(0, 109);
            this.grpRecommended.Margin = new Padding(0, 0, 0, 10);
            this.grpRecommended.Name = "grpRecommended";
            this.grpRecommended.Padding = new Padding(20, 20, 0, 20);
            this.grpRecommended.PaintGroupBox = false;
            this.grpRecommended.RoundCorners = 10;
            this.grpRecommended.ShadowColor = Color.DarkGray;
            this.grpRecommended.ShadowControl = false;
            this.grpRecommended.ShadowThickness = 3;
            this.grpRecommended.Size = new Size(479, 95);
            this.grpRecommended.TabIndex = 8;
            this.grpRecommended.Visible = false;
            // 
            // dgrRecommended
            // 
            this.dgrRecommended.AllowUserToAddRows = false;
            this.dgrRecommended.AllowUserToDeleteRows = false;
            this.dgrRecommended.AllowUserToResizeColumns = false;
            this.dgrRecommended.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.BackColor = Color.LightGoldenrodYellow;
            dataGridViewCellStyle5.SelectionBackColor = Color.LightGoldenrodYellow;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.dgrRecommended.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgrRecommended.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgrRecommended.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgrRecommended.BackgroundColor = Color.LightGoldenrodYellow;
            this.dgrRecommended.BorderStyle = BorderStyle.None;
            this.dgrRecommended.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgrRecommended.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = Color.IndianRed;
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = Color.White;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            this.dgrRecommended.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgrRecommended.ColumnHeadersHeight = 18;
            this.dgrRecommended.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgrRecommended.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle7.BackColor = Color.White;
            dataGridViewCellStyle7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = Color.White;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.dgrRecommended.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgrRecommended.EnableHeadersVisualStyles = false;
            this.dgrRecommended.GridColor = SystemColors.Info;
            this.dgrRecommended.Location = new Point(1, 31);
            this.dgrRecommended.Margin = new Padding(0, 0, 1, 0);
            this.dgrRecommended.Name = "dgrRecommended";
            this.dgrRecommended.ReadOnly = true;
            this.dgrRecommended.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgrRecommended.RowHeadersVisible = false;
            this.dgrRecommended.RowHeadersWidth = 4;
            this.dgrRecommended.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
            this.dgrRecommended.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgrRecommended.ScrollBars = ScrollBars.Vertical;
            this.dgrRecommended.ShowCellErrors = false;
            this.dgrRecommended.Size = new Size(477, 44);
            this.dgrRecommended.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Category";
            dataGridViewCellStyle9.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = Color.White;
            dataGridViewCellStyle9.SelectionForeColor = Color.Black;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn1.HeaderText = "Category";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // grpStatus
            // 
            this.grpStatus.BackgroundColor = Color.White;
            this.grpStatus.BackgroundGradientColor = Color.White;
            this.grpStatus.BackgroundGradientMode = Grouper.GroupBoxGradientMode.None;
            this.grpStatus.BorderColor = Color.Black;
            this.grpStatus.BorderThickness = 1F;
            this.grpStatus.Controls.Add(this.progStatus);
            this.grpStatus.Controls.Add(this.linkLabel1);
            this.grpStatus.Controls.Add(this.lblOverall);
            this.grpStatus.CustomGroupBoxColor = Color.White;
            this.grpStatus.GroupImage = null;
            this.grpStatus.GroupTitle = "The Grouper";
            this.grpStatus.Location = new Point(0, 0);
            this.grpStatus.Name = "grpStatus";
            this.grpStatus.Padding = new Padding(20);
            this.grpStatus.PaintGroupBox = false;
            this.grpStatus.RoundCorners = 10;
            this.grpStatus.ShadowColor = Color.DarkGray;
            this.grpStatus.ShadowControl = false;
            this.grpStatus.ShadowThickness = 3;
            this.grpStatus.Size = new Size(368, 288);
            this.grpStatus.TabIndex = 0;
            // 
            // progStatus
            // 
            this.progStatus.Location = new Point(11, 55);
            this.progStatus.Maximum = 60;
            this.progStatus.Name = "progStatus";
            this.progStatus.Size = new Size(161, 23);
            this.progStatus.Step = 1;
            this.progStatus.TabIndex = 5;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new Point(11, 326);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(58, 13);
            this.linkLabel1.TabIndex = 4;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Full Report";
            // 
            // lblOverall
            // 
            this.lblOverall.AutoSize = true;
            this.lblOverall.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblOverall.ForeColor = Color.Red;
            this.lblOverall.Location = new Point(7, 34);
            this.lblOverall.Name = "lblOverall";
            this.lblOverall.Size = new Size(101, 20);
            this.lblOverall.TabIndex = 3;
            this.lblOverall.Text = "Status:  Poor";
            // 
            // tblStatus
            // 
            this.tblStatus.AutoSize = true;
            this.tblStatus.BackColor = SystemColors.Window;
            this.tblStatus.BackgroundImageLayout = ImageLayout.None;
            this.tblStatus.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tblStatus.ColumnCount = 1;
            this.tblStatus.ColumnStyles.Add(new ColumnStyle());
            this.tblStatus.Controls.Add(this.lnkSecurity, 0, 0);
            this.tblStatus.Controls.Add(this.lnkPerformance, 0, 1);
            this.tblStatus.Location = new Point(0, 0);
            this.tblStatus.Name = "tblStatus";
            this.tblStatus.RowCount = 3;
            this.tblStatus.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblStatus.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblStatus.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblStatus.Size = new Size(200, 100);
            this.tblStatus.TabIndex = 0;
            // 
            // lnkSecurity
            // 
            this.lnkSecurity.Location = new Point(4, 1);
            this.lnkSecurity.Name = "lnkSecurity";
            this.lnkSecurity.Size = new Size(100, 20);
            this.lnkSecurity.TabIndex = 0;
            // 
            // lnkPerformance
            // 
            this.lnkPerformance.Location = new Point(4, 22);
            this.lnkPerformance.Name = "lnkPerformance";
            this.lnkPerformance.Size = new Size(100, 20);
            this.lnkPerformance.TabIndex = 1;
            // 
            // lnkOS
            // 
            this.lnkOS.Location = new Point(0, 0);
            this.lnkOS.Name = "lnkOS";
            this.lnkOS.Size = new Size(100, 23);
            this.lnkOS.TabIndex = 0;
            // 
            // frmScan
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.White;
            this.ClientSize = new Size(772, 636);
            this.Controls.Add(this.tblFormLayoutScan);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmScan";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Contoso Health Check";
            this.FormClosing += new FormClosingEventHandler(this.frmScan_FormClosing);
            this.Load += new EventHandler(this.frmScan_Load);
            this.tblFormLayoutScan.ResumeLayout(false);
            this.tblFormLayoutScan.PerformLayout();
            this.grpScan.ResumeLayout(false);
            this.grpScan.PerformLayout();
            this.tblScanStatus.ResumeLayout(false);
            this.tblScanStatus.PerformLayout();
            this.grpScans.ResumeLayout(false);
            this.tblScans.ResumeLayout(false);
            this.tblScans.PerformLayout();
            this.grpSystemOk.ResumeLayout(false);
            this.grpSystemOk.PerformLayout();
            this.grpCritical.ResumeLayout(false);
            ((ISupportInitialize)(this.dgrCritical)).EndInit();
            this.tblFormContainer.ResumeLayout(false);
            this.tblFormContainer.PerformLayout();
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            this.grpGroupers.ResumeLayout(false);
            this.grpGroupers.PerformLayout();
            this.tblGroupers.ResumeLayout(false);
            this.tblGroupers.PerformLayout();
            this.grpRecommended.ResumeLayout(false);
            ((ISupportInitialize)(this.dgrRecommended)).EndInit();
            this.grpStatus.ResumeLayout(false);
            this.grpStatus.PerformLayout();
            this.tblStatus.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// This is called from bgSetText's worker, but the timer keeps firing on pool threads after
        /// that worker returns. It is stopped in cancelAll, and disposed when the scan ends or in
        /// the load error path.
        /// </summary>
        private void displayCheckPoints()
        {
            // Because bgSetText's DoWork returns as soon as this method does, the timer outlives
            // its worker and keeps ticking until it is stopped.
            checkPointTimer = new System.Timers.Timer();
            // The interval is in milliseconds, so each Elapsed stands for one second and iInterval
            // counts seconds directly.
            checkPointTimer.Interval = 1000;
            checkPointTimer.Elapsed += checkPointTimer_Elapsed;
            checkPointTimer.Start();
        }

        /// <summary>
        /// Reset to zero in doScanAction and incremented only on timer threads.
        /// </summary>
        private int iCheckPoint;
        private int iInterval;

        private void checkPointTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            iCheckPoint++;
            iInterval++;

            // iInterval counts whole seconds, one per tick. For example, 75 ticks gives
            // "00:01:15".
            SetText(TimeSpan.FromSeconds(iInterval).ToString());
        }

        private delegate void SetTextCallback(string sInterval);

        /// <summary>
        /// The System.Timers.Timer raises Elapsed on a thread-pool thread, so the label update is
        /// marshalled to the UI thread through Invoke.
        /// </summary>
        private void SetText(string sInterval)
        {
            // Both labels were created on the UI thread, so the two checks agree. Invoke blocks
            // the timer thread until the UI thread has re-entered SetText and taken the else
            // branch.
            if (lblCheckPoints.InvokeRequired && lblScanDuration.InvokeRequired)
            {
                var d = new SetTextCallback(SetText);
                Invoke(d, new object[] { sInterval });
            }
            else
            {
            lblScanDuration.Text = sInterval;
            }
        }

        string strScanCompleted;
        /// <summary>
        /// True means an external scan is being watched; cancelAll clears it.
        /// </summary>
        internal Boolean _bIsScanning;

        private void frmScan_Load(object sender, EventArgs e)
        {
            try
            {
                // Previous results are loaded before the scan starts. The control is then disabled
                // in doScanAction.
                ucHCScans1.getPreviousResults();
                Text = Resources.strFormText;
                lblScanStatus.Text = Resources.strScanning;
                btnStop.Text = Resources.strStop;
                lblStartTimeLbl.Text = Resources.strStartTime;
                lblScanDurationLbl.Text = Resources.strElapsed;
                lblCheckPointsLbl.Text = Resources.strChecking;
                pgrScan.Style = ProgressBarStyle.Marquee;
                // Reset on every load, because the flag is static and a previous frmScan may have
                // left it true.
                bCloseForm = false;
                // The top menu stays disabled while scanning. It is re-enabled only when a scan
                // completes normally.
                ucAslTopMenu1.Enabled = false;
                doScan();
            }
            catch (Exception e1)
            {
                // An error before doScan comes before the timer exists and procHc runs.
                if (checkPointTimer != null)
                    checkPointTimer.Stop();
                // procHc is created in InitializeComponent, so it is never null here; only the
                // busy check is needed.
                if (procHc.IsBusy)
                    procHc.CancelAsync();

                // Stop the elapsed time timer, and dispose the timer to free memory.
                if (checkPointTimer != null)
                {
                    checkPointTimer.Stop();
                    checkPointTimer.Dispose();
                }
               
            }
        }

        private BackgroundWorker procHc;
        private BackgroundWorker bgSetText;
        private NotifyIcon hcTrayIcon;

        internal void doScan()
        {
            try
            {
            	// The culture argument does not change a DateTime value; the welcome form's shared
            	// dtStartTime simply receives the current local time.
            	frmWelcome.dtStartTime = Convert.ToDateTime(DateTime.Now, new CultureInfo("en-US"));

                // If the support service is not running yet, it is started off the UI thread, and
                // the scan begins in the completed handler.
                if (!HCSettings.isServiceStarted())
                {
                    // The suffix is temporary: doScanAction resets Text to strFormText when the
                    // scan actually begins.
                    Text = Text + " - " + Resources.strInitializing;
                    lblScanStatus.Text = Resources.strInitializing;

                    bgServiceStart = new BackgroundWorker();
                    bgServiceStart.RunWorkerCompleted += bgServiceStart_RunWorkerCompleted;
                    bgServiceStart.DoWork += bgServiceStart_DoWork;
                    bgServiceStart.WorkerSupportsCancellation = true;
                    bgServiceStart.RunWorkerAsync();    
                }
                else
                    doScanAction();
                
            }           
            catch(Exception)
            {}
        }

        /// <summary>
        /// This runs on the UI thread because the worker was started from it. That lets
        /// doScanAction touch controls and show a dialog. A scan stopped while the service started
        /// is not begun.
        /// </summary>
        private void bgServiceStart_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Cancelled reflects the CancellationPending value that bgServiceStart_DoWork copied
            // into e.Cancel, so a Stop during the startup wait skips the scan and returns to the
            // welcome form.
            if (e.Cancelled)
                scanCompleted(true);
            else
                doScanAction();
        }

        private void doScanAction()
        {
            try
            {
                lblScanStatus.Text = Resources.strScanning;

                Text = Resources.strFormText;
                // The download dialog is modal and shown only for a fresh scan with auto download
                // off. Start time and the elapsed counter begin only after it closes.
                if (!HCSettings.hcAutoDownload && !_bIsScanning)
                {
                    hcDownload hcDown = new hcDownload(false);
                    hcDown.ShowDialog();
                }
                    iCheckPoint = 0;
                    iInterval = 0;
                    // The list of previous results cannot be used while the scan runs.
                    ucHCScans1.Enabled = false;

                    // The elapsed counters are reset here, so a repeated scan starts again from
                    // zero.
                    lblStartTime.Text = DateTime.Now.ToShortTimeString();

                    // This worker only creates the timer; its DoWork returns at once, so
                    // cancelling it later has no effect on the ticking.
                    bgSetText = new BackgroundWorker();
                    bgSetText.WorkerSupportsCancellation = true;
                    bgSetText.DoWork += bgSetText_DoWork;
                    bgSetText.RunWorkerAsync();

                    procHc.WorkerSupportsCancellation = true;
                    procHc.DoWork += procHc_RunActiveCheck;
                    procHc.RunWorkerCompleted += procHc_ActiveCheckCompleted;

                    // When the form attaches to a scan that is already running, procHc is never
                    // started. Completion then comes from the bgCancelling polling loop instead.
                    if (_bIsScanning)
                    {
                        bgCancelling = new BackgroundWorker();
                        bgCancelling.DoWork += bgCancelling_DoWork;
                        bgCancelling.WorkerSupportsCancellation = true;
                        bgCancelling.RunWorkerCompleted += bgCancelling_RunWorkerCompleted;
                        bgCancelling.RunWorkerAsync();
                    }
                    else
                        procHc.RunWorkerAsync(HCSettings.getAslLanguage());
            }
            catch
            {}
        }

        private void bgServiceStart_DoWork(object sender, DoWorkEventArgs e)
        {
            // Environment.TickCount is milliseconds since boot, read unsigned as it turns negative
            // after 24.9 days, so this branch runs only in the first 90 seconds after startup. It
            // waits until 90 seconds of uptime, checking every 3 seconds, and then starts the
            // service only if it still is not running.
            if ((uint)Environment.TickCount < 90000)
            {
                // For example, at 20 seconds of uptime this loop sleeps about 24 times (3 seconds
                // each) until the count passes 90000 milliseconds.
                while ((uint)Environment.TickCount < 90000)
                {
                    Thread.Sleep(3000);
                }
                if (!HCSettings.isServiceStarted())
                    HCSettings.startASLService();
            }
            else
                HCSettings.startASLService();
            // Cancellation cannot interrupt the sleep loop or the start call; it is only checked
            // here, after the work is done.
            e.Cancel = bgServiceStart.CancellationPending;
            
        }

        /// <summary>
        /// This polls an already running scan. While isHCRunning() reports true, the same worker is
        /// restarted for another 5-second wait, which is allowed because it is no longer busy
        /// inside its completed handler. When the scan is gone, the form finishes.
        /// </summary>
        private void bgCancelling_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A fresh library object is asked on every poll, so no state is carried between polls.
            ActiveSupportLibrary checkScan = new ActiveSupportLibrary();
            if (checkScan.isHCRunning())
                bgCancelling.RunWorkerAsync();
            else
                scanCompleted(e.Cancelled);
        }

        private void bgCancelling_DoWork(object sender, DoWorkEventArgs e)
        {
            // The wait runs on a pool thread, so the UI stays responsive between polls.
            System.Threading.Thread.Sleep(5000);
        }

        private void displayHCTrayIcon()
        {   
            // Each hide-to-tray creates a new icon; the previous one was disposed when its balloon
            // was clicked or closed, or by cancelAll.
            hcTrayIcon = new NotifyIcon();
            hcTrayIcon.Text = Resources.strFormText;
            hcTrayIcon.BalloonTipClicked += hcTrayIcon_BalloonTipClicked;
            hcTrayIcon.BalloonTipClosed += hcTrayIcon_BalloonTipClosed;
            hcTrayIcon.Icon = ResImages.Health_Check;
            hcTrayIcon.Visible = true;
            // The balloon timeout is given in milliseconds; 120000 is 2 minutes.
            hcTrayIcon.ShowBalloonTip(120000, Resources.strBalloonTitle, Resources.strBalloonText,
                                      ToolTipIcon.Info);
        }

        /// <summary>
        /// The tray icon is disposed once its balloon closes, so it does not linger after
        /// hide-to-tray.
        /// </summary>
        private void hcTrayIcon_BalloonTipClosed(object sender, EventArgs e)
        {
            try
            {
                hcTrayIcon.Visible = false;
                hcTrayIcon.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clicking the balloon brings the hidden form back and removes the tray icon.
        /// </summary>
        public void hcTrayIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            try
            {
                if (this != null)
                    Show();
                // The icon is removed even though the scan may still be running; closing the form
                // again creates a new one.
                hcTrayIcon.Visible = false;
                hcTrayIcon.Dispose();
            }
            catch
            {
            }
        }

        private void bgSetText_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on bgSetText's pool thread, which is why the timer is created off the UI
            // thread.
            displayCheckPoints();
        }

        private void procHc_RunActiveCheck(object sender, DoWorkEventArgs e)
        {
            try
            {
                hcApi = new ActiveSupportLibrary();
                // This call blocks the worker thread, and the worker completes only when the
                // library returns.
                hcApi.runHealthCheckScan((string)e.Argument);
                // Stop Scan ends the scan through the library; CancelAsync only marks it stopped.
                e.Cancel = procHc.CancellationPending;
            }
            catch
            {
                // The worker hands the error to procHc_ActiveCheckCompleted as e.Error.
                throw;
            }
        }

        private void procHc_ActiveCheckCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                MessageBox.Show(e.Error.Message);
            scanCompleted(e.Cancelled);
        }

        private void scanCompleted(Boolean bCanceled)
        {
            // This is set before either branch calls Close(), so that frmScan_FormClosing lets the
            // form actually close.
            bCloseForm = true;

            // The elapsed time timer ends with the scan, however it ended.
            if (checkPointTimer != null)
                checkPointTimer.Dispose();

            // On the cancelled path every step swallows errors, so the form still closes even if
            // the welcome form is missing.
            if (bCanceled)
            {
                try
                {
                    cancelAll();
                }
                catch
                {}

                try
                {
                    // The welcome form is found by its Name in Application.OpenForms rather than
                    // by a held reference.
                    var frmWel = (frmWelcome) Application.OpenForms["frmWelcome"];
                    frmWel.loadHealthStatus(null);
                    frmWel.Show();
                }
                catch
                {}

                if (hcTrayIcon != null)
                    hcTrayIcon.Visible = false;

                Close();
            }
            else
            {
                // Only a completed scan re-enables the top menu that frmScan_Load disabled.
                var frmWel = (frmWelcome)Application.OpenForms["frmWelcome"];
                frmWel.loadHealthStatus(null);
                frmWel.Show();

                ucAslTopMenu1.Enabled = true;

                if (hcTrayIcon != null)
                    hcTrayIcon.Visible = false;

                Close();
            }
        }

        /// <summary>
        /// The stop request goes to the library first. The button is disabled so the request is not
        /// sent twice, and cancelAll then stops the local workers and timer.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the stopping message while the library processes the request.
                lblScanStatus.Text = Resources.strStopScan; 

                hcApi = new ActiveSupportLibrary();
                hcApi.stopHCScan();
            }
            catch(Exception)
            {
            }
            // The button is disabled whether or not the stop call succeeded.
            btnStop.Enabled = false;

            try
            {
                cancelAll();
            }
            catch(Exception)
            {}
        }

        /// <summary>
        /// Each step has its own try block, so one failure does not skip the remaining shutdown
        /// steps.
        /// </summary>
        private void cancelAll()
        {
            try
            {
                // This is cleared first so later code treats the form as no longer attached to a
                // running scan.
                _bIsScanning = false;

                try
                {
                    if (hcTrayIcon != null)
                    {
                        hcTrayIcon.Visible = false;
                        hcTrayIcon.Dispose();
                    }
                }
                catch
                {
                }

                try
                {
                    if (bgCancelling != null)
                        bgCancelling.CancelAsync();
                }
                catch
                {
                }

                try
                {
                    if (bgServiceStart != null)
                        bgServiceStart.CancelAsync();
                }
                catch
                {
                }

                try
                {
                    // procHc exists from InitializeComponent, so this only flags cancellation; the
                    // running scan is ended by the library's stop call.
                    if (procHc != null)
                        procHc.CancelAsync();
                }
                catch
                {
                }

                try
                {
                    // The timer is only stopped here; scanCompleted disposes it later.
                    if (checkPointTimer != null)
                        checkPointTimer.Stop();
                }
                catch
                {
                }

                try
                {
                    // bgSetText has no null check. If doScanAction never ran, the
                    // NullReferenceException is absorbed by this try block.
                    bgSetText.CancelAsync();
                }
                catch
                {
                }
            }
            catch
            (Exception e1)
            {
            	throw e1;
            }
        }

        private void frmScan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user is turned into hide-to-tray. Closes for any other reason,
            // such as Windows shutdown or Application.Exit, pass through unchanged.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // bCloseForm is false from load until scanCompleted, so any user close during a
                // scan hides the form instead of closing it.
                if (!bCloseForm)
                {
                    e.Cancel = true;
                    // The form is dropped from the taskbar while hidden, so the tray icon is the
                    // only way back to it. Set before Hide: Mono shows a hidden form again when
                    // ShowInTaskbar recreates its window.
                    ShowInTaskbar = false;
                    Hide();
                    displayHCTrayIcon();
                }
            }
        }

        /// <summary>
        /// This is static, so every frmScan instance shares one flag. It must be set to true before
        /// Close() is called, or FormClosing cancels the close and hides the form to the tray
        /// instead.
        /// </summary>
        private static bool bCloseForm;
    }
}
