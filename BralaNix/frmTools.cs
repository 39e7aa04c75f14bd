/*
 * Shows and edits the automatic-scan, schedule, send and download settings, and starts two
 * external tools. Load fills both drop-down lists from comma-separated resource strings, then
 * selects the stored positions; Save writes the controls back and closes the form. The schedule is
 * kept as list positions, so the order of those resource strings fixes what each stored number
 * means. Whenever the form closes, the welcome window, if open, is refreshed and shown again.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BralaNix.Properties;
using quameZa;

namespace BralaNix
{
    /// <summary>
    /// The Tools page: the settings only it sets (automatic scans and their schedule, sending
    /// data, automatic downloads) and the start of the battery check and the modem check from
    /// their installed paths. Closing it brings back the welcome window.
    /// </summary>
    public class frmTools : Form
    {
        private csSettings HCSettings = new csSettings();
        private BralaNix.controls.ucAslTopMenu ucAslTopMenu1;
        private Grouper grpSettings;
        private CheckBox chkAuto;
        private Label lblFrequency;
        private ComboBox cboFrequency;
        private Label lblTime;
        private ComboBox cboTime;
        private CheckBox chkSend;
        private CheckBox chkDownload;
        private Button btnSave;
        private Grouper grpTools;
        private Button btnBatteryCheck;
        private Button btnModemCheck;

        public frmTools()
        {
            InitializeComponent();
            if (HCSettings.isBidirectionalLanguage())
            {
                RightToLeft = RightToLeft.Yes;
            }
        }

        private void frmTools_Load(object sender, EventArgs e)
        {
            Text = Resources.strFormText;
            // The items must be in the lists before the stored positions are selected below; with
            // a string of three entries, positions 0 to 2 are valid.
            cboFrequency.Items.AddRange(Resources.strScheduleList.Split(','));
            cboTime.Items.AddRange(Resources.strScheduleTime.Split(','));
            // If reading a setting throws, the controls not yet set keep their designer defaults
            // and the form still opens.
            try
            {
                chkAuto.Checked = HCSettings.hcAuto;
                chkSend.Checked = HCSettings.hcSendData;
                chkDownload.Checked = HCSettings.hcAutoDownload;
                // An unknown stored value reads as one past the end of the list: none is chosen.
                cboFrequency.SelectedIndex = HCSettings.hcFrequency < cboFrequency.Items.Count ? HCSettings.hcFrequency : -1;
                cboTime.SelectedIndex = HCSettings.hcRunTime < cboTime.Items.Count ? HCSettings.hcRunTime : -1;
            }
            catch (Exception)
            {
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            HCSettings.hcAuto = chkAuto.Checked;
            // The schedule is saved only as a pair: with either list at -1 (nothing chosen), both
            // stored positions and the schedule stay as they were, though the check boxes are
            // still saved.
            if (cboFrequency.SelectedIndex >= 0 && cboTime.SelectedIndex >= 0)
            {
                HCSettings.hcFrequency = cboFrequency.SelectedIndex;
                HCSettings.hcRunTime = cboTime.SelectedIndex;
                HCSettings.setHCSchedule();
            }
            HCSettings.hcSendData = chkSend.Checked;
            HCSettings.hcAutoDownload = chkDownload.Checked;
            // Close raises FormClosing, so saving also brings back the welcome window.
            Close();
        }

        private void btnBatteryCheck_Click(object sender, EventArgs e)
        {
            // The folder and the file name are joined by plain concatenation, so the folder path
            // needs a trailing separator.
            startTool(HCSettings.getBatteryCheckAppPath() + "quameZa.exe");
        }

        private void btnModemCheck_Click(object sender, EventArgs e)
        {
            startTool(HCSettings.getModemCheckAppPath() + "IXVEVO.Diagnostic.exe");
        }

        private void startTool(string strPath)
        {
            // An exception from Process.Start, such as for a file that is not there, is shown as a
            // message and the form stays open.
            try
            {
                Process.Start(strPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void frmTools_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Found by form Name among the open forms; when it is not open, closing just ends this
            // form.
            frmWelcome welcome = (frmWelcome)Application.OpenForms["frmWelcome"];
            if (welcome != null)
            {
                welcome.updateScanWindow();
                welcome.Show();
            }
        }

        private void InitializeComponent()
        {
            this.ucAslTopMenu1 = new BralaNix.controls.ucAslTopMenu();
            this.grpSettings = new Grouper();
            this.chkAuto = new CheckBox();
            this.lblFrequency = new Label();
            this.cboFrequency = new ComboBox();
            this.lblTime = new Label();
            this.cboTime = new ComboBox();
            this.chkSend = new CheckBox();
            this.chkDownload = new CheckBox();
            this.btnSave = new Button();
            this.grpTools = new Grouper();
            this.btnBatteryCheck = new Button();
            this.btnModemCheck = new Button();
            this.grpSettings.SuspendLayout();
            this.grpTools.SuspendLayout();
            this.SuspendLayout();
            this.ucAslTopMenu1.Dock = DockStyle.Top;
            this.ucAslTopMenu1.Name = "ucAslTopMenu1";
            this.ucAslTopMenu1.Size = new Size(772, 111);
            this.setBox(this.grpSettings, "grpSettings", "Settings", new Point(15, 126), new Size(742, 230));
            this.grpSettings.Controls.Add(this.chkAuto);
            this.grpSettings.Controls.Add(this.lblFrequency);
            this.grpSettings.Controls.Add(this.cboFrequency);
            this.grpSettings.Controls.Add(this.lblTime);
            this.grpSettings.Controls.Add(this.cboTime);
            this.grpSettings.Controls.Add(this.chkSend);
            this.grpSettings.Controls.Add(this.chkDownload);
            this.grpSettings.Controls.Add(this.btnSave);
            this.chkAuto.Location = new Point(25, 40);
            this.chkAuto.Size = new Size(400, 20);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Text = "Check my computer automatically";
            this.lblFrequency.Location = new Point(45, 70);
            this.lblFrequency.Size = new Size(80, 20);
            this.lblFrequency.Text = "Frequency:";
            this.cboFrequency.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFrequency.Location = new Point(130, 67);
            this.cboFrequency.Name = "cboFrequency";
            this.cboFrequency.Size = new Size(130, 21);
            this.lblTime.Location = new Point(280, 70);
            this.lblTime.Size = new Size(50, 20);
            this.lblTime.Text = "Time:";
            this.cboTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTime.Location = new Point(335, 67);
            this.cboTime.Name = "cboTime";
            this.cboTime.Size = new Size(100, 21);
            this.chkSend.Location = new Point(25, 105);
            this.chkSend.Size = new Size(500, 20);
            this.chkSend.Name = "chkSend";
            this.chkSend.Text = "Send the results of my health checks";
            this.chkDownload.Location = new Point(25, 135);
            this.chkDownload.Size = new Size(500, 20);
            this.chkDownload.Name = "chkDownload";
            this.chkDownload.Text = "Download updates automatically";
            this.btnSave.Location = new Point(25, 175);
            this.btnSave.Size = new Size(90, 25);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.setBox(this.grpTools, "grpTools", "Tools", new Point(15, 371), new Size(742, 110));
            this.grpTools.Controls.Add(this.btnBatteryCheck);
            this.grpTools.Controls.Add(this.btnModemCheck);
            this.btnBatteryCheck.Location = new Point(25, 50);
            this.btnBatteryCheck.Size = new Size(150, 25);
            this.btnBatteryCheck.Name = "btnBatteryCheck";
            this.btnBatteryCheck.Text = "Battery Check";
            this.btnBatteryCheck.Click += new EventHandler(this.btnBatteryCheck_Click);
            this.btnModemCheck.Location = new Point(195, 50);
            this.btnModemCheck.Size = new Size(150, 25);
            this.btnModemCheck.Name = "btnModemCheck";
            this.btnModemCheck.Text = "Modem Check";
            this.btnModemCheck.Click += new EventHandler(this.btnModemCheck_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(772, 500);
            this.Controls.Add(this.grpTools);
            this.Controls.Add(this.grpSettings);
            this.Controls.Add(this.ucAslTopMenu1);
            this.Icon = ResImages.Health_Check;
            this.MaximizeBox = false;
            this.Name = "frmTools";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += new FormClosingEventHandler(this.frmTools_FormClosing);
            this.Load += new EventHandler(this.frmTools_Load);
            this.grpSettings.ResumeLayout(false);
            this.grpTools.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Both group boxes share this look; only the name, title, location and size differ between
        /// the calls.
        /// </summary>
        private void setBox(Grouper box, string strName, string strTitle, Point location, Size size)
        {
            box.BackgroundColor = Color.White;
            box.BackgroundGradientMode = Grouper.GroupBoxGradientMode.None;
            box.BorderColor = Color.Black;
            box.BorderThickness = 1F;
            box.CustomGroupBoxColor = Color.White;
            box.GroupTitle = strTitle;
            box.Location = location;
            box.Name = strName;
            box.PaintGroupBox = false;
            box.RoundCorners = 10;
            box.ShadowColor = Color.LightGray;
            box.ShadowControl = true;
            box.ShadowThickness = 3;
            box.Size = size;
        }
    }
}
