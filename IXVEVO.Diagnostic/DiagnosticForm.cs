using System;
using System.Drawing;
using System.Windows.Forms;

namespace IXVEVO.Diagnostic
{
    /// <summary>
    /// The window of the modem check: the banner with the page title on top, the steps on the
    /// left, the page in the middle and the retest and help links at the bottom, each filled by
    /// the diagnostic's events.
    /// </summary>
    public class DiagnosticForm : Form
    {
        private readonly DialupModemDiagnostic _diagnostic;
        private readonly HpBanner _banner = new HpBanner();
        private readonly FlowLayoutPanel _statusPanel = new FlowLayoutPanel();
        private readonly FlowLayoutPanel _responsePanel = new FlowLayoutPanel();
        private readonly FlowLayoutPanel _requestPanel = new FlowLayoutPanel();

        public DiagnosticForm(DialupModemDiagnostic diagnostic)
        {
            _diagnostic = diagnostic;
            ClientSize = new Size(780, 560);
            BackColor = Color.White;

            _banner.Dock = DockStyle.Top;
            _statusPanel.Dock = DockStyle.Left;
            _statusPanel.Width = 200;
            _statusPanel.FlowDirection = FlowDirection.TopDown;
            _statusPanel.Padding = new Padding(8);
            _statusPanel.BackColor = Color.FromArgb(236, 236, 236);
            _requestPanel.Dock = DockStyle.Bottom;
            _requestPanel.AutoSize = true;
            _requestPanel.Padding = new Padding(8);
            _responsePanel.Dock = DockStyle.Fill;
            _responsePanel.FlowDirection = FlowDirection.TopDown;
            _responsePanel.WrapContents = false;
            _responsePanel.AutoScroll = true;
            _responsePanel.Padding = new Padding(8);
            // Docking is laid out from the last control added to the first.
            Controls.AddRange(new Control[] { _responsePanel, _statusPanel, _requestPanel, _banner });

            _diagnostic.UpdateStatusPanel += delegate(Control[] controls) { Add(_statusPanel, controls); };
            _diagnostic.UpdateResponsePanel += delegate(Control[] controls) { Add(_responsePanel, controls); };
            _diagnostic.UpdateRequestPanel += delegate(Control[] controls) { Add(_requestPanel, controls); };
            _diagnostic.ClearResponsePanel += delegate(string title)
            {
                OnUiThread(delegate
                {
                    Text = title;
                    _banner.Text = title;
                    _statusPanel.Controls.Clear();
                    _responsePanel.Controls.Clear();
                });
            };
            _diagnostic.ClearRequestPanel += delegate { OnUiThread(_requestPanel.Controls.Clear); };
            Load += _diagnostic.Begin;
            FormClosed += delegate { _diagnostic.Dispose(); };
        }

        private void Add(FlowLayoutPanel panel, Control[] controls)
        {
            OnUiThread(delegate
            {
                foreach (Control control in controls)
                {
                    // A request link whose Tag is true is the current page's.
                    if (control.Tag is bool && (bool)control.Tag)
                        control.Font = new Font(control.Font, FontStyle.Bold);
                }
                panel.Controls.AddRange(controls);
            });
        }

        /// <summary>
        /// The diagnostic may write from its countdown thread; controls are changed on the window's
        /// thread.
        /// </summary>
        private void OnUiThread(MethodInvoker action)
        {
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }
    }
}
