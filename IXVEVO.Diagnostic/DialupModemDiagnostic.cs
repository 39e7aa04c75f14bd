/*
 * Runs a step-by-step dial-up modem check and builds Windows Forms controls that it hands to its
 * host through events instead of adding them itself. Begin drives the check and is called again
 * after every Skip or fix button. On each pass it redraws the steps already finished and runs the
 * first pending one, in this order: detect, DTE speed, inactivity timer, call waiting, then a test
 * call. The test call dials a number, counts down on a worker thread, writes the outcome and calls
 * EndTest, which clears the step flags and shows retest and troubleshooting links. Every event is
 * raised directly, so the host must subscribe all five before calling Begin or any page method.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;


namespace IXVEVO.Diagnostic
{
    /// <summary>
    /// This class is responsible for carrying out the
    /// automated modem testing.
    /// </summary>
    public class DialupModemDiagnostic
    {
        /// <summary>
        /// Delegate for functions that add new controls to the page
        /// </summary>
        /// <param name="controls"></param>
        public delegate void ChangeEventHandler(Control[] controls);
        /// <summary>
        /// Each raise passes controls to append to one host panel: status gets one-line progress
        /// labels, response gets the main body and request gets the retest button and page links.
        /// </summary>
        public event ChangeEventHandler UpdateStatusPanel;
        public event ChangeEventHandler UpdateResponsePanel;
        public event ChangeEventHandler UpdateRequestPanel;

        /// <summary>
        /// Delegate for updating the header when a new
        /// diagnostic region is started.
        /// </summary>
        /// <param name="title"></param>
        public delegate void NewResponseHandler(string title);
        public delegate void NewRequestHandler();
        /// <summary>
        /// Raised before a page is redrawn so its controls don't pile up under the old ones; only
        /// the response clear carries a title for the new region.
        /// </summary>
        public event NewResponseHandler ClearResponsePanel;
        public event NewRequestHandler ClearRequestPanel;

        /// <summary>
        /// Stays null when no modem is found, and Begin runs the steps after detection only when it
        /// is non-null and its port is open.
        /// </summary>
        protected IDialupModem _modem;

        protected DiagPanel _timePnl;
        /// <summary>
        /// Created once and placed in the time panel that every Connect builds, so the countdown
        /// thread always writes to this same label instance.
        /// </summary>
        protected DiagLabel _timeLbl = new DiagLabel("");
        /// <summary>
        /// Together with the time panel, number box and buttons, these are rebuilt by Connect on
        /// each pass and read by BeginConnect, WriteConnectResult and Begin while a call runs.
        /// </summary>
        protected DiagPanel _statusPnl;
        protected DiagPanel _callPnl;
        /// <summary>
        /// Built on the first failed call and kept afterwards; BeginConnect hides it when a new
        /// call starts.
        /// </summary>
        protected DiagPanel _failPnl;
        protected TextBox _numberBox;
        protected DiagButton _startCallBtn;
        protected DiagButton _cancelBtn;

        /// <summary>
        /// The outcome of each check, used to choose green or yellow status text. EndTest does not
        /// clear these, so a step that passed keeps showing green on a retest.
        /// </summary>
        protected Boolean _dteIsGood = false;
        protected Boolean _inactivityTimerIsGood = false;
        protected Boolean _callWaitingIsGood = false;
        /// <summary>
        /// Stays Testing while a call is in progress. The modem's ConnectResult event, the Cancel
        /// button or the countdown timeout replace it, and the countdown thread watches it.
        /// </summary>
        protected DialupModemConnectResult _connectResult = DialupModemConnectResult.Testing;

        /// <summary>
        /// These flags drive Begin: a step runs only while its own flag is false and the previous
        /// step's flag is true. EndTest resets all four.
        /// </summary>
        protected Boolean _dteTested = false;
        protected Boolean _inactivityTimerTested = false;
        protected Boolean _callWaitingTested = false;
        protected Boolean _modemConnectTested = false;

        protected Translator _translate;

        /// <summary>
        /// Records which page is on screen so PageRefresh can redraw it.
        /// </summary>
        protected enum ModemPageOptions 
        { 
            Test, Slow, Disconnect, NoConnect
        };

        protected ModemPageOptions _currentPage;

        /// <summary>
        /// Constructor to set if the test is against a real or
        /// simulated (test) usb modem.
        /// </summary>
        /// <param name="mode"></param>
        public DialupModemDiagnostic(Translator translate,
            DialupModemDiagnosticMode mode)
        {
            _translate = translate;

            // A mode outside these three cases leaves _modem at its default of null, which
            // DetectModem reports as no modem detected.
            switch (mode)
            {
                case DialupModemDiagnosticMode.testNoneFound:
                    _modem = null;
                    break;
                case DialupModemDiagnosticMode.test:
                    _modem = new TestModem();
                    break;
                case DialupModemDiagnosticMode.real:
                    _modem = DialupModem.GetOneModem();
                    break;
            }
        }

        /// <summary>
        /// Constructor to set testing against real modem
        /// </summary>
        public DialupModemDiagnostic(Translator translate)
            : this(translate, DialupModemDiagnosticMode.real)
        {
        }

        /// <summary>
        /// Has an EventHandler signature so it can be wired to a click. Each call clears both
        /// panels and replays the page from the top, so the page always reflects the current flags.
        /// </summary>
        public void Begin(object sender, EventArgs args)
        {
            // Makes a later PageRefresh come back here instead of to the slow or disconnect page.
            _currentPage = ModemPageOptions.Test;

            ClearResponsePanel(_translate["Test the Modem"]);
            // Clear pnl and start over
            ClearRequestPanel();

            DetectModem();
            if (_modem != null && _modem.PortIsOpen)
            {
                // For example, once DTE has been skipped, _dteTested is true, so this redraws the
                // DTE panel and, with the inactivity flag still false, TestInactivityTimer runs
                // next.
                if (_dteTested)
                    WriteDteStatus();
                else
                    TestDte();
                
                // The else-if is checked after the DTE step on purpose. If the DTE speed passed
                // right away on this pass, TestDte has just set _dteTested, so the inactivity
                // check runs in the same pass without a click.
                if(_inactivityTimerTested)
                    WriteInactivityTimerText();
                else if(_dteTested)
                    TestInactivityTimer();

                // When LocationSet is false, the call-waiting check is marked tested without being
                // run once the inactivity step is done, so the connection test can go ahead.
                if (_modem.LocationSet)
                {
                    // Works the same way: when the inactivity check above passes without user
                    // input, call waiting is checked in this same pass, and a passing call waiting
                    // check then lets Connect run too.
                    if (_callWaitingTested)
                        WriteCallWaitingText();
                    else if(_inactivityTimerTested)
                        TestCallWaiting();
                }
                else if(_inactivityTimerTested)
                    _callWaitingTested = true;

                // The connection test runs at most once per pass: BeginConnect sets
                // _modemConnectTested as the call starts, its panels are shown again while it
                // runs, and EndTest resets it for the next pass.
                if (_callWaitingTested && !_modemConnectTested)
                    Connect();
                else if (_modemConnectTested)
                    UpdateResponsePanel(new Control[] { _statusPnl, _callPnl, _timePnl, _cancelBtn });
            }
        }

        /// <summary>
        /// Used by the Set DTE button so the fix shows up on whichever page holds that button: the
        /// modem test or the slow-connection page.
        /// </summary>
        public void PageRefresh()
        {
            switch (_currentPage)
            {
                case ModemPageOptions.Test:
                    // Steps already marked tested only redraw their status here. Nothing is run
                    // again.
                    Begin(null, null);
                    break;
                case ModemPageOptions.Disconnect:
                    WriteDisconnectPage(null, null);
                    break;
                case ModemPageOptions.Slow:
                    WriteSlowPage(null, null);
                    break;
            }
        }

        #region Modem Detection

        /// <summary>
        /// Writes a line to the status panel and a coloured result to the response panel. A null
        /// modem gives red, a modem whose port is not open is treated as in use by another program
        /// and gives yellow, and an open port gives green followed by description, driver and COM
        /// port lines.
        /// </summary>
        protected void DetectModem()
        {
            WriteStatusPanelLine(_translate["Attempting to locate modems"]);
            if (_modem == null)
            {
                WriteStatusPanelLine(_translate["No modem detected"]);
                WriteStatus(DiagStatus.Red,
                    _translate["No modem detected"]);
            }
            else
            {
                if (_modem.PortIsOpen)
                {
                    WriteStatusPanelLine(_translate["A modem was located"]);
                    WriteStatus(DiagStatus.Green, 
                        _translate["A modem was located"]);
                    WriteLine(_translate["Description"] + ":  " + _modem.Description);
                    WriteLine(_translate["Driver date"] + ":  " + _modem.DriverVersion);
                    WriteLine(_translate["COM port"] + ":  " + _modem.ComPort);
                }
                else
                {
                    WriteStatusPanelLine(_translate["The modem is in use"]);
                    WriteStatus(DiagStatus.Yellow,
                        _translate["The modem is in use"]);
                    WriteLine(_translate["Another application is currently using the modem.  Please close all applications and retest the modem."]);
                }
            }
        }

        #endregion
        #region   DTE speed test/correction

        /// <summary>
        /// When the speed is already good, the step finishes at once. Otherwise _dteTested stays
        /// false, and the DTE panel with its Set DTE button is shown beside a Skip button. Begin
        /// then stops at this step until one of them is clicked.
        /// </summary>
        protected void TestDte()
        {
            WriteStatusPanelLine(_translate["Checking DTE speed"]);

            if (_modem.DteSpeedIsGood)
            {
                _dteIsGood = true;
                WriteDteStatus();
                // Set after the status is written so Begin's next check sees it and moves straight
                // on to the inactivity step.
                _dteTested = true;
                return;
            }

            // Write Skip button
            DiagButton skipBtn = new DiagButton(_translate["Skip"], delegate(object c, EventArgs e)
            {
                // Skipping leaves _dteIsGood false, so the yellow DTE panel is shown again on
                // later passes.
                _dteTested = true;
                Begin(null, null);
            });
            
            UpdateResponsePanel(new Control[] { GetDteStatusPanel(), skipBtn });
        }

        #endregion
        #region Call waiting and Inactivity timer tests/corrections

        /// <summary>
        /// A timeout of zero counts as good. Any other value shows a recommendation with Skip and
        /// Set to Zero buttons and halts the pass here.
        /// </summary>
        protected void TestInactivityTimer()
        {
            WriteStatusPanelLine(_translate["Checking inactivity time"]);

            if (_modem.InactivityTimeout == 0)
            {
                _inactivityTimerIsGood = true;
                WriteInactivityTimerText();
                _inactivityTimerTested = true;
                return;
            }

            // For a non-zero timeout, the yellow status is written first, above the recommendation
            // panel.
            WriteInactivityTimerText();

            // Declared before the array because both button handlers capture this variable to hide
            // the whole panel. It is assigned below, before the panel is shown and any click can
            // happen.
            DiagPanel pnl = null;
            Control[] controls = new Control[] { 
                new DiagLabel(_translate["IXVEVO recommends that you set your inactivity time to zero."]),
                new DiagPanel( new Control[]{
                    new DiagButton(_translate["Skip"], delegate(object c,EventArgs e)
                    {
                        pnl.Visible = false;
                        _inactivityTimerTested = true;
                        Begin(null,null);
                    }),
                    new DiagButton(_translate["Set inactivity time to Zero"], delegate(object c,EventArgs e)
                    {
                        pnl.Visible = false;
                        // The step is marked good right after the set call, and the timeout is not
                        // read back from the modem.
                        _modem.SetInactivityTimeOutToZero();
                        _inactivityTimerTested = true;
                        _inactivityTimerIsGood = true;
                        Begin(null,null);
                    })
                })
            };

            pnl = new DiagPanel(controls);
            UpdateResponsePanel(new Control[] { pnl });
        }

        /// <summary>
        /// Follows the same pattern as the inactivity step: an already disabled call waiting passes
        /// at once, and otherwise the user picks a disable option or skips.
        /// </summary>
        protected void TestCallWaiting()
        {
            WriteStatusPanelLine(_translate["Checking call waiting"]);

            if (_modem.CallWaitingDisabled)
            {
                _callWaitingIsGood = true;
                WriteCallWaitingText();
                _callWaitingTested = true;
                return;
            }

            WriteCallWaitingText();

            // Lists the modem's disable options with the first one preselected. The Disable button
            // sends the selected text to SetCallWaiting.
            ComboBox options = new ComboBox();
            options.Width = 100;
            options.Items.AddRange(DialupModem.CallWaitingDisableOptions);
            options.SelectedIndex = 0;

            DiagPanel pnl = null;
            Control[] controls = new Control[] { 
                new DiagLabel(_translate["IXVEVO recommends that you disable call waiting."]),
                new DiagPanel( new Control[]{
                    options,
                    new DiagButton(_translate["Disable call waiting"], delegate(object c,EventArgs e)
                    {
                        pnl.Visible = false;                        
                        // The flags are set before SetCallWaiting is called, and the following
                        // Begin shows green without reading the setting back.
                        _callWaitingTested = true;
                        _callWaitingIsGood = true;
                        _modem.SetCallWaiting(options.Text);
                        Begin(null, null);
                    }),
                     new DiagButton(_translate["Skip"], delegate(object c, EventArgs e)
                    {
                        pnl.Visible = false;
                        _callWaitingTested = true;
                        Begin(null, null);
                    })
                })
            };

            pnl = new DiagPanel(controls);
            UpdateResponsePanel(new Control[] { pnl });
        }

        #endregion
        #region Dial up connection test

        /// <summary>
        /// Clears all four step flags so Retest starts the sequence over. The IsGood flags and
        /// _connectResult keep their values.
        /// </summary>
        protected void EndTest()
        {
            ClearRequestPanel();
            // Also sets _currentPage back to Test and adds the retest button and page links.
            WriteRequestPanelOptions(ModemPageOptions.Test);
            _dteTested = false;
            _inactivityTimerTested = false;
            _callWaitingTested = false;
            _modemConnectTested = false;
        }

        /// <summary>
        /// Builds fresh connection controls on each pass: a hidden countdown panel, a blue testing
        /// status, a phone number box with a Test connection button, and a hidden Cancel button.
        /// </summary>
        protected void Connect()
        {
            WriteStatusPanelLine(_translate["Testing modem connection."]);

            _timePnl = new DiagPanel(new Control[]{
                new DiagLabel(_translate["Test will be discontinued in "]), 
                _timeLbl,
                new DiagLabel(_translate["seconds"])});
            _timePnl.Visible = false;
            _statusPnl = new DiagPanel(DiagStatus.Blue, _translate["Testing modem connection."]);
            _statusPnl.Visible = true;

            _numberBox = new TextBox();
            _numberBox.Size = new System.Drawing.Size(200, 28);
            _numberBox.Text = "";
            // The same handler serves a typed number and the automatic call below.
            _startCallBtn = new DiagButton(_translate["Test connection"], BeginConnect);

            _callPnl = new DiagPanel(new Control[] { 
                _numberBox,  _startCallBtn });
            _callPnl.Enabled = true;

            _cancelBtn = 
                new DiagButton(_translate["Cancel test"], delegate(object c,EventArgs e)
                {
                    // Cancel only changes the result. The countdown thread sees it on its next
                    // tick and finishes the test from there.
                    _connectResult = DialupModemConnectResult.Cancel;
                });
            _cancelBtn.Visible = false;

            // Automatically attempt to connect
            String phoneNumber = GetPhoneNumber();
            if (phoneNumber != null)
            {
                _numberBox.Text = phoneNumber;
                _callPnl.Visible = false;
                BeginConnect(null, null);
            }

            // Appended after any automatic BeginConnect has already shown the timer panel and
            // Cancel button, so a call that is already running shows up that way.
            UpdateResponsePanel(new Control[] { 
                _statusPnl, _callPnl, _timePnl, _cancelBtn });
        }

        /// <summary>
        /// Locks the number panel, marks the connect step done, resets the result, dials and then
        /// starts the countdown thread.
        /// </summary>
        protected void BeginConnect(object sender, EventArgs e)
        {
            // block the user from futher input while testing
            _callPnl.Enabled = false;
            _modemConnectTested = true;
            _cancelBtn.Visible = true;

            _statusPnl.Visible = true;
            _timePnl.Visible = true;
            // Hides the advice left over from an earlier failed call so a retry doesn't show it.
            if (_failPnl != null)
                _failPnl.Visible = false;

            // The handler only stores the result. All reaction to it happens on the countdown
            // thread's final tick.
            _modem.ConnectResult += new ConnectResultHandler(DialupModemDiagnostic_ConnectResult);
            // Set before Connect, so a result the modem raises inside Connect is kept.
            _connectResult = DialupModemConnectResult.Testing;
            _modem.Connect(new PhoneNumber(_numberBox.Text));

            // Runs on its own thread so the one-second sleeps don't block the UI.
            // WriteTimeRemaining marshals each update back to the label's thread.
            Thread timeThr = new Thread(new ThreadStart(CheckConnectStatus));
            timeThr.Start();
        }

        /// <summary>
        /// Two collapsed toggles of steps, one for cabling and one for checking the dial tone,
        /// shown after a NoDialTone result.
        /// </summary>
        protected void WriteDialToneText()
        {
            WriteLine(_translate["Please use the following options to correct the problem:"]);
            Control[] option1Controls = new Control[] {
                new DiagLabel("  " + _translate["1. Unplug the phone cable from the PC and the wall"]),
                new DiagLabel("  " + _translate["2. Plug the phone cable into the phone line jack on the wall"]),
                new DiagLabel("  " + _translate["3. Plug the other end of the phone cable into the PC modem connector"]),
                new DiagLabel(" \n" + _translate["Note: The PC modem connector is marked with a phone icon.  Verify that the phone cable is not plugged into the Ethernet Local Area Network (LAN) connector."] + "\n ")
            };

            Control[] option2Controls = new Control[] {
                new DiagLabel(_translate["The dial tone is the tone you hear when you lift the handset of a phone before you dial a number."]),
                new DiagLabel(_translate["Use the following steps to check the dial tone on the phone line:"]),
                new DiagLabel("  " + _translate["1. Lift the handset on a phone connected to the same phone line"]),
                new DiagLabel("  " + _translate["2. Listen for the dial tone"]),
                new DiagLabel(" \n" + _translate["If the dial tone is present, connect the PC into the same phone connector and test the modem again."]),
                new DiagLabel(_translate["If the dial tone is not present, try the following steps:"]),
                new DiagLabel("  " + _translate["1. Check the other phones in the house to assure they are hung up properly"]),
                new DiagLabel("  " + _translate["2. Disconnect all phones, PCs and other devices from the phone line"]),
                new DiagLabel("  " + _translate["3. Connect only your PC and retry the modem connection test"]),
                new DiagLabel(" \n" + _translate["Please contact your phone service provider if the dial tone is not present after trying the steps above."] + "\n")
            };

            WriteToggle(_translate["Option 1"] + ": " + _translate["Verify the phone cable is correctly connected to the modem and the wall."],
                option1Controls);
            WriteToggle(_translate["Option 2"] + ": " + _translate["Verify a dial tone is present on the phone line"],
                option2Controls);
            
            WriteLine("\n\n\n\n");  //lame space after refresh button
        }

        /// <summary>
        /// Turns the status yellow and shows and re-enables the number panel again so the user can
        /// try another number. The three options below give waiting, an alternate number and line
        /// noise as remedies.
        /// </summary>
        protected void WriteConnectFailText()
        {
            _statusPnl.Status = DiagStatus.Yellow;
            _statusPnl.Text = _translate["Modem can not connect to test connection"];
            _callPnl.Visible = true;
            _callPnl.Enabled = true;

            DiagLabel intro = new DiagLabel(_translate["Please use the following options to correct the problem:"]);

            // GetToggle returns a link and its hidden body, which are taken below as [0] and [1].
            Control[] waitTime = GetToggle(_translate["Option 1"] + ": " + _translate["Wait 10 to 20 minutes and try to connect again"],
                _translate["The test phone number may be busy."]);
            Control[] phoneNumber = GetToggle(_translate["Option 2"] + ": " + _translate["Use another phone number to test the connection"],
                _translate["The default phone number may be busy or not functioning.  An alternate number can be used to test the modem connection."]);
            Control[] noise = GetNoiseToggle(_translate["Option 3"]);

            // Only the first failure builds the panel. Later failures reuse it and simply make it
            // visible again.
            if (_failPnl == null)
                _failPnl = new DiagPanel(new Control[] { intro, 
                    waitTime[0], waitTime[1], phoneNumber[0], phoneNumber[1], 
                    noise[0], noise[1], new DiagLabel("\n\n\n\n") }
                );

            _failPnl.Visible = true;
            // A flow break after each child puts every link and body on its own line, and the link
            // labels are recoloured black.
            foreach (Control c in _failPnl.Controls)
            {
                _failPnl.SetFlowBreak(c, true);
                // Exact type comparison, so subclasses of DiagLinkLabel keep their colour.
                if (c.GetType() == typeof(DiagLinkLabel))
                {
                    DiagLinkLabel link = c as DiagLinkLabel;
                    link.LinkColor = System.Drawing.Color.Black;
                }
            }
            UpdateResponsePanel(new Control[] { _failPnl });
        }

        /// <summary>
        /// Hides the number panel and adds the noise and ISP toggles as Options 1 and 2.
        /// </summary>
        protected void WriteConnectSuccessText()
        {
            _callPnl.Visible = false;
            WriteLine(_translate["Your modem is working.  If you are still having problems connecting to your ISP, please consider the following options:"]);
            WriteNoiseText(_translate["Option 1"]);
            WriteIspText(_translate["Option 2"]);
            WriteLine("\n\n\n\n");  //lame space after refresh button

        }

        /// <summary>
        /// Get local phone number based on country.
        /// </summary>
        /// <returns></returns>
        protected string GetPhoneNumber()
        {
            // Get local region ID
            RegistryKey key =
                Registry.CurrentUser.OpenSubKey(
                "Control Panel\\International\\Geo");

            // Nation holds the user's region id as text, read from the current user's Control
            // Panel\International\Geo key, and int.Parse turns it into a number.
            string idString = key.GetValue("Nation").ToString();
            key.Close();
            int id = int.Parse(idString);

            string number = null;
            // Guards the cast: an id that is not defined in MS_region yields null, and Connect
            // then leaves the number box for the user to fill.
            if (Enum.IsDefined(typeof(MS_region), id))
            {
                switch ((MS_region)id)
                {
                    case MS_region.Netherlands: number = "31-555-0101"; break;
                    case MS_region.Russia: number = "7-555-0102"; break;
                    case MS_region.France: number = "33-555-0103"; break;
                    case MS_region.Israel: number = "972-555-0104"; break;
                    case MS_region.South_Africa: number = "27-555-0105"; break;
                    case MS_region.Greece: number = "30-555-0106"; break;
                    case MS_region.Belgium: number = "32-555-0107"; break;
                    case MS_region.Czech_Republic: number = "420-555-0108"; break;
                    case MS_region.Spain: number = "34-555-0109"; break;
                    case MS_region.Hungary: number = "36-555-0110"; break;
                    case MS_region.Italy: number = "39-555-0111"; break;
                    case MS_region.Austria: number = "43-555-0112"; break;
                    case MS_region.United_Kingdon: number = "44-555-0113"; break;
                    case MS_region.Denmark: number = "45-555-0114"; break;
                    case MS_region.Sweden: number = "46-555-0115"; break;
                    case MS_region.Norway: number = "47-555-0116"; break;
                    case MS_region.Germany: number = "49-555-0117"; break;
                    case MS_region.Peru: number = "51-555-0118"; break;
                    case MS_region.Mexico: number = "52-555-0119"; break;
                    case MS_region.Argentina: number = "54-555-0120"; break;
                    case MS_region.Brazil: number = "55-555-0121"; break;
                    case MS_region.Chile: number = "56-555-0122"; break;
                    case MS_region.Colombia: number = "57-555-0123"; break;
                    case MS_region.Venezuela: number = "58-555-0124"; break;
                    case MS_region.Malaysia: number = "60-555-0125"; break;
                    case MS_region.Australia: number = "61-555-0126"; break;
                    case MS_region.Indonesia: number = "62-555-0127"; break;
                    case MS_region.Philippines: number = "63-555-0128"; break;
                    case MS_region.New_Zealand: number = "64-555-0129"; break;
                    case MS_region.Singapore: number = "65-555-0130"; break;
                    case MS_region.Japan: number = "81-555-0131"; break;
                    case MS_region.Korea: number = "82-555-0132"; break;
                    case MS_region.China: number = "86-555-0133"; break;
                    case MS_region.Turkey: number = "90-555-0134"; break;
                    case MS_region.India: number = "91-555-0135"; break;
                    case MS_region.Puerto_Rico: number = "121-555-0136"; break;
                    case MS_region.Portugal: number = "351-555-0137"; break;
                    case MS_region.Luxembourg: number = "352-555-0138"; break;
                    case MS_region.Ireland: number = "353-555-0139"; break;
                    case MS_region.Finland: number = "358-555-0140"; break;
                    case MS_region.Ecuador: number = "593-555-0141"; break;
                    case MS_region.Hong_Kong_SAR: number = "852-555-0142"; break;
                    case MS_region.Taiwan: number = "886-555-0143"; break;
                    case MS_region.United_States: number = "1-555-0144"; break;
                    case MS_region.Canada: number = "107-555-0145"; break;
                    case MS_region.Guam: number = "124-555-0146"; break;
                    case MS_region.Swaziland: number = "41-555-0147"; break;
                    case MS_region.Virgin_Islands: number = "123-555-0148"; break;
                }
            }
            
            // Also null for an id that is defined in MS_region but has no case in the switch.
            return number;
        }

        /// <summary>
        /// Runs on the worker thread and counts from 70 down to 1, one tick per second. A call that
        /// never reports is therefore timed out after about 70 seconds.
        /// </summary>
        protected void CheckConnectStatus()
        {
            for (int t = 70; t > 0; --t)
            {
                // When a result has arrived, t is forced to 1 so this tick finishes the test, and
                // the loop's --t then ends it. For example, a result seen at t = 40 writes 1,
                // sleeps once, then t becomes 0 and the loop exits.
                if (_connectResult != DialupModemConnectResult.Testing)
                    t = 1;

                try
                {
                    WriteTimeRemaining(t);
                }
                catch (InvalidOperationException)
                {
                    // The window was closed during the countdown, and the label with it.
                    return;
                }
                System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// When called from the worker thread, it re-invokes itself on the label's UI thread.
        /// Invoke waits there, so the final tick's result, reset and EndTest all run on the UI
        /// thread.
        /// </summary>
        protected void WriteTimeRemaining(int time)
        {
            if (_timeLbl.InvokeRequired)
            {
                updateDelegate d = new updateDelegate(WriteTimeRemaining);
                
                if (_timeLbl != null && d != null)
                    _timeLbl.Invoke(d, new object[] { time });
            }
            else
            {
                _timeLbl.Text = time.ToString();

                // Time 1 is the final tick, whether it was reached by counting down or forced by a
                // result. The test is concluded here exactly once per countdown.
                if (time <= 1)
                {
                    // A result from the modem or from Cancel is kept. Only a result still marked
                    // Testing becomes TimeOut.
                    if (_connectResult == DialupModemConnectResult.Testing)
                    // No other event was fired
                        _connectResult = DialupModemConnectResult.TimeOut;

                    WriteConnectResult();

                    // The modem is reset only after the result has been written, then EndTest
                    // offers a retest.
                    _modem.Reset();

                    EndTest();
                }
            }
        }


        /// <summary>
        /// Maps the final result to a status colour, text and advice. Any value without a case
        /// leaves the status panel unchanged, but the timer and Cancel button are hidden in every
        /// case.
        /// </summary>
        protected void WriteConnectResult()
        {
            switch (_connectResult)
            {
                case DialupModemConnectResult.NoDialTone:
                    _statusPnl.Status = DiagStatus.Yellow;
                    _statusPnl.Text = _translate["No dial tone was detected"];
                    WriteDialToneText();
                    break;

                case DialupModemConnectResult.Cancel:
                    _statusPnl.Status = DiagStatus.Yellow;
                    _statusPnl.Text = _translate["The test connection was cancelled"];
                    // Re-enables the number panel so another call can be started after cancelling.
                    _callPnl.Enabled = true;
                    break;

                case DialupModemConnectResult.NoAnswer:
                // No answer and timeout share the same yellow status and failure advice.
                case DialupModemConnectResult.TimeOut:
                    _statusPnl.Status = DiagStatus.Yellow;
                    _statusPnl.Text = _translate["Modem can not connect to test connection"];
                    WriteConnectFailText();
                    break;

                case DialupModemConnectResult.Success:
                    _statusPnl.Status = DiagStatus.Green;
                    _statusPnl.Text = _translate["The test connection was successful"];
                    WriteConnectSuccessText();
                    break;
            }

            _timePnl.Visible = false;
            _cancelBtn.Visible = false;
        }

        /// <summary>
        /// The modem raises this and it only stores the value. The countdown thread reads it on its
        /// next tick.
        /// </summary>
        protected void DialupModemDiagnostic_ConnectResult(DialupModemConnectResult result)
        {
            _connectResult = result;
        }

        #endregion

        /// <summary>
        /// Clears the response panel for the slow-connection advice and rebuilds the request panel
        /// last, which sets _currentPage to Slow so PageRefresh returns here.
        /// </summary>
        protected void WriteSlowPage(object sender, EventArgs args)
        {
            String title = _translate["Modem connection is too slow"];
            ClearResponsePanel(title);
            WriteStatusPanelLine(title);

            WriteLine(_translate["The modem connects to the Internet Service Provider (ISP), but the connection is slower than expected."]);
            WriteLine(_translate["Please use the following options to correct the problem:"]);

            // Reuses the DTE status panel, so its Set DTE button is offered here as well.
            WriteToggle(_translate["Option 1"] + ": " + _translate["Verify the DTE speed is set to maximum"],
                new Control[]{ GetDteStatusPanel() });

            WriteCableText();
            WriteNoiseText(_translate["Option 3"]);
            WriteIspText(_translate["Option 4"]);

            WriteLine("\n\n\n\n");  //lame space after refresh button

            ClearRequestPanel();
            WriteRequestPanelOptions(ModemPageOptions.Slow);
       }

        /// <summary>
        /// Follows the slow page's layout but swaps the DTE option for an off-hook phone check and
        /// sets _currentPage to Disconnect.
        /// </summary>
        protected void WriteDisconnectPage(object sender, EventArgs args)
        {
            ClearResponsePanel(_translate["Modem disconnects unexpectedly"]);
            WriteStatusPanelLine(_translate["Modem disconnects unexpectedly"]);

            WriteLine(_translate["The modem is intermittently disconnecting from the Internet Service Provider (ISP)."]
                + "  " + _translate["Please use the following options to correct the problem:"]);

            WriteToggle(_translate["Option 1"] + ": " + _translate["Verify that other phones in the house are not picked up"],
                _translate["When another phone in the house is picked up to dial, it will cause your modem to disconnect.  Check with other phone users in the house to insure they do not pick up and use the same phone line."]);

            WriteCableText();
            WriteNoiseText(_translate["Option 3"]);
            WriteIspText(_translate["Option 4"]);

            WriteLine("\n\n\n\n");  //lame space after refresh button

            ClearRequestPanel();
            WriteRequestPanelOptions(ModemPageOptions.Disconnect);
        }

        /// <summary>
        /// The green or yellow choice depends only on _inactivityTimerIsGood, so it reflects the
        /// last check or fix and not a fresh reading.
        /// </summary>
        protected void WriteInactivityTimerText()
        {
            if (_inactivityTimerIsGood)
                WriteStatus(DiagStatus.Green, _translate["Inactivity time"]);
            else
                WriteStatus(DiagStatus.Yellow, _translate["Inactivity time is set to a non-zero value"]);
        }

        protected void WriteCallWaitingText()
        {
            if (_callWaitingIsGood)
                WriteStatus(DiagStatus.Green, _translate["Call waiting"]);
            else
                WriteStatus(DiagStatus.Yellow, _translate["Call waiting is not disabled."]);
        }

        protected void WriteCableText()
        {
            WriteToggle(_translate["Option 2"] + ": " + _translate["Check the phone cable used to connect the modem to the phone line"],
                _translate["A long or defective phone cable may cause the modem to disconnect.  Try using a shorter cable or purchase a new cable for the modem."]);
        }

        /// <summary>
        /// Appends the two controls from GetNoiseToggle, which are the link and its hidden step
        /// panel.
        /// </summary>
        protected void WriteNoiseText(string option)
        {
            Control[] controls = GetNoiseToggle(option);
            UpdateResponsePanel(new Control[]{controls[0], controls[1]});
            
        }

        /// <summary>
        /// Only the caller-supplied option label varies, so the same steps can appear as Option 1
        /// or Option 3.
        /// </summary>
        protected Control[] GetNoiseToggle(string option)
        {
            Control[] noiseControls = new Control[] {
                new DiagLabel(_translate["Sometimes a noisy phone line will prevent the modem from connecting correctly.  Noisy lines are caused by defective phones or defective phone lines.  Use the following steps to check for noise on the phone line:"]),
                new DiagLabel("   " + _translate["1. Lift the receiver and press one of the numbers on the phone"]),
                new DiagLabel("   " + _translate["2. Listen for a crackling noise on the phone line"]),
                new DiagLabel(_translate["The noise may be due to a defective phone on the phone line.  Disconnect all of the phones from the phone line to see if the noise disappears.  If the noise remains, please contact your phone service provider to correct the problem."])
            };

            return GetToggle(option + ": " + _translate["Check for noise on the phone line"], noiseControls);

        }

        protected void WriteIspText(string option)
        {
            WriteToggle(option + ": " + _translate["Contact the Internet Service Provider (ISP)"],
                 _translate["The ISP may be having connection problems.  Try using another ISP phone number or contact the ISP to verify they are not currently experiencing connection problems."]);
        }

        protected void WriteDteStatus()
        {
            UpdateResponsePanel(new Control[] { GetDteStatusPanel() });
        }

        /// <summary>
        /// Returns a green panel when _dteIsGood is set. Otherwise it returns a panel with a yellow
        /// status, the modem's current speed in bps, the 115200 maximum and a Set DTE button.
        /// </summary>
        protected DiagPanel GetDteStatusPanel()
        {
            DiagPanel pnl = null;
            if (_dteIsGood)
                pnl = new DiagPanel(DiagStatus.Green, _translate["DTE speed is set to maximum"]);
            else
            {
                // Write Set DTE button
                DiagButton btn = new DiagButton(_translate["Set DTE to Maximum"],
                    delegate(object c, EventArgs e)
                    {
                        // After the set call, goodness is read back from the modem instead of
                        // assumed. PageRefresh then redraws whichever page holds this panel.
                        _modem.SetDteToMax();
                        _dteTested = true;
                        _dteIsGood = _modem.DteSpeedIsGood;
                        PageRefresh();
                    });
                
                pnl = new DiagPanel(new Control[]{
                new DiagPanel(DiagStatus.Yellow, _translate["DTE speed is not set to maximum"]),
                new DiagLabel(_translate["Your DTE speed is set to "] + _modem.DteSpeed.ToString() + " " + _translate["bps"] + "."),
                new DiagLabel(_translate["The maximum setting is 115200 bps."] + "  " + _translate["IXVEVO recommends that you set your DTE to its maximum speed."]),
                btn
                });
            }
            return pnl;
        }

        /// <summary>
        /// Clears the response panel, warns that a restart may be needed and offers an Install
        /// modem button whose click runs WriteInstallSucess.
        /// </summary>
        protected void WriteInstallWarning()
        {
            ClearResponsePanel(_translate["Installing modem"]);
            WriteStatusPanelLine(_translate["Installing modem"]);
            WriteLine(_translate["Please save any open documents or files as you may have to restart the computer to complete the modem installation process."]);

            DiagButton installModemBtn = new DiagButton(_translate["Install modem"],
                delegate(object c, EventArgs e)
                {
                    WriteInstallSucess();
                });

            UpdateResponsePanel(new Control[] { installModemBtn });
        }


        protected void WriteInstallSucess()
        {
            ClearResponsePanel(_translate["Installing modem"]);
            WriteStatus(DiagStatus.Green,
                _translate["Your modem has been successfully installed."]);
            WriteInstallFail();
        }

        protected void WriteInstallFail()
        {
            WriteStatusPanelLine(_translate["No modem was detected"]);
            WriteStatus(DiagStatus.Red, _translate["The modem could not be installed."]
                + "  " + _translate["Please contact IXVEVO for support options."]);

        }

        /// <summary>
        /// Wraps the text in a coloured status panel and appends it as one response control.
        /// </summary>
        protected void WriteStatus(DiagStatus status, String text)
        {
            DiagPanel pnl = new DiagPanel(status, text);
            UpdateResponsePanel(new Control[] { pnl });
        }

        protected void WriteLine(String text)
        {             
            UpdateResponsePanel(new Control[] 
                    {
                        new DiagLabel(text)
                    });
        }

        protected void WriteToggle(String title, String body)
        {
            UpdateResponsePanel( GetToggle(title, body) );
        }

        /// <summary>
        /// Works like the control-array GetToggle below but appends the link and its hidden panel
        /// straight to the response panel.
        /// </summary>
        protected void WriteToggle(String title, Control[] controls)
        {             
            DiagPanel pnl = new DiagPanel(controls);
            pnl.Visible = false;
            foreach (Control c in controls)
                pnl.SetFlowBreak(c, true);

            UpdateResponsePanel(new Control[]{
                    new DiagLinkLabel(title, delegate(object c, EventArgs e)
                    {
                        pnl.Visible = !pnl.Visible;
                    }),
                    pnl
            });
        }

        /// <summary>
        /// Returns exactly two controls, a link and a hidden auto-sized Label holding the body,
        /// which callers index as [0] and [1]. Each click on the link flips the label's visibility.
        /// </summary>
        protected Control[] GetToggle(String title, String body)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;

            lbl.Text = body;
            lbl.Visible = false;

            return new Control[] { 
                    new DiagLinkLabel(title, delegate(object c, EventArgs e)
                    {
                        lbl.Visible = !lbl.Visible;
                    }),
                    lbl
            };
        }

        /// <summary>
        /// The hidden panel puts a flow break after each child so the controls stack vertically
        /// when shown.
        /// </summary>
        protected Control[] GetToggle(String title, Control[] controls)
        {
            DiagPanel pnl = new DiagPanel(controls);
            pnl.Visible = false;
            foreach (Control c in controls)
                pnl.SetFlowBreak(c, true);

             return new Control[]{
                    new DiagLinkLabel(title, delegate(object c, EventArgs e)
                    {
                        pnl.Visible = !pnl.Visible;
                    }),
                    pnl
             };
        }

        protected void WriteStatusPanelLine(String text)
        {
            UpdateStatusPanel(new Control[] { 
                      new DiagLabel(text)
            });           
        }

        /// <summary>
        /// The selected flag reaches the host only as a bool stored in the link label's Tag.
        /// </summary>
        protected void WriteRequestPanelLine(String text, 
            EventHandler e, bool selected)
        {
            DiagLinkLabel lbl = new DiagLinkLabel(text, e);
            lbl.Tag = selected;
            UpdateRequestPanel(new Control[]{lbl});
        }

        /// <summary>
        /// Adds a red Retest button that calls Begin, then two page links with the one for option
        /// marked as selected. It also records option as _currentPage for PageRefresh.
        /// </summary>
        protected void WriteRequestPanelOptions(ModemPageOptions option)
        {
            DiagButton retest = new DiagButton(_translate["Retest the modem"],
                 delegate(object c, EventArgs e)
                 {
                     Begin(null, null);
                 }
                 );
            retest.BackColor = System.Drawing.Color.Red;
            retest.ForeColor = System.Drawing.Color.White;
            UpdateRequestPanel(new Control[] { retest });

            _currentPage = option;
            WriteRequestPanelLine(_translate["Modem disconnects unexpectedly"],
                 new EventHandler(WriteDisconnectPage),
                 option == ModemPageOptions.Disconnect);
            WriteRequestPanelLine(_translate["Modem Connection is too slow"],
                new EventHandler(WriteSlowPage),
                option == ModemPageOptions.Slow);
        }

        /// <summary>
        /// Disposes the modem when there is one. With no modem, nothing is released.
        /// </summary>
        public void Dispose()
        {
            if (_modem != null)
                _modem.Dispose();
        }

        public delegate void setPropertyDelegate(Control c);
        /// <summary>
        /// The signature WriteTimeRemaining uses to re-invoke itself on the label's thread.
        /// </summary>
        public delegate void updateDelegate(int i);
    }
}
