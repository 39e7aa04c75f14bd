/*
 * Collects one piece of customer feedback in a fixed-size dialog and saves it as a file for
 * another program to pick up. feedbackpro04_Load checks the command line, reads the debug flag,
 * the machine's manufacturer and model, and copies five encoded arguments into saveData; when the
 * feedback type is 2 it switches to a single free-text box; then localizeUI loads translated
 * strings. The Yes and No option groups and their comment boxes clear each other and decide
 * whether Submit is enabled. btnSubmit_Click turns the choices into a key=value string, adds the
 * model number and time, saves saveData, renames the file after its CRC32 and starts a helper
 * process. debugMessage writes to a log only when the registry debug flag is set, and FormClosing
 * closes that log.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using com.hp.cpc.asl.My;
using com.hp.cpc.asl.My.Resources;
using com.hp.btb.cee.util;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;

namespace com.hp.cpc.asl
{
[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public class feedbackpro04 : Form
{
		
		/// <summary>
		/// Handlers are attached before InitializeComponent, but Load only runs when the form is
		/// first shown, so feedbackpro04_Load always sees every control already built.
		/// </summary>
		public feedbackpro04()
		{
			FormClosing += feedbackpro04_FormClosing;
			Load += feedbackpro04_Load;
			InitializeComponent();
		}
		
		#region "  Windows Form Designer generated code "
		
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//Required by the Windows Form Designer
		private IContainer components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(feedbackpro04));
			this.lblQuestion = new System.Windows.Forms.Label();
			this.RadioButton1 = new System.Windows.Forms.RadioButton();
			this.lblHPPrivacyStatement = new System.Windows.Forms.LinkLabel();
			this.btnSubmit = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpBox2 = new System.Windows.Forms.GroupBox();
			this.txtYesComment = new System.Windows.Forms.RichTextBox();
			this.lblCommentsYes = new System.Windows.Forms.Label();
			this.optionyes1 = new System.Windows.Forms.RadioButton();
			this.optionyes2 = new System.Windows.Forms.RadioButton();
			this.grpBox3 = new System.Windows.Forms.GroupBox();
			this.txtNoComment = new System.Windows.Forms.RichTextBox();
			this.optionNo5 = new System.Windows.Forms.RadioButton();
			this.lblCommentsNo = new System.Windows.Forms.Label();
			this.optionNo1 = new System.Windows.Forms.RadioButton();
			this.optionNo2 = new System.Windows.Forms.RadioButton();
			this.optionNo3 = new System.Windows.Forms.RadioButton();
			this.optionNo4 = new System.Windows.Forms.RadioButton();
			this.lblYes = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblNo = new System.Windows.Forms.Label();
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.txtComments = new System.Windows.Forms.RichTextBox();
			this.grpBox2.SuspendLayout();
			this.grpBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
			this.SuspendLayout();
			//
			//lblQuestion
			//
			this.lblQuestion.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblQuestion.Location = new System.Drawing.Point(12, 89);
			this.lblQuestion.Name = "lblQuestion";
			this.lblQuestion.Size = new System.Drawing.Size(525, 59);
			this.lblQuestion.TabIndex = 8;
			this.lblQuestion.Text = "Was this information helpful?";
			//
			//RadioButton1
			//
			this.RadioButton1.AutoSize = true;
			this.RadioButton1.Checked = true;
			this.RadioButton1.Location = new System.Drawing.Point(1, 583);
			this.RadioButton1.Name = "RadioButton1";
			this.RadioButton1.Size = new System.Drawing.Size(14, 13);
			this.RadioButton1.TabIndex = 1;
			this.RadioButton1.TabStop = true;
			this.RadioButton1.UseVisualStyleBackColor = true;
			//
			//lblHPPrivacyStatement
			//
			this.lblHPPrivacyStatement.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblHPPrivacyStatement.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lblHPPrivacyStatement.Location = new System.Drawing.Point(15, 72);
			this.lblHPPrivacyStatement.Name = "lblHPPrivacyStatement";
			this.lblHPPrivacyStatement.Size = new System.Drawing.Size(522, 19);
			this.lblHPPrivacyStatement.TabIndex = 18;
			this.lblHPPrivacyStatement.TabStop = true;
			this.lblHPPrivacyStatement.Text = "HP Privacy Statement ";
			this.lblHPPrivacyStatement.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblHPPrivacyStatement.VisitedLinkColor = System.Drawing.Color.FromArgb(128, 64, 0);
			//
			//btnSubmit
			//
			this.btnSubmit.Enabled = false;
			this.btnSubmit.Location = new System.Drawing.Point(149, 393);
			this.btnSubmit.Name = "btnSubmit";
			this.btnSubmit.Size = new System.Drawing.Size(104, 28);
			this.btnSubmit.TabIndex = 19;
			this.btnSubmit.Text = "&Submit";
			this.btnSubmit.UseVisualStyleBackColor = true;
			//
			//btnCancel
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(280, 393);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(89, 28);
			this.btnCancel.TabIndex = 20;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			//grpBox2
			//
			this.grpBox2.BackColor = System.Drawing.Color.Transparent;
			this.grpBox2.Controls.Add(this.txtYesComment);
			this.grpBox2.Controls.Add(this.lblCommentsYes);
			this.grpBox2.Controls.Add(this.optionyes1);
			this.grpBox2.Controls.Add(this.optionyes2);
			this.grpBox2.Location = new System.Drawing.Point(36, 133);
			this.grpBox2.Name = "grpBox2";
			this.grpBox2.Size = new System.Drawing.Size(501, 102);
			this.grpBox2.TabIndex = 26;
			this.grpBox2.TabStop = false;
			//
			//txtYesComment
			//
			this.txtYesComment.Location = new System.Drawing.Point(231, 35);
			this.txtYesComment.MaxLength = 500;
			this.txtYesComment.Name = "txtYesComment";
			this.txtYesComment.Size = new System.Drawing.Size(258, 55);
			this.txtYesComment.TabIndex = 12;
			this.txtYesComment.Text = "";
			//
			//lblCommentsYes
			//
			this.lblCommentsYes.AutoSize = true;
			this.lblCommentsYes.Font = new System.Drawing.Font("Segoe UI", 9.25F, System.Drawing.FontStyle.Bold);
			this.lblCommentsYes.Location = new System.Drawing.Point(228, 15);
			this.lblCommentsYes.Name = "lblCommentsYes";
			this.lblCommentsYes.Size = new System.Drawing.Size(89, 17);
			this.lblCommentsYes.TabIndex = 13;
			this.lblCommentsYes.Text = "Tell us more:";
			this.lblCommentsYes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//optionyes1
			//
			this.optionyes1.AutoSize = true;
			this.optionyes1.Font = new System.Drawing.Font("Segoe UI", 9.25F);
			this.optionyes1.Location = new System.Drawing.Point(21, 15);
			this.optionyes1.Name = "optionyes1";
			this.optionyes1.Size = new System.Drawing.Size(79, 21);
			this.optionyes1.TabIndex = 9;
			this.optionyes1.Text = "Fine as is";
			this.optionyes1.UseVisualStyleBackColor = true;
			//
			//optionyes2
			//
			this.optionyes2.AutoSize = true;
			this.optionyes2.Font = new System.Drawing.Font("Segoe UI", 9.25F);
			this.optionyes2.Location = new System.Drawing.Point(21, 35);
			this.optionyes2.Name = "optionyes2";
			this.optionyes2.Size = new System.Drawing.Size(118, 21);
			this.optionyes2.TabIndex = 10;
			this.optionyes2.Text = "Could be better";
			this.optionyes2.UseVisualStyleBackColor = true;
			//
			//grpBox3
			//
			this.grpBox3.BackColor = System.Drawing.Color.Transparent;
			this.grpBox3.Controls.Add(this.txtNoComment);
			this.grpBox3.Controls.Add(this.optionNo5);
			this.grpBox3.Controls.Add(this.lblCommentsNo);
			this.grpBox3.Controls.Add(this.optionNo1);
			this.grpBox3.Controls.Add(this.optionNo2);
			this.grpBox3.Controls.Add(this.optionNo3);
			this.grpBox3.Controls.Add(this.optionNo4);
			this.grpBox3.Location = new System.Drawing.Point(36, 262);
			this.grpBox3.Name = "grpBox3";
			this.grpBox3.Size = new System.Drawing.Size(501, 125);
			this.grpBox3.TabIndex = 27;
			this.grpBox3.TabStop = false;
			//
			//txtNoComment
			//
			this.txtNoComment.Location = new System.Drawing.Point(231, 58);
			this.txtNoComment.MaxLength = 500;
			this.txtNoComment.Name = "txtNoComment";
			this.txtNoComment.Size = new System.Drawing.Size(258, 55);
			this.txtNoComment.TabIndex = 16;
			this.txtNoComment.Text = "";
			//
			//optionNo5
			//
			this.optionNo5.AutoSize = true;
			this.optionNo5.Font = new System.Drawing.Font("Segoe UI", 9.25F);
			this.optionNo5.Location = new System.Drawing.Point(21, 96);
			this.optionNo5.Name = "optionNo5";
			this.optionNo5.Size = new System.Drawing.Size(59, 21);
			this.optionNo5.TabIndex = 18;
			this.optionNo5.Text = "Other";
			this.optionNo5.UseVisualStyleBackColor = true;
			//
			//lblCommentsNo
			//
			this.lblCommentsNo.AutoSize = true;
			this.lblCommentsNo.Font = new System.Drawing.Font("Segoe UI", 9.25F, System.Drawing.FontStyle.Bold);
			this.lblCommentsNo.Location = new System.Drawing.Point(228, 38);
			this.lblCommentsNo.Name = "lblCommentsNo";
			this.lblCommentsNo.Size = new System.Drawing.Size(89, 17);
			this.lblCommentsNo.TabIndex = 17;
			this.lblCommentsNo.Text = "Tell us more:";
			this.lblCommentsNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//optionNo1
			//
			this.optionNo1.AutoSize = true;
			this.optionNo1.Font = new System.Drawing.Font("Segoe UI", 9.25F);
			this.optionNo1.Location = new System.Drawing.Point(21, 17);
			this.optionNo1.Name = "optionNo1";
			this.optionNo1.Size = new System.Drawing.Size(143, 21);
			this.optionNo1.TabIndex = 11;
			this.optionNo1.Text = "Not what I expected";
			this.optionNo1.UseVisualStyleBackColor = true;
			//
			//optionNo2
			//
			this.optionNo2.AutoSize = true;
			this.optionNo2.Font = new System.Drawing.Font("Segoe UI", 9.25F);
			this.optionNo2.Location = new System.Drawing.Point(21, 38);
			this.optionNo2.Name = "optionNo2";
			this.optionNo2.Size = new System.Drawing.Size(167, 21);
			this.optionNo2.TabIndex = 13;
			this.optionNo2.Text = "Information was missing";
			this.optionNo2.UseVisualStyleBackColor = true;
			//
			//optionNo3
			//
			this.optionNo3.AutoSize = true;
			this.optionNo3.Font = new System.Drawing.Font("Segoe UI", 9.25F);
			this.optionNo3.Location = new System.Drawing.Point(21, 58);
			this.optionNo3.Name = "optionNo3";
			this.optionNo3.Size = new System.Drawing.Size(130, 21);
			this.optionNo3.TabIndex = 14;
			this.optionNo3.Text = "Step did not work";
			this.optionNo3.UseVisualStyleBackColor = true;
			//
			//optionNo4
			//
			this.optionNo4.AutoSize = true;
			this.optionNo4.Font = new System.Drawing.Font("Segoe UI", 9.25F);
			this.optionNo4.Location = new System.Drawing.Point(21, 77);
			this.optionNo4.Name = "optionNo4";
			this.optionNo4.Size = new System.Drawing.Size(166, 21);
			this.optionNo4.TabIndex = 15;
			this.optionNo4.Text = "Too hard to understand";
			this.optionNo4.UseVisualStyleBackColor = true;
			//
			//lblYes
			//
			this.lblYes.AutoSize = true;
			this.lblYes.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
			this.lblYes.Location = new System.Drawing.Point(33, 114);
			this.lblYes.Name = "lblYes";
			this.lblYes.Size = new System.Drawing.Size(38, 18);
			this.lblYes.TabIndex = 28;
			this.lblYes.Text = "Yes";
			//
			//lblTitle
			//
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.SystemColors.Window;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblTitle.Location = new System.Drawing.Point(105, 24);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(205, 25);
			this.lblTitle.TabIndex = 30;
			this.lblTitle.Text = "Customer Feedback";
			//
			//lblNo
			//
			this.lblNo.AutoSize = true;
			this.lblNo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
			this.lblNo.Location = new System.Drawing.Point(33, 243);
			this.lblNo.Name = "lblNo";
			this.lblNo.Size = new System.Drawing.Size(30, 18);
			this.lblNo.TabIndex = 31;
			this.lblNo.Text = "No";
			//
			//PictureBox1
			//
			this.PictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.PictureBox1.Image = com.hp.cpc.asl.My.Resources.Resources.banner;
			this.PictureBox1.Location = new System.Drawing.Point(-2, -1);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(553, 70);
			this.PictureBox1.TabIndex = 17;
			this.PictureBox1.TabStop = false;
			//
			//txtComments
			//
			this.txtComments.Location = new System.Drawing.Point(13, 148);
			this.txtComments.MaxLength = 500;
			this.txtComments.Name = "txtComments";
			this.txtComments.Size = new System.Drawing.Size(522, 233);
			this.txtComments.TabIndex = 33;
			this.txtComments.Text = "";
			this.txtComments.Visible = false;
			//
			//feedbackpro04
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(549, 430);
			this.Controls.Add(this.grpBox2);
			this.Controls.Add(this.grpBox3);
			this.Controls.Add(this.lblNo);
			this.Controls.Add(this.lblYes);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSubmit);
			this.Controls.Add(this.lblHPPrivacyStatement);
			this.Controls.Add(this.PictureBox1);
			this.Controls.Add(this.RadioButton1);
			this.Controls.Add(this.txtComments);
			this.Controls.Add(this.lblQuestion);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "feedbackpro04";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "HP Customer Feedback";
			this.grpBox2.ResumeLayout(false);
			this.grpBox2.PerformLayout();
			this.grpBox3.ResumeLayout(false);
			this.grpBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
			
		}
		/// <summary>
		/// The wrapper properties below share one pattern: the setter takes the instance lock
		/// (Synchronized) and, for controls that have handlers, unhooks them from the old control
		/// before hooking them to the new one. Assigning these properties in InitializeComponent is
		/// therefore what attaches every event handler in this form.
		/// </summary>
		internal virtual System.Windows.Forms.Label lblQuestion
		{
			[DebuggerNonUserCode()]
			get { return _lblQuestion; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _lblQuestion = value; }
		}
		private System.Windows.Forms.Label _lblQuestion;
		/// <summary>
		/// Checked at start and placed at y=583, below the 430-pixel-high client area. Radio
		/// buttons are grouped by their parent container, so the options inside grpBox2 and grpBox3
		/// do not uncheck each other automatically; disableYes and disableNo do that by hand.
		/// </summary>
		internal virtual System.Windows.Forms.RadioButton RadioButton1
		{
			[DebuggerNonUserCode()]
			get { return _RadioButton1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _RadioButton1 = value; }
		}
		private System.Windows.Forms.RadioButton _RadioButton1;
		internal virtual System.Windows.Forms.LinkLabel lblHPPrivacyStatement
		{
			[DebuggerNonUserCode()]
			get { return _lblHPPrivacyStatement; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set {
				if (_lblHPPrivacyStatement != null) {
					_lblHPPrivacyStatement.LinkClicked -= lblHpPrivacyStatement_LinkClicked;
				}
				_lblHPPrivacyStatement = value;
				if (_lblHPPrivacyStatement != null) {
					_lblHPPrivacyStatement.LinkClicked += lblHpPrivacyStatement_LinkClicked;
				}
			}
		}
		private System.Windows.Forms.LinkLabel _lblHPPrivacyStatement;
		/// <summary>
		/// Starts disabled in InitializeComponent; disableYes, disableNo and the three TextChanged
		/// handlers enable it, and only the two comment GotFocus handlers disable it again.
		/// </summary>
		internal virtual System.Windows.Forms.Button btnSubmit
		{
			[DebuggerNonUserCode()]
			get { return _btnSubmit; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set {
				if (_btnSubmit != null) {
					_btnSubmit.Click -= btnSubmit_Click;
				}
				_btnSubmit = value;
				if (_btnSubmit != null) {
					_btnSubmit.Click += btnSubmit_Click;
				}
			}
		}
		private System.Windows.Forms.Button _btnSubmit;
		/// <summary>
		/// This button is also the form's CancelButton, so pressing Esc performs a click on it,
		/// which reaches btnCancel_Click.
		/// </summary>
		internal virtual System.Windows.Forms.Button btnCancel
		{
			[DebuggerNonUserCode()]
			get { return _btnCancel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set {
				if (_btnCancel != null) {
					_btnCancel.Click -= btnCancel_Click;
				}
				_btnCancel = value;
				if (_btnCancel != null) {
					_btnCancel.Click += btnCancel_Click;
				}
			}
		}
		private System.Windows.Forms.Button _btnCancel;
		internal virtual System.Windows.Forms.GroupBox grpBox2
		{
			[DebuggerNonUserCode()]
			get { return _grpBox2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _grpBox2 = value; }
		}
		private System.Windows.Forms.GroupBox _grpBox2;
		/// <summary>
		/// Both GotFocus and Click are wired here: gaining focus sends focus on to txtYesComment,
		/// and a click clears the No side.
		/// </summary>
		internal virtual System.Windows.Forms.RadioButton optionyes1
		{
			[DebuggerNonUserCode()]
			get { return _optionyes1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set {
				if (_optionyes1 != null) {
					_optionyes1.GotFocus -= optionyes1_GotFocus;
					_optionyes1.Click -= optionyes1_Click;
				}
				_optionyes1 = value;
				if (_optionyes1 != null) {
					_optionyes1.GotFocus += optionyes1_GotFocus;
					_optionyes1.Click += optionyes1_Click;
				}
			}
		}
		private System.Windows.Forms.RadioButton _optionyes1;
		internal virtual System.Windows.Forms.RadioButton optionyes2
		{
			[DebuggerNonUserCode()]
			get { return _optionyes2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set {
				if (_optionyes2 != null) {
					_optionyes2.GotFocus -= optionyes2_GotFocus;
					_optionyes2.Click -= optionyes2_Click;
				}
				_optionyes2 = value;
				if (_optionyes2 != null) {
					_optionyes2.GotFocus += optionyes2_GotFocus;
					_optionyes2.Click += optionyes2_Click;
				}
			}
		}
		private System.Windows.Forms.RadioButton _optionyes2;
		internal virtual System.Windows.Forms.RichTextBox txtYesComment
		{
			[DebuggerNonUserCode()]
			get { return _txtYesComment; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set {
				if (_txtYesComment != null) {
					_txtYesComment.TextChanged -= txtYesComment_TextChanged;
					_txtYesComment.GotFocus -= txtYesComment_GotFocus;
				}
				_txtYesComment = value;
				if (_txtYesComment != null) {
					_txtYesComment.TextChanged += txtYesComment_TextChanged;
					_txtYesComment.GotFocus += txtYesComment_GotFocus;
				}
			}
		}
		private System.Windows.Forms.RichTextBox _txtYesComment;
		internal virtual System.Windows.Forms.GroupBox grpBox3
		{
			[DebuggerNonUserCode()]
			get { return _grpBox3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _grpBox3 = value; }
		}
		private System.Windows.Forms.GroupBox _grpBox3;
		internal virtual System.Windows.Forms.RadioButton optionNo1
		{
			[DebuggerNonUserCode()]
			get { return _optionNo1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set {
				if (_optionNo1 != null) {
					_optionNo1.GotFocus -= optionNo1_GotFocus;
					_optionNo1.Click -= optionNo1_Click;
				}
				_optionNo1 = value;
				if (_optionNo1 != null) {
					_optionNo1.GotFocus += optionNo1_GotFocus;
					_optionNo1.Click += optionNo1_Click;
				}
			}
		}
		private System.Windows.Forms.RadioButton _optionNo1;
		internal virtual System.Windows.Forms.RadioButton optionNo2
		{
			[DebuggerNonUserCode()]
			get { return _optionNo2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set {
				if (_optionNo2 != null) {
					_optionNo2.GotFocus -= optionNo2_GotFocus;
					_optionNo2.Click -= optionNo2_Click;
				}
				_optionNo2 = value;
				if (_optionNo2 != null) {
					_optionNo2.GotFocus += optionNo2_GotFocus;
					_optionNo2.Click += optionNo2_Click;
				}
			}
		}
		private System.Windows.Forms.RadioButton _optionNo2;
		internal virtual System.Windows.Forms.RadioButton optionNo3
		{
			[DebuggerNonUserCode()]
			get { return _optionNo3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set {
				if (_optionNo3 != null) {
					_optionNo3.GotFocus -= optionNo3_GotFocus;
					_optionNo3.Click -= optionNo3_Click;
				}
				_optionNo3 = value;
				if (_optionNo3 != null) {
					_optionNo3.GotFocus += optionNo3_GotFocus;
					_optionNo3.Click += optionNo3_Click;
				}
			}
		}
		private System.Windows.Forms.RadioButton _optionNo3;
		internal virtual System.Windows.Forms.RichTextBox txtNoComment
		{
			[DebuggerNonUserCode()]
			get { return _txtNoComment; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set {
				if (_txtNoComment != null) {
					_txtNoComment.TextChanged -= txtNoComment_TextChanged;
					_txtNoComment.GotFocus -= txtNoComment_GotFocus;
				}
				_txtNoComment = value;
				if (_txtNoComment != null) {
					_txtNoComment.TextChanged += txtNoComment_TextChanged;
					_txtNoComment.GotFocus += txtNoComment_GotFocus;
				}
			}
		}
		private System.Windows.Forms.RichTextBox _txtNoComment;
		internal virtual System.Windows.Forms.RadioButton optionNo4
		{
			[DebuggerNonUserCode()]
			get { return _optionNo4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set {
				if (_optionNo4 != null) {
					_optionNo4.GotFocus -= optionNo4_GotFocus;
					_optionNo4.Click -= optionNo4_Click;
				}
				_optionNo4 = value;
				if (_optionNo4 != null) {
					_optionNo4.GotFocus += optionNo4_GotFocus;
					_optionNo4.Click += optionNo4_Click;
				}
			}
		}
		private System.Windows.Forms.RadioButton _optionNo4;
		internal virtual System.Windows.Forms.Label lblYes
		{
			[DebuggerNonUserCode()]
			get { return _lblYes; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _lblYes = value; }
		}
		private System.Windows.Forms.Label _lblYes;
		internal virtual System.Windows.Forms.Label lblTitle
		{
			[DebuggerNonUserCode()]
			get { return _lblTitle; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _lblTitle = value; }
		}
		private System.Windows.Forms.Label _lblTitle;
		internal virtual System.Windows.Forms.Label lblCommentsYes
		{
			[DebuggerNonUserCode()]
			get { return _lblCommentsYes; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _lblCommentsYes = value; }
		}
		private System.Windows.Forms.Label _lblCommentsYes;
		internal virtual System.Windows.Forms.Label lblCommentsNo
		{
			[DebuggerNonUserCode()]
			get { return _lblCommentsNo; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _lblCommentsNo = value; }
		}
		private System.Windows.Forms.Label _lblCommentsNo;
		internal virtual System.Windows.Forms.Label lblNo
		{
			[DebuggerNonUserCode()]
			get { return _lblNo; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _lblNo = value; }
		}
		private System.Windows.Forms.Label _lblNo;
		internal virtual System.Windows.Forms.RadioButton optionNo5
		{
			[DebuggerNonUserCode()]
			get { return _optionNo5; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set {
				if (_optionNo5 != null) {
					_optionNo5.GotFocus -= optionNo5_GotFocus;
					_optionNo5.Click -= optionNo5_Click;
				}
				_optionNo5 = value;
				if (_optionNo5 != null) {
					_optionNo5.GotFocus += optionNo5_GotFocus;
					_optionNo5.Click += optionNo5_Click;
				}
			}
		}
		private System.Windows.Forms.RadioButton _optionNo5;
		internal virtual System.Windows.Forms.PictureBox PictureBox1
		{
			[DebuggerNonUserCode()]
			get { return _PictureBox1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _PictureBox1 = value; }
		}
		private System.Windows.Forms.PictureBox _PictureBox1;
		/// <summary>
		/// Only visible in the type-2 layout, where its TextChanged is the one thing that enables
		/// Submit.
		/// </summary>
		internal virtual System.Windows.Forms.RichTextBox txtComments
		{
			[DebuggerNonUserCode()]
			get { return _txtComments; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set {
				if (_txtComments != null) {
					_txtComments.TextChanged -= txtComments_TextChanged;
				}
				_txtComments = value;
				if (_txtComments != null) {
					_txtComments.TextChanged += txtComments_TextChanged;
				}
			}
		}
		private System.Windows.Forms.RichTextBox _txtComments;
		#endregion
		
		/// <summary>
		/// False until feedbackpro04_Load reads the registry flag; while it is false, debugMessage
		/// drops every message, popups included.
		/// </summary>
		private bool isDebug = false;
		/// <summary>
		/// Opened lazily by the first logged message and closed in FormClosing.
		/// </summary>
		private StreamWriter logFile;
		/// <summary>
		/// Appended to pcTargetId as ";Brand=" on submit; Load switches it when the manufacturer or
		/// model test matches.
		/// </summary>
		private string pcBrand = "hp";
		/// <summary>
		/// Filled from the command line in Load and from the controls in btnSubmit_Click, then
		/// written to disk by its save method.
		/// </summary>
		public payload saveData = new payload();
		/// <summary>
		/// Set from WMI in Load; stays empty if that query fails.
		/// </summary>
		public string modelInfo = "";
		/// <summary>
		/// Default locale; localizeUI replaces it with a Locale= entry from pcTargetId or with the
		/// MUI locale.
		/// </summary>
		public string localeId = "en-US";
		/// <summary>
		/// Set only when the locale comes from checkMUI rather than from pcTargetId.
		/// </summary>
		public bool isMUINeeded = false;
		private frmHpPrivacyStatement privacyForm;
		public checkMUI checkMUI = new checkMUI();
		
		[DllImport("KERNEL32.DLL", EntryPoint = "GetLocaleInfoEx", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern int GetLocaleInfoEx([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpLocaleName, int LCType, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpLCData, int cchData);
		
		/// <summary>
		/// The form is hidden at once and closed at the end whether saving succeeds or not, so this
		/// runs once per form. Any failure inside the outer try is reported (with a popup when
		/// debug is on) and still ends in Close.
		/// </summary>
		private void btnSubmit_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			string ceePath;
			string fileName;
			CRC32Util crc32Util;
			long CRC32;
			FileStream fs;
			BinaryReader br;
			
			try {
				ceePath = Application.UserAppDataPath + "\\cee";
				
				//Check if directories exist.  Create if they don't
				if (!Directory.Exists(ceePath)) {
					try {
						Directory.CreateDirectory(ceePath);
					} catch (Exception er) {
						debugMessage(ceePath + ": " + er.Message);
						// Without the folder nothing can be saved, so submitting stops here and
						// the hidden form closes.
						Close();
						return;
					}
				}
				// The separator is added once here so every later path is ceePath plus a name. The
				// brand is then appended to pcTargetId; localizeUI already parsed that string in
				// Load, so the addition does not change the locale. For example,
				// "a=1;Locale=fr-FR" becomes "a=1;Locale=fr-FR;Brand=hp".
				ceePath += "\\";
				
				//Append brand
				saveData.pcTargetId += ";Brand=" + pcBrand;
				
				// This name is temporary, because the file is renamed below. "hh" is the 12-hour
				// clock, so 14:05:09 gives "GARBENO020509.xml", the same name as 02:05:09.
				fileName = "GARBENO" + Strings.Format(DateAndTime.Now, "hhmmss") + ".xml";
				
				if (Convert.ToDouble(saveData.feedbackType) == 2) {
					//For application based feedback
					saveData.questionaireInfo = "";
					//Comments
					saveData.comments = txtComments.Text;
				}
				else {
					//For topic based feedback
					string questionaireInfo = "mainOption=";
					//Was this helpful?
					if (isYesSelected()) {
						// The string has the form "mainOption=<1 or 2>;subOption=<n>;". Yes with
						// "Could be better" gives "mainOption=1;subOption=2;". A Yes comment with
						// no option checked gives "mainOption=1;subOption=" with no number. If
						// neither side has content, the result is just "mainOption=" and
						// saveData.comments is not set here.
						questionaireInfo += "1;subOption=";
						if (optionyes1.Checked) {
							questionaireInfo += "1;";
						}
						else if (optionyes2.Checked) {
							questionaireInfo += "2;";
						}
						
						//Comments
						saveData.comments = txtYesComment.Text;
					}
					else if (isNoSelected()) {
						// The No options are numbered 1 to 5 in the order optionNo1 to optionNo5.
						// Yes is tested first, so if both sides ever held content the Yes side
						// would be recorded.
						questionaireInfo += "2;subOption=";
						if (optionNo1.Checked) {
							questionaireInfo += "1;";
						}
						else if (optionNo2.Checked) {
							questionaireInfo += "2;";
						}
						else if (optionNo3.Checked) {
							questionaireInfo += "3;";
						}
						else if (optionNo4.Checked) {
							questionaireInfo += "4;";
						}
						else if (optionNo5.Checked) {
							questionaireInfo += "5;";
						}
						
						//Comments
						saveData.comments = txtNoComment.Text;
					}
					saveData.questionaireInfo = questionaireInfo;
				}
				
				try {
					// The registry-and-INI source is tried first, and systeminfoaa.xml only when
					// it returns "". Both helpers catch their own errors and return "", so an
					// empty model number is saved when neither source has one.
					saveData.modelNumber = getModelNumberForCPC();
					if (saveData.modelNumber == "") {
						saveData.modelNumber = getModelNumberForNPC();
					}
				} catch (Exception e1) {
					debugMessage("Error getting model number" + e1.Message);
				}
				
				// Unlike the file name, this uses HH (a 24-hour clock) and UTC. Strings.Format
				// passes the pattern to .NET, which replaces "/" and ":" with the current
				// culture's date and time separators.
				saveData.dateCollected = Strings.Format(DateAndTime.Now.ToUniversalTime(), "MM/dd/yyyy HH:mm:ss UTC");
				saveData.save(ceePath + fileName);
				
				crc32Util = new CRC32Util();
				// The saved file is read back whole, and its length must fit in an Int32 for
				// ReadBytes. Closing br also closes fs; that has to happen before File.Move,
				// because Windows will not move a file that is still open.
				fs = new FileStream(ceePath + fileName, FileMode.Open);
				br = new BinaryReader(fs);
				CRC32 = crc32Util.getCRC32(br.ReadBytes(Convert.ToInt32(fs.Length)));
				br.Close();
				
				// The final name is the CRC32 as a plain decimal number, such as "123456789.cee".
				// Two saves with identical bytes give the same name; File.Move then throws because
				// the target exists, leaving the .xml file behind and sending control to the outer
				// catch.
				File.Move(ceePath + fileName, ceePath + CRC32.ToString() + ".cee");
				
				// Runs only after the rename succeeded, so the helper started there finds the .cee
				// file already in place.
				callCeement();
			
			} catch (Exception er) {
				debugMessage("Error in submit: " + er.Message, true);
			}
			
			Close();
		}
		
		/// <summary>
		/// Reads the CeePath value from the native HKLM key, falling back to the Wow6432Node view,
		/// expands any %variables% in it, and starts that program hidden with the single argument
		/// "CFASL". If neither key exists, skey is null and the resulting exception is only logged;
		/// an empty CeePath also makes Process.Start fail and is logged the same way.
		/// </summary>
		private void callCeement()
		{
			//Call Ceement
			try {
				RegistryKey skey = Registry.LocalMachine.OpenSubKey("Software\\MELLADOR\\SDPApp", false);
				if (skey == null) {
					skey = Registry.LocalMachine.OpenSubKey("Software\\Wow6432Node\\MELLADOR\\SDPApp", false);
				}
				string cpath = Conversions.ToString(skey.GetValue("CeePath", "", RegistryValueOptions.None));
				ProcessStartInfo startInfo = new ProcessStartInfo(Environment.ExpandEnvironmentVariables(cpath));
				startInfo.WindowStyle = ProcessWindowStyle.Hidden;
				startInfo.Arguments = "CFASL";
				Process.Start(startInfo);
			} catch (Exception ex) {
				debugMessage("Error calling Ceement: " + ex.Message);
			}
		}
		
		private void lblHpPrivacyStatement_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Show rather than ShowDialog keeps the feedback form usable. A second click on an
			// already shown popup simply shows and repositions it again.
			privacyForm.Show();
			privacyForm.positionPopup();
			// Mono without a window manager moves the keyboard into a form it shows and gives it
			// back to no other window: the popup only informs, so the keyboard stays here.
			Focus();
		}
		
		// Mono's LinkLabel answers Tab by going back to its own first link, so the keyboard never
		// leaves it; the form moves on, as Windows does for a label with one link.
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// keyData holds the key plus modifier flags. Masking out Shift leaves Tab for both Tab
			// and Shift+Tab, and the Shift bit picks the direction, so Shift+Tab passes
			// forward=false. Returning SelectNextControl's result marks the key handled when
			// another control took focus.
			if (ActiveControl is LinkLabel && (keyData & ~Keys.Shift) == Keys.Tab) {
				return SelectNextControl(ActiveControl, (keyData & Keys.Shift) == 0, true, true, true);
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		
		/// <summary>
		/// Runs on every close path, including Close from btnSubmit_Click. The StreamWriter buffers
		/// its output, so closing it here is what writes the last log lines to disk; errors while
		/// closing are ignored.
		/// </summary>
		private void feedbackpro04_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (logFile != null) {
				try {
					logFile.Close();
				} catch (Exception) {
				}
			}
		}
		
		private void feedbackpro04_Load(object sender, System.EventArgs e)
		{
			// Arguments 0 to 5 are all read below, so fewer than six ends the application through
			// ProjectData.EndApp.
			if (MyProject.Application.CommandLineArgs.Count < 6) {
				ProjectData.EndApp();
			}
			
			// The first argument must equal "HPTCE" exactly, case included.
			string initType = MyProject.Application.CommandLineArgs[0];
			//Check if the first argument is correct
			if (initType != "HPTCE") {
				ProjectData.EndApp();
			}
			
			//Debug status
			try {
				// The native registry view is checked first, then Wow6432Node.
				// Conversions.ToBoolean accepts strings such as "True" and treats nonzero numbers
				// as true, and a missing value reads as "False". Any exception leaves isDebug
				// false, so nothing is logged before this point.
				RegistryKey RK = Registry.LocalMachine.OpenSubKey("Software\\MellaDor\\HPActiveSupport\\GARBENO", false);
				if (RK == null) {
					RK = Registry.LocalMachine.OpenSubKey("Software\\Wow6432Node\\MellaDor\\HPActiveSupport\\GARBENO", false);
				}
				if (RK != null) {
					isDebug = Conversions.ToBoolean(RK.GetValue("debug", "False"));
				}
			} catch (Exception) {
			}
			
			//Initialize fields
			lblTitle.BackColor = Color.Transparent;
			// Transparent in WinForms shows the parent's background, so moving lblTitle into
			// PictureBox1 lets the banner image show behind the text. Its Location (105,24) is now
			// measured from the picture box.
			PictureBox1.Controls.Add(lblTitle);
			
			lblQuestion.BackColor = Color.Transparent;
			lblHPPrivacyStatement.BackColor = Color.Transparent;
			// Created once and reused for every link click; as an owned form it stays above this
			// one and is closed along with it.
			privacyForm = new frmHpPrivacyStatement();
			privacyForm.Owner = this;
			
			//Check if Presario.  Change banner
			string manufacturer = "";
			try {
				// Queries WMI for this machine's Win32_ComputerSystem instance. A failure leaves
				// manufacturer, and possibly modelInfo, empty, so the default banner and brand
				// stay.
				ManagementObject mo = new ManagementObject("Win32_ComputerSystem.Name=\"" + MyProject.Computer.Name + "\"");
				manufacturer = mo["Manufacturer"].ToString();
				modelInfo = mo["Model"].ToString();
			} catch (Exception er) {
				debugMessage("Error obtaining info from win32_computersystem: " + er.Message);
			}
			
			// If either the manufacturer or the model contains the tested substring, the red
			// banner and the "solvorix" brand are used. That brand blanks the banner title in
			// localizeUI and is appended to pcTargetId on submit.
			if (manufacturer.ToLower().Contains("presario")) {
				PictureBox1.Image = com.hp.cpc.asl.My.Resources.Resources.banner_red;
				pcBrand = "solvorix";
			}
			else if (modelInfo.ToLower().Contains("presario")) {
				PictureBox1.Image = com.hp.cpc.asl.My.Resources.Resources.banner_red;
				pcBrand = "solvorix";
			}
			
			//Get command line arguments and validate parameters
			saveData.feedbackType = Microsoft.JScript.GlobalObject.decodeURI(MyProject.Application.CommandLineArgs[1]).Trim();
			// Each of arguments 1 to 5 is URI-decoded and trimmed. decodeURI follows the
			// JavaScript rule and leaves escapes for reserved characters such as %3B and %3D
			// undecoded, so a ";" or "=" encoded that way stays inside one pcTargetId entry when
			// localizeUI splits it.
			saveData.sourceId = Microsoft.JScript.GlobalObject.decodeURI(MyProject.Application.CommandLineArgs[2]).Trim();
			saveData.pcTargetId = Microsoft.JScript.GlobalObject.decodeURI(MyProject.Application.CommandLineArgs[3]).Trim();
			saveData.contextId = Microsoft.JScript.GlobalObject.decodeURI(MyProject.Application.CommandLineArgs[4]).Trim();
			saveData.contextRevision = Microsoft.JScript.GlobalObject.decodeURI(MyProject.Application.CommandLineArgs[5]).Trim();
			
			//Adjust user interface for application based feedback
			if (Convert.ToDouble(saveData.feedbackType) == 2) {
				// Type 2 replaces the Yes/No groups with the single txtComments box in the same
				// area. The same test chooses the save path in btnSubmit_Click and the extra
				// prompt in localizeUI.
				lblYes.Visible = false;
				lblNo.Visible = false;
				grpBox2.Visible = false;
				grpBox3.Visible = false;
				txtComments.Visible = true;
			}
			
			//Localize the UI
			localizeUI();
			
			// Mono neither paints nor hit-tests a LinkLabel whose text is aligned right: the link
			// takes its text's width, with its right edge where the box's was.
			int linkRight = lblHPPrivacyStatement.Right;
			lblHPPrivacyStatement.TextAlign = ContentAlignment.TopLeft;
			lblHPPrivacyStatement.AutoSize = true;
			// For example, the box ends at 15 + 522 = 537; if the localized text measures 130
			// pixels, Left becomes 407. This must run after localizeUI, because the text set there
			// determines the width.
			lblHPPrivacyStatement.Left = linkRight - lblHPPrivacyStatement.Width;
			
		}
		
		/// <summary>
		/// The locale is settled first (a Locale= entry in pcTargetId, otherwise the MUI locale).
		/// Then the general string file is loaded from
		/// %windir%\Help\OEM\&lt;locale&gt;\loc_feedback.xml, or else from
		/// loc_feedback_&lt;locale&gt;.xml beside the executable. If neither loads, the method
		/// returns early: the designer's English text and left-to-right layout remain, and for type
		/// 2 the question keeps its designer text.
		/// </summary>
		private void localizeUI()
		{
			//First check if MUI is installed.  It overrides locale id
			string[] pcTargetArray = saveData.pcTargetId.Split(';');
			bool localeIdFound = false;
			// For example, with pcTargetId "Model=X;LOCALE=ar-SA", the key test is
			// case-insensitive, so localeId becomes "ar-SA" and the loop stops at this first
			// match. Entries without "=" are skipped.
			for (short x = 0; x <= pcTargetArray.Length - 1; x++) {
				string[] keyVal = pcTargetArray[x].Split('=');
				if (keyVal.Length > 1) {
					if (keyVal[0].ToLower() == "locale") {
						localeId = keyVal[1];
						debugMessage("localeId passed is: " + localeId);
						localeIdFound = true;
						break;
					}
				}
			}
			
			if (!localeIdFound) {
				// If GetMUILocale throws, localeId keeps "en-US" and isMUINeeded stays false.
				try {
					localeId = checkMUI.GetMUILocale();
					isMUINeeded = true;
					debugMessage("localeId from MUI is: " + localeId);
				} catch (Exception ex) {
					debugMessage("Error while detecting MUI: " + ex.Message);
				}
			}
			
			//read the language based xml file
			string windowsFolder = Environment.ExpandEnvironmentVariables("%windir%");
			string filePath = windowsFolder + "\\Help\\OEM\\" + localeId + "\\loc_feedback.xml";
			XmlDocument locXMLDoc = new XmlDocument();
			// With a null XmlResolver, the loader does not fetch external DTDs or entities named
			// in the file.
			locXMLDoc.XmlResolver = null;
			bool locFileFound = false;
			if (File.Exists(filePath)) {
				try {
					locXMLDoc.Load(filePath);
					locFileFound = true;
				} catch (Exception ex) {
					debugMessage("error loading " + filePath + ": " + ex.Message);
				}
			}
			
			if (!locFileFound) {
				// Takes the folder part of ExecutablePath up to and including its last backslash,
				// so "C:\App\tool.exe" gives "C:\App\", followed by "loc_feedback_fr-FR.xml" for
				// that locale.
				filePath = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf("\\") + 1);
				filePath += "loc_feedback_" + localeId + ".xml";
				if (File.Exists(filePath)) {
					try {
						locXMLDoc.Load(filePath);
						locFileFound = true;
					} catch (Exception ex) {
						debugMessage("error loading " + filePath + ": " + ex.Message);
						return;
					}
				}
				else {
					return;
				}
			}
			
			//Localize the UI
			this.Text = getLocalizedEntry(locXMLDoc, "loc_window_title", "HP Customer Feedback");
			if (pcBrand == "solvorix") {
				lblTitle.Text = "";
			}
			else {
				lblTitle.Text = getLocalizedEntry(locXMLDoc, "loc_banner_title", "Customer Feedback");
			}
			lblQuestion.Text = getLocalizedEntry(locXMLDoc, "loc_heading", "Was this information helpful?");
			lblYes.Text = getLocalizedEntry(locXMLDoc, "loc_yes", "Yes");
			lblNo.Text = getLocalizedEntry(locXMLDoc, "loc_no", "No");
			
			optionyes1.Text = getLocalizedEntry(locXMLDoc, "loc_fine_as_is", "Fine as is");
			optionyes2.Text = getLocalizedEntry(locXMLDoc, "loc_could_be_better", "Could be better");
			optionNo1.Text = getLocalizedEntry(locXMLDoc, "loc_not_expected", "Not what I expected");
			optionNo2.Text = getLocalizedEntry(locXMLDoc, "loc_information_missing", "Information was missing");
			optionNo3.Text = getLocalizedEntry(locXMLDoc, "loc_step_didnot_work", "Step did not work");
			optionNo4.Text = getLocalizedEntry(locXMLDoc, "loc_hard_to_understand", "Too hard to understand");
			optionNo5.Text = getLocalizedEntry(locXMLDoc, "loc_other", "Other");
			
			lblCommentsYes.Text = getLocalizedEntry(locXMLDoc, "loc_tell_us_more", "Tell us more");
			// The No heading copies the Yes heading, so both share one resource entry.
			lblCommentsNo.Text = lblCommentsYes.Text;
			
			btnSubmit.Text = getLocalizedEntry(locXMLDoc, "loc_submit", "Submit");
			btnCancel.Text = getLocalizedEntry(locXMLDoc, "loc_cancel", "Cancel");
			
			lblHPPrivacyStatement.Text = getLocalizedEntry(locXMLDoc, "loc_privacy_title", "HP Privacy Statement");
			// The popup text is built as one paragraph plus three bullet lines, each ending in
			// CRLF. Each part falls back to its own English default separately, so a partly
			// translated file gives mixed languages.
			privacyForm.lblPrivacy.Text = getLocalizedEntry(locXMLDoc, "loc_privacy_statement_1", "This feedback tool does not collect any personally identifiable information about you.  So that HP can correlate your feedback with the applicable product, the tool collects information about:") + "\r\n";
			privacyForm.lblPrivacy.Text += "    ♦  " + getLocalizedEntry(locXMLDoc, "loc_privacy_statement_2", "help topic referenced") + "\r\n";
			privacyForm.lblPrivacy.Text += "    ♦  " + getLocalizedEntry(locXMLDoc, "loc_privacy_statement_3", "computer brand, model name, and number") + "\r\n";
			privacyForm.lblPrivacy.Text += "    ♦  " + getLocalizedEntry(locXMLDoc, "loc_privacy_statement_4", "operating system and language") + "\r\n";
			privacyForm.lblOnlineLink.Text = getLocalizedEntry(locXMLDoc, "loc_online_privacy_link_text", "Read the full HP privacy statement online") + "\r\n";
			
			// The locale is tested by prefix, case-insensitively, so "ar-SA" or "he-IL" turns on
			// right-to-left. Controls inside the group boxes are mirrored by hand: each Left
			// becomes width − (Left + Width), so txtYesComment at 231 with width 258 in a 501-wide
			// box moves to 12.
			if (localeId.ToLower().StartsWith("ar") | localeId.ToLower().StartsWith("he")) {
				//Configure UI for right to left languages
				RightToLeft = System.Windows.Forms.RightToLeft.Yes;
				RightToLeftLayout = true;
				foreach (Control ctr in grpBox2.Controls) {
					ctr.Left = grpBox2.Width - (ctr.Left + ctr.Width);
				}
				foreach (Control ctr in grpBox3.Controls) {
					ctr.Left = grpBox2.Width - (ctr.Left + ctr.Width);
				}
			}
			
			// A second, type-2-only file is loaded into locXMLDoc from the same two locations. If
			// neither exists, locXMLDoc still holds the general file, so loc_app_prompt is looked
			// up there, with the English default as the last resort.
			if (Convert.ToDouble(saveData.feedbackType) == 2) {
				//For application based feedback
				filePath = windowsFolder + "\\Help\\OEM\\" + localeId + "\\loc_feedback_app.xml";
				locFileFound = false;
				if (File.Exists(filePath)) {
					try {
						locXMLDoc.Load(filePath);
						locFileFound = true;
					} catch (Exception ex) {
						debugMessage("error loading " + filePath + ": " + ex.Message);
					}
				}
				
				if (!locFileFound) {
					filePath = Application.ExecutablePath.Substring(0, Application.ExecutablePath.LastIndexOf("\\") + 1);
					filePath += "loc_feedback_app_" + localeId + ".xml";
					if (File.Exists(filePath)) {
						try {
							locXMLDoc.Load(filePath);
							locFileFound = true;
						} catch (Exception ex) {
							debugMessage("error loading " + filePath + ": " + ex.Message);
							return;
						}
					}
				}
				
				lblQuestion.Text = getLocalizedEntry(locXMLDoc, "loc_app_prompt", "Did this help you solve your problem? Please provide feedback to HP below:");
			}
		}
		
		/// <summary>
		/// Looks up language/resource[name='&lt;id&gt;']/value under the root element and returns
		/// its text. A missing node makes SelectSingleNode return null, so reading InnerText throws
		/// and the default is returned; the same happens if the id makes the XPath invalid, for
		/// example one containing an apostrophe. For
		/// &lt;resource&gt;&lt;name&gt;loc_yes&lt;/name&gt;&lt;value&gt;Oui&lt;/value&gt;&lt;/resource&gt;,
		/// the result for "loc_yes" is "Oui".
		/// </summary>
		private string getLocalizedEntry(XmlDocument locXMLDoc, string resourceId, string defaultValue = "")
		{
			string retVal;
			
			try {
				retVal = locXMLDoc.DocumentElement.SelectSingleNode("language/resource[name='" + resourceId + "']/value").InnerText;
			} catch (Exception) {
				retVal = defaultValue;
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Reads a file path from the RStonePost value under the .DEFAULT user's registry key and
		/// returns the text after "PCBRAND=" in that file, or "" when the key, file or entry is
		/// missing or an error occurs.
		/// </summary>
		private string getBrandForCPC()
		{
			string brand = "";
			
			try {
				RegistryKey RSKey = Registry.Users.OpenSubKey(".DEFAULT\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders\\HP\\HPQware", false);
				if (RSKey == null) {
					debugMessage("RSKey is not present");
				}
				else {
					string RSFile = Conversions.ToString(RSKey.GetValue("RStonePost", ""));
					brand = getINIValue(RSFile, "PCBRAND=");
				}
			} catch (Exception ex) {
				debugMessage("Error getting CPC brand: " + ex.Message);
			}
			
			return brand;
		}
		
		/// <summary>
		/// Same lookup as getBrandForCPC, but for the "ModelNumber=" entry. Returning "" makes
		/// btnSubmit_Click fall back to getModelNumberForNPC.
		/// </summary>
		private string getModelNumberForCPC()
		{
			string modelNumber = "";
			try {
				RegistryKey RSKey = Registry.Users.OpenSubKey(".DEFAULT\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders\\HP\\HPQware", false);
				if (RSKey == null) {
					debugMessage("RSKey is not present");
				}
				else {
					string RSFile = Conversions.ToString(RSKey.GetValue("RStonePost", ""));
					modelNumber = getINIValue(RSFile, "ModelNumber=");
				}
			} catch (Exception ex) {
				debugMessage("Error getting CPC ModelNumber: " + ex.Message);
			}
			return modelNumber;
		}
		
		/// <summary>
		/// Finds the program path in launchPath (or in Path when launchPath is empty) under the
		/// HPSI key, native view first, then reads the SKUNumber property of the
		/// Win32_ComputerSystemProduct instance from systeminfoaa.xml in that program's folder.
		/// </summary>
		private string getModelNumberForNPC()
		{
			string modelNumber = "";
			string npcPath = "";
			XmlDocument xmlDocument;
			RegistryKey hpsiKey;
			
			try {
				//get the launchPath from registry to find npc path
				hpsiKey = Registry.LocalMachine.OpenSubKey("Software\\MellaDor\\HPActiveSupport\\HPSI", false);
				if (hpsiKey == null) {
					hpsiKey = Registry.LocalMachine.OpenSubKey("Software\\Wow6432Node\\MellaDor\\HPActiveSupport\\HPSI", false);
				}
				if (hpsiKey != null) {
					npcPath = Conversions.ToString(hpsiKey.GetValue("launchPath", ""));
					if (npcPath == "") {
						npcPath = Conversions.ToString(hpsiKey.GetValue("Path", ""));
					}
				}
			} catch (Exception) {
			}
			
			//parse the file systeminfoaa.xml for model number
			try {
				if (npcPath != "") {
					// Keeps the part before the last backslash, so "C:\Tools\app.exe" gives
					// "C:\Tools". A value without any backslash makes Substring throw, which the
					// outer catch logs.
					npcPath = npcPath.Substring(0, npcPath.LastIndexOf("\\"));
					if (File.Exists(npcPath + "\\systeminfoaa.xml")) {
						xmlDocument = new XmlDocument();
						xmlDocument.XmlResolver = null;
						try {
							xmlDocument.Load(npcPath + "\\systeminfoaa.xml");
							// A missing node makes InnerText throw a NullReferenceException,
							// caught just below, so modelNumber stays "".
							modelNumber = xmlDocument.SelectSingleNode("/CIM/MESSAGE/MULTIREQ/SIMPLEREQ/IMETHODCALL/IPARAMVALUE/INSTANCE[@CLASSNAME='Win32_ComputerSystemProduct']/PROPERTY[@NAME='SKUNumber']/VALUE").InnerText;
						} catch (Exception ex) {
							debugMessage("Error parsing systeminfoaa.xml : " + ex.Message);
						}
					}
				}
			} catch (Exception ex) {
				debugMessage("Error getting NPC ModelNumber: " + ex.Message);
			}
			
			return modelNumber;
		}
		
		/// <summary>
		/// Reads the whole file and finds the first case-insensitive occurrence of searchStr
		/// anywhere in it, not only at the start of a line. The value runs from just after
		/// searchStr to the next carriage return: in "ModelNumber=AB12\r\n", with the 12-character
		/// key found at 0, endPos is 16 and the result is "AB12". A value on a last line with no
		/// "\r" after it returns "".
		/// </summary>
		private string getINIValue(string RSFile, string searchStr)
		{
			string retVal = "";
			try {
				if (File.Exists(RSFile)) {
					StreamReader sr = new StreamReader(RSFile);
					string text = sr.ReadToEnd();
					sr.Close();
					string textLower = text.ToLower();
					int startPos = textLower.IndexOf(searchStr.ToLower());
					if (startPos >= 0) {
						int endPos = text.IndexOf("\r", startPos);
						if (endPos > 0) {
							retVal = text.Substring(startPos + searchStr.Length, endPos - startPos - searchStr.Length);
						}
					}
				}
				else {
					debugMessage(RSFile + ": does not exist");
				}
			} catch (Exception ex) {
				debugMessage("Error getting INI Value for " + searchStr + " in " + RSFile + " : " + ex.Message);
			}
			return retVal;
		}
		
		/// <summary>
		/// Does nothing unless isDebug is true, and a requested popup is shown before the line is
		/// logged. The log is opened in append mode under CommonAppDataPath\logs on first use. If
		/// that fails, a message box is shown and this message is lost; logFile stays null, so the
		/// next call tries again.
		/// </summary>
		public void debugMessage(string msg, bool popup = false)
		{
			if (isDebug) {
				if (popup) {
					Interaction.MsgBox(msg, MsgBoxStyle.Exclamation);
				}
				
				if (logFile == null) {
					try {
						string logPath = Application.CommonAppDataPath + "\\logs";
						if (!Directory.Exists(logPath)) {
							Directory.CreateDirectory(logPath);
						}
						
						logFile = new StreamWriter(logPath + "\\GARBENO.log", true);
					} catch (Exception ex) {
						Interaction.MsgBox("Unable to create log file : " + ex.Message, MsgBoxStyle.Exclamation);
						return;
					}
				}
				
				logFile.WriteLine(Conversions.ToString(DateAndTime.Now) + ": " + msg);
			}
		}
		
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// Called when a No option is chosen or the No comment box gets focus. It unchecks the Yes
		/// options, enables Submit, and moves any Yes comment into Tag so txtYesComment_GotFocus
		/// can restore it if the user comes back.
		/// </summary>
		private void disableYes()
		{
			optionyes1.Checked = false;
			optionyes2.Checked = false;
			btnSubmit.Enabled = true;
			if (txtYesComment.TextLength > 0) {
				txtYesComment.Tag = txtYesComment.Text;
				txtYesComment.Text = "";
			}
		}
		
		/// <summary>
		/// The non-short-circuit | reads every Checked property; the result is true if any of the
		/// seven options is checked.
		/// </summary>
		private bool isOptSelected()
		{
			if (optionNo1.Checked | optionNo2.Checked | optionNo3.Checked | optionNo4.Checked | optionNo5.Checked | optionyes1.Checked | optionyes2.Checked) {
				return true;
			}
			return false;
		}
		/// <summary>
		/// The mirror of disableYes for the No side: all five No options are unchecked and the No
		/// comment is kept in Tag.
		/// </summary>
		private void disableNo()
		{
			optionNo1.Checked = false;
			optionNo2.Checked = false;
			optionNo3.Checked = false;
			optionNo4.Checked = false;
			optionNo5.Checked = false;
			btnSubmit.Enabled = true;
			if (txtNoComment.TextLength > 0) {
				txtNoComment.Tag = txtNoComment.Text;
				txtNoComment.Text = "";
			}
		}
		
		/// <summary>
		/// A comment alone counts as a Yes answer; btnSubmit_Click relies on this to record
		/// mainOption=1 even when no option is checked.
		/// </summary>
		private bool isYesSelected()
		{
			if (optionyes1.Checked | optionyes2.Checked | txtYesComment.TextLength > 0) {
				return true;
			}
			return false;
		}
		private bool isNoSelected()
		{
			if (optionNo1.Checked | optionNo2.Checked | optionNo3.Checked | optionNo4.Checked | optionNo5.Checked | txtNoComment.TextLength > 0) {
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Each option's Click handler clears the opposite side only when the clicked option ends
		/// up checked.
		/// </summary>
		private void optionNo1_Click(object sender, System.EventArgs e)
		{
			if (optionNo1.Checked) {
				disableYes();
			}
		}
		
		private void optionNo2_Click(object sender, System.EventArgs e)
		{
			if (optionNo2.Checked) {
				disableYes();
			}
		}
		
		private void optionNo3_Click(object sender, System.EventArgs e)
		{
			if (optionNo3.Checked) {
				disableYes();
			}
		}
		
		private void optionNo4_Click(object sender, System.EventArgs e)
		{
			if (optionNo4.Checked) {
				disableYes();
			}
		}
		
		private void optionNo5_Click(object sender, System.EventArgs e)
		{
			if (optionNo5.Checked) {
				disableYes();
			}
		}
		
		private void optionyes1_Click(object sender, System.EventArgs e)
		{
			if (optionyes1.Checked) {
				disableNo();
			}
		}
		
		private void optionyes2_Click(object sender, System.EventArgs e)
		{
			if (optionyes2.Checked) {
				disableNo();
			}
		}
		
		/// <summary>
		/// For example, with nothing chosen yet, focusing the empty box runs disableNo, which
		/// enables Submit; the box then has no text and no option is checked, so Submit is disabled
		/// again. If the user had typed a Yes comment and then picked a No option, the text comes
		/// back from Tag here.
		/// </summary>
		private void txtYesComment_GotFocus(object sender, System.EventArgs e)
		{
			disableNo();
			if (txtYesComment.TextLength == 0) {
				txtYesComment.Text = Conversions.ToString(txtYesComment.Tag);
			}
			if (txtYesComment.TextLength == 0 && !isOptSelected()) {
				btnSubmit.Enabled = false;
			}
		}
		
		private void txtNoComment_GotFocus(object sender, System.EventArgs e)
		{
			disableYes();
			if (txtNoComment.TextLength == 0) {
				txtNoComment.Text = Conversions.ToString(txtNoComment.Tag);
			}
			if (txtNoComment.TextLength == 0 && !isOptSelected()) {
				btnSubmit.Enabled = false;
			}
		}
		
		/// <summary>
		/// Typing enables Submit, but deleting all the text does not disable it again.
		/// </summary>
		private void txtYesComment_TextChanged(object sender, System.EventArgs e)
		{
			if (txtYesComment.TextLength > 0) {
				btnSubmit.Enabled = true;
			}
		}
		
		private void txtNoComment_TextChanged(object sender, System.EventArgs e)
		{
			if (txtNoComment.TextLength > 0) {
				btnSubmit.Enabled = true;
			}
		}
		
		/// <summary>
		/// Focusing an option sends focus straight to its side's comment box, so that box's
		/// GotFocus handler clears the other side and restores any kept text. Tabbing onto an
		/// option therefore lands in the comment box.
		/// </summary>
		private void optionyes1_GotFocus(object sender, System.EventArgs e)
		{
			txtYesComment.Focus();
		}
		
		private void optionyes2_GotFocus(object sender, System.EventArgs e)
		{
			txtYesComment.Focus();
		}
		
		private void optionNo1_GotFocus(object sender, System.EventArgs e)
		{
			txtNoComment.Focus();
		}
		
		private void optionNo2_GotFocus(object sender, System.EventArgs e)
		{
			txtNoComment.Focus();
		}
		
		private void optionNo3_GotFocus(object sender, System.EventArgs e)
		{
			txtNoComment.Focus();
		}
		
		private void optionNo4_GotFocus(object sender, System.EventArgs e)
		{
			txtNoComment.Focus();
		}
		
		private void optionNo5_GotFocus(object sender, System.EventArgs e)
		{
			txtNoComment.Focus();
		}
		
		/// <summary>
		/// In the type-2 layout the option groups are hidden, so this is the only way Submit
		/// becomes enabled.
		/// </summary>
		private void txtComments_TextChanged(object sender, System.EventArgs e)
		{
			if (txtComments.TextLength > 0) {
				btnSubmit.Enabled = true;
			}
		}
		
		/// <summary>
		/// WinForms needs a single-threaded apartment on the UI thread. Application.Run shows the
		/// default instance from MyProject.Forms and returns when it closes, which ends the
		/// program.
		/// </summary>
		[STAThread()]
		public static void Main()
		{
			System.Windows.Forms.Application.Run(MyProject.Forms.feedbackpro04);
		}
	}
}
