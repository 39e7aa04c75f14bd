using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Xml;

namespace BralaNix
{
    public partial class frmWelcome : Form
    {
        #region variables

        csSettings HCSettings = new csSettings();
        string strCategoryFilter;
        int iCurrentCategoryRow;

        System.Timers.Timer checkPointTimer;
        /// <summary>
        /// Static, so the value outlives this window. It is assigned only in the constructor and
        /// only to true, so a later frmWelcome(false) keeps an earlier true.
        /// </summary>
        static bool _bIsScanning;
        /// <summary>
        /// Static. Load clears it when a previous scan log exists, and Shown then skips the
        /// automatic scan.
        /// </summary>
        static bool _bIsFirstLaunch;

        HP.ActiveSupportLibrary.ActiveSupportLibrary api = new HP.ActiveSupportLibrary.ActiveSupportLibrary(true);
        dsActiveCheck ds = new dsActiveCheck();

        ToolTip toolTipGrids;
        internal static DateTime dtStartTime;
        internal static bool _bSendCeement;
        /// <summary>
        /// True while ignoreIssue edits the data set; setFormFromAPIEvent skips its reload
        /// meanwhile.
        /// </summary>
        bool _bisFormEvent;
        
        #endregion

        #region delegates
        /// <summary>
        /// Parameterless delegate used to marshal library events onto the UI thread.
        /// </summary>
        private delegate void SetTextCallback();
        #endregion

        #region functions

        public frmWelcome(bool isScanning)
        {
            if (isScanning)
                _bIsScanning = isScanning;

            InitializeComponent();

            this.SuspendLayout();

            // RightToLeft is set between SuspendLayout and ResumeLayout, so the mirrored layout is
            // computed once.
            if (HCSettings.isBidirectionalLanguage())
            {
                this.RightToLeft = RightToLeft.Yes;
                
            }
            this.ResumeLayout();
        }
        #endregion

        #region eventHandlers

        #region formLoads/Shown

        private void frmWelcome_Load(object sender, EventArgs e)
        {
            try
            {
                _bSendCeement = false;
                _bIsFirstLaunch = true;
                // The handler sends the log only when something has set _bSendCeement, which is
                // cleared just above.
                Application.ApplicationExit += new EventHandler(Application_ApplicationExit);

                loadStatusMsg(BralaNix.Properties.Resources.strStatusUnknown);
                iCurrentCategoryRow = 999;  //Array is 0-based, so we must not use ZERO as default value as this will trick the highlight logic

                // A first launch is one with no log, or with the last run still marked as never
                // scanned. It binds only the category list, and Shown then starts a scan.
                if (HCSettings.acLogExists() == false || HCSettings.strLastRun == BralaNix.Properties.Resources.strNoScan)
                {
                    ds.loadAcData();    // Load all the core Data
                    dgrStatus.DataSource = ds.Tables["Categories"];
                    dgrStatus.Refresh();
                    dgrStatus.AutoSize = true;
                    dgrStatus.AutoResizeColumn(HC_Category.Index);  // Mono does not size AllCells columns to new rows itself.
                    lblOk.Text = BralaNix.Properties.Resources.strNoScan;


                }
                else
                {
                    _bIsFirstLaunch = false;
                    loadHealthStatus(strCategoryFilter);
                }


            }
            catch (Exception ex)
            {
                // Any load failure leaves the form in the never-scanned state instead of raising
                // an error.
                lblOk.Text = BralaNix.Properties.Resources.strNoScan;
            }

            // Placed after the try, so the captions are set from resources even when loading
            // fails.
            btnShowall.Text = BralaNix.Properties.Resources.strShowAll;
            lblCritical.Text = BralaNix.Properties.Resources.strCritical;
            lblRecommended.Text = BralaNix.Properties.Resources.strRecommended;

            this.Text = BralaNix.Properties.Resources.strFormText;

            // Subscribed last, so status events cannot start a reload before the initial load
            // above has finished.
            api.ASLChangeEvent += new HP.ActiveSupportLibrary.ASLApplication_StatusChange(api_ASLChangeEvent);

        }

        private void api_ASLChangeEvent(object sender, HP.ActiveSupportLibrary.AslEventArgs e)
        {
            SetTextCallback d = new SetTextCallback(setFormFromAPIEvent);
            // Invoke runs setFormFromAPIEvent on the UI thread and blocks the raising thread until
            // it returns, because controls may only be touched from the thread that created them.
            this.Invoke(d, null);
        }

        private void setFormFromAPIEvent()
        {

            // Reloads only while this window is visible, the data set is not loading and
            // ignoreIssue is not running. The lookup uses the form's Name, "frmWelcome".
            if(Application.OpenForms["frmWelcome"].Visible == true)
            {
                if ((!ds.bLoadingDS) && !_bisFormEvent)
                {                
                    loadHealthStatus("home");
                }
            }
        }

