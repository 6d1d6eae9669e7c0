/*
 * Lets the user pick one of four diary page layouts (a month, a week, a day, or a week over two
 * pages) and a date range, then prints or previews that diary through one PrintDocument. Choosing
 * a layout stores its code in printFormat, resets the start to today, snaps start and end to that
 * layout's boundaries, and enables the date and print controls. The date buttons share one date
 * dialog and snap whatever is picked. Each print or preview first calls setPrintVariable to reset
 * the counters and the page total. The PrintPage handler then draws one page per call, moving the
 * shared daysElapsed offset on, until the total is reached.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DiGen
{
	/// <summary>
	/// All selection and print progress lives in fields of this form, and the print handler both
	/// reads and changes them, so a print job depends on this instance's state from
	/// setPrintVariable through the last page.
	/// </summary>
	public class mnfrmDiGen : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Button btnPreview;
		private System.Windows.Forms.Button btnGenerate;
		private System.Windows.Forms.Button btnQuit;
		private System.Windows.Forms.Label lblcopyright;
		private System.Windows.Forms.GroupBox gbxFormat;
		private System.Windows.Forms.GroupBox gbxStartEndDates;
		private System.Windows.Forms.TextBox tbxInfo;
		private System.Windows.Forms.RadioButton rbtnLongForm;
		private System.Windows.Forms.RadioButton rbtnMedForm;
		private System.Windows.Forms.Button btnEndDate;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Button btnStartDate;
		private System.Windows.Forms.Label lblStartDate;
		/// <summary>
		/// Starts checked, matching the initial value of printCoverSheet.
		/// </summary>
		private System.Windows.Forms.CheckBox cbxCoverSheet;
		private System.Windows.Forms.PrintPreviewDialog ppDlg;
		private System.Windows.Forms.PrintDialog prDlg;
		/// <summary>
		/// Placed at the same location and size as tbxInfo, so when made visible by a hover handler
		/// it covers the info text.
		/// </summary>
		private System.Windows.Forms.PictureBox pbPageImg;
		private System.Windows.Forms.RadioButton rbtnStdPlus;
		private System.Windows.Forms.RadioButton rbtnShortForm;
		private System.Windows.Forms.Button btnAbout;

		public mnfrmDiGen()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Wired here rather than in InitializeComponent because myPrintDoc is a plain field;
			// its initializer has already run before the constructor body, so it is not null.
			myPrintDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler( this.myPrintDoc_PrintPage );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class disposes the form's child controls.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mnfrmDiGen));
			this.btnPreview = new System.Windows.Forms.Button();
			this.btnGenerate = new System.Windows.Forms.Button();
			this.btnQuit = new System.Windows.Forms.Button();
			this.lblcopyright = new System.Windows.Forms.Label();
			this.gbxFormat = new System.Windows.Forms.GroupBox();
			this.rbtnShortForm = new System.Windows.Forms.RadioButton();
			this.rbtnStdPlus = new System.Windows.Forms.RadioButton();
			this.rbtnLongForm = new System.Windows.Forms.RadioButton();
			this.rbtnMedForm = new System.Windows.Forms.RadioButton();
			this.gbxStartEndDates = new System.Windows.Forms.GroupBox();
			this.btnEndDate = new System.Windows.Forms.Button();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.btnStartDate = new System.Windows.Forms.Button();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.tbxInfo = new System.Windows.Forms.TextBox();
			this.cbxCoverSheet = new System.Windows.Forms.CheckBox();
			this.ppDlg = new System.Windows.Forms.PrintPreviewDialog();
			this.prDlg = new System.Windows.Forms.PrintDialog();
			this.pbPageImg = new System.Windows.Forms.PictureBox();
			this.btnAbout = new System.Windows.Forms.Button();
			this.gbxFormat.SuspendLayout();
			this.gbxStartEndDates.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbPageImg)).BeginInit();
			this.SuspendLayout();
			// 
			// btnPreview
			// 
			this.btnPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPreview.Location = new System.Drawing.Point(23, 390);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(110, 30);
			this.btnPreview.TabIndex = 9;
			this.btnPreview.Text = "Preview Diary";
			this.btnPreview.UseVisualStyleBackColor = true;
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// btnGenerate
			// 
			this.btnGenerate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnGenerate.Location = new System.Drawing.Point(163, 390);
			this.btnGenerate.Name = "btnGenerate";
			this.btnGenerate.Size = new System.Drawing.Size(110, 30);
			this.btnGenerate.TabIndex = 10;
			this.btnGenerate.Text = "Print Diary";
			this.btnGenerate.UseVisualStyleBackColor = true;
			this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
			// 
			// btnQuit
			// 
			this.btnQuit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnQuit.Location = new System.Drawing.Point(451, 390);
			this.btnQuit.Name = "btnQuit";
			this.btnQuit.Size = new System.Drawing.Size(110, 30);
			this.btnQuit.TabIndex = 11;
			this.btnQuit.Text = "Quit DiGen";
			this.btnQuit.UseVisualStyleBackColor = true;
			this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
			// 
			// lblcopyright
			// 
			this.lblcopyright.BackColor = System.Drawing.Color.Transparent;
			this.lblcopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblcopyright.Location = new System.Drawing.Point(12, 438);
			this.lblcopyright.Name = "lblcopyright";
			this.lblcopyright.Size = new System.Drawing.Size(564, 16);
			this.lblcopyright.TabIndex = 0;
			this.lblcopyright.Text = "Diary Generator (DiGen) - Copyright (c) 2014 BrariVel";
			this.lblcopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gbxFormat
			// 
			this.gbxFormat.BackColor = System.Drawing.Color.Transparent;
			this.gbxFormat.Controls.Add(this.rbtnShortForm);
			this.gbxFormat.Controls.Add(this.rbtnStdPlus);
			this.gbxFormat.Controls.Add(this.rbtnLongForm);
			this.gbxFormat.Controls.Add(this.rbtnMedForm);
			this.gbxFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbxFormat.Location = new System.Drawing.Point(23, 17);
			this.gbxFormat.Name = "gbxFormat";
			this.gbxFormat.Size = new System.Drawing.Size(250, 118);
			this.gbxFormat.TabIndex = 1;
			this.gbxFormat.TabStop = false;
			this.gbxFormat.Text = "Page Format";
			// 
			// rbtnShortForm
			// 
			this.rbtnShortForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbtnShortForm.Location = new System.Drawing.Point(20, 20);
			this.rbtnShortForm.Name = "rbtnShortForm";
			this.rbtnShortForm.Size = new System.Drawing.Size(224, 20);
			this.rbtnShortForm.TabIndex = 2;
			this.rbtnShortForm.Text = "Short Form (1 Month per Page)";
			this.rbtnShortForm.UseVisualStyleBackColor = true;
			this.rbtnShortForm.MouseLeave += new System.EventHandler(this.onHoverOutSFShow);
			this.rbtnShortForm.MouseEnter += new System.EventHandler(this.onHoverSFShow);
			this.rbtnShortForm.CheckedChanged += new System.EventHandler(this.rbtnShortForm_CheckedChanged);
			// 
			// rbtnStdPlus
			// 
			this.rbtnStdPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbtnStdPlus.Location = new System.Drawing.Point(20, 68);
			this.rbtnStdPlus.Name = "rbtnStdPlus";
			this.rbtnStdPlus.Size = new System.Drawing.Size(224, 20);
			this.rbtnStdPlus.TabIndex = 5;
			this.rbtnStdPlus.Text = "Std Plus (7 Days over 2 Pages)";
			this.rbtnStdPlus.UseVisualStyleBackColor = true;
			this.rbtnStdPlus.MouseLeave += new System.EventHandler(this.onHoverOutStdPlusFormatShow);
			this.rbtnStdPlus.MouseEnter += new System.EventHandler(this.onHoverStdPlusFormatShow);
			this.rbtnStdPlus.CheckedChanged += new System.EventHandler(this.rbtnStdPlus_CheckedChanged);
			// 
			// rbtnLongForm
			// 
			this.rbtnLongForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbtnLongForm.Location = new System.Drawing.Point(20, 92);
			this.rbtnLongForm.Name = "rbtnLongForm";
			this.rbtnLongForm.Size = new System.Drawing.Size(210, 20);
			this.rbtnLongForm.TabIndex = 4;
			this.rbtnLongForm.Text = "Long Form (1 Day per Page)";
			this.rbtnLongForm.UseVisualStyleBackColor = true;
			this.rbtnLongForm.MouseLeave += new System.EventHandler(this.onHoverOutLFShow);
			this.rbtnLongForm.MouseEnter += new System.EventHandler(this.onHoverLFShow);
			this.rbtnLongForm.CheckedChanged += new System.EventHandler(this.rbtnLongForm_CheckedChanged);
			// 
			// rbtnMedForm
			// 
			this.rbtnMedForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbtnMedForm.Location = new System.Drawing.Point(20, 44);
			this.rbtnMedForm.Name = "rbtnMedForm";
			this.rbtnMedForm.Size = new System.Drawing.Size(210, 20);
			this.rbtnMedForm.TabIndex = 3;
			this.rbtnMedForm.Text = "Std Form (7 Days per Page)";
			this.rbtnMedForm.UseVisualStyleBackColor = true;
			this.rbtnMedForm.MouseLeave += new System.EventHandler(this.onHoverOutStdFShow);
			this.rbtnMedForm.MouseEnter += new System.EventHandler(this.onHoverStdFShow);
			this.rbtnMedForm.CheckedChanged += new System.EventHandler(this.rbtnMedForm_CheckedChanged);
			// 
			// gbxStartEndDates
			// 
			this.gbxStartEndDates.BackColor = System.Drawing.Color.Transparent;
			this.gbxStartEndDates.Controls.Add(this.btnEndDate);
			this.gbxStartEndDates.Controls.Add(this.lblEndDate);
			this.gbxStartEndDates.Controls.Add(this.btnStartDate);
			this.gbxStartEndDates.Controls.Add(this.lblStartDate);
			this.gbxStartEndDates.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbxStartEndDates.Location = new System.Drawing.Point(23, 155);
			this.gbxStartEndDates.Name = "gbxStartEndDates";
			this.gbxStartEndDates.Size = new System.Drawing.Size(250, 167);
			this.gbxStartEndDates.TabIndex = 5;
			this.gbxStartEndDates.TabStop = false;
			this.gbxStartEndDates.Text = "My Diary Dates";
			// 
			// btnEndDate
			// 
			this.btnEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEndDate.Location = new System.Drawing.Point(55, 126);
			this.btnEndDate.Name = "btnEndDate";
			this.btnEndDate.Size = new System.Drawing.Size(140, 30);
			this.btnEndDate.TabIndex = 7;
			this.btnEndDate.Text = "Change EndDate";
			this.btnEndDate.UseVisualStyleBackColor = true;
			this.btnEndDate.Click += new System.EventHandler(this.btnEndDate_Click);
			// 
			// lblEndDate
			// 
			this.lblEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEndDate.Location = new System.Drawing.Point(9, 94);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(235, 20);
			this.lblEndDate.TabIndex = 2;
			this.lblEndDate.Text = "Current End Date : ";
			this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnStartDate
			// 
			this.btnStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnStartDate.Location = new System.Drawing.Point(55, 55);
			this.btnStartDate.Name = "btnStartDate";
			this.btnStartDate.Size = new System.Drawing.Size(140, 30);
			this.btnStartDate.TabIndex = 6;
			this.btnStartDate.Text = "Change StartDate";
			this.btnStartDate.UseVisualStyleBackColor = true;
			this.btnStartDate.Click += new System.EventHandler(this.btnStartDate_Click);
			// 
			// lblStartDate
			// 
			this.lblStartDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStartDate.Location = new System.Drawing.Point(6, 24);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(238, 20);
			this.lblStartDate.TabIndex = 0;
			this.lblStartDate.Text = "Current Start Date : ";
			this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tbxInfo
			// 
			this.tbxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tbxInfo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tbxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxInfo.Location = new System.Drawing.Point(300, 20);
			this.tbxInfo.Multiline = true;
			this.tbxInfo.Name = "tbxInfo";
			this.tbxInfo.ReadOnly = true;
			this.tbxInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbxInfo.Size = new System.Drawing.Size(261, 342);
			this.tbxInfo.TabIndex = 0;
			this.tbxInfo.TabStop = false;
			this.tbxInfo.Text = resources.GetString("tbxInfo.Text");
			this.tbxInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// cbxCoverSheet
			// 
			this.cbxCoverSheet.BackColor = System.Drawing.Color.Transparent;
			this.cbxCoverSheet.Checked = true;
			this.cbxCoverSheet.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxCoverSheet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbxCoverSheet.Location = new System.Drawing.Point(78, 340);
			this.cbxCoverSheet.Name = "cbxCoverSheet";
			this.cbxCoverSheet.Size = new System.Drawing.Size(140, 22);
			this.cbxCoverSheet.TabIndex = 8;
			this.cbxCoverSheet.Text = "Print Cover Sheet";
			this.cbxCoverSheet.UseVisualStyleBackColor = false;
			this.cbxCoverSheet.CheckedChanged += new System.EventHandler(this.cbxCoverSheet_CheckedChanged);
			// 
			// ppDlg
			// 
			this.ppDlg.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.ppDlg.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.ppDlg.ClientSize = new System.Drawing.Size(400, 300);
			this.ppDlg.Enabled = true;
			this.ppDlg.Icon = ((System.Drawing.Icon)(resources.GetObject("ppDlg.Icon")));
			this.ppDlg.Name = "ppDlg";
			this.ppDlg.ShowIcon = false;
			this.ppDlg.Visible = false;
			// 
			// prDlg
			// 
			this.prDlg.UseEXDialog = true;
			// 
			// pbPageImg
			// 
			this.pbPageImg.BackColor = System.Drawing.Color.Transparent;
			this.pbPageImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbPageImg.Image = ((System.Drawing.Image)(resources.GetObject("pbPageImg.Image")));
			this.pbPageImg.Location = new System.Drawing.Point(300, 20);
			this.pbPageImg.Name = "pbPageImg";
			this.pbPageImg.Size = new System.Drawing.Size(261, 342);
			this.pbPageImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbPageImg.TabIndex = 12;
			this.pbPageImg.TabStop = false;
			this.pbPageImg.Visible = false;
			// 
			// btnAbout
			// 
			this.btnAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAbout.Location = new System.Drawing.Point(310, 390);
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.Size = new System.Drawing.Size(110, 30);
			this.btnAbout.TabIndex = 13;
			this.btnAbout.Text = "About DiGen";
			this.btnAbout.UseVisualStyleBackColor = true;
			this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
			// 
			// mnfrmDiGen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::DiGen.Properties.Resources.bk;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(585, 454);
			this.Controls.Add(this.btnAbout);
			this.Controls.Add(this.pbPageImg);
			this.Controls.Add(this.cbxCoverSheet);
			this.Controls.Add(this.gbxStartEndDates);
			this.Controls.Add(this.gbxFormat);
			this.Controls.Add(this.lblcopyright);
			this.Controls.Add(this.btnQuit);
			this.Controls.Add(this.btnGenerate);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.tbxInfo);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "mnfrmDiGen";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Diary Generator (DiGen)  From BrariVel";
			this.Load += new System.EventHandler(this.mnfrmDiGen_Load);
			this.gbxFormat.ResumeLayout(false);
			this.gbxStartEndDates.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbPageImg)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// A single dialog instance serves both date buttons, so limits such as MinimumDate set by
		/// normalizeStartDate stay on it between openings.
		/// </summary>
		private frmDateDialog DDialog = new frmDateDialog();
		private static FontFamily printFonts = new FontFamily("Microsoft Sans Serif");

		/// <summary>
		/// One document is used for both printing and preview; the PrintController is replaced
		/// before each use.
		/// </summary>
		private System.Drawing.Printing.PrintDocument myPrintDoc = new PrintDocument();
		/// <summary>
		/// Point sizes are fixed, so text size on paper does not depend on screen scaling.
		/// </summary>
		private System.Drawing.Font printFont10 = new Font(printFonts, 10, FontStyle.Regular, GraphicsUnit.Point);
		private System.Drawing.Font printFont12 = new Font(printFonts, 12, FontStyle.Regular, GraphicsUnit.Point);
		private System.Drawing.Font printFont16 = new Font(printFonts, 16, FontStyle.Regular, GraphicsUnit.Point);
		private System.Drawing.Font printFont20 = new Font(printFonts, 20, FontStyle.Regular, GraphicsUnit.Point);
		private System.Drawing.Font printFont24 = new Font(printFonts, 24, FontStyle.Regular, GraphicsUnit.Point);
		private System.Drawing.Font printFont48 = new Font(printFonts, 48, FontStyle.Regular, GraphicsUnit.Point);

		/// <summary>
		/// The black pen draws borders and dividers; the light gray pen draws the writing lines.
		/// </summary>
		private System.Drawing.Pen myBPen = new Pen(Color.Black);
		private System.Drawing.Pen myGPen = new Pen(Color.LightGray);

		/// <summary>
		/// Only the alignment properties are set, and that happens at the start of every PrintPage
		/// call.
		/// </summary>
		private System.Drawing.StringFormat strcenter = new StringFormat();
		private System.Drawing.StringFormat strright = new StringFormat();
		private System.Drawing.StringFormat strleft = new StringFormat();
		private System.Drawing.StringFormat bottomAlign = new StringFormat();
		/// <summary>
		/// Page coordinates are in the printer's default units (hundredths of an inch), measured
		/// from the top-left margin because OriginAtMargins is set.
		/// </summary>
		private Rectangle headerbox = new Rectangle(0, 0, 730, 35);
		private Rectangle dayOfYr = new Rectangle(5, 0, 160, 32);
		private Rectangle footerbox = new Rectangle(0, 1040, 730, 20);
		/// <summary>
		/// Negative x values place the punch-hole marks to the left of the origin, inside the
		/// 60-unit left margin.
		/// </summary>
		private Rectangle topPunchHole = new Rectangle(-30, 360, 40, 40);
		private Rectangle midMarker = new Rectangle(-40, 520, 50, 50);
		private Rectangle botPunchHole = new Rectangle(-30, 680, 40, 40);
		/// <summary>
		/// These boxes are used only by the cover sheet.
		/// </summary>
		private Rectangle hdbox = new Rectangle(25, 140, 720, 90);
		private Rectangle dtbox = new Rectangle(25, 285, 720, 100);
		private Rectangle typebox = new Rectangle(25, 380, 720, 30);
		private Rectangle TagLine = new Rectangle(25, 470, 720, 50);
		private Rectangle myaddress = new Rectangle(25, 510, 720, 300);
		private Rectangle dlbox2 = new Rectangle(25, 830, 720, 40);
		private Rectangle cpboxcs = new Rectangle(25, 1035, 720, 20);
		/// <summary>
		/// Full weekday name, short month, two-digit day, four-digit year.
		/// </summary>
		private string dateOutputFormat = "dddd MMM dd yyyy";
		private string longFormDateFormat = "dddd MMMM dd";
		private string monthOutputF = "MMMM";
		/// <summary>
		/// Both dates form an inclusive range; page counts add one day to the difference.
		/// </summary>
		private System.DateTime startDateInUse = DateTime.Today;
		private System.DateTime endDateInUse = DateTime.Today;
		/// <summary>
		/// printCoverSheet follows the checkbox. coversheetReq is the per-job flag, set from it in
		/// setPrintVariable and cleared once the cover page is drawn.
		/// </summary>
		private bool printCoverSheet = true;
		private bool coversheetReq = false;
		/// <summary>
		/// Layout codes: 1 month per page, 2 week per page, 3 day per page, 4 week over two pages.
		/// </summary>
		private int printFormat = 2;
		private int totalPagesToPrint = 0;
		private int pagesPrinted = 0;
		private int daysElapsed = 0;
		/// <summary>
		/// Tells layout 4 which half of the week comes next: 1 for Monday–Thursday, 2 for
		/// Friday–Sunday.
		/// </summary>
		private int stdPlusPageNum = 1;

		/// <summary>
		/// Only the format group starts enabled, and no layout is preselected, so dates and
		/// printing stay unavailable until a layout radio button is changed. The end label is
		/// computed from today with makeEndOfNextYear; endDateInUse itself stays unchanged here.
		/// </summary>
		private void mnfrmDiGen_Load(object sender, System.EventArgs e)
		{
			cbxCoverSheet.Enabled = false;
			gbxFormat.Enabled = true;
			rbtnMedForm.Checked = false;
			rbtnLongForm.Checked = false;
			rbtnStdPlus.Checked = false;
			rbtnShortForm.Checked = false;
			gbxStartEndDates.Enabled = false;
			lblStartDate.Text = "Current Start Date : " + startDateInUse.ToString("ddd dd MMM yyyy");
			lblEndDate.Text = "Current End Date : " + makeEndOfNextYear(endDateInUse).ToString("ddd dd MMM yyyy");
			btnGenerate.Enabled = false;
			btnPreview.Enabled = false;
			btnQuit.Enabled=true;
		}

		/// <summary>
		/// Every layout handler follows the same steps. It sets the code, drops any custom start in
		/// favour of today, snaps both dates through setDates, and enables the controls.
		/// </summary>
		private void rbtnMedForm_CheckedChanged(object sender, System.EventArgs e)
		{
			printFormat = 2;
			startDateInUse = DateTime.Today;
			setDates();
			turnOnButtons();
		}

		private void rbtnLongForm_CheckedChanged(object sender, System.EventArgs e)
		{
			printFormat = 3;
			startDateInUse = DateTime.Today;
			setDates();
			turnOnButtons();
		}

		private void rbtnStdPlus_CheckedChanged(object sender, System.EventArgs e)
		{
			printFormat = 4;
			startDateInUse = DateTime.Today;
			setDates();
			turnOnButtons();
		}

		private void rbtnShortForm_CheckedChanged(object sender, System.EventArgs e)
		{
			printFormat = 1;
			startDateInUse = DateTime.Today;
			setDates();
			turnOnButtons();
		}

		/// <summary>
		/// After OK, normalizeStartDate snaps the picked start and recomputes the end in every
		/// layout. Any end chosen earlier is replaced. For example, in the weekly layout, picking a
		/// Wednesday gives the Monday two days earlier as the start and the following Sunday as the
		/// end.
		/// </summary>
		private void btnStartDate_Click(object sender, System.EventArgs e)
		{
			DDialog.Text = "DiGen - Set Start Date";
			DialogResult dlgR = DDialog.ShowDialog();
			if (dlgR == DialogResult.OK)
			{
				startDateInUse = DDialog.DatePickedVal;
				normalizeStartDate();
				lblStartDate.Text = "Current Start Date : " + startDateInUse.ToString("ddd dd MMM yyyy");
				lblEndDate.Text = "Current End Date : " + endDateInUse.ToString("ddd dd MMM yyyy");
			}
		}

		private void btnEndDate_Click(object sender, System.EventArgs e)
		{
			DDialog.Text = "DiGen - Set End Date";
			// The dialog is shared with Change StartDate, so the start's limits are kept and put
			// back once the end is picked.
			DateTime startMinimum = DDialog.MinimumDate, startMaximum = DDialog.MaximumDate;
			// The latest selectable end is 31 December of the year after the start's year.
			DDialog.MaximumDate = makeEndOfNextYear(startDateInUse);
			// The earliest end covers one whole unit of the layout. For the monthly layout, a
			// start on the 1st of a 30-day month gives a minimum of 1 + 29 = the 30th. Weekly
			// layouts give the Sunday six days after a Monday start. The daily layout allows
			// ending on the start day.
			switch (printFormat)
			{
				case 1: DDialog.MinimumDate = startDateInUse.AddDays(DateTime.DaysInMonth(startDateInUse.Year, startDateInUse.Month) - 1); break;
				case 2: DDialog.MinimumDate = startDateInUse.AddDays(6); break;
				case 3: DDialog.MinimumDate = startDateInUse; break;
				case 4: DDialog.MinimumDate = startDateInUse.AddDays(6); break;
			}
			DialogResult dlgR = DDialog.ShowDialog();
			// The limits are restored before the result is checked, so they are put back on Cancel
			// too.
			DDialog.MaximumDate = startMaximum;
			DDialog.MinimumDate = startMinimum;
			if (dlgR == DialogResult.OK)
			{
				endDateInUse = DDialog.DatePickedVal;
				// Snaps the picked end: the monthly layout moves to the month's last day, and the
				// weekly layouts move to the following Sunday (a Sunday stays). The daily layout
				// keeps the exact day.
				switch (printFormat)
				{
					case 1: endDateInUse = makeItLastOfMonth(endDateInUse); break;
					case 2: endDateInUse = makeItSundayNext(endDateInUse); break;
					case 4: endDateInUse = makeItSundayNext(endDateInUse); break;
				}
				lblEndDate.Text = "Current End Date : " + endDateInUse.ToString("ddd dd MMM yyyy");
			}
		}

		/// <summary>
		/// Shared by all four layout handlers so the labels always show the snapped dates.
		/// </summary>
		private void setDates()
		{
			normalizeStartDate();
			lblStartDate.Text = "Current Start Date : " + startDateInUse.ToString("ddd dd MMM yyyy");
			lblEndDate.Text = "Current End Date : " + endDateInUse.ToString("ddd dd MMM yyyy");
		}

		/// <summary>
		/// For the current layout, sets the dialog's earliest allowed date, snaps startDateInUse to
		/// the layout's boundary, and derives a default end one unit long. In the daily layout, the
		/// end defaults to the close of the start's year.
		/// </summary>
		private void normalizeStartDate()
		{
			switch (printFormat)
			{
				case 1:
					// The monthly layout also preselects the first of the current month in the
					// dialog.
					DDialog.MinimumDate = makeItFirstOfMonth(System.DateTime.Today);
					DDialog.SelectedDate = makeItFirstOfMonth(System.DateTime.Today);
					startDateInUse = makeItFirstOfMonth(startDateInUse);
					endDateInUse = makeItLastOfMonth(startDateInUse);
					break;
				case 2:
					DDialog.MinimumDate = makeItMondayPrevious(System.DateTime.Today);
					startDateInUse = makeItMondayPrevious(startDateInUse);
					endDateInUse = makeItSundayNext(startDateInUse);
					break;
				case 3:
					DDialog.MinimumDate = System.DateTime.Today;
					endDateInUse = makeEndOfThisYear(startDateInUse);
					// A start on 31 December would give a one-day diary, so the end moves to 31
					// December of the next year instead.
					if ((startDateInUse.Month == 12) && (startDateInUse.Day == 31))
						endDateInUse = endDateInUse.AddYears(1);
					break;
				case 4:
					DDialog.MinimumDate = makeItMondayPrevious(System.DateTime.Today);
					startDateInUse = makeItMondayPrevious(startDateInUse);
					endDateInUse = makeItSundayNext(startDateInUse);
					break;
			}
		}

		/// <summary>
		/// Returns 31 December of the given date's year.
		/// </summary>
		private DateTime makeEndOfThisYear(DateTime PassedinDate)
		{
			return new DateTime(PassedinDate.Year, 12, 31);
		}

		/// <summary>
		/// Any day in year Y returns 31 December of year Y+1.
		/// </summary>
		private DateTime makeEndOfNextYear(DateTime PassedinDate)
		{
			PassedinDate = PassedinDate.AddYears(1);
			return new DateTime(PassedinDate.Year, 12, 31);
		}

		/// <summary>
		/// DayOfWeek numbers Sunday as 0, so Sunday is mapped to 7 and weeks run Monday to Sunday.
		/// Wednesday (3) moves back 2 days, Sunday moves back 6, and Monday is returned unchanged.
		/// </summary>
		private DateTime makeItMondayPrevious(DateTime datePassedIn)
		{
			int diff = (int) datePassedIn.DayOfWeek;
			if (diff == 0) diff = 7;
			if (diff != 1) return datePassedIn.AddDays(-(diff - 1));
			else return datePassedIn;
		}

		/// <summary>
		/// With the same Sunday-as-7 mapping, Wednesday (3) moves forward 4 days to Sunday, and a
		/// Sunday moves 0 days.
		/// </summary>
		private DateTime makeItSundayNext(DateTime datePassedIn)
		{
			int diff = (int) datePassedIn.DayOfWeek;
			if (diff == 0) diff = 7;
			return datePassedIn.AddDays(7 - diff);
		}

		private DateTime makeItFirstOfMonth(DateTime datePassedIn)
		{
			return new DateTime(datePassedIn.Year, datePassedIn.Month, 1);
		}

		/// <summary>
		/// DaysInMonth handles leap years, so February gives the 28th or 29th.
		/// </summary>
		private DateTime makeItLastOfMonth(DateTime datePassedIn)
		{
			int noOfDays = DateTime.DaysInMonth(datePassedIn.Year, datePassedIn.Month);
			return new DateTime(datePassedIn.Year, datePassedIn.Month, noOfDays);
		}

		#region Radio Button Code and GBX Code
		/// <summary>
		/// Nothing in the form disables these controls again after the first layout choice.
		/// </summary>
		private void turnOnButtons()
		{
			gbxStartEndDates.Enabled = true;
			cbxCoverSheet.Enabled = true;
			btnGenerate.Enabled = true;
			btnPreview.Enabled = true;
		}

		/// <summary>
		/// The value is read only by setPrintVariable, so a change takes effect at the next print
		/// or preview.
		/// </summary>
		private void cbxCoverSheet_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbxCoverSheet.Checked)
				printCoverSheet = true;
			else
				printCoverSheet = false;
		}
		#endregion

		#region Print Code
		/// <summary>
		/// PrintDocument calls this once per page. The handler draws either the cover sheet or one
		/// diary page for printFormat, using startDateInUse plus daysElapsed as the first date on
		/// the page. Each branch advances daysElapsed by the number of days it drew, so the next
		/// call continues from there.
		/// </summary>
		public void myPrintDoc_PrintPage(Object sender, PrintPageEventArgs e)
		{
			int i, t, cursorY;
			cursorY = 0;
			strcenter.Alignment = StringAlignment.Center;
			strleft.Alignment = StringAlignment.Near;
			strright.Alignment = StringAlignment.Far;
			bottomAlign.LineAlignment = StringAlignment.Far;
			// setPrintVariable sets coversheetReq before the job starts, so when it is on, the
			// cover is always the job's first page.
			if (coversheetReq)
			{
				punchHoleMarkers(e);
				e.Graphics.DrawRectangle(myBPen, 20, 0, 720, 1060);
				e.Graphics.DrawString("Personal Diary", printFont48, Brushes.Black, hdbox, strcenter);
				e.Graphics.DrawString("Starts On " + startDateInUse.ToString(dateOutputFormat) + "\n\nEnds On "
											+ endDateInUse.ToString(dateOutputFormat),
										printFont16, Brushes.Black, dtbox, strcenter);
				// The subtitle names the chosen layout.
				switch (printFormat)
				{
					case 1: e.Graphics.DrawString("Short Format - 1 Month per Page",
											printFont10, Brushes.Black, typebox, strcenter); break;
					case 2: e.Graphics.DrawString("Standard Format - 1 Week per Page",
											printFont10, Brushes.Black, typebox, strcenter); break;
					case 3: e.Graphics.DrawString("Long Format - 1 Day per Page",
											printFont10, Brushes.Black, typebox, strcenter); break;
					case 4: e.Graphics.DrawString("Standard Plus - 7 Days Over 2 Pages",
											printFont10, Brushes.Black, typebox, strcenter); break;
				}
				e.Graphics.DrawString("DiGen - Diary Generator & Printer", printFont16, Brushes.Black, TagLine,
					strcenter);
				e.Graphics.DrawString("LormeVia Software\n" +
										"12 Sample Street\n" +
										"Westfield\n" +
										"Sampletown\n" +
										"United Kingdom\n" +
										"\n" +
										"AB1 2CD\r\n" +
										"\n" +
										"\n" +
										"New & Updated Versions of this Software (When Available) can be downloaded" +
										"\n" +
										"\n" +
										"- Free of Charge -" +
										"\n" +
										"\n" +
										"From",
										printFont12,
										Brushes.Black,
										myaddress, strcenter);
				e.Graphics.DrawString("www.lormevia.example/downloads/", printFont16, Brushes.Black, dlbox2,
					strcenter);
				e.Graphics.DrawString("Diary Generator - Copyright (c) BrariVel 2014", printFont10, Brushes.Black, cpboxcs,
					strcenter);
				// Cleared so that every later call in the job draws diary pages.
				coversheetReq = false;
			}
			else
			{
				switch (printFormat)
				{
					case 1:
						// Starts stay on the 1st of a month, and each monthly page advances by
						// that month's length, so dt is always the 1st of the month being drawn.
						DateTime dt = startDateInUse.AddDays(daysElapsed);
						int noOfDays = DateTime.DaysInMonth(dt.Year, dt.Month);
						int interval = 0;
						int topLine = 5;
						int ty = 42;
						// Row spacing depends on the month's length so the rows fill the page. For
						// 31 days, the last label sits at 42 + 30 × 32 = 1002, and its underline
						// at 1026 equals cursorY, so the vertical divider at x = 120 ends on the
						// last row's line. 28 days give 42 + 27 × 36 + 24 = 1038 the same way.
						switch (noOfDays)
						{
							case 28: interval = 36; cursorY = 1038;
								break;
							case 29: interval = 34; cursorY = 1018;
								break;
							case 30: interval = 33; cursorY = 1023;
								break;
							case 31: interval = 32; cursorY = 1026;
								break;
						}
						punchHoleMarkers(e);
						e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed).ToString(monthOutputF),
							printFont20, Brushes.Black, headerbox, strcenter);
						e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed).Year.ToString(),
							printFont20, Brushes.Black, headerbox, strright);
						e.Graphics.DrawLine(myBPen, 0, 33, 730, 33);
						// Each pass draws one day's label and its underline, then moves ty down
						// one row and advances daysElapsed by one day.
						for (i = 1; i <= noOfDays; i++)
						{
							e.Graphics.DrawString(
								startDateInUse.AddDays(daysElapsed).ToString("ddd dd MMM"),
								printFont12, Brushes.Black,
											topLine, ty);
							e.Graphics.DrawLine(myBPen, 0, ty + 24, 730, ty + 24);
							ty = ty + interval;
							daysElapsed++;
							e.Graphics.DrawLine(myBPen, 120, 33, 120, cursorY);
						}
						// The page number counts the cover sheet, since pagesPrinted includes it.
						e.Graphics.DrawString("Page " + (pagesPrinted + 1).ToString() + " of " + totalPagesToPrint.ToString(),
							printFont10, Brushes.Black, footerbox, strleft);
						e.Graphics.DrawString("Short Form Diary", printFont10, Brushes.Black, footerbox, strright);
						e.Graphics.DrawString("DiGen Diary Generator - Copyright (c) 2014 LormeVia Software", printFont10, Brushes.Black, footerbox, strcenter);
						break;
					case 2:
					{
						punchHoleMarkers(e);
						// Shows the day-of-year numbers of the week's Monday and Sunday.
						e.Graphics.DrawString("Days No. " + startDateInUse.AddDays(daysElapsed).DayOfYear.ToString() +
							" - " + startDateInUse.AddDays(daysElapsed + 6).DayOfYear.ToString(),
							printFont10, Brushes.Black, dayOfYr, bottomAlign);
						// A week that crosses a month boundary gets both month names, such as
						// "March / April".
						if (startDateInUse.AddDays(daysElapsed).Month == startDateInUse.AddDays(daysElapsed + 6).Month)
						{
							e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed).ToString(monthOutputF),
								printFont20, Brushes.Black, headerbox, strcenter);
						}
						else
						{
							e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed).ToString(monthOutputF) + " / " +
								startDateInUse.AddDays(daysElapsed + 6).ToString(monthOutputF),
								printFont20, Brushes.Black, headerbox, strcenter);
						}
						// A week that crosses a year boundary shows the first year in full and the
						// second as two digits.
						if (startDateInUse.AddDays(daysElapsed).Year == startDateInUse.AddDays(daysElapsed + 6).Year)
						{
							e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed).Year.ToString(),
								printFont20, Brushes.Black, headerbox, strright);
						}
						else
						{
							e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed).ToString("yyyy") + " / " +
								startDateInUse.AddDays(daysElapsed + 6).ToString("yy"),
								printFont20, Brushes.Black, headerbox, strright);
						}
						e.Graphics.DrawLine(myBPen, 0, 33, 730, 33);
						t = 0;
						cursorY = 35;
						// Three horizontal dividers, at y = 285, 535 and 785, each leave a 30-unit
						// gap between the left column (0–350) and the right column (380–730).
						for (i = 1; i <= 3; i++)
						{
							e.Graphics.DrawLine(myBPen, t, cursorY + 250, t + 350, cursorY + 250);
							e.Graphics.DrawLine(myBPen, t + 380, cursorY + 250, t + 730, cursorY + 250);
							cursorY = cursorY + 250;
						}
						cursorY = 45;
						// Four vertical column splits at x = 365, each 230 units tall, start at y
						// = 45, 295, 545 and 795.
						for (i = 1; i <= 4; i++)
						{
							e.Graphics.DrawLine(myBPen, 365, cursorY, 365, cursorY + 230);
							cursorY = cursorY + 250;
						}
						// Days are laid out two per band in reading order: Monday and Tuesday,
						// Wednesday and Thursday, Friday and Saturday, then Sunday beside Notes.
						e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed).Day.ToString(),
							printFont24, Brushes.Black, 0, 37f);
						e.Graphics.DrawString("Monday", printFont16, Brushes.Black, 45, 40f);
						e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed + 1).Day.ToString(),
							printFont24, Brushes.Black, 380, 37f);
						e.Graphics.DrawString("Tuesday", printFont16, Brushes.Black, 425, 40f);
						e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed + 2).Day.ToString(),
							printFont24, Brushes.Black, 0, 287f);
						e.Graphics.DrawString("Wednesday", printFont16, Brushes.Black, 45, 290f);
						e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed + 3).Day.ToString(),
							printFont24, Brushes.Black, 380, 287f);
						e.Graphics.DrawString("Thursday", printFont16, Brushes.Black, 425, 290f);
						e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed + 4).Day.ToString(),
							printFont24, Brushes.Black, 0, 537f);
						e.Graphics.DrawString("Friday", printFont16, Brushes.Black, 45, 540f);
						e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed + 5).Day.ToString(),
							printFont24, Brushes.Black, 380, 537f);
						e.Graphics.DrawString("Saturday", printFont16, Brushes.Black, 425, 540f);
						e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed + 6).Day.ToString(),
							printFont24, Brushes.Black, 0, 790f);
						e.Graphics.DrawString("Sunday", printFont16, Brushes.Black, 45, 790f);
						daysElapsed = daysElapsed + 7;
						e.Graphics.DrawString("Notes", printFont16, Brushes.Black, 380, 790f);
						cursorY = 85;
						for (int v = 1; v <= 4; v++)
						{
							for (int v2 = 1; v2 <= 8; v2++)
							{
								e.Graphics.DrawLine(myGPen, 0 + 5, cursorY, 350 - 5, cursorY);
								e.Graphics.DrawLine(myGPen, 380 + 5, cursorY, 730 - 5, cursorY);
								cursorY = cursorY + 25;
							}
							cursorY = cursorY + 50;
						}
						// Bottom rule at 1030 sits just above the footer box, which starts at
						// 1040.
						e.Graphics.DrawLine(myBPen, 5, 1030, 745, 1030);
						e.Graphics.DrawString("Page " + (pagesPrinted + 1).ToString() + " of " + totalPagesToPrint.ToString(),
							printFont10, Brushes.Black, footerbox, strleft);
						e.Graphics.DrawString("Standard Form Diary", printFont10, Brushes.Black, footerbox, strright);
						e.Graphics.DrawString("DiGen Diary Generator - Copyright (c) 2014 LormeVia Software", printFont10, Brushes.Black, footerbox, strcenter);
					}
					break;

					case 3:
						punchHoleMarkers(e);
						e.Graphics.DrawString("Day No. " + startDateInUse.AddDays(daysElapsed).DayOfYear.ToString(),
							printFont10, Brushes.Black, dayOfYr, bottomAlign);
						e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed).ToString(longFormDateFormat),
							printFont20, Brushes.Black, headerbox, strcenter);
						e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed).ToString("yyyy"),
							printFont20, Brushes.Black, headerbox, strright);
						e.Graphics.DrawLine(myBPen, 5, 33, 745, 33);
						t = 10;
						cursorY = 90;
						for (i = 1; i <= 23; i++)
						{
							e.Graphics.DrawLine(myGPen, t, cursorY, t + 730, cursorY);
							cursorY = cursorY + 40;
						}
						e.Graphics.DrawLine(myBPen, 5, 1030, 745, 1030);
						e.Graphics.DrawString("Page " + (pagesPrinted + 1).ToString() + " of " + totalPagesToPrint.ToString(),
								printFont10, Brushes.Black, footerbox, strleft);
						e.Graphics.DrawString("Long Form Diary", printFont10, Brushes.Black, footerbox, strright);
						e.Graphics.DrawString("DiGen Diary Generator - Copyright (c) 2014 LormeVia Software", printFont10, Brushes.Black, footerbox, strcenter);
						daysElapsed++;
						break;

					// This layout alternates between two page halves using stdPlusPageNum. The first
					// half prints Monday to Thursday and advances 4 days. The second prints Friday
					// to Sunday and advances 3. Together they advance 7 days per two pages, which
					// matches the count in calculatePagesToPrint.
					case 4:
						// setPrintVariable resets this to 1, so each job starts on the Monday
						// half.
						if (stdPlusPageNum == 1)
						{
							punchHoleMarkers(e);
							e.Graphics.DrawString("Days No. " + startDateInUse.AddDays(daysElapsed).DayOfYear.ToString() +
								" - " + startDateInUse.AddDays(daysElapsed + 3).DayOfYear.ToString(),
								printFont10, Brushes.Black, dayOfYr, bottomAlign);
							if (startDateInUse.AddDays(daysElapsed).Month == startDateInUse.AddDays(daysElapsed + 3).Month)
							{
								e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed).ToString(monthOutputF),
									printFont20, Brushes.Black, headerbox, strcenter);
							}
							else
							{
								e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed).ToString(monthOutputF) + " / " +
									startDateInUse.AddDays(daysElapsed + 3).ToString(monthOutputF),
									printFont20, Brushes.Black, headerbox, strcenter);
							}
							if (startDateInUse.AddDays(daysElapsed).Year == startDateInUse.AddDays(daysElapsed + 3).Year)
							{
								e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed).Year.ToString(),
									printFont20, Brushes.Black, headerbox, strright);
							}
							else
							{
								e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed).ToString("yyyy") + " / " +
									startDateInUse.AddDays(daysElapsed + 6).ToString("yy"),
									printFont20, Brushes.Black, headerbox, strright);
							}
							e.Graphics.DrawLine(myBPen, 0, 33, 730, 33);
							t = 0;
							cursorY = 280;
							// Four full-width dividers at y = 280, 530, 780 and 1030 close the
							// four day boxes.
							for (i = 1; i <= 4; i++)
							{
								e.Graphics.DrawLine(myBPen, t, cursorY, t + 730, cursorY);
								cursorY = cursorY + 250;
							}
							e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed).Day.ToString(),
								 printFont24, Brushes.Black, 0, 40f);
							e.Graphics.DrawString("Monday", printFont16, Brushes.Black, 45, 40f);
							e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed + 1).Day.ToString(),
								printFont24, Brushes.Black, 0, 290f);
							e.Graphics.DrawString("Tuesday", printFont16, Brushes.Black, 45, 290f);
							e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed + 2).Day.ToString(),
								printFont24, Brushes.Black, 0, 540f);
							e.Graphics.DrawString("Wednesday", printFont16, Brushes.Black, 45, 540f);
							e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed + 3).Day.ToString(),
								printFont24, Brushes.Black, 0, 790f);
							e.Graphics.DrawString("Thursday", printFont16, Brushes.Black, 45, 790f);
							// Ruling starts at y = 80; after eight lines and the 50 gap, the next
							// band starts at 330.
							cursorY = 80;
							for (int v = 1; v <= 4; v++)
							{
								for (int v2 = 1; v2 <= 8; v2++)
								{
									e.Graphics.DrawLine(myGPen, 0, cursorY, 730, cursorY);
									cursorY = cursorY + 25;
								}
								cursorY = cursorY + 50;
							}
							e.Graphics.DrawLine(myBPen, 5, 1030, 730, 1030);
							e.Graphics.DrawString("Page " + (pagesPrinted + 1).ToString() + " of " + totalPagesToPrint.ToString(),
							printFont10, Brushes.Black, footerbox, strleft);
							e.Graphics.DrawString("Std-Plus Form Diary", printFont10, Brushes.Black, footerbox, strright);
							e.Graphics.DrawString("DiGen Diary Generator - Copyright (c) 2014 LormeVia Software", printFont10, Brushes.Black, footerbox, strcenter);
							daysElapsed = daysElapsed + 4;
							stdPlusPageNum = 2;
						}
						else
						{
							punchHoleMarkers(e);
							e.Graphics.DrawString("Days No. " + startDateInUse.AddDays(daysElapsed).DayOfYear.ToString() +
								" - " + startDateInUse.AddDays(daysElapsed + 2).DayOfYear.ToString(),
								printFont10, Brushes.Black, dayOfYr, bottomAlign);
							if (startDateInUse.AddDays(daysElapsed).Month == startDateInUse.AddDays(daysElapsed + 2).Month)
							{
								e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed).ToString(monthOutputF),
									printFont20, Brushes.Black, headerbox, strcenter);
							}
							else
							{
								e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed).ToString(monthOutputF) + " / " +
									startDateInUse.AddDays(daysElapsed + 2).ToString(monthOutputF),
									printFont20, Brushes.Black, headerbox, strcenter);
							}
							if (startDateInUse.AddDays(daysElapsed).Year == startDateInUse.AddDays(daysElapsed + 2).Year)
							{
								e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed).Year.ToString(),
									printFont20, Brushes.Black, headerbox, strright);
							}
							else
							{
								e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed).ToString("yyyy") + " / " +
									startDateInUse.AddDays(daysElapsed + 2).ToString("yy"),
									printFont20, Brushes.Black, headerbox, strright);
							}
							e.Graphics.DrawLine(myBPen, 0, 33, 730, 33);
							t = 0;
							cursorY = 280;
							for (i = 1; i <= 4; i++)
							{
								e.Graphics.DrawLine(myBPen, t, cursorY, t + 730, cursorY);
								cursorY = cursorY + 250;
							}
							e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed).Day.ToString(),
								 printFont24, Brushes.Black, 0, 40f);
							e.Graphics.DrawString("Friday", printFont16, Brushes.Black, 45, 40f);
							e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed + 1).Day.ToString(),
								printFont24, Brushes.Black, 0, 290f);
							e.Graphics.DrawString("Saturday", printFont16, Brushes.Black, 45, 290f);
							e.Graphics.DrawString(startDateInUse.AddDays(daysElapsed + 2).Day.ToString(),
								printFont24, Brushes.Black, 0, 540f);
							e.Graphics.DrawString("Sunday", printFont16, Brushes.Black, 45, 540f);
							// The second half has only three days, so its fourth box is used for
							// notes.
							e.Graphics.DrawString("Notes", printFont16, Brushes.Black, 0, 790f);
							cursorY = 80;
							for (int v = 1; v <= 4; v++)
							{
								for (int v2 = 1; v2 <= 8; v2++)
								{
									e.Graphics.DrawLine(myGPen, 0, cursorY, 730, cursorY);
									cursorY = cursorY + 25;
								}
								cursorY = cursorY + 50;
							}
							e.Graphics.DrawLine(myBPen, 5, 1030, 730, 1030);
							e.Graphics.DrawString("Page " + (pagesPrinted + 1).ToString() + " of " + totalPagesToPrint.ToString(),
							printFont10, Brushes.Black, footerbox, strleft);
							e.Graphics.DrawString("Std-Plus Form Diary", printFont10, Brushes.Black, footerbox, strright);
							e.Graphics.DrawString("DiGen Diary Generator - Copyright (c) 2014 LormeVia Software", printFont10, Brushes.Black, footerbox, strcenter);
							daysElapsed = daysElapsed + 3;
							stdPlusPageNum = 1;
						}
						break;
				}
			}
			// Counted after drawing, so a job always produces at least one page, even when
			// totalPagesToPrint is 0.
			pagesPrinted++;
			if (pagesPrinted < totalPagesToPrint)
				e.HasMorePages = true;
			else
			{
				e.HasMorePages = false;
				// Re-arms the counters at the end of a job. A later Print on the same document,
				// such as from the preview window, then starts again from the first page and the
				// cover sheet.
				setPrintVariable();
			}
		}

		/// <summary>
		/// Draws two light gray crosses for the punch holes and a dash at mid-height, all in the
		/// left margin.
		/// </summary>
		private void punchHoleMarkers(PrintPageEventArgs e)
		{
			e.Graphics.DrawString("+", printFont16, Brushes.LightGray, topPunchHole, strcenter);
			e.Graphics.DrawString(" ---", printFont10, Brushes.Black, midMarker, strleft);
			e.Graphics.DrawString("+", printFont16, Brushes.LightGray, botPunchHole, strcenter);

		}

		/// <summary>
		/// coversheetReq must be set before the total is computed, because the cover adds one page
		/// to the count from calculatePagesToPrint.
		/// </summary>
		private void setPrintVariable()
		{
			stdPlusPageNum = 1;
			pagesPrinted = 0;
			coversheetReq = printCoverSheet;
			if (coversheetReq)
				totalPagesToPrint = 1;
			else
				totalPagesToPrint = 0;
			totalPagesToPrint = totalPagesToPrint + calculatePagesToPrint();
			daysElapsed = 0;
		}
		/// <summary>
		/// Returns the number of diary pages, not counting the cover, for the current range and
		/// layout.
		/// </summary>
		private int calculatePagesToPrint()
		{
			int returnInt = 0;
			switch (printFormat)
			{
				case 1:
					int noOfYears = endDateInUse.Year - startDateInUse.Year;
					int noOfMonths1 = startDateInUse.Month;
					int noOfMonths2 = endDateInUse.Month;
					// Counts months inclusively. Start month 11 and end month 2 of the next year
					// give 13 − 11 + 2 = 4 pages. Each further year in between adds 12.
					if (noOfYears == 0)
						returnInt = noOfMonths2 - noOfMonths1 + 1;
					else if (noOfYears == 1)
						returnInt = 13 - noOfMonths1 + noOfMonths2;
					else
						returnInt = ((noOfYears - 1) * 12) + (13 - noOfMonths1) + noOfMonths2;
					break;
				case 2:
					int tNoOfDays = 0;
					TimeSpan ts = endDateInUse - startDateInUse;
					tNoOfDays = ts.Days;
					tNoOfDays++;
					// A snapped Monday–Sunday range is a whole number of weeks; for example, 13
					// days apart gives 14 days and 2 pages. Integer division drops any partial
					// week.
					returnInt = tNoOfDays / 7;
					break;
				case 3:
					int tNoOfDays2 = 0;
					TimeSpan ts2 = endDateInUse - startDateInUse;
					tNoOfDays2 = ts2.Days;
					tNoOfDays2++;
					// One page per day, both ends included.
					returnInt = tNoOfDays2;
					break;
				case 4:
					int tNoOfDays3 = 0;
					TimeSpan ts3 = endDateInUse - startDateInUse;
					tNoOfDays3 = ts3.Days;
					tNoOfDays3++;
					// Two pages per week, matching the two halves drawn in layout 4.
					returnInt = (tNoOfDays3 / 7) * 2;
					break;
			}
			return returnInt;
		}

		private void btnGenerate_Click(object sender, System.EventArgs e)
		{
			// The counters are reset before the dialog opens, so the job reflects the current
			// choices.
			setPrintVariable();
			// Margins are given as left, right, top and bottom: 60, 20, 40 and 40 hundredths of an
			// inch. The wider left margin holds the punch-hole marks.
			myPrintDoc.DefaultPageSettings.Margins = new Margins(60, 20, 40, 40);
			myPrintDoc.OriginAtMargins = true;
			prDlg.Document = myPrintDoc;
			if (prDlg.ShowDialog() == DialogResult.OK)
			{
				// A preview leaves its own controller on the document, so the printer one is set here.
				myPrintDoc.PrintController = new StandardPrintController();
				// Runs the PrintPage loop until HasMorePages is false.
				myPrintDoc.Print();
			}
		}
		/// <summary>
		/// Hides the main form while the preview window is open and shows it again once that modal
		/// dialog closes.
		/// </summary>
		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			setPrintVariable();
			myPrintDoc.DefaultPageSettings.Margins = new Margins(60, 20, 40, 40);
			myPrintDoc.OriginAtMargins = true;
			Hide();
			ppDlg.Size = new System.Drawing.Size(800, 600);
			ppDlg.StartPosition = FormStartPosition.CenterScreen;
			ppDlg.ShowInTaskbar = false;
			// Shows six pages at a time, three across and two down, at full size.
			ppDlg.PrintPreviewControl.Zoom = 1.0;
			ppDlg.PrintPreviewControl.Columns = 3;
			ppDlg.PrintPreviewControl.Rows = 2;
			ppDlg.Text = "DiGen Personal Diary Generator - Print Preview";
			ppDlg.Document = myPrintDoc;
			// A print leaves the printer's controller on the document; the preview puts its own in
			// place only over a preview controller.
			myPrintDoc.PrintController = new PreviewPrintController();
			ppDlg.ShowDialog();
			Show();
		}

		#endregion

		/// <summary>
		/// Ends the application's message loop, closing every open form.
		/// </summary>
		private void btnQuit_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		#region PictureBox Show and Hide Methods
		/// <summary>
		/// Each layout radio button has an enter/leave pair. Entering loads that layout's sample
		/// image and shows the picture box over the info text. Leaving hides it, so tbxInfo shows
		/// again.
		/// </summary>
		private void onHoverLFShow(object sender, System.EventArgs e)
		{
			pbPageImg.Visible = true;
			pbPageImg.Image = DiGen.Properties.Resources.lfimg;
		}
		private void onHoverOutLFShow(object sender, System.EventArgs e)
		{
			pbPageImg.Visible = false;
		}

		private void onHoverStdFShow(object sender, System.EventArgs e)
		{
			pbPageImg.Visible = true;
			pbPageImg.Image = DiGen.Properties.Resources.stdfimg;
		}
		private void onHoverOutStdFShow(object sender, System.EventArgs e)
		{
			pbPageImg.Visible = false;
		}

		private void onHoverSFShow(object sender, System.EventArgs e)
		{
			pbPageImg.Visible = true;
			pbPageImg.Image = DiGen.Properties.Resources.sfimg;
		}

		private void onHoverOutSFShow(object sender, System.EventArgs e)
		{
			pbPageImg.Visible = false;
		}
		private void onHoverStdPlusFormatShow(object sender, System.EventArgs e)
		{
			pbPageImg.Visible = true;
			pbPageImg.Image = DiGen.Properties.Resources.stdpimg;
		}
		private void onHoverOutStdPlusFormatShow(object sender, System.EventArgs e)
		{
			pbPageImg.Visible = false;
		}
		#endregion

		/// <summary>
		/// A form shown with ShowDialog is not disposed when it closes, so it is disposed
		/// explicitly once the dialog returns.
		/// </summary>
		private void btnAbout_Click(object sender, System.EventArgs e)
		{
			AboutDG about = new AboutDG();
			about.ShowDialog();
			about.Dispose();
		}

	}
}
