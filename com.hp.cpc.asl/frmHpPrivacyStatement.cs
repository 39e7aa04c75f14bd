// The privacy statement the form's link shows: a popup beside the link. The form keeps one
// instance and shows it on every click, so closing it only hides it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.hp.cpc.asl
{
    public class frmHpPrivacyStatement : Form
    {
        internal Label lblPrivacy;
        internal LinkLabel lblOnlineLink;

        public frmHpPrivacyStatement()
        {
            lblPrivacy = new Label();
            lblOnlineLink = new LinkLabel();
            SuspendLayout();
            lblPrivacy.Font = new Font("Segoe UI", 8.25F);
            lblPrivacy.Location = new Point(8, 8);
            lblPrivacy.Size = new Size(384, 112);
            lblPrivacy.Name = "lblPrivacy";
            lblPrivacy.Text = "This feedback tool does not collect any personally identifiable information about you.  So that HP can correlate your feedback with the applicable product, the tool collects information about:\r\n"
                + "    \u2666  help topic referenced\r\n    \u2666  computer brand, model name, and number\r\n    \u2666  operating system and language\r\n";
            lblOnlineLink.Font = new Font("Segoe UI", 8.25F);
            lblOnlineLink.Location = new Point(8, 124);
            lblOnlineLink.Size = new Size(384, 18);
            lblOnlineLink.Name = "lblOnlineLink";
            lblOnlineLink.Text = "Read the full HP privacy statement online";
            BackColor = SystemColors.Info;
            ClientSize = new Size(400, 148);
            Controls.Add(lblPrivacy);
            Controls.Add(lblOnlineLink);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Name = "frmHpPrivacyStatement";
            FormClosing += frmHpPrivacyStatement_FormClosing;
            ResumeLayout(false);
        }

        // Places the popup below its owner's privacy link, right edges aligned, kept on the screen.
        public void positionPopup()
        {
            Control link = ((feedbackpro04)Owner).lblHPPrivacyStatement;
            Rectangle linkRect = link.RectangleToScreen(link.ClientRectangle);
            Rectangle area = Screen.FromControl(link).WorkingArea;
            int x = Math.Max(area.Left, Math.Min(linkRect.Right - Width, area.Right - Width));
            int y = Math.Max(area.Top, Math.Min(linkRect.Bottom, area.Bottom - Height));
            Location = new Point(x, y);
        }

        private void frmHpPrivacyStatement_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                // Windows gives the owner back the keyboard by itself; Mono without a window manager
                // doesn't, and there Activate asks a window manager: Focus gives it back on both.
                Owner.Focus();
            }
        }
    }
}
