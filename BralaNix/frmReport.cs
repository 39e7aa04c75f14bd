/*
 * Lists the AC_Issues rows of a dsActiveCheck cache in a grid sorted by Category, and gives each
 * row a coloured status image. The colour comes from matching AC_Results rows and a persistence
 * XML file under the log path. Clicking a title resolves a help task id and opens it in the help
 * pane. Load and reloadReport fill the cache and rebind the grid. Each rebind fires
 * DataBindingComplete, which sets the localized headers and widths. CellFormatting and
 * CellContentClick both read the GUID from the hidden fourth column.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Resources;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace BralaNix {
	public partial class frmReport : Form {
		
		private csSettings HCSettings = new csSettings();
        /// <summary>
        /// Once the form loads, the grid is bound to views over this cache rather than to the
        /// designer's dsActiveCheck.
        /// </summary>
        dsActiveCheck dsCache = new dsActiveCheck();

        public frmReport() {
			InitializeComponent();
			// RightToLeft is switched while layout is suspended, so the form lays out only once
			// afterwards.
			SuspendLayout();
			if (HCSettings.isBidirectionalLanguage() == true) {
				RightToLeft = RightToLeft.Yes;
			}
			ResumeLayout();
		}

        private void frmReport_Load(object sender, EventArgs e) {
            try {
                
                lblReport.Text = global::BralaNix.Properties.Resources.strFullReport;                
                btnPrint.Text = global::BralaNix.Properties.Resources.strPrint;
                this.Text = global::BralaNix.Properties.Resources.strFormText;


				// If loading throws, the message is shown and the grid keeps its designer binding.
				dsCache.loadAcData();

                // A view of every row, sorted by Category: bound to a DataRow array, the grid would get
                // DataRow's own properties instead of the table's columns.
                dgrReport.DataSource = new DataView(dsCache.Tables["AC_Issues"], "", "Category", DataViewRowState.CurrentRows);
            }
			catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}
        
        internal void reloadReport() {
            try {
                // Detaching the grid before loadAcData keeps it off the old view while the cache
                // refills; the new view then fires DataBindingComplete again.
                dgrReport.DataSource = null;
                dsCache.loadAcData();
                dgrReport.DataSource = new DataView(dsCache.Tables["AC_Issues"], "", "Category", DataViewRowState.CurrentRows);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        internal void getPreviousResults() {
            this.ucHCScans1.getPreviousResults();
        }

		private void frmReport_FormClosing(object sender, FormClosingEventArgs e) {
			// Only a user close ends the whole application; any other close reason just closes
			// this form.
			if (e.CloseReason == CloseReason.UserClosing) {
				Application.Exit();
			}

		}

		
		/// <summary>
		/// Returns true when the persistence file has a GUID element whose Value attribute equals
		/// strGuid. A missing file or any load or query error gives false. The file is read again
		/// on every call.
		/// </summary>
		private Boolean isIgnored(String strGuid) {
			try {
				if (File.Exists(HCSettings.getLogPath() + "HC_Persistance.xml") == true) {
					XmlDocument xmlDoc = new XmlDocument();
					xmlDoc.Load(HCSettings.getLogPath() + "HC_Persistance.xml");
					if (xmlDoc.DocumentElement.SelectSingleNode("GUID[@Value='" + strGuid + "']") != null) {
						return true;
					}
				}
				return false;
			}
			catch {
				return false;
			}
		}
		
		/// <summary>
		/// Only column 0 is formatted, from the GUID in hidden column 3. An ignored GUID gives
		/// yellow. A matching result with Severity "Critical" gives red, and any other match gives
		/// yellow; both cases turn the Title maroon. No match gives green with a dim gray Title.
		/// Errors are swallowed and leave the cell as it was.
		/// </summary>
		private void dgrReport_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
			try {
				bool isMachineIgnored = false;
				if (e.ColumnIndex == 0) {
					DataGridViewCell cellGuid = dgrReport.Rows[e.RowIndex].Cells[3];
					if (cellGuid.Value != null) {
                        DataRow[] dRow = dsCache.AC_Results.Select("Guid='" + cellGuid.Value.ToString() + "'");
                        isMachineIgnored = isIgnored(cellGuid.Value.ToString());
						if (dRow.Length > 0 || isMachineIgnored == true) {
							dgrReport.Rows[e.RowIndex].Cells[2].Style.ForeColor = Color.Maroon;
							if (isMachineIgnored == true) {
								e.Value = global::BralaNix.Properties.ResImages.status_yellow_sm;
							}
							else {
								// Only the first matching result's severity is checked.
								if ((String)dRow[0]["Severity"] == "Critical") {
									e.Value = global::BralaNix.Properties.ResImages.status_red_sm;
								}
								else {
									e.Value = global::BralaNix.Properties.ResImages.status_yellow_sm;
								}
							}
						}
						else {
							dgrReport.Rows[e.RowIndex].Cells[2].Style.ForeColor = Color.DimGray;
							e.Value = global::BralaNix.Properties.ResImages.status_green_sm;
						}

					}
					else {
						e.Value = global::BralaNix.Properties.ResImages.status_green_sm;
					}

				}
           }
			catch {
			}
		}

        

		private void btnPrint_Click(object sender, EventArgs e) {
			PrintDialog pd = new PrintDialog();
			pd.ShowDialog();
		}
		
		
        
		/// <summary>
		/// Indexes 1 and 2 are the Category and Title columns in the designer's column order.
		/// </summary>
		private void dgrReport_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) {
			dgrReport.Columns[1].HeaderText = global::BralaNix.Properties.Resources.strCategory;
            dgrReport.Columns[2].HeaderText = global::BralaNix.Properties.Resources.strTitle;
            // Mono neither sizes the AllCells status column to its dots nor keeps Category's width
            // beside the Fill column.
            dgrReport.AutoResizeColumn(0);
            dgrReport.AutoResizeColumn(1);
		}

        private void frmReport_Resize(object sender, EventArgs e) {
			Graphics graphics = this.CreateGraphics();
			float dpiX = graphics.DpiX;
			graphics.Dispose();
			// The group height changes only below 97 horizontal DPI. Maximized, Standard
			// resolution gives 500 and High gives 400; any other setting leaves the height alone.
			// A normal window gets 277.
			if (dpiX < 97) {
				if (this.WindowState == FormWindowState.Maximized) {
					if (HCSettings.ResolutionSettings() == csSettings.HCResolution.Standard) {
						grpScan.Height = 500;
					}
					else if (HCSettings.ResolutionSettings() == csSettings.HCResolution.High) {
						grpScan.Height = 400;
					}
				}
				else {
					grpScan.Height = 277;
				}
			}
            
        }

		/// <summary>
		/// A null id does nothing. Otherwise every HelpPane process is killed, ignoring failures,
		/// and after 333 ms the COM help pane displays the task with the id appended.
		/// </summary>
		private void repairIssue(String strUrl) {
			try {
				if (strUrl != null) {
					try {
						//because TSSR process is named HelpPane and is an exe i have to kill it by name
						Process[] proc = Process.GetProcessesByName("HelpPane");
						if (proc.Length > 0) {
							for (int index = 0; index < proc.Length; index++) {
								proc[index].Kill();
							}
						}
						Thread.Sleep(333);
					}
					catch {
					}

					HelpPane.HxHelpPane myHelpPane = new HelpPane.HxHelpPaneClass();
					myHelpPane.DisplayTask("mshelp://oem/?id=" + strUrl);
                    myHelpPane = null;
				}
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}

		private void dgrReport_CellContentClick(object sender, DataGridViewCellEventArgs e) {
			try {
				// Only clicks in the Title column act.
				if (e.ColumnIndex == 2) {
					DataGridViewRow dr;
					dr = dgrReport.Rows[e.RowIndex];
					dr.Selected = true;
					// Mono scrolls the grid sideways to the clicked cell, though every column fits;
					// the first cell of the row scrolls it back.
					dgrReport.CurrentCell = dr.Cells[0];
					DataGridViewCell cell;
					String guid;
					cell = dr.Cells[3];
					guid = (String)cell.Value;
					// In check-all mode the task id comes from the GUID's XML file under the app
					// path. That file needs both a TITLE node for the current language and a
					// SOLUTION node.
					if (HCSettings.isCheckAllMode()) {
						if (System.IO.File.Exists(HCSettings.getAppPath() + "guid\\" + guid + ".xml")) { 
							XmlDocument doc = new XmlDocument();
							string LANG = HCSettings.getAslLanguage();
							doc.Load(HCSettings.getAppPath() + "guid\\" + guid + ".xml");
							if (doc.SelectSingleNode("LOCALIZATION/TITLE/" + LANG) != null && doc.SelectSingleNode("LOCALIZATION/SOLUTION") != null) {
								repairIssue(doc.SelectSingleNode("LOCALIZATION/SOLUTION").InnerText);
							}

						}
					}
					else {
                        // Outside check-all mode, the first result's AP_InfoUrl wins, and the XML
                        // file is the fallback.
                        DataRow[] dRow = dsCache.AC_Results.Select("Guid='" + cell.Value.ToString() + "'");
						if (dRow.Length > 0) {
							repairIssue((String)dRow[0]["AP_InfoUrl"]);
						}
						else {
							if (System.IO.File.Exists(HCSettings.getAppPath() + "guid\\" + cell.Value.ToString() + ".xml")) {
								XmlDocument doc = new XmlDocument();
								string LANG = HCSettings.getAslLanguage();
								doc.Load(HCSettings.getAppPath() + "guid\\" + cell.Value.ToString() + ".xml");
								if (doc.SelectSingleNode("LOCALIZATION/TITLE/" + LANG) != null && doc.SelectSingleNode("LOCALIZATION/SOLUTION") != null) {
									repairIssue(doc.SelectSingleNode("LOCALIZATION/SOLUTION").InnerText);
								}
							}
						}
					}
				}

               
			
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
        }

       
	
    }
}