        void Application_ApplicationExit(object sender, EventArgs e)
        {
            //don't want to take the time to send the scan ceement if it doesn't need to be run.
            if (HCSettings.hcSendData && _bSendCeement == true)
            {
                api.createSendCeementLog(dtStartTime, false, "Health Check", HP.ActiveSupportLibrary.ActiveSupportLibrary.aslApplication.healthCheck);
            }
        }

        private void addCache(dsActiveCheck ds)
        {

        }

        private void loadStatusMsg(string strStatus)
        {
            // Status texts longer than 20 characters switch from the designer's 9.75 pt bold to 9
            // pt regular.
            if (strStatus.Length > 20)
            {
                lblOverall.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            }
            lblOverall.Text = strStatus;
        }

        /// <summary>
        /// Loads up Critical/Recommended grids
        /// </summary>
        /// <param name="strCategoryFilter">Value should equal Category without spaces</param>
        internal void loadHealthStatus(string strCategoryFilter)
        {
            try
            {
                //Begin report & edit how the data is presented
                grpCritical.Visible = false;
                grpRecommended.Visible = false;
                grpSystemOk.Visible = false;

                bool isAcOk = true;
                lblOk.Text = BralaNix.Properties.Resources.strNoAction;
                dgrCritical.DataSource = null;
                dgrRecommended.DataSource = null;



                ds.loadAcData();    // Load all the core Data

                // null and "home" both show every issue sorted by Category and rebuild the counts.
                // Any other value is a raw category name; that branch is unsorted and leaves the
                // counts and progress bar as they were.
                if (strCategoryFilter == null)
                {
                    dgrCritical.DataSource = ds.Tables[0].Select("Severity = 'Critical'","Category ASC");
                    dgrRecommended.DataSource = ds.Tables[0].Select("Severity = 'Recommended'","Category ASC");
                    
                    loadStatusTable(ds,"");
                }

                else if (strCategoryFilter == "home")
                {
                    dgrCritical.DataSource = ds.Tables[0].Select("Severity = 'Critical'", "Category ASC");
                    dgrRecommended.DataSource = ds.Tables[0].Select("Severity = 'Recommended'", "Category ASC");
                    loadStatusTable(ds, "");
                }
                else
                {
                    // We need to find out what the "Pretty" Category name is from the XML Document so we can replace the underlying string later.
                    string strHCCategory;
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(BralaNix.Properties.Resources.HealthCheckCategories);
                    // The filter is matched against the Name attribute in the
                    // HealthCheckCategories resource. An unknown name leaves oNode null and ends
                    // in the catch's message box.
                    XmlNode oNode = doc.SelectSingleNode("AC_UI/HC_CATEGORIES/CATEGORY[@Name='" + strCategoryFilter + "']");
                    strHCCategory = oNode.Attributes["HC_Category"].InnerText;
                    lblOk.Text = strHCCategory + ":  " + BralaNix.Properties.Resources.strNoAction;
                    dgrCritical.DataSource = ds.Tables[0].Select("Category='" + strCategoryFilter + "' and Severity = 'Critical'");
                    dgrRecommended.DataSource = ds.Tables[0].Select("Category='" + strCategoryFilter + "' and Severity = 'Recommended'");

                }

                if (dgrCritical.RowCount > 0)
                {
                    isAcOk = false;
                    grpCritical.Visible = true;
                }
                if (dgrRecommended.RowCount > 0)
                {
                    isAcOk = false;
                    grpRecommended.Visible = true;

                }

                // The OK box shows only when both grids came back empty.
                grpSystemOk.Visible = isAcOk;
            }
            #region catch
            catch (Exception ex)
            {
                // Any failure while rebuilding is shown to the user as its message text.
                MessageBox.Show(ex.Message);

            }
            #endregion

        }

