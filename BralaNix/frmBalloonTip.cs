/*
 * Runs as a hidden, disabled, minimized form that only hosts a tray icon with one balloon: a
 * warning before a scan or a notice that a scan finished, chosen by the constructor flag. Clicking
 * the warning balloon opens the download dialog and then exits. Clicking the notice balloon, or
 * the icon itself, opens the welcome window. When the balloon closes while this is the only open
 * form, the icon is removed and the program exits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HP.ActiveSupportLibrary;
using BralaNix.Properties;
namespace BralaNix
{
	public class frmBalloonTip : Form
	{
		private IContainer components;
		private NotifyIcon hcTrayIcon;
		private bool isPreScan;
		public frmBalloonTip(bool isPrescan)
		{
			InitializeComponent();
			csSettings clsSettings = new csSettings();
			this.SuspendLayout();
			if (clsSettings.isBidirectionalLanguage())
			{
				this.RightToLeft = RightToLeft.Yes;
			}
			this.ResumeLayout();
			isPreScan = isPrescan;
		}
		private void frmBalloonTip_Load(object sender, EventArgs e)
		{
			this.Hide();
			hcTrayIcon = new NotifyIcon();
			hcTrayIcon.BalloonTipClicked += hcTrayIcon_BalloonTipClicked;
			hcTrayIcon.BalloonTipClosed += hcTrayIcon_BalloonTipClosed;
			hcTrayIcon.Icon = ResImages.Health_Check;
			hcTrayIcon.Visible = true;
			hcTrayIcon.Click += hcTrayIcon_Click;
			if (isPreScan)
			{
				// Timeouts are in milliseconds: 30000 is 30 seconds for the warning, and 72000000
				// is 20 hours for the finished notice.
				hcTrayIcon.ShowBalloonTip(30000, Resources.strBalloonEnable, Resources.strPreScan, ToolTipIcon.Warning);
			}
			else
			{
				hcTrayIcon.ShowBalloonTip(72000000, Resources.strBalloonTitle, Resources.strFinished, ToolTipIcon.Info);
			}
		}
		private void hcTrayIcon_Click(object sender, EventArgs e)
		{
			hcTrayIcon.Visible = false;
			hcTrayIcon.Dispose();
			frmWelcome clsWelcome = new frmWelcome(false);
			clsWelcome.Show();
		}
		private void hcTrayIcon_BalloonTipClosed(object sender, EventArgs e)
		{
			// A count of 1 means only this form is open. Once the welcome window is shown, closing
			// the balloon leaves the program running.
			if (Application.OpenForms.Count == 1)
			{
				hcTrayIcon.Visible = false;
				hcTrayIcon.Dispose();
				Application.Exit();
			}
		}
		internal void hcTrayIcon_BalloonTipClicked(object sender, EventArgs e)
		{
			if (isPreScan)
			{
				new ActiveSupportLibrary();
				hcDownload frmDownload = new hcDownload(false);
				// ShowDialog blocks until the download dialog closes; only then is the icon
				// removed and the program ended.
				frmDownload.ShowDialog();
				hcTrayIcon.Visible = false;
				hcTrayIcon.Dispose();
				Application.Exit();
			}
			else
			{
				// The window is shown before the icon goes: Mono raises BalloonTipClosed when the
				// icon is hidden, which ends the program while this form is the only one open.
				frmWelcome clsWelcome = new frmWelcome(false);
				clsWelcome.Show();
				hcTrayIcon.Visible = false;
				hcTrayIcon.Dispose();
			}
		}
		private void frmBalloonTip_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				hcTrayIcon.Visible = false;
			}
			catch (Exception)
			{
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The tray icon is not in components, which is never created.
			if (disposing && hcTrayIcon != null)
			{
				hcTrayIcon.Dispose();
			}
			base.Dispose(disposing);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(137, 104);
			this.Enabled = false;
			this.Name = "frmBalloonTip";
			this.ShowIcon = false;
			this.Text = "HP Health Check";
			this.WindowState = FormWindowState.Minimized;
			this.FormClosing += new FormClosingEventHandler(frmBalloonTip_FormClosing);
			this.Load += new EventHandler(frmBalloonTip_Load);
			this.ResumeLayout(false);
		}
	}
}
