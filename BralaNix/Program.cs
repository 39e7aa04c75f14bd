/*
 * Starts a Windows Forms app that allows one running instance, and picks its first window from the
 * first command-line argument and a status string. Main sets static mode flags from that argument
 * and stores the chosen form in frmSingleWelcome. A later launch is not started again; its
 * arguments go to OnAppStartupNextInstance, which brings that stored form forward. The
 * /CustomerData argument skips all of this, writes a log entry and opens an XML file. HpBanner is
 * a panel that paints a gradient, two scaled images and a line of resource text, and repaints
 * itself on resize.
 */
using System;
using System.Windows.Forms;
using BralaNix.Properties;
using Microsoft.VisualBasic.ApplicationServices;
using System.Collections.ObjectModel;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using HP.ActiveSupportLibrary;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace BralaNix
{
    static class Program
    {
        /// <summary>
        /// Holds the form passed to app.Run, so the next-instance handler can bring it to the
        /// front.
        /// </summary>
        public static Form frmSingleWelcome;
        public static bool isPostScan;
        public static bool isScanning;
        public static bool isPreScan;

        /// <summary>

        /// The main entry point for the application.

        /// </summary>       
        [STAThread]
        static void Main(string[] Args)
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                isPostScan = false;
                isScanning = false;
                isPreScan = false;
                // Only Args[0] is checked. An unknown value leaves all three flags false, so the
                // default window is shown.
                if (Args.Length > 0)
                {
                    if (Args[0] == "/PostScan")
                    {
                        isPostScan = true;
                    }
                    else if (Args[0] == "/Scanning")
                    {
                        isScanning = true;
                    }
                    else if(Args[0]=="/PreScan")
                    {
                        isPreScan = true;
                    }
                    else if (Args[0] == "/CustomerData")
                    {
                        // This mode runs before the single-instance application is built, so it
                        // never checks for or blocks on a running copy.
                        showCustomerData();
                        Application.Exit();
                        return;

                    }
                }
                csSettings MySettings = new csSettings();
                // The culture is set before any form is built, so resource strings load in the
                // configured language.
                Resources.Culture = new CultureInfo(MySettings.getAslLanguage());
                SingleInstanceApplication app = new SingleInstanceApplication();
                app.StartupNextInstance += new StartupNextInstanceEventHandler(OnAppStartupNextInstance);
                if (isPostScan)
                {
                    ActiveSupportLibrary aslWebBRARONIX = new ActiveSupportLibrary();
                    string strStatus = aslWebBRARONIX.getHCStatus();
                    // Only the exact string "Poor" gets the full window; any other status gets the
                    // balloon form.
                    if (strStatus == "Poor")
                    {
                        frmSingleWelcome = new frmWelcome(false);
                    }
                    else
                    {
                        frmSingleWelcome = new frmBalloonTip(false);
                    }
                    app.Run(frmSingleWelcome);
                }
                else if(isScanning)
                {

                    frmSingleWelcome = new frmWelcome(true);
                    app.Run(frmSingleWelcome);
                }
                else if (isPreScan)
                {
                    frmSingleWelcome = new frmBalloonTip(true);

                    app.Run(frmSingleWelcome);
                }
                else
                {
                    frmSingleWelcome = new frmWelcome(false);
                    app.Run(frmSingleWelcome);
                }
                
            }
            catch
            {
            }
     

        }

        // Process Command Line Args
        private static void OnAppStartupNextInstance(object sender, StartupNextInstanceEventArgs e)
        {
            if ((e.CommandLine.Count > 0))
            {
                // Both sides of | are always evaluated, which is harmless here since each is a
                // plain string compare. For these two modes the form is activated but left
                // minimized if it was minimized.
                if ((e.CommandLine[0] == "/PostScan") | (e.CommandLine[0] == "/PreScan"))
                {
                    frmSingleWelcome.Activate();
                    return;
                }
            }
            // Any other argument, or no argument, restores a minimized form before activating it.
            if ((frmSingleWelcome.WindowState == FormWindowState.Minimized))
            {
                frmSingleWelcome.WindowState = FormWindowState.Normal;
            }
            frmSingleWelcome.Activate();
        }

        private static void showCustomerData()
        {
            try
            {
                csSettings Settings = new csSettings();
                // Converting a DateTime to DateTime returns the same value, so EndTime is the
                // current local time.
                DateTime EndTime = System.Convert.ToDateTime(System.DateTime.Now, new System.Globalization.CultureInfo("en-US"));
                ActiveSupportLibrary aslHp = new ActiveSupportLibrary();
                aslHp.createSendCeementLog(EndTime, true, "Health Check", ActiveSupportLibrary.aslApplication.BackgroundApp);
               
                // Opens hcData.xml from the configured app path. Any failure here or above is
                // caught and ignored.
                Process.Start("iexplore.exe", Settings.getAppPath() + "hcData.xml");

            }
            catch
            {

            }
        }
    }

    public class SingleInstanceApplication : WindowsFormsApplicationBase
    {
        public SingleInstanceApplication(AuthenticationMode mode) : base(mode)
        {
            InitializeAppProperties();
        }

        public SingleInstanceApplication()
        {
            InitializeAppProperties();
        }
        protected virtual void InitializeAppProperties()
        {
            // With this set, a second launch hands its command line to the first instance's
            // StartupNextInstance event and then exits.
            this.IsSingleInstance = true;
            this.EnableVisualStyles = true;
        }

        public virtual void Run(Form frmSingleWelcome)
        {
            // MainForm must be set before base.Run, because the framework shows it as the app's
            // main window.
            this.MainForm = frmSingleWelcome;
            Run(this.CommandLineArgs);
        }
        
        private void Run(ReadOnlyCollection<string> commandLineArgs)
        {
            // Convert read-only collection to an array.
            ArrayList list = new ArrayList(commandLineArgs);
            // CommandLineArgs is read-only, so it is copied into an array to match the string[]
            // that base.Run takes.
            string[] argsArray = (string[])list.ToArray(typeof(string));
            base.Run(argsArray);
        }
    }

    class HpBanner : Panel
    {



        public HpBanner()
        {
            // Fixed height; both images below are scaled to this height.
            this.Height = 68;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            csSettings MySettings = new csSettings();
            Graphics gr = e.Graphics;
            gr.SmoothingMode = SmoothingMode.Default;
            // Banner image 
            Rectangle ImageRect;
            ImageRect = this.ClientRectangle;
            // The gradient stops 400 pixels short of the right edge. At width 1000 it fills x 0 to
            // 600, and the 468-wide image drawn below starts at x 532, covering the last 68 pixels
            // of the gradient.
            ImageRect.Width -= 400;
            LinearGradientBrush linearBrush = new LinearGradientBrush(ImageRect, Color.FromArgb(189, 190, 191), Color.White, LinearGradientMode.Horizontal);
            gr.FillRectangle(linearBrush, ImageRect);
            linearBrush.Dispose();
            // re-size the image to match the height of the control
            Bitmap bleedLogo;
            bleedLogo = new Bitmap(ResImages.hc_header_bleed, new Size(468, this.Height));  
            bleedLogo.MakeTransparent();
            // Right-aligns the scaled image against the panel's right edge.
            gr.DrawImage(bleedLogo, new Point(this.ClientRectangle.Width - bleedLogo.Width, 0));
            bleedLogo.Dispose();

            

            string strBrand = MySettings.getPrimaryBrand();

            Image logo;
            int logoWidth = 0;
            logo = ResImages.hp_logo_bleed;
            logoWidth = 80; 
            // The logo is stretched to 80 by the panel height and drawn at the left edge.
            Bitmap bleed = new Bitmap(logo, new Size(logoWidth, this.Height));
            gr.DrawImage(bleed, new Point(0, 0));
            bleed.Dispose();

            // Adding descriptive text to banner
            Font font = new Font("Arial", 20);
            // The text box starts just right of the logo and is five pixels wider than the
            // measured text. With LineAlignment Center, the text sits vertically centered in the
            // banner.
            Rectangle rect = new Rectangle(logoWidth, 0, (int)gr.MeasureString(BralaNix.Properties.Resources.strFormText, font).Width + 5, this.Height);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
            SolidBrush brush = new SolidBrush(Color.DarkBlue);
            gr.DrawString(BralaNix.Properties.Resources.strFormText, font, brush, rect, format);
            font.Dispose();
            brush.Dispose();
            format.Dispose();
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            // The layout depends on the client width, so the whole client area is repainted after
            // each resize.
            this.Invalidate(this.ClientRectangle);
        }
    }




}