        /// <summary>
        /// Loads up the counts on the left, and the green, yellow, and red dots in the grid.
        /// </summary>
        /// <param name="ds"></param>
        private void loadStatusTable(dsActiveCheck ds, string strCategoryFilter)
        {

            // When SeverityOverall is empty nothing on the form changes, so labels, bar and dots
            // keep their previous values.
            if (ds.SeverityOverall.Rows.Count > 0)
            {
                dgrStatus.DataSource = ds.Tables["Categories"];

                dgrStatus.Refresh();
                dgrStatus.AutoSize = true;
                dgrStatus.AutoResizeColumn(HC_Category.Index);  // Mono does not size AllCells columns to new rows itself.


                int iCritical = 0;
                int iRecommended = 0;
                
                if (strCategoryFilter.Length > 0)
                {

                    DataRow[] catData = ds.Tables["Categories"].Select("Category='" + strCategoryFilter + "'");
                    // The (int) casts unbox, so the Critical and Recommended columns must be Int32
                    // or InvalidCastException is thrown. A filter matching no Categories row fails
                    // at catData[0].
                    iCritical = (int)catData[0]["Critical"];
                    iRecommended = (int)catData[0]["Recommended"];
                }
                else
                {
                    // Without a filter the totals come from the first SeverityOverall row.
                    iCritical = (int)ds.SeverityOverall.Rows[0]["Critical"];;
                    iRecommended = (int)ds.SeverityOverall.Rows[0]["Recommended"];;

                }

                lblRecCount.Text = iRecommended.ToString() + " " + BralaNix.Properties.Resources.strItems;
                lblCriticalCount.Text = iCritical.ToString() + " " + BralaNix.Properties.Resources.strItems;
                // 100 is kept only for Good. Any critical item, or more than 5 recommended, rates
                // Poor (20). No items of either kind rates Good. Anything else rates Fair (50).
                // Example: 0 critical and 3 recommended gives Fair at 50, and 0 critical and 6
                // recommended gives Poor at 20.
                int iOverallStatus = 100;

                // Decide on Status based on totals.
                if (iCritical > 0 || iRecommended > 5)
                {
                    loadStatusMsg(BralaNix.Properties.Resources.strStatusPoor);
                    iOverallStatus = 20;
                    progStatus.ProgressBarColor = Color.DarkRed;
                }
                else if (iRecommended == 0 && iCritical == 0)
                {
                    loadStatusMsg(BralaNix.Properties.Resources.strStatusGood);
                    progStatus.ProgressBarColor = Color.Green;
                }
                else
                {
                    loadStatusMsg(BralaNix.Properties.Resources.strStatusFair);
                    iOverallStatus = 50;
                    progStatus.ProgressBarColor = Color.Orange;
                }

                progStatus.Value = iOverallStatus;
                
                ucHCScans1.getPreviousResults();

            }
        }
        /// <summary>
        /// Refreshes ucHCScans1 without reloading the issue grids.
        /// </summary>
        internal void updateScanWindow()
        {
            ucHCScans1.getPreviousResults();
        }


