using quameZa;
namespace BralaNix {
	partial class frmReport {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReport));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tblFormLayoutScan = new System.Windows.Forms.TableLayoutPanel();
			this.grpScan = new Grouper();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.dgrReport = new System.Windows.Forms.DataGridView();
			this.dsActiveCheckBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.dsActiveCheck = new BralaNix.dsActiveCheck();
			this.lblReport = new System.Windows.Forms.Label();
			this.lblReportImg = new System.Windows.Forms.Label();
			this.btnPrint = new System.Windows.Forms.Button();
			this.ucAslTopMenu1 = new BralaNix.controls.ucAslTopMenu();
			this.ucHCScans1 = new ucHCScans();
			this.imgStatus = new System.Windows.Forms.DataGridViewImageColumn();
			this.Category = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.GUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tblFormLayoutScan.SuspendLayout();
			this.grpScan.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgrReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsActiveCheckBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsActiveCheck)).BeginInit();
			this.SuspendLayout();
			// 
			// tblFormLayoutScan
			// 
			this.tblFormLayoutScan.AutoSize = true;
			this.tblFormLayoutScan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tblFormLayoutScan.BackColor = System.Drawing.Color.White;
			this.tblFormLayoutScan.ColumnCount = 1;
			this.tblFormLayoutScan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblFormLayoutScan.Controls.Add(this.grpScan, 0, 1);
			this.tblFormLayoutScan.Controls.Add(this.ucAslTopMenu1, 0, 0);
			this.tblFormLayoutScan.Controls.Add(this.ucHCScans1, 0, 2);
			this.tblFormLayoutScan.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblFormLayoutScan.Location = new System.Drawing.Point(0, 0);
			this.tblFormLayoutScan.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
			this.tblFormLayoutScan.Name = "tblFormLayoutScan";
			this.tblFormLayoutScan.RowCount = 3;
			this.tblFormLayoutScan.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblFormLayoutScan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblFormLayoutScan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tblFormLayoutScan.Size = new System.Drawing.Size(772, 636);
			this.tblFormLayoutScan.TabIndex = 11;
			// 
			// grpScan
			// 
			this.grpScan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.grpScan.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(83)))), ((int)(((byte)(154)))));
			this.grpScan.BackgroundGradientColor = System.Drawing.Color.White;
			this.grpScan.BackgroundGradientMode = Grouper.GroupBoxGradientMode.None;
			this.grpScan.BorderColor = System.Drawing.Color.Black;
			this.grpScan.BorderThickness = 1F;
			this.grpScan.Controls.Add(this.tableLayoutPanel1);
			this.grpScan.CustomGroupBoxColor = System.Drawing.Color.White;
			this.grpScan.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpScan.GroupImage = null;
			this.grpScan.GroupTitle = "";
			this.grpScan.Location = new System.Drawing.Point(15, 126);
			this.grpScan.Margin = new System.Windows.Forms.Padding(15, 15, 15, 50);
			this.grpScan.Name = "grpScan";
			this.grpScan.Padding = new System.Windows.Forms.Padding(1, 5, 4, 4);
			this.grpScan.PaintGroupBox = false;
			this.grpScan.RoundCorners = 5;
			this.grpScan.ShadowColor = System.Drawing.Color.LightGray;
			this.grpScan.ShadowControl = true;
			this.grpScan.ShadowThickness = 3;
			this.grpScan.Size = new System.Drawing.Size(742, 320);
			this.grpScan.TabIndex = 6;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.dgrReport, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblReport, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblReportImg, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnPrint, 2, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 5);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(737, 311);
			this.tableLayoutPanel1.TabIndex = 12;
			// 
			// dgrReport
			// 
			this.dgrReport.AllowUserToAddRows = false;
			this.dgrReport.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dgrReport.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgrReport.AutoGenerateColumns = false;
			this.dgrReport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dgrReport.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dgrReport.BackgroundColor = System.Drawing.Color.WhiteSmoke;
			this.dgrReport.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgrReport.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dgrReport.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlDarkDark;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgrReport.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgrReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgrReport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.imgStatus,
				this.Category,
				this.Title,
				this.GUID});
			this.tableLayoutPanel1.SetColumnSpan(this.dgrReport, 3);
			// No DataMember: Mono refuses one its source does not have yet ("dataMember"), and
			// frmReport_Load binds the AC_Issues rows themselves.
			this.dgrReport.DataSource = this.dsActiveCheckBindingSource;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Navy;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgrReport.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgrReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgrReport.EnableHeadersVisualStyles = false;
			this.dgrReport.GridColor = System.Drawing.Color.WhiteSmoke;
			this.dgrReport.Location = new System.Drawing.Point(0, 35);
			this.dgrReport.Margin = new System.Windows.Forms.Padding(0);
			this.dgrReport.Name = "dgrReport";
			this.dgrReport.ReadOnly = true;
			this.dgrReport.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dgrReport.RowHeadersVisible = false;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dgrReport.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.dgrReport.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dgrReport.Size = new System.Drawing.Size(737, 276);
			this.dgrReport.TabIndex = 12;
			this.dgrReport.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgrReport_DataBindingComplete);
			this.dgrReport.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgrReport_CellFormatting);
			this.dgrReport.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgrReport_CellContentClick);
			// 
			// dsActiveCheckBindingSource
			// 
			this.dsActiveCheckBindingSource.DataSource = this.dsActiveCheck;
			this.dsActiveCheckBindingSource.Position = 0;
			// 
			// dsActiveCheck
			// 
			this.dsActiveCheck.DataSetName = "dsActiveCheck";
			this.dsActiveCheck.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsActiveCheck.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// lblReport
			// 
			this.lblReport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.lblReport.AutoSize = true;
			this.lblReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblReport.ForeColor = System.Drawing.Color.White;
			this.lblReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblReport.Location = new System.Drawing.Point(33, 0);
			this.lblReport.Name = "lblReport";
			this.lblReport.Size = new System.Drawing.Size(84, 35);
			this.lblReport.TabIndex = 11;
			this.lblReport.Text = "Full Report";
			this.lblReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblReportImg
			// 
			this.lblReportImg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.lblReportImg.Image = global::BralaNix.Properties.ResImages.report;
			this.lblReportImg.Location = new System.Drawing.Point(3, 0);
			this.lblReportImg.Name = "lblReportImg";
			this.lblReportImg.Size = new System.Drawing.Size(24, 35);
			this.lblReportImg.TabIndex = 14;
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnPrint.AutoSize = true;
			this.btnPrint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnPrint.FlatAppearance.BorderColor = System.Drawing.Color.MidnightBlue;
			this.btnPrint.FlatAppearance.BorderSize = 0;
			this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrint.ForeColor = System.Drawing.Color.White;
			this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
			this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnPrint.Location = new System.Drawing.Point(670, 7);
			this.btnPrint.Margin = new System.Windows.Forms.Padding(0, 5, 5, 0);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(62, 25);
			this.btnPrint.TabIndex = 15;
			this.btnPrint.Text = "Print";
			this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// ucAslTopMenu1
			// 
			this.ucAslTopMenu1.AutoSize = true;
			this.ucAslTopMenu1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ucAslTopMenu1.BackColor = System.Drawing.Color.White;
			this.ucAslTopMenu1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucAslTopMenu1.Location = new System.Drawing.Point(0, 0);
			this.ucAslTopMenu1.Margin = new System.Windows.Forms.Padding(0);
			this.ucAslTopMenu1.Name = "ucAslTopMenu1";
			this.ucAslTopMenu1.Size = new System.Drawing.Size(772, 111);
			this.ucAslTopMenu1.TabIndex = 12;
			// 
			// ucHCScans1
			// 
			this.ucHCScans1.AutoSize = true;
			this.ucHCScans1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ucHCScans1.BackColor = System.Drawing.Color.Transparent;
			this.ucHCScans1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ucHCScans1.Location = new System.Drawing.Point(20, 522);
			this.ucHCScans1.Margin = new System.Windows.Forms.Padding(20, 3, 20, 10);
			this.ucHCScans1.Name = "ucHCScans1";
			this.ucHCScans1.Size = new System.Drawing.Size(732, 104);
			this.ucHCScans1.TabIndex = 13;
			// 
			// imgStatus
			// 
			this.imgStatus.HeaderText = "";
			this.imgStatus.Name = "imgStatus";
			this.imgStatus.ReadOnly = true;
			this.imgStatus.Width = 5;
			// 
			// Category
			// 
			this.Category.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Category.DataPropertyName = "Category";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.Category.DefaultCellStyle = dataGridViewCellStyle5;
			this.Category.HeaderText = "Category";
			this.Category.Name = "Category";
			this.Category.ReadOnly = true;
			this.Category.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// Title
			// 
			this.Title.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Title.DataPropertyName = "Title";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.Transparent;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Transparent;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Transparent;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Transparent;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.Title.DefaultCellStyle = dataGridViewCellStyle6;
			this.Title.HeaderText = "Title";
			this.Title.Name = "Title";
			this.Title.ReadOnly = true;
			this.Title.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Title.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// GUID
			// 
			this.GUID.DataPropertyName = "GUID";
			this.GUID.HeaderText = "GUID";
			this.GUID.Name = "GUID";
			this.GUID.ReadOnly = true;
			this.GUID.Visible = false;
			this.GUID.Width = 69;
			// 
			// frmReport
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(772, 636);
			this.Controls.Add(this.tblFormLayoutScan);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmReport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PC Health Check";
			this.Resize += new System.EventHandler(this.frmReport_Resize);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReport_FormClosing);
			this.Load += new System.EventHandler(this.frmReport_Load);
			this.tblFormLayoutScan.ResumeLayout(false);
			this.tblFormLayoutScan.PerformLayout();
			this.grpScan.ResumeLayout(false);
			this.grpScan.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgrReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsActiveCheckBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsActiveCheck)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private dsActiveCheck dsActiveCheck;
		private Grouper grpScan;
		private System.Windows.Forms.Label lblReport;
		private System.Windows.Forms.BindingSource dsActiveCheckBindingSource;
		private System.Windows.Forms.TableLayoutPanel tblFormLayoutScan;
		private BralaNix.controls.ucAslTopMenu ucAslTopMenu1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.DataGridView dgrReport;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
		private System.Windows.Forms.Label lblReportImg;
		private System.Windows.Forms.Button btnPrint;
		private ucHCScans ucHCScans1;
		private System.Windows.Forms.DataGridViewImageColumn imgStatus;
		private System.Windows.Forms.DataGridViewTextBoxColumn Category;
		private System.Windows.Forms.DataGridViewTextBoxColumn Title;
		private System.Windows.Forms.DataGridViewTextBoxColumn GUID;
	}
}
