using quameZa;
namespace BralaNix
{
    partial class frmWelcome
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWelcome));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tblFormContainer = new System.Windows.Forms.TableLayoutPanel();
            this.tblGroupers = new System.Windows.Forms.TableLayoutPanel();
            this.grpRecommended = new Grouper();
            this.tblRecommended = new System.Windows.Forms.TableLayoutPanel();
            this.dgrRecommended = new System.Windows.Forms.DataGridView();
            this.categoryDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Ignore = new System.Windows.Forms.DataGridViewImageColumn();
            this.imgCellInfoRec = new System.Windows.Forms.DataGridViewImageColumn();
            this.MoreUrl = new System.Windows.Forms.DataGridViewLinkColumn();
            this.sWTypeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sWVersionDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UrlValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AP_ActionUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aCResultsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsActiveCheck = new dsActiveCheck();
            this.lblRecommended = new System.Windows.Forms.Label();
            this.lblRecCount = new System.Windows.Forms.Label();
            this.grpSystemOk = new Grouper();
            this.lblOk = new System.Windows.Forms.Label();
            this.grpCritical = new Grouper();
            this.tblCritical = new System.Windows.Forms.TableLayoutPanel();
            this.lblCritical = new System.Windows.Forms.Label();
            this.dgrCritical = new System.Windows.Forms.DataGridView();
            this.Category = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.imgCellInfoCritical = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewLinkColumn2 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.sWTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sWVersionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AP_InfoUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCriticalCount = new System.Windows.Forms.Label();
            this.ucAslTopMenu1 = new BralaNix.controls.ucAslTopMenu();
            this.tblStatus = new System.Windows.Forms.TableLayoutPanel();
            this.dgrStatus = new System.Windows.Forms.DataGridView();
            this.Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.categoryDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewLinkColumn();
            this.criticalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recommendedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HC_Category = new System.Windows.Forms.DataGridViewLinkColumn();
            this.categoriesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblOverall = new System.Windows.Forms.Label();
            this.btnShowall = new System.Windows.Forms.Button();
            this.lblGrayLine2 = new System.Windows.Forms.Label();
            this.progStatus = new SmoothProgressBar();
            this.lblGrayLine = new System.Windows.Forms.Label();
            this.ucHCScans1 = new ucHCScans();
            this.gUIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.severityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.moreUrlDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sWSoftPaqDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sWIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gUIDDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.severityDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.moreUrlDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sWTypeDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sWVersionDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sWSoftPaqDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sWIdDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tblFormContainer.SuspendLayout();
            this.tblGroupers.SuspendLayout();
            this.grpRecommended.SuspendLayout();
            this.tblRecommended.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrRecommended)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aCResultsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsActiveCheck)).BeginInit();
            this.grpSystemOk.SuspendLayout();
            this.grpCritical.SuspendLayout();
            this.tblCritical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrCritical)).BeginInit();
            this.tblStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoriesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // tblFormContainer
            // 
            this.tblFormContainer.AutoSize = true;
            this.tblFormContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblFormContainer.BackColor = System.Drawing.Color.White;
            this.tblFormContainer.ColumnCount = 3;
            this.tblFormContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblFormContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tblFormContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblFormContainer.Controls.Add(this.tblGroupers, 2, 1);
            this.tblFormContainer.Controls.Add(this.ucAslTopMenu1, 0, 0);
            this.tblFormContainer.Controls.Add(this.tblStatus, 0, 1);
            this.tblFormContainer.Controls.Add(this.lblGrayLine, 1, 1);
            this.tblFormContainer.Controls.Add(this.ucHCScans1, 2, 2);
            this.tblFormContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblFormContainer.Location = new System.Drawing.Point(0, 0);
            this.tblFormContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tblFormContainer.Name = "tblFormContainer";
            this.tblFormContainer.RowCount = 3;
            this.tblFormContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblFormContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblFormContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblFormContainer.Size = new System.Drawing.Size(772, 636);
            this.tblFormContainer.TabIndex = 9;
            // 
            // tblGroupers
            // 
            this.tblGroupers.AutoScrollMargin = new System.Drawing.Size(10, 0);
            this.tblGroupers.AutoSize = true;
            this.tblGroupers.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblGroupers.ColumnCount = 1;
            this.tblGroupers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblGroupers.Controls.Add(this.grpRecommended, 0, 1);
            this.tblGroupers.Controls.Add(this.grpSystemOk, 0, 2);
            this.tblGroupers.Controls.Add(this.grpCritical, 0, 0);
            this.tblGroupers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblGroupers.Location = new System.Drawing.Point(177, 121);
            this.tblGroupers.Margin = new System.Windows.Forms.Padding(10);
            this.tblGroupers.Name = "tblGroupers";
            this.tblGroupers.RowCount = 3;
            this.tblGroupers.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGroupers.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGroupers.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGroupers.Size = new System.Drawing.Size(585, 379);
            this.tblGroupers.TabIndex = 10;
            // 
            // grpRecommended
            // 
            this.grpRecommended.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpRecommended.AutoScroll = true;
            this.grpRecommended.AutoSize = true;
            this.grpRecommended.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpRecommended.BackgroundColor = System.Drawing.Color.FromArgb(36, 83, 154);
            this.grpRecommended.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
            this.grpRecommended.BackgroundGradientMode = Grouper.GroupBoxGradientMode.None;
            this.grpRecommended.BorderColor = System.Drawing.Color.Transparent;
            this.grpRecommended.BorderThickness = 1F;
            this.grpRecommended.Controls.Add(this.tblRecommended);
            this.grpRecommended.CustomGroupBoxColor = System.Drawing.Color.LightGoldenrodYellow;
            this.grpRecommended.GroupImage = BralaNix.Properties.ResImages.status_yellow;
            this.grpRecommended.GroupTitle = "";
            this.grpRecommended.Location = new System.Drawing.Point(0, 191);
            this.grpRecommended.Margin = new System.Windows.Forms.Padding(0);
            this.grpRecommended.Name = "grpRecommended";
            this.grpRecommended.Padding = new System.Windows.Forms.Padding(1, 8, 0, 0);
            this.grpRecommended.PaintGroupBox = false;
            this.grpRecommended.RoundCorners = 3;
            this.grpRecommended.ShadowColor = System.Drawing.Color.WhiteSmoke;
            this.grpRecommended.ShadowControl = true;
            this.grpRecommended.ShadowThickness = 2;
            this.grpRecommended.Size = new System.Drawing.Size(585, 191);
            this.grpRecommended.TabIndex = 8;
            this.grpRecommended.Visible = false;
            // 
            // tblRecommended
            // 
            this.tblRecommended.AutoSize = true;
            this.tblRecommended.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblRecommended.ColumnCount = 2;
            this.tblRecommended.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblRecommended.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tblRecommended.Controls.Add(this.dgrRecommended, 0, 1);
            this.tblRecommended.Controls.Add(this.lblRecommended, 0, 0);
            this.tblRecommended.Controls.Add(this.lblRecCount, 1, 0);
            this.tblRecommended.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblRecommended.Location = new System.Drawing.Point(1, 8);
            this.tblRecommended.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tblRecommended.Name = "tblRecommended";
            this.tblRecommended.Padding = new System.Windows.Forms.Padding(0, 0, 2, 2);
            this.tblRecommended.RowCount = 2;
            this.tblRecommended.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblRecommended.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblRecommended.Size = new System.Drawing.Size(584, 183);
            this.tblRecommended.TabIndex = 0;
            // 
            // dgrRecommended
            // 
            this.dgrRecommended.AllowUserToAddRows = false;
            this.dgrRecommended.AllowUserToDeleteRows = false;
            this.dgrRecommended.AllowUserToResizeColumns = false;
            this.dgrRecommended.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgrRecommended.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgrRecommended.AutoGenerateColumns = false;
            this.dgrRecommended.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgrRecommended.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgrRecommended.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgrRecommended.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgrRecommended.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgrRecommended.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgrRecommended.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgrRecommended.ColumnHeadersHeight = 25;
            this.dgrRecommended.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgrRecommended.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.categoryDataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn3,
            this.Ignore,
            this.imgCellInfoRec,
            this.MoreUrl,
            this.sWTypeDataGridViewTextBoxColumn1,
            this.sWVersionDataGridViewTextBoxColumn1,
            this.UrlValue,
            this.dataGridViewTextBoxColumn7,
            this.AP_ActionUrl,
            this.dataGridViewTextBoxColumn4,
            this.GUID,
            this.dataGridViewTextBoxColumn11});
            this.tblRecommended.SetColumnSpan(this.dgrRecommended, 2);
            this.dgrRecommended.DataSource = this.aCResultsBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgrRecommended.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgrRecommended.RowTemplate.MinimumHeight = 28;  // Mono's row heights leave out the padding, and text that doesn't fit isn't drawn.
            this.dgrRecommended.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgrRecommended.EnableHeadersVisualStyles = false;
            this.dgrRecommended.GridColor = System.Drawing.SystemColors.Control;
            this.dgrRecommended.Location = new System.Drawing.Point(0, 30);
            this.dgrRecommended.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.dgrRecommended.Name = "dgrRecommended";
            this.dgrRecommended.ReadOnly = true;
            this.dgrRecommended.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgrRecommended.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgrRecommended.RowHeadersVisible = false;
            this.dgrRecommended.RowHeadersWidth = 4;
            this.dgrRecommended.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgrRecommended.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgrRecommended.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgrRecommended.ShowCellErrors = false;
            this.dgrRecommended.Size = new System.Drawing.Size(581, 150);
            this.dgrRecommended.TabIndex = 1;
            this.dgrRecommended.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgrRecommended_MouseDown);
            this.dgrRecommended.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgrRecommended_CellMouseLeave);
            this.dgrRecommended.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgrRecommended_DataBindingComplete);
            this.dgrRecommended.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgrRecommended_CellFormatting);
            this.dgrRecommended.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgrRecommended_CellMouseEnter);
            this.dgrRecommended.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgrRecommended_DataError);
            // 
            // categoryDataGridViewTextBoxColumn1
            // 
            this.categoryDataGridViewTextBoxColumn1.DataPropertyName = "Loc_Category";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.categoryDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            this.categoryDataGridViewTextBoxColumn1.HeaderText = "Category";
            this.categoryDataGridViewTextBoxColumn1.Name = "categoryDataGridViewTextBoxColumn1";
            this.categoryDataGridViewTextBoxColumn1.ReadOnly = true;
            this.categoryDataGridViewTextBoxColumn1.Width = 86;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.ActiveLinkColor = System.Drawing.Color.Navy;
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Symptom";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn3.HeaderText = "Symptom";
            this.dataGridViewTextBoxColumn3.LinkColor = System.Drawing.Color.Navy;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumn3.TrackVisitedState = false;
            this.dataGridViewTextBoxColumn3.VisitedLinkColor = System.Drawing.Color.Navy;
            // 
            // Ignore
            // 
            this.Ignore.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.NullValue = resources.GetObject("dataGridViewCellStyle5.NullValue");
            this.Ignore.DefaultCellStyle = dataGridViewCellStyle8;
            this.Ignore.HeaderText = "";
            this.Ignore.Image = ((System.Drawing.Image)(resources.GetObject("Ignore.Image")));
            this.Ignore.MinimumWidth = 24;
            this.Ignore.Name = "Ignore";
            this.Ignore.ReadOnly = true;
            this.Ignore.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Ignore.Width = 24;
            // 
            // imgCellInfoRec
            // 
            this.imgCellInfoRec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.NullValue = null;
            this.imgCellInfoRec.DefaultCellStyle = dataGridViewCellStyle9;
            this.imgCellInfoRec.HeaderText = "";
            this.imgCellInfoRec.Image = BralaNix.Properties.ResImages.action;
            this.imgCellInfoRec.MinimumWidth = 24;
            this.imgCellInfoRec.Name = "imgCellInfoRec";
            this.imgCellInfoRec.ReadOnly = true;
            this.imgCellInfoRec.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.imgCellInfoRec.ToolTipText = "Click for options";
            this.imgCellInfoRec.Width = 24;
            // 
            // MoreUrl
            // 
            this.MoreUrl.DataPropertyName = "MoreUrl";
            this.MoreUrl.HeaderText = "";
            this.MoreUrl.Name = "MoreUrl";
            this.MoreUrl.ReadOnly = true;
            this.MoreUrl.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.MoreUrl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.MoreUrl.Text = "Info";
            this.MoreUrl.UseColumnTextForLinkValue = true;
            this.MoreUrl.Visible = false;
            this.MoreUrl.Width = 19;
            // 
            // sWTypeDataGridViewTextBoxColumn1
            // 
            this.sWTypeDataGridViewTextBoxColumn1.DataPropertyName = "SWType";
            this.sWTypeDataGridViewTextBoxColumn1.HeaderText = "SWType";
            this.sWTypeDataGridViewTextBoxColumn1.Name = "sWTypeDataGridViewTextBoxColumn1";
            this.sWTypeDataGridViewTextBoxColumn1.ReadOnly = true;
            this.sWTypeDataGridViewTextBoxColumn1.Visible = false;
            this.sWTypeDataGridViewTextBoxColumn1.Width = 83;
            // 
            // sWVersionDataGridViewTextBoxColumn1
            // 
            this.sWVersionDataGridViewTextBoxColumn1.DataPropertyName = "SWVersion";
            this.sWVersionDataGridViewTextBoxColumn1.HeaderText = "SWVersion";
            this.sWVersionDataGridViewTextBoxColumn1.Name = "sWVersionDataGridViewTextBoxColumn1";
            this.sWVersionDataGridViewTextBoxColumn1.ReadOnly = true;
            this.sWVersionDataGridViewTextBoxColumn1.Visible = false;
            this.sWVersionDataGridViewTextBoxColumn1.Width = 101;
            // 
            // UrlValue
            // 
            this.UrlValue.DataPropertyName = "MoreUrl";
            this.UrlValue.HeaderText = "UrlValue";
            this.UrlValue.Name = "UrlValue";
            this.UrlValue.ReadOnly = true;
            this.UrlValue.Visible = false;
            this.UrlValue.Width = 87;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "AP_InfoUrl";
            this.dataGridViewTextBoxColumn7.HeaderText = "AP_InfoUrl";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Visible = false;
            // 
            // AP_ActionUrl
            // 
            this.AP_ActionUrl.DataPropertyName = "AP_ActionUrl";
            this.AP_ActionUrl.HeaderText = "AP_ActionUrl";
            this.AP_ActionUrl.Name = "AP_ActionUrl";
            this.AP_ActionUrl.ReadOnly = true;
            this.AP_ActionUrl.Visible = false;
            this.AP_ActionUrl.Width = 115;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Description";
            this.dataGridViewTextBoxColumn4.HeaderText = "Description";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Visible = false;
            this.dataGridViewTextBoxColumn4.Width = 105;
            // 
            // GUID
            // 
            this.GUID.DataPropertyName = "GUID";
            this.GUID.HeaderText = "GUID";
            this.GUID.Name = "GUID";
            this.GUID.ReadOnly = true;
            this.GUID.Visible = false;
            this.GUID.Width = 66;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "Category";
            this.dataGridViewTextBoxColumn11.HeaderText = "Category";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Visible = false;
            this.dataGridViewTextBoxColumn11.Width = 88;
            // 
            // aCResultsBindingSource
            // 
            this.aCResultsBindingSource.DataMember = "AC_Results";
            this.aCResultsBindingSource.DataSource = this.dsActiveCheck;
            // 
            // dsActiveCheck
            // 
            this.dsActiveCheck.DataSetName = "dsActiveCheck";
            this.dsActiveCheck.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsActiveCheck.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblRecommended
            // 
            this.lblRecommended.AutoSize = true;
            this.lblRecommended.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecommended.ForeColor = System.Drawing.Color.White;
            this.lblRecommended.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRecommended.Location = new System.Drawing.Point(3, 5);
            this.lblRecommended.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblRecommended.Name = "lblRecommended";
            this.lblRecommended.Size = new System.Drawing.Size(121, 18);
            this.lblRecommended.TabIndex = 2;
            this.lblRecommended.Text = "Recommended";
            this.lblRecommended.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRecCount
            // 
            this.lblRecCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecCount.AutoSize = true;
            this.lblRecCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecCount.ForeColor = System.Drawing.Color.White;
            this.lblRecCount.Location = new System.Drawing.Point(563, 0);
            this.lblRecCount.Name = "lblRecCount";
            this.lblRecCount.Size = new System.Drawing.Size(16, 30);
            this.lblRecCount.TabIndex = 3;
            this.lblRecCount.Text = "0";
            this.lblRecCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpSystemOk
            // 
            this.grpSystemOk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSystemOk.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpSystemOk.BackgroundColor = System.Drawing.Color.FromArgb(36, 83, 154);
            this.grpSystemOk.BackgroundGradientColor = System.Drawing.Color.White;
            this.grpSystemOk.BackgroundGradientMode = Grouper.GroupBoxGradientMode.None;
            this.grpSystemOk.BorderColor = System.Drawing.Color.Black;
            this.grpSystemOk.BorderThickness = 1F;
            this.grpSystemOk.Controls.Add(this.lblOk);
            this.grpSystemOk.CustomGroupBoxColor = System.Drawing.Color.Transparent;
            this.grpSystemOk.GroupImage = null;
            this.grpSystemOk.GroupTitle = "";
            this.grpSystemOk.Location = new System.Drawing.Point(0, 382);
            this.grpSystemOk.Margin = new System.Windows.Forms.Padding(0);
            this.grpSystemOk.Name = "grpSystemOk";
            this.grpSystemOk.Padding = new System.Windows.Forms.Padding(20);
            this.grpSystemOk.PaintGroupBox = false;
            this.grpSystemOk.RoundCorners = 10;
            this.grpSystemOk.ShadowColor = System.Drawing.Color.DarkGray;
            this.grpSystemOk.ShadowControl = false;
            this.grpSystemOk.ShadowThickness = 3;
            this.grpSystemOk.Size = new System.Drawing.Size(585, 50);
            this.grpSystemOk.TabIndex = 9;
            // 
            // lblOk
            // 
            this.lblOk.AutoSize = true;
            this.lblOk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOk.ForeColor = System.Drawing.Color.White;
            this.lblOk.Location = new System.Drawing.Point(20, 20);
            this.lblOk.Margin = new System.Windows.Forms.Padding(0);
            this.lblOk.Name = "lblOk";
            this.lblOk.Size = new System.Drawing.Size(187, 17);
            this.lblOk.TabIndex = 0;
            this.lblOk.Text = "No further action necessary.";
            // 
            // grpCritical
            // 
            this.grpCritical.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCritical.AutoSize = true;
            this.grpCritical.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpCritical.BackgroundColor = System.Drawing.Color.FromArgb(36, 83, 154);
            this.grpCritical.BackgroundGradientColor = System.Drawing.Color.WhiteSmoke;
            this.grpCritical.BackgroundGradientMode = Grouper.GroupBoxGradientMode.None;
            this.grpCritical.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.grpCritical.BorderColor = System.Drawing.Color.Transparent;
            this.grpCritical.BorderThickness = 1F;
            this.grpCritical.Controls.Add(this.tblCritical);
            this.grpCritical.CustomGroupBoxColor = System.Drawing.Color.Transparent;
            this.grpCritical.GroupImage = BralaNix.Properties.ResImages.status_red;
            this.grpCritical.GroupTitle = "";
            this.grpCritical.Location = new System.Drawing.Point(0, 0);
            this.grpCritical.Margin = new System.Windows.Forms.Padding(0);
            this.grpCritical.Name = "grpCritical";
            this.grpCritical.Padding = new System.Windows.Forms.Padding(1, 8, 0, 0);
            this.grpCritical.PaintGroupBox = false;
            this.grpCritical.RoundCorners = 3;
            this.grpCritical.ShadowColor = System.Drawing.Color.WhiteSmoke;
            this.grpCritical.ShadowControl = true;
            this.grpCritical.ShadowThickness = 2;
            this.grpCritical.Size = new System.Drawing.Size(585, 191);
            this.grpCritical.TabIndex = 7;
            this.grpCritical.Visible = false;
            // 
            // tblCritical
            // 
            this.tblCritical.AutoSize = true;
            this.tblCritical.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblCritical.ColumnCount = 2;
            this.tblCritical.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblCritical.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tblCritical.Controls.Add(this.lblCritical, 0, 0);
            this.tblCritical.Controls.Add(this.dgrCritical, 0, 1);
            this.tblCritical.Controls.Add(this.lblCriticalCount, 1, 0);
            this.tblCritical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCritical.Location = new System.Drawing.Point(1, 8);
            this.tblCritical.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tblCritical.Name = "tblCritical";
            this.tblCritical.Padding = new System.Windows.Forms.Padding(0, 0, 2, 2);
            this.tblCritical.RowCount = 2;
            this.tblCritical.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblCritical.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCritical.Size = new System.Drawing.Size(584, 183);
            this.tblCritical.TabIndex = 0;
            // 
            // lblCritical
            // 
            this.lblCritical.AutoSize = true;
            this.lblCritical.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCritical.ForeColor = System.Drawing.Color.White;
            this.lblCritical.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCritical.Location = new System.Drawing.Point(3, 5);
            this.lblCritical.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblCritical.Name = "lblCritical";
            this.lblCritical.Size = new System.Drawing.Size(61, 18);
            this.lblCritical.TabIndex = 3;
            this.lblCritical.Text = "Critical";
            this.lblCritical.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgrCritical
            // 
            this.dgrCritical.AllowUserToAddRows = false;
            this.dgrCritical.AllowUserToDeleteRows = false;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgrCritical.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgrCritical.AutoGenerateColumns = false;
            this.dgrCritical.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgrCritical.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgrCritical.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgrCritical.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgrCritical.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgrCritical.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgrCritical.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgrCritical.ColumnHeadersHeight = 25;
            this.dgrCritical.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgrCritical.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Category,
            this.dataGridViewTextBoxColumn5,
            this.imgCellInfoCritical,
            this.dataGridViewLinkColumn2,
            this.sWTypeDataGridViewTextBoxColumn,
            this.sWVersionDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn8,
            this.AP_InfoUrl,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn12});
            this.tblCritical.SetColumnSpan(this.dgrCritical, 2);
            this.dgrCritical.DataSource = this.aCResultsBindingSource;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgrCritical.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgrCritical.RowTemplate.MinimumHeight = 28;  // Mono's row heights leave out the padding, and text that doesn't fit isn't drawn.
            this.dgrCritical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgrCritical.EnableHeadersVisualStyles = false;
            this.dgrCritical.GridColor = System.Drawing.SystemColors.Control;
            this.dgrCritical.Location = new System.Drawing.Point(0, 30);
            this.dgrCritical.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.dgrCritical.Name = "dgrCritical";
            this.dgrCritical.ReadOnly = true;
            this.dgrCritical.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgrCritical.RowHeadersVisible = false;
            this.dgrCritical.RowHeadersWidth = 4;
            this.dgrCritical.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dgrCritical.RowsDefaultCellStyle = dataGridViewCellStyle13;
            this.dgrCritical.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgrCritical.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgrCritical.ShowCellErrors = false;
            this.dgrCritical.Size = new System.Drawing.Size(581, 150);
            this.dgrCritical.TabIndex = 0;
            this.dgrCritical.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgrCritical_MouseDown);
            this.dgrCritical.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgrCritical_CellMouseLeave);
            this.dgrCritical.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgrCritical_DataBindingComplete);
            this.dgrCritical.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgrCritical_CellFormatting);
            this.dgrCritical.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgrCritical_CellMouseEnter);
            // 
            // Category
            // 
            this.Category.DataPropertyName = "Loc_Category";
            this.Category.HeaderText = "Category";
            this.Category.Name = "Category";
            this.Category.ReadOnly = true;
            this.Category.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Category.Width = 86;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.ActiveLinkColor = System.Drawing.Color.Navy;
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Symptom";
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewTextBoxColumn5.HeaderText = "Symptom";
            this.dataGridViewTextBoxColumn5.LinkColor = System.Drawing.Color.Navy;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumn5.TrackVisitedState = false;
            this.dataGridViewTextBoxColumn5.VisitedLinkColor = System.Drawing.Color.Navy;
            // 
            // imgCellInfoCritical
            // 
            this.imgCellInfoCritical.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle15.NullValue = null;
            this.imgCellInfoCritical.DefaultCellStyle = dataGridViewCellStyle15;
            this.imgCellInfoCritical.HeaderText = "";
            this.imgCellInfoCritical.Image = BralaNix.Properties.ResImages.action;
            this.imgCellInfoCritical.MinimumWidth = 23;
            this.imgCellInfoCritical.Name = "imgCellInfoCritical";
            this.imgCellInfoCritical.ReadOnly = true;
            this.imgCellInfoCritical.Width = 23;
            // 
            // dataGridViewLinkColumn2
            // 
            this.dataGridViewLinkColumn2.ActiveLinkColor = System.Drawing.Color.Navy;
            this.dataGridViewLinkColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewLinkColumn2.DataPropertyName = "MoreUrl";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewLinkColumn2.DefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewLinkColumn2.HeaderText = "";
            this.dataGridViewLinkColumn2.LinkColor = System.Drawing.Color.Navy;
            this.dataGridViewLinkColumn2.Name = "dataGridViewLinkColumn2";
            this.dataGridViewLinkColumn2.ReadOnly = true;
            this.dataGridViewLinkColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn2.Text = "Info";
            this.dataGridViewLinkColumn2.UseColumnTextForLinkValue = true;
            this.dataGridViewLinkColumn2.Visible = false;
            this.dataGridViewLinkColumn2.Width = 19;
            // 
            // sWTypeDataGridViewTextBoxColumn
            // 
            this.sWTypeDataGridViewTextBoxColumn.DataPropertyName = "SWType";
            this.sWTypeDataGridViewTextBoxColumn.HeaderText = "SWType";
            this.sWTypeDataGridViewTextBoxColumn.Name = "sWTypeDataGridViewTextBoxColumn";
            this.sWTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.sWTypeDataGridViewTextBoxColumn.Visible = false;
            this.sWTypeDataGridViewTextBoxColumn.Width = 83;
            // 
            // sWVersionDataGridViewTextBoxColumn
            // 
            this.sWVersionDataGridViewTextBoxColumn.DataPropertyName = "SWVersion";
            this.sWVersionDataGridViewTextBoxColumn.HeaderText = "SWVersion";
            this.sWVersionDataGridViewTextBoxColumn.Name = "sWVersionDataGridViewTextBoxColumn";
            this.sWVersionDataGridViewTextBoxColumn.ReadOnly = true;
            this.sWVersionDataGridViewTextBoxColumn.Visible = false;
            this.sWVersionDataGridViewTextBoxColumn.Width = 101;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "MoreUrl";
            this.dataGridViewTextBoxColumn8.HeaderText = "UrlValue";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Visible = false;
            this.dataGridViewTextBoxColumn8.Width = 87;
            // 
            // AP_InfoUrl
            // 
            this.AP_InfoUrl.DataPropertyName = "AP_InfoUrl";
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.AP_InfoUrl.DefaultCellStyle = dataGridViewCellStyle17;
            this.AP_InfoUrl.HeaderText = "AP_InfoUrl";
            this.AP_InfoUrl.Name = "AP_InfoUrl";
            this.AP_InfoUrl.ReadOnly = true;
            this.AP_InfoUrl.Visible = false;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "AP_ActionUrl";
            this.dataGridViewTextBoxColumn10.HeaderText = "AP_ActionUrl";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Visible = false;
            this.dataGridViewTextBoxColumn10.Width = 115;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Description";
            this.dataGridViewTextBoxColumn1.HeaderText = "Description";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            this.dataGridViewTextBoxColumn1.Width = 105;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "GUID";
            this.dataGridViewTextBoxColumn2.HeaderText = "GUID";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Visible = false;
            this.dataGridViewTextBoxColumn2.Width = 66;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "Category";
            this.dataGridViewTextBoxColumn12.HeaderText = "Category";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Visible = false;
            this.dataGridViewTextBoxColumn12.Width = 88;
            // 
            // lblCriticalCount
            // 
            this.lblCriticalCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCriticalCount.AutoSize = true;
            this.lblCriticalCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCriticalCount.ForeColor = System.Drawing.Color.White;
            this.lblCriticalCount.Location = new System.Drawing.Point(563, 0);
            this.lblCriticalCount.Name = "lblCriticalCount";
            this.lblCriticalCount.Size = new System.Drawing.Size(16, 30);
            this.lblCriticalCount.TabIndex = 2;
            this.lblCriticalCount.Text = "0";
            this.lblCriticalCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucAslTopMenu1
            // 
            this.ucAslTopMenu1.AutoSize = true;
            this.ucAslTopMenu1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucAslTopMenu1.BackColor = System.Drawing.Color.White;
            this.tblFormContainer.SetColumnSpan(this.ucAslTopMenu1, 3);
            this.ucAslTopMenu1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAslTopMenu1.Location = new System.Drawing.Point(0, 0);
            this.ucAslTopMenu1.Margin = new System.Windows.Forms.Padding(0);
            this.ucAslTopMenu1.Name = "ucAslTopMenu1";
            this.ucAslTopMenu1.Size = new System.Drawing.Size(772, 111);
            this.ucAslTopMenu1.TabIndex = 11;
            this.ucAslTopMenu1.HomeClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHome_LinkClicked);
            this.ucAslTopMenu1.ScanClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkScan_LinkClicked);
            this.ucAslTopMenu1.ToolsClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTools_LinkClicked);
            // 
            // tblStatus
            // 
            this.tblStatus.ColumnCount = 1;
            this.tblStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblStatus.Controls.Add(this.dgrStatus, 0, 3);
            this.tblStatus.Controls.Add(this.lblOverall, 0, 0);
            this.tblStatus.Controls.Add(this.btnShowall, 0, 4);
            this.tblStatus.Controls.Add(this.lblGrayLine2, 0, 2);
            this.tblStatus.Controls.Add(this.progStatus, 0, 1);
            this.tblStatus.Location = new System.Drawing.Point(0, 114);
            this.tblStatus.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tblStatus.Name = "tblStatus";
            this.tblStatus.RowCount = 5;
            this.tblFormContainer.SetRowSpan(this.tblStatus, 2);
            this.tblStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tblStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tblStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblStatus.Size = new System.Drawing.Size(166, 491);
            this.tblStatus.TabIndex = 12;
            // 
            // dgrStatus
            // 
            this.dgrStatus.AllowUserToAddRows = false;
            this.dgrStatus.AllowUserToDeleteRows = false;
            this.dgrStatus.AllowUserToResizeColumns = false;
            this.dgrStatus.AllowUserToResizeRows = false;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle18.Padding = new System.Windows.Forms.Padding(0, 8, 0, 8);
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.MidnightBlue;
            this.dgrStatus.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle18;
            this.dgrStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgrStatus.AutoGenerateColumns = false;
            this.dgrStatus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgrStatus.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgrStatus.BackgroundColor = System.Drawing.Color.White;
            this.dgrStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgrStatus.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgrStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrStatus.ColumnHeadersVisible = false;
            this.dgrStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Image,
            this.categoryDataGridViewTextBoxColumn,
            this.criticalDataGridViewTextBoxColumn,
            this.recommendedDataGridViewTextBoxColumn,
            this.HC_Category});
            this.dgrStatus.DataSource = this.categoriesBindingSource;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgrStatus.DefaultCellStyle = dataGridViewCellStyle19;
            this.dgrStatus.EnableHeadersVisualStyles = false;
            this.dgrStatus.GridColor = System.Drawing.Color.Navy;
            this.dgrStatus.Location = new System.Drawing.Point(10, 86);
            this.dgrStatus.Margin = new System.Windows.Forms.Padding(10, 20, 5, 20);
            this.dgrStatus.Name = "dgrStatus";
            this.dgrStatus.ReadOnly = true;
            this.dgrStatus.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle20.Padding = new System.Windows.Forms.Padding(0, 0, 0, 20);
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgrStatus.RowHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.dgrStatus.RowHeadersVisible = false;
            this.dgrStatus.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle21.Padding = new System.Windows.Forms.Padding(0, 8, 0, 8);
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.Maroon;
            this.dgrStatus.RowsDefaultCellStyle = dataGridViewCellStyle21;
            this.dgrStatus.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgrStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgrStatus.Size = new System.Drawing.Size(151, 330);
            this.dgrStatus.TabIndex = 0;
            this.dgrStatus.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgrStatus_CellFormatting);
            this.dgrStatus.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgrStatus_DataError);
            this.dgrStatus.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgrStatus_CellContentClick);
            // 
            // Image
            // 
            this.Image.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.NullValue = null;
            dataGridViewCellStyle22.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.Image.DefaultCellStyle = dataGridViewCellStyle22;
            this.Image.HeaderText = "Image";
            this.Image.Image = BralaNix.Properties.ResImages.status_green;
            this.Image.Name = "Image";
            this.Image.ReadOnly = true;
            this.Image.Width = 30;
            // 
            // categoryDataGridViewTextBoxColumn
            // 
            this.categoryDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.categoryDataGridViewTextBoxColumn.DataPropertyName = "Category";
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.categoryDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle23;
            this.categoryDataGridViewTextBoxColumn.HeaderText = "Category";
            this.categoryDataGridViewTextBoxColumn.LinkColor = System.Drawing.Color.Navy;
            this.categoryDataGridViewTextBoxColumn.Name = "categoryDataGridViewTextBoxColumn";
            this.categoryDataGridViewTextBoxColumn.ReadOnly = true;
            this.categoryDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.categoryDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.categoryDataGridViewTextBoxColumn.TrackVisitedState = false;
            this.categoryDataGridViewTextBoxColumn.Visible = false;
            this.categoryDataGridViewTextBoxColumn.VisitedLinkColor = System.Drawing.Color.Navy;
            this.categoryDataGridViewTextBoxColumn.Width = 130;
            // 
            // criticalDataGridViewTextBoxColumn
            // 
            this.criticalDataGridViewTextBoxColumn.DataPropertyName = "Critical";
            this.criticalDataGridViewTextBoxColumn.HeaderText = "Critical";
            this.criticalDataGridViewTextBoxColumn.Name = "criticalDataGridViewTextBoxColumn";
            this.criticalDataGridViewTextBoxColumn.ReadOnly = true;
            this.criticalDataGridViewTextBoxColumn.Visible = false;
            this.criticalDataGridViewTextBoxColumn.Width = 5;
            // 
            // recommendedDataGridViewTextBoxColumn
            // 
            this.recommendedDataGridViewTextBoxColumn.DataPropertyName = "Recommended";
            this.recommendedDataGridViewTextBoxColumn.HeaderText = "Recommended";
            this.recommendedDataGridViewTextBoxColumn.Name = "recommendedDataGridViewTextBoxColumn";
            this.recommendedDataGridViewTextBoxColumn.ReadOnly = true;
            this.recommendedDataGridViewTextBoxColumn.Visible = false;
            this.recommendedDataGridViewTextBoxColumn.Width = 5;
            // 
            // HC_Category
            // 
            this.HC_Category.ActiveLinkColor = System.Drawing.Color.Navy;
            this.HC_Category.DataPropertyName = "HC_Category";
            this.HC_Category.HeaderText = "HC_Category";
            this.HC_Category.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.HC_Category.LinkColor = System.Drawing.Color.Navy;
            this.HC_Category.Name = "HC_Category";
            this.HC_Category.ReadOnly = true;
            this.HC_Category.TrackVisitedState = false;
            this.HC_Category.VisitedLinkColor = System.Drawing.Color.Navy;
            this.HC_Category.Width = 5;
            // 
            // categoriesBindingSource
            // 
            this.categoriesBindingSource.DataMember = "Categories";
            this.categoriesBindingSource.DataSource = this.dsActiveCheck;
            // 
            // lblOverall
            // 
            this.lblOverall.AutoSize = true;
            this.lblOverall.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOverall.ForeColor = System.Drawing.Color.DimGray;
            this.lblOverall.Location = new System.Drawing.Point(0, 5);
            this.lblOverall.Margin = new System.Windows.Forms.Padding(0, 5, 3, 0);
            this.lblOverall.Name = "lblOverall";
            this.lblOverall.Size = new System.Drawing.Size(125, 16);
            this.lblOverall.TabIndex = 3;
            this.lblOverall.Text = "Status:  Unknown";
            // 
            // btnShowall
            // 
            this.btnShowall.AutoSize = true;
            this.btnShowall.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnShowall.BackgroundImage = BralaNix.Properties.Resources.button_back;
            this.btnShowall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnShowall.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.btnShowall.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnShowall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowall.Location = new System.Drawing.Point(30, 439);
            this.btnShowall.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.btnShowall.Name = "btnShowall";
            this.btnShowall.Size = new System.Drawing.Size(77, 27);
            this.btnShowall.TabIndex = 6;
            this.btnShowall.Text = "Show All";
            this.btnShowall.UseVisualStyleBackColor = false;
            this.btnShowall.Visible = false;
            this.btnShowall.Click += new System.EventHandler(this.btnShowall_Click);
            // 
            // lblGrayLine2
            // 
            this.lblGrayLine2.AutoSize = true;
            this.lblGrayLine2.BackColor = System.Drawing.Color.Gray;
            this.lblGrayLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGrayLine2.Location = new System.Drawing.Point(0, 65);
            this.lblGrayLine2.Margin = new System.Windows.Forms.Padding(0);
            this.lblGrayLine2.Name = "lblGrayLine2";
            this.lblGrayLine2.Size = new System.Drawing.Size(166, 1);
            this.lblGrayLine2.TabIndex = 7;
            // 
            // progStatus
            // 
            this.progStatus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.progStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.progStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.progStatus.Location = new System.Drawing.Point(3, 38);
            this.progStatus.Maximum = 100;
            this.progStatus.Minimum = 0;
            this.progStatus.Name = "progStatus";
            this.progStatus.ProgressBarColor = System.Drawing.Color.LightSlateGray;
            this.progStatus.Size = new System.Drawing.Size(155, 18);
            this.progStatus.TabIndex = 8;
            this.progStatus.Value = 100;
            // 
            // lblGrayLine
            // 
            this.lblGrayLine.AutoSize = true;
            this.lblGrayLine.BackColor = System.Drawing.Color.Gray;
            this.lblGrayLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGrayLine.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblGrayLine.Location = new System.Drawing.Point(166, 111);
            this.lblGrayLine.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblGrayLine.Name = "lblGrayLine";
            this.tblFormContainer.SetRowSpan(this.lblGrayLine, 2);
            this.lblGrayLine.Size = new System.Drawing.Size(1, 525);
            this.lblGrayLine.TabIndex = 13;
            // 
            // ucHCScans1
            // 
            this.ucHCScans1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ucHCScans1.AutoSize = true;
            this.ucHCScans1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucHCScans1.BackColor = System.Drawing.Color.Transparent;
            this.ucHCScans1.Location = new System.Drawing.Point(177, 513);
            this.ucHCScans1.Margin = new System.Windows.Forms.Padding(10, 3, 10, 15);
            this.ucHCScans1.Name = "ucHCScans1";
            this.ucHCScans1.Size = new System.Drawing.Size(585, 108);
            this.ucHCScans1.TabIndex = 14;
            // 
            // gUIDDataGridViewTextBoxColumn
            // 
            this.gUIDDataGridViewTextBoxColumn.DataPropertyName = "GUID";
            this.gUIDDataGridViewTextBoxColumn.HeaderText = "GUID";
            this.gUIDDataGridViewTextBoxColumn.Name = "gUIDDataGridViewTextBoxColumn";
            // 
            // severityDataGridViewTextBoxColumn
            // 
            this.severityDataGridViewTextBoxColumn.DataPropertyName = "Severity";
            this.severityDataGridViewTextBoxColumn.HeaderText = "Severity";
            this.severityDataGridViewTextBoxColumn.Name = "severityDataGridViewTextBoxColumn";
            // 
            // moreUrlDataGridViewTextBoxColumn
            // 
            this.moreUrlDataGridViewTextBoxColumn.DataPropertyName = "MoreUrl";
            this.moreUrlDataGridViewTextBoxColumn.HeaderText = "MoreUrl";
            this.moreUrlDataGridViewTextBoxColumn.Name = "moreUrlDataGridViewTextBoxColumn";
            // 
            // sWSoftPaqDataGridViewTextBoxColumn
            // 
            this.sWSoftPaqDataGridViewTextBoxColumn.DataPropertyName = "SWSoftPaq";
            this.sWSoftPaqDataGridViewTextBoxColumn.HeaderText = "SWSoftPaq";
            this.sWSoftPaqDataGridViewTextBoxColumn.Name = "sWSoftPaqDataGridViewTextBoxColumn";
            // 
            // sWIdDataGridViewTextBoxColumn
            // 
            this.sWIdDataGridViewTextBoxColumn.DataPropertyName = "SWId";
            this.sWIdDataGridViewTextBoxColumn.HeaderText = "SWId";
            this.sWIdDataGridViewTextBoxColumn.Name = "sWIdDataGridViewTextBoxColumn";
            // 
            // gUIDDataGridViewTextBoxColumn1
            // 
            this.gUIDDataGridViewTextBoxColumn1.DataPropertyName = "GUID";
            this.gUIDDataGridViewTextBoxColumn1.HeaderText = "GUID";
            this.gUIDDataGridViewTextBoxColumn1.Name = "gUIDDataGridViewTextBoxColumn1";
            this.gUIDDataGridViewTextBoxColumn1.Width = 57;
            // 
            // severityDataGridViewTextBoxColumn1
            // 
            this.severityDataGridViewTextBoxColumn1.DataPropertyName = "Severity";
            this.severityDataGridViewTextBoxColumn1.HeaderText = "Severity";
            this.severityDataGridViewTextBoxColumn1.Name = "severityDataGridViewTextBoxColumn1";
            this.severityDataGridViewTextBoxColumn1.Width = 68;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "Description";
            this.dataGridViewTextBoxColumn6.HeaderText = "Description";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Width = 83;
            // 
            // moreUrlDataGridViewTextBoxColumn1
            // 
            this.moreUrlDataGridViewTextBoxColumn1.DataPropertyName = "MoreUrl";
            this.moreUrlDataGridViewTextBoxColumn1.HeaderText = "MoreUrl";
            this.moreUrlDataGridViewTextBoxColumn1.Name = "moreUrlDataGridViewTextBoxColumn1";
            this.moreUrlDataGridViewTextBoxColumn1.Width = 67;
            // 
            // sWTypeDataGridViewTextBoxColumn2
            // 
            this.sWTypeDataGridViewTextBoxColumn2.DataPropertyName = "SWType";
            this.sWTypeDataGridViewTextBoxColumn2.HeaderText = "SWType";
            this.sWTypeDataGridViewTextBoxColumn2.Name = "sWTypeDataGridViewTextBoxColumn2";
            this.sWTypeDataGridViewTextBoxColumn2.Width = 72;
            // 
            // sWVersionDataGridViewTextBoxColumn2
            // 
            this.sWVersionDataGridViewTextBoxColumn2.DataPropertyName = "SWVersion";
            this.sWVersionDataGridViewTextBoxColumn2.HeaderText = "SWVersion";
            this.sWVersionDataGridViewTextBoxColumn2.Name = "sWVersionDataGridViewTextBoxColumn2";
            this.sWVersionDataGridViewTextBoxColumn2.Width = 83;
            // 
            // sWSoftPaqDataGridViewTextBoxColumn1
            // 
            this.sWSoftPaqDataGridViewTextBoxColumn1.DataPropertyName = "SWSoftPaq";
            this.sWSoftPaqDataGridViewTextBoxColumn1.HeaderText = "SWSoftPaq";
            this.sWSoftPaqDataGridViewTextBoxColumn1.Name = "sWSoftPaqDataGridViewTextBoxColumn1";
            this.sWSoftPaqDataGridViewTextBoxColumn1.Width = 86;
            // 
            // sWIdDataGridViewTextBoxColumn1
            // 
            this.sWIdDataGridViewTextBoxColumn1.DataPropertyName = "SWId";
            this.sWIdDataGridViewTextBoxColumn1.HeaderText = "SWId";
            this.sWIdDataGridViewTextBoxColumn1.Name = "sWIdDataGridViewTextBoxColumn1";
            this.sWIdDataGridViewTextBoxColumn1.Width = 57;
            // 
            // categoryDataGridViewTextBoxColumn2
            // 
            this.categoryDataGridViewTextBoxColumn2.DataPropertyName = "Category";
            this.categoryDataGridViewTextBoxColumn2.HeaderText = "Category";
            this.categoryDataGridViewTextBoxColumn2.Name = "categoryDataGridViewTextBoxColumn2";
            this.categoryDataGridViewTextBoxColumn2.Width = 72;
            // 
            // frmWelcome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(772, 636);
            this.Controls.Add(this.tblFormContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmWelcome";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contoso Health Check ";
            this.Resize += new System.EventHandler(this.frmWelcome_Resize);
            this.Shown += new System.EventHandler(this.frmWelcome_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmWelcome_FormClosing);
            this.Load += new System.EventHandler(this.frmWelcome_Load);
            this.tblFormContainer.ResumeLayout(false);
            this.tblFormContainer.PerformLayout();
            this.tblGroupers.ResumeLayout(false);
            this.tblGroupers.PerformLayout();
            this.grpRecommended.ResumeLayout(false);
            this.grpRecommended.PerformLayout();
            this.tblRecommended.ResumeLayout(false);
            this.tblRecommended.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrRecommended)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aCResultsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsActiveCheck)).EndInit();
            this.grpSystemOk.ResumeLayout(false);
            this.grpSystemOk.PerformLayout();
            this.grpCritical.ResumeLayout(false);
            this.grpCritical.PerformLayout();
            this.tblCritical.ResumeLayout(false);
            this.tblCritical.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrCritical)).EndInit();
            this.tblStatus.ResumeLayout(false);
            this.tblStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoriesBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.TableLayoutPanel tblFormContainer;
        private System.Windows.Forms.Label lblOverall;
        private System.Windows.Forms.BindingSource aCResultsBindingSource;
        private dsActiveCheck dsActiveCheck;
        private System.Windows.Forms.DataGridView dgrStatus;
        private System.Windows.Forms.BindingSource categoriesBindingSource;
        private BralaNix.controls.ucAslTopMenu ucAslTopMenu1;
        private System.Windows.Forms.TableLayoutPanel tblStatus;
        private System.Windows.Forms.TableLayoutPanel tblGroupers;
        private Grouper grpRecommended;
        private System.Windows.Forms.DataGridView dgrRecommended;
        private Grouper grpSystemOk;
        private System.Windows.Forms.Label lblOk;
        private Grouper grpCritical;
        private System.Windows.Forms.DataGridView dgrCritical;
        private System.Windows.Forms.DataGridViewTextBoxColumn gUIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn severityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn moreUrlDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sWSoftPaqDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sWIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gUIDDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn severityDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn moreUrlDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sWTypeDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn sWVersionDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn sWSoftPaqDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sWIdDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryDataGridViewTextBoxColumn2;
        private System.Windows.Forms.TableLayoutPanel tblCritical;
        private System.Windows.Forms.TableLayoutPanel tblRecommended;
        private System.Windows.Forms.Label lblRecommended;
        private System.Windows.Forms.Button btnShowall;
        private System.Windows.Forms.Label lblRecCount;
        private System.Windows.Forms.Label lblCriticalCount;
        private System.Windows.Forms.Label lblGrayLine;
        private System.Windows.Forms.Label lblGrayLine2;
        private System.Windows.Forms.Label lblCritical;
        private System.Windows.Forms.DataGridViewImageColumn Image;
        private System.Windows.Forms.DataGridViewLinkColumn categoryDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn criticalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn recommendedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewLinkColumn HC_Category;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn AdditionalInfo;
        private ucHCScans ucHCScans1;
        private SmoothProgressBar progStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewImageColumn Ignore;
        private System.Windows.Forms.DataGridViewImageColumn imgCellInfoRec;
        private System.Windows.Forms.DataGridViewLinkColumn MoreUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn sWTypeDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sWVersionDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn UrlValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn AP_ActionUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn GUID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Category;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewImageColumn imgCellInfoCritical;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn sWTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sWVersionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn AP_InfoUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
    }
}
