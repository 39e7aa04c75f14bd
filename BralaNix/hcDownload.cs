/*
 * Offers a yes or no choice on automatic downloads and writes it to hcAutoDownload only when OK is
 * pressed, so closing the dialog any other way leaves the setting unchanged. The starting choice
 * is the stored value or the one isAutoDownloadEnabled returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BralaNix.Properties;

namespace BralaNix
{
    /// <summary>
    /// Asks whether updates download by themselves and stores the answer in hcAutoDownload. The
    /// choice starts at the stored setting when bCurrent is true, else at the region's default.
    /// </summary>
    public class hcDownload : Form
    {
        private csSettings HCSettings = new csSettings();
        private Label lblQuestion;
        private RadioButton rdoYes;
        private RadioButton rdoNo;
        private Button btnOk;

        public hcDownload(bool bCurrent)
        {
            InitializeComponent();
            bool bAuto = bCurrent ? HCSettings.hcAutoDownload : HCSettings.isAutoDownloadEnabled();
            rdoYes.Checked = bAuto;
            // Both buttons are set, so exactly one is checked from the start.
            rdoNo.Checked = !bAuto;
            if (HCSettings.isBidirectionalLanguage())
            {
                RightToLeft = RightToLeft.Yes;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            HCSettings.hcAutoDownload = rdoYes.Checked;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblQuestion = new Label();
            this.rdoYes = new RadioButton();
            this.rdoNo = new RadioButton();
            this.btnOk = new Button();
            this.SuspendLayout();
            this.lblQuestion.Location = new Point(12, 12);
            this.lblQuestion.Size = new Size(360, 32);
            this.lblQuestion.Text = "Should the updates that the health check finds download by themselves?";
            this.rdoYes.Location = new Point(24, 50);
            this.rdoYes.Size = new Size(340, 20);
            this.rdoYes.Text = "Yes, download updates automatically";
            this.rdoNo.Location = new Point(24, 74);
            this.rdoNo.Size = new Size(340, 20);
            this.rdoNo.Text = "No, ask me first";
            this.btnOk.Location = new Point(297, 104);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.AcceptButton = this.btnOk;
            this.ClientSize = new Size(384, 139);
            this.Controls.Add(this.lblQuestion);
            this.Controls.Add(this.rdoYes);
            this.Controls.Add(this.rdoNo);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "hcDownload";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Resources.strFormText;
            this.Icon = ResImages.Health_Check;
            this.ResumeLayout(false);
        }
    }
}
