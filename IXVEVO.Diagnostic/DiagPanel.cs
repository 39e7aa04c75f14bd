/*
 * Shows one diagnostic line as a single row: a 16-pixel status icon, chosen from four embedded
 * images by a DiagStatus value, followed by a DiagLabel holding the text. The status constructor
 * sets Status first, because the setter is what creates the picture box that is then added beside
 * the label. Later Status changes swap the icon in place. Text reads and writes the label, not the
 * panel's own text.
 */
namespace IXVEVO.Diagnostic
{
    using System.Management;
    using System.Drawing;
    using System.Windows.Forms;

    using IXVEVO.Diagnostic.UIResources;

    public class DiagPanel : FlowLayoutPanel
    {
        protected DiagStatus _status;
        protected DiagPictureBox _statusPicture;
        protected DiagLabel _label;

        /// <summary>
        /// Adds the caller's controls as they are. No status icon is built, so _statusPicture stays
        /// null until Status is set, and the label created here is never added to Controls.
        /// </summary>
        public DiagPanel(Control[] controls)
        {
            Controls.AddRange(controls);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _label = new DiagLabel("DiagPanel");
        }

        public DiagPanel(DiagStatus status, string text)
        {
            Status = status;
            _label = new DiagLabel(text);
            _label.Margin = new Padding(2, 2, 0, 0);
            _label.Padding = new Padding(0);
            Controls.AddRange(new Control[] { _statusPicture, _label });
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(0);
            Margin = new Padding(0);
            // One row: Mono lays such a row out inside a hidden toggle narrower than the size it
            // asked for, and would wrap the text under the icon, outside the toggle's height.
            WrapContents = false;
        }

        public DiagStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
                string imageName = null;

                switch (_status)
                {
                    case DiagStatus.Blue:
                        imageName = "images.status_no.png";
                        break;

                    case DiagStatus.Green:
                        imageName = "images.status_green.png";
                        break;

                    case DiagStatus.Yellow:
                        imageName = "images.status_yellow.png";
                        break;

                    case DiagStatus.Red:
                        imageName = "images.status_red.png";
                        break;
                }

                // Set image
                Bitmap bitmap = new Bitmap(GetType(), imageName);
                Bitmap icon = new Bitmap(bitmap, new Size(16, 16));
                bitmap.Dispose();
                if (_statusPicture == null)
                {
                    _statusPicture = new DiagPictureBox(icon);
                }
                else
                {
                    // The old image is disposed only after the new one is assigned, so the picture
                    // box never holds a disposed image.
                    Image replaced = _statusPicture.Image;
                    _statusPicture.Image = icon;
                    replaced.Dispose();
                }
            }
        }

        public override string Text
        {
            get
            {
                return _label.Text;
            }
            set
            {
                _label.Text = value;
            }
        }
    }
}