        private void frmWelcome_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing this window ends the whole application, which also raises ApplicationExit
            // and its log send. Only a user close: under Mono, Application.Exit closes this window
            // again, which would call it again without end.
            if (e.CloseReason == CloseReason.UserClosing)
                Application.Exit();
        }
        private void lnkHome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            loadHealthStatus("home");
        }

        private void lnkTools_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmTools tools = new frmTools();
            tools.Show();
            // Hidden rather than closed, because closing runs FormClosing and exits the
            // application.
            this.Hide();
        }

        private void lnkScan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmScan myForm = new frmScan(false);
            myForm.Show();
            this.Hide();            
        }


        #endregion

        #region dataGrids

        // Mono leaves an unbound image cell's value null, where .NET gives the column's image.
        private static void showColumnImage(DataGridView grid, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewImageColumn column = grid.Columns[e.ColumnIndex] as DataGridViewImageColumn;
            if (e.Value == null && column != null)
                e.Value = column.Image;
        }

        private void dgrCritical_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            showColumnImage(dgrCritical, e);

            // Cells[4] is the hidden SWType column, following the designer column order: Category,
            // Symptom, action image, MoreUrl link, SWType, SWVersion. The version tooltip
            // (Cells[5], SWVersion) is added only when SWType is non-empty.
            DataGridViewCell swTypeCell = dgrCritical.Rows[e.RowIndex].Cells[4];

            // This addes a tooltip to the status icon showing the currently installed version.
            if (e.ColumnIndex == 0)
            {
                if (e.Value != null)
                {
                    DataGridViewCell statusCell = dgrCritical.Rows[e.RowIndex].Cells[1];
                    DataGridViewCell tooltipData = dgrCritical.Rows[e.RowIndex].Cells[5];
                    if (swTypeCell.Value.ToString() != "")
                    {
                        statusCell.ToolTipText = BralaNix.Properties.Resources.strVersion + " " + tooltipData.Value;
                    }
                }
            }


            if (e.ColumnIndex == 1)
            {
                if (e.Value != null)
                {
                    DataGridViewCell descCell = dgrCritical.Rows[e.RowIndex].Cells[1];
                    DataGridViewCell tooltipData = dgrCritical.Rows[e.RowIndex].Cells[9];
                    descCell.ToolTipText = BralaNix.Properties.Resources.strDescription;
                }
            }            

            if (e.ColumnIndex == 2)
            {
                if (e.Value != null)
                {
                    DataGridViewCell actionCell = dgrCritical.Rows[e.RowIndex].Cells[2];
                    actionCell.ToolTipText = BralaNix.Properties.Resources.strRepair;
                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; 
                }
            }
        }


        private void dgrRecommended_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            showColumnImage(dgrRecommended, e);

            // The Ignore column shifts every index by one compared with the critical grid, so here
            // Cells[5] is SWType and Cells[6] is SWVersion.
            DataGridViewCell swTypeCell = dgrRecommended.Rows[e.RowIndex].Cells[5];

            // This addes a tooltip to the status icon showing the currently installed version.
            if (e.ColumnIndex == 0)
            {
                if (e.Value != null)
                {
                    DataGridViewCell statusCell = dgrRecommended.Rows[e.RowIndex].Cells[1];
                    DataGridViewCell tooltipData = dgrRecommended.Rows[e.RowIndex].Cells[6];
                    if (swTypeCell.Value.ToString() != "")
                    {
                        statusCell.ToolTipText = BralaNix.Properties.Resources.strVersion + " " + tooltipData.Value;
                    }
                }
            }


            if (e.ColumnIndex == 1)
            {
                if (e.Value != null)
                {
                    DataGridViewCell descCell = dgrRecommended.Rows[e.RowIndex].Cells[1];
                    DataGridViewCell tooltipData = dgrRecommended.Rows[e.RowIndex].Cells[10];
                    descCell.ToolTipText = BralaNix.Properties.Resources.strDescription;
                }
            }

            if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
            {
                if (e.Value != null)
                {
                    if(e.ColumnIndex == 2)
                    {
                        DataGridViewCell actionCell = dgrRecommended.Rows[e.RowIndex].Cells[2];
                        actionCell.ToolTipText = BralaNix.Properties.Resources.strIgnore;
                    }
                        
                    if (e.ColumnIndex == 3)
                        {
                            DataGridViewCell actionCell = dgrRecommended.Rows[e.RowIndex].Cells[3];
                            actionCell.ToolTipText = BralaNix.Properties.Resources.strRepair;
                        }

                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
        }

        private void dgrCritical_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // IF the containing window has been closed, the Dispose method for the new ToolTip will
            // throw an exception.
            if (toolTipGrids != null)
            {
                toolTipGrids.Dispose();
            }

            if (e.ColumnIndex == 2 && e.RowIndex > -1)
            {
                DataGridViewRow oRow = dgrCritical.Rows[e.RowIndex];
                // RowIndex -1 is the header row, which has no button to swap. The _over image
                // marks the hovered button, and CellMouseLeave puts back the plain one.
                oRow.Cells[2].Value = BralaNix.Properties.ResImages.action_over;
            }
        }
        private void dgrRecommended_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // IF the containing window has been closed, the Dispose method for the new ToolTip will
            // throw an exception.
            if (toolTipGrids != null)
            {
                toolTipGrids.Dispose();
            }
            
            if (e.ColumnIndex == 2 && e.RowIndex > -1)
            {
                DataGridViewRow oRow = dgrRecommended.Rows[e.RowIndex];
                oRow.Cells[2].Value = BralaNix.Properties.ResImages.ignore_over;
                
            }

            if (e.ColumnIndex == 3 && e.RowIndex > -1)
            {
                DataGridViewRow oRow = dgrRecommended.Rows[e.RowIndex];
                oRow.Cells[3].Value = BralaNix.Properties.ResImages.action_over;                
            }
        }

        /// <summary>
        /// Handles setting back the mouseover button st
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgrCritical_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // The column indexes here must match those in CellMouseEnter, or a hovered image stays
            // in its _over state.
            if (e.ColumnIndex == 2 && e.RowIndex > -1)
            {
                DataGridViewRow oRow = dgrCritical.Rows[e.RowIndex];
                oRow.Cells[2].Value = BralaNix.Properties.ResImages.action;
            }
        }
        private void dgrRecommended_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2 && e.RowIndex > -1)
            {
                DataGridViewRow oRow = dgrRecommended.Rows[e.RowIndex];
                oRow.Cells[2].Value = BralaNix.Properties.ResImages.ignore;
            }
            
            if (e.ColumnIndex == 3 && e.RowIndex > -1)
            {
                DataGridViewRow oRow = dgrRecommended.Rows[e.RowIndex];
                oRow.Cells[3].Value = BralaNix.Properties.ResImages.action;
            }
        }

        #endregion

        #region mouseEvents
        /// <summary>
        /// This event handler is used to create the human interface portion to the health check issues.  Should the end user click on the Repair
        /// Url cell in one of the DGR, it will ignore or repair the respective issue based upon which column and type of issue.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgrCritical_MouseDown(object sender, MouseEventArgs e)
        {

            try
            {
                //Determine which row and column was clicked on
                DataGridView.HitTestInfo hitTest = dgrCritical.HitTest(e.X, e.Y);

                // Should a cell be clicked on, determine which will be the action taken.
                if (hitTest.Type == DataGridViewHitTestType.Cell && hitTest.ColumnIndex == 2 &&
                        (e.Button & System.Windows.Forms.MouseButtons.Left) != 0)
                {

                    DataGridViewRow selectedRow = dgrCritical.Rows[hitTest.RowIndex];
                    selectedRow.Selected = true;
                    // Cells[7] is the hidden AP_InfoUrl column. Its value becomes the help topic
                    // id in repairIssue.
                    DataGridViewCell urlCell = selectedRow.Cells[7];
                    string strUrl = (string)urlCell.Value;


                    repairIssue(strUrl);

                }
                else if (hitTest.Type == DataGridViewHitTestType.Cell && hitTest.ColumnIndex == 1)
                {
                    DataGridViewRow selectedRow = dgrCritical.Rows[hitTest.RowIndex];
                    string strHead = "\n" + (string)selectedRow.Cells[0].Value + ": " + (string)selectedRow.Cells[1].Value + "\n\r\n\r";
                    string strTip = "";
                    // Cells[9] holds Description. A DBNull in any cell read here makes the string
                    // cast throw, and the empty catch then turns the click into a no-op.
                    strTip = (string)selectedRow.Cells[9].Value;

                        showHCToolTip(strHead,strTip,true);         // true denotes the CRITICAL Grid DGR.
                }
            }
            catch
            {
                // Don't do anything as this is nowhere near a controlled error where we can kill the HC from running after a single issue...
            }
        }

        private void dgrRecommended_MouseDown(object sender, MouseEventArgs e)
        {
            
            try
            {
                //Determine which row and column was clicked on
                DataGridView.HitTestInfo hitTest = dgrRecommended.HitTest(e.X, e.Y);

                // Should a cell be clicked on, determine which will be the action taken.
                if (hitTest.Type == DataGridViewHitTestType.Cell && hitTest.ColumnIndex == 3 &&
                        (e.Button & System.Windows.Forms.MouseButtons.Left) != 0)
                {
            
                    DataGridViewRow selectedRow = dgrRecommended.Rows[hitTest.RowIndex];
                    selectedRow.Selected = true;
                    // Cells[8] is AP_InfoUrl in this grid, one column to the right of the critical
                    // grid because of the Ignore column.
                    DataGridViewCell urlCell = selectedRow.Cells[8];
                    string strUrl = (string)urlCell.Value;
            

                    repairIssue(strUrl);
                }
                else if (hitTest.Type == DataGridViewHitTestType.Cell && hitTest.ColumnIndex == 2 &&
                        (e.Button & System.Windows.Forms.MouseButtons.Left) != 0)
                {

                    DataGridViewRow selectedRow = dgrRecommended.Rows[hitTest.RowIndex];
                    selectedRow.Selected = true;
                    ignoreIssue(selectedRow);

                }
                else if (hitTest.Type == DataGridViewHitTestType.Cell && hitTest.ColumnIndex == 1)
                {
                    DataGridViewRow selectedRow = dgrRecommended.Rows[hitTest.RowIndex];
                    string strHead = "\n" + (string)selectedRow.Cells[0].Value + ": " + (string)selectedRow.Cells[1].Value + "\n\r\n\r";
                    string strTip = "";
                    // Cells[10] holds Description in this grid.
                    strTip = (string)selectedRow.Cells[10].Value;

                        showHCToolTip(strHead,strTip,false);    // false denotes the RECOMMENDED Grid DGR.
                }
            }
            catch            
            {
                // Don't do anything as this is nowhere near a controlled error where we can kill the HC from running after a single issue...
            }
        }





        #endregion

        #region restOfTheStuff

        private void showHCToolTip(string strTipHead, string strTip,bool bCritical)
        {
            // HC execution should not die because of an unsuccessful attempt of displaying the ToolTip
            try
            {

                if (toolTipGrids != null)
                {
                    toolTipGrids.Dispose();
                }

                // A new tooltip is created per click, and the previous one is disposed first so
                // only one is attached. AutoPopDelay is in milliseconds, so the tip stays up for
                // 30 s.
                toolTipGrids = new ToolTip();
                toolTipGrids.AutoPopDelay = 30000;
                toolTipGrids.OwnerDraw = true;

                // Hook up the paint events
                toolTipGrids.Draw += new DrawToolTipEventHandler(toolTipGrids_Draw);
                toolTipGrids.Popup += new PopupEventHandler(toolTipGrids_Popup);
                toolTipGrids.ToolTipTitle = strTipHead;

                // toolTipGrids_Draw paints only e.ToolTipText, so the heading is put in front of
                // the body text for it to appear.
                strTip = strTipHead + strTip;
                if (bCritical == true)
                {
                    // Attached to the whole grid control, not to the clicked cell.
                    toolTipGrids.SetToolTip(dgrCritical, strTip);
                }
                else
                {
                    toolTipGrids.SetToolTip(dgrRecommended, strTip);
                }
            }
            catch { }

        }

         private void toolTipGrids_Popup(object sender, PopupEventArgs e)
        {
            // Set the size of the tooltip, does not handle all word wrapped or carriage-returned characters
            e.ToolTipSize = new Size(300,150);
        }

        /// <summary>
        /// Handles the drawing/painting of the control itself.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolTipGrids_Draw(object sender, DrawToolTipEventArgs e)
        {
            // Catches on most exceptions leave the HC.... Don't inhibit the user of experiencing the HC on account this fails sometimes.
            try
            {
                e.Graphics.FillRectangle(SystemBrushes.ControlLight, e.Bounds);
                e.DrawBorder();

                // The -1 keeps the lines on the last pixel inside the bounds. For a 300 x 150 tip,
                // the left and top edges run through (0,149), (0,0) and (299,0).
                e.Graphics.DrawLines(SystemPens.Desktop, new Point[] 
                {
                    new Point(0,e.Bounds.Height-1), 
                    new Point(0,0), 
                    new Point(e.Bounds.Width-1,0)
                });

                // Bottom and right edges; for the same size they run through (0,149), (299,149)
                // and (299,0).
                e.Graphics.DrawLines(SystemPens.Desktop, new Point[] 
                {
                    new Point(0,e.Bounds.Height-1), 
                    new Point(e.Bounds.Width-1,e.Bounds.Height-1), 
                    new Point(e.Bounds.Width-1,0)
                });

                using (StringFormat sf = new StringFormat())
                {
                    //Format
                    sf.Alignment = StringAlignment.Near;
                    sf.LineAlignment = StringAlignment.Near;

                    //If false, ampersand (&) is displayed as accelerator
                    sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;

                    //Font
                    using (Font fnt = new Font("Microsoft Sans Serif", 8))
                    {

                        // The font is created and disposed on every paint.
                        e.Graphics.DrawString(e.ToolTipText, fnt, SystemBrushes.MenuText, e.Bounds, sf);
                    }
                }
            }
            catch
            {
                // Return silently 
            }
        }
        
        /// <summary>
        /// Ignore/Hide Selected Issue from view.  Issue is persisted until end user chooses to view issues again.
        /// </summary>
        private void ignoreIssue(DataGridViewRow selectedRow)
        {
            // Set first so a status event arriving during the edit does not trigger a reload in
            // setFormFromAPIEvent. It is cleared after the catch, so a failure does not leave
            // reloads blocked.
            _bisFormEvent = true;

            // Marks that the log is to be sent when the application exits.
            _bSendCeement = true;
            try
            {

                if (selectedRow != null)
                {
                    // Retrieves the Category to decrement from category tab.
                    DataGridViewCell catCell = selectedRow.Cells[12];
                    string strCat = (string)catCell.Value;

                    // Retrieves the detection objects GUID
                    DataGridViewCell guidCell = selectedRow.Cells[11];
                    string strGUID = (string)guidCell.Value;

                    // The recommended grid is the only row that will contain an Ignore option.  We will remove
                    // this row from the table entirely as we do not want it to appear on future refreshes

                    DataRow[] aCResults = ds.AC_Results.Select("guid='" + strGUID + "'");
                    // The cast throws on a DBNull Persistance before anything has been removed, so
                    // the table and the counts stay untouched.
                    string strPersistance = (string) aCResults[0]["Persistance"];
                    // The row is removed and both counts are decremented before Persistance is
                    // parsed. A non-numeric Persistance therefore still hides the issue on screen
                    // but saves nothing.
                    ds.AC_Results.Rows.Remove(aCResults[0]);

                    // Decrement recommended count.
                    int iRecommended = (int)ds.SeverityOverall.Rows[0]["Recommended"];
                    ds.SeverityOverall.Rows[0]["Recommended"] = iRecommended-1;

                    // Decrement fieldset's Recommended count on Category tab.
                    DataRow[] categories = ds.Categories.Select("Category='" + strCat + "'");

                    int iCatRecommended = (int)categories[0]["Recommended"];
                    // Order is used below as a row index into Categories.Rows, so it must equal
                    // the row's position in that table. Otherwise another category's count is
                    // decremented.
                    int rowID = (int)categories[0]["Order"];

                    ds.Categories.Rows[rowID]["Recommended"] = iCatRecommended-1;

                    // Should it be supressed, strPersistance will not equal some null value
                    if (strPersistance != null && strPersistance != "")
                    {
                        // Converting a DateTime with a culture returns the same value. Only
                        // ToShortDateString below formats it, and it uses the current culture.
                        // Example: Persistance "30" stores the date 30 days after today.
                        DateTime todaysDate = Convert.ToDateTime(System.DateTime.Today, new CultureInfo("en-US"));
                        DateTime expiryDate = todaysDate.AddDays(Convert.ToDouble(strPersistance));

                        HCSettings.saveIgnoredIssue(strGUID, expiryDate.ToShortDateString());
                    }

                    // Rebuilds with all categories, even if a category filter was active.
                    loadHealthStatus(null);
                }
            }
            catch
            {

            }
            _bisFormEvent = false;
        }


        /// <summary>
        /// Closes any running Help Pane and then displays the help topic for the issue.
        /// </summary>
        /// <param name="strUrl"></param>
        private void repairIssue(String strUrl)
        {

           try
            {
                if (strUrl != null)
                {
                    try
                    {
                    // Every running HelpPane process is killed so the topic opens in a new pane.
                    System.Diagnostics.Process[] hxPane = System.Diagnostics.Process.GetProcessesByName("HelpPane");

                    if (hxPane.Length >0)
                        {
                        for  (int i = 0 ; i < hxPane.Length; i++)
                            {
                            hxPane[i].Kill();
                            }

                        }
                    // Kill returns before the process has exited. This pause blocks the UI thread
                    // for 333 ms before the new pane is requested. A failure in this block, such
                    // as a process already gone, is ignored and the launch still happens.
                    System.Threading.Thread.Sleep(333);

                    }
                    catch
                    {
                        //Intentional silence in case no help processes are running.
                    }

                    HelpPane.HxHelpPaneClass launchHxps = new HelpPane.HxHelpPaneClass();

                    // strUrl is the AP_InfoUrl value of the clicked row. A null skips the launch,
                    // but an empty string is still sent.
                    launchHxps.DisplayTask("mshelp://oem/?id=" + strUrl);

                    launchHxps = null;
                }
            }
            catch
            { }
        }


        private void downloadSoftPaq(Object sender, EventArgs e)
        {
            // Allow download softPaqs in case the end user has none of the HelpPane.
            ToolStripItem senderItem = sender as ToolStripItem;
            // Senders other than a ToolStripItem are ignored. Tag must hold a string, or the cast
            // throws.
            if(senderItem != null)
            {
                string url = (string)senderItem.Tag;
                System.Diagnostics.Process.Start("IExplore.exe",url);
            }

        }

        private void dgrStatus_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            showColumnImage(dgrStatus, e);
            try
            {
                if (strCategoryFilter == null || strCategoryFilter == "")
                {
                    // With no filter, row 0 is deselected so no category appears chosen. Only when
                    // it is selected: under Mono every set repaints the row and formats it again.
                    if (dgrStatus.Rows[0].Selected)
                        dgrStatus.Rows[0].Selected = false;
                }

                if (dgrStatus.Columns[e.ColumnIndex].Name == "Image")
                {
                    if (e.Value != null)
                    {
                        // Tells the grid the value is final, so it does no further conversion of
                        // e.Value.
                        e.FormattingApplied = true;


                        DataGridViewCell linkCell = dgrStatus.Rows[e.RowIndex].Cells[1];
                        // Before any scan the column keeps its designer default image, the green
                        // dot.
                        if (HCSettings.strLastRun != BralaNix.Properties.Resources.strNoScan)
                        {
                            DataGridViewCell criticalCell = dgrStatus.Rows[e.RowIndex].Cells[2];
                            DataGridViewCell recommendedCell = dgrStatus.Rows[e.RowIndex].Cells[3];
                            DataGridViewRow oRow = dgrStatus.Rows[e.RowIndex];


                            if (oRow.Selected == true)
                            {
                                // Red wins over yellow: any critical item gives red, otherwise any
                                // recommended item gives yellow, otherwise green. Selected rows
                                // use the _over variants. Cells[2] and Cells[3] are the hidden
                                // Critical and Recommended columns and must be Int32 for these
                                // casts.
                                if ((int)criticalCell.Value > 0)
                                {
                                    e.Value = BralaNix.Properties.ResImages.status_red_over;
                                }
                                else
                                {

                                    if ((int)recommendedCell.Value > 0)
                                    {
                                        e.Value = BralaNix.Properties.ResImages.status_yellow_over;
                                    }
                                    else
                                    {
                                        e.Value = BralaNix.Properties.ResImages.status_green_over;
                                    }
                                }
                            }
                            else
                            {

                                if ((int)criticalCell.Value > 0)
                                {
                                    e.Value = BralaNix.Properties.ResImages.status_red;
                                }
                                else
                                {
                                    if ((int)recommendedCell.Value > 0)
                                    {
                                        e.Value = BralaNix.Properties.ResImages.status_yellow;
                                    }
                                    else
                                    {
                                        e.Value = BralaNix.Properties.ResImages.status_green;
                                    }
                                }
                            }
                        }

                        linkCell.ToolTipText = BralaNix.Properties.Resources.strFilterBy + " " + linkCell.Value.ToString();
                    }

                }
            }
            catch
            {
                //Don't want to scare vista users with a Chicken Little error on first launch while the
                //hardware is being discovered and such.
            }
        }

        private void dgrStatus_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 4 is the visible HC_Category link. Cells[1] is the hidden raw Category value,
            // the same name the issue filter and the categories XML expect.
            if (e.ColumnIndex == 4)
            {


                DataGridViewCell linkCell = dgrStatus.Rows[e.RowIndex].Cells[1];

                iCurrentCategoryRow = e.RowIndex;
                strCategoryFilter = linkCell.Value.ToString();

                // Before a first scan the filter is only remembered and nothing is loaded.
                if (HCSettings.strLastRun != BralaNix.Properties.Resources.strNoScan)
                {
                    loadHealthStatus(linkCell.Value.ToString());
                }

                btnShowall.Visible = true;
                // Mono scrolls the list sideways to the clicked cell, though every column fits;
                // the first cell of the row scrolls it back.
                dgrStatus.CurrentCell = dgrStatus.Rows[e.RowIndex].Cells[0];
            }
        }

        /// <summary>
        /// Allows user to click back to ALL Issues
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShowall_Click(object sender, EventArgs e)
        {
            // Before a first scan there is nothing to reload; the button is hidden either way.
            if (HCSettings.strLastRun != BralaNix.Properties.Resources.strNoScan)
            {
                loadHealthStatus(null);
            }




            btnShowall.Visible = false;
        }



        #endregion

        #region datagridviewerror

        private void dgrCritical_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after each rebinding in loadHealthStatus and replaces the designer header texts
            // with resource text. Column 1, the Symptom column, is labelled with the description
            // string.
            dgrCritical.Columns[0].HeaderText = BralaNix.Properties.Resources.strCatCol;
            dgrCritical.Columns[1].HeaderText = BralaNix.Properties.Resources.strDescription;
            // Mono sizes AllCells columns to new rows, and the Fill column to the rest, only when asked.
            dgrCritical.AutoResizeColumn(0);
            dgrCritical.PerformLayout();
        }

        private void dgrRecommended_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgrRecommended.Columns[0].HeaderText = BralaNix.Properties.Resources.strCatCol;
            dgrRecommended.Columns[1].HeaderText = BralaNix.Properties.Resources.strDescription;
            // Mono sizes AllCells columns to new rows, and the Fill column to the rest, only when asked.
            dgrRecommended.AutoResizeColumn(0);
            dgrRecommended.PerformLayout();
        }


        #endregion

        private void frmWelcome_Resize(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Applies only at 96 DPI or below; above that the heights are left to the layout.
            // Maximized, the grids get 300 px at Normal resolution and 200 at High, and stay
            // unchanged for any other setting. Not maximized, they get 150.
            Graphics graphics = this.CreateGraphics();
            float dpiX = graphics.DpiX;
            graphics.Dispose();
            if (dpiX < 97)
                {


                if (WindowState == FormWindowState.Maximized)
                {
                    if (HCSettings.ResolutionSettings() == csSettings.HCResolution.Normal)
                    {
                        dgrCritical.Height = 300;
                        dgrRecommended.Height = 300;
                    }
                    else if (HCSettings.ResolutionSettings() == csSettings.HCResolution.High)
                    {
                        dgrCritical.Height = 200;
                        dgrRecommended.Height = 200;
                    }
                }
                else
                {
                    dgrCritical.Height = 150;
                    dgrRecommended.Height = 150;
                }
            }
            this.ResumeLayout();

        }

        /// <summary>
        /// An attached handler, even an empty one, stops DataGridView from showing its default
        /// error dialog for bad cell values.
        /// </summary>
        private void dgrRecommended_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Starts a scan when launched for scanning, or when the HC has never been run before.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWelcome_Shown(object sender, EventArgs e)
        {
            // Runs after Load, so _bIsFirstLaunch already holds Load's verdict. The window hides
            // rather than closes, since closing exits the application.
            if (_bIsScanning)
            {
                this.Hide();
                frmScan myForm = new frmScan(true);
                myForm.Show();
            }

            // For normal runs, when the HC has never been run before, tell the user the scan will begin and do so.
            else if (_bIsFirstLaunch)
            {
                this.Hide();
                frmScan myForm = new frmScan(false);
                myForm.Show();
            }


        }

        /// <summary>
        /// Attached for the same reason as dgrRecommended_DataError.
        /// </summary>
        private void dgrStatus_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }


        #endregion

        #region settings

        #endregion

        #region designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
