/*
 * Modal date-picking dialog. Callers set the range and starting date through the properties, show
 * the form, then read DatePickedVal after OK. Accept copies the picker's date, without its time,
 * into a field; Cancel leaves that field unchanged.
 */
using System;
using System.Windows.Forms;

namespace DiGen
{
    public partial class frmDateDialog : Form
    {
        //
        // ==================
        // frmDateDialog CODE
        // ==================
        //
        public frmDateDialog()
        {
            InitializeComponent();
        }
        //
        // ===========================
        // frmDateDialog EVENT HANDLER
        // ===========================
        //
        private void frmDateDialog_Load(object sender, EventArgs e)
        {

        }
        //
        // ================
        // CLASS PROPERTIES
        // ================
        //
        public DateTime MinimumDate
        {
            // The default range is 2000-01-01 to 2098-12-31. Set the range before SelectedDate,
            // because a picker Value outside MinDate..MaxDate throws ArgumentOutOfRangeException.
            get { return dtpDDialog.MinDate; }
            set { dtpDDialog.MinDate = value; }
        }

        public DateTime MaximumDate
        {
            get { return dtpDDialog.MaxDate; }
            set { dtpDDialog.MaxDate = value; }
        }

        public DateTime DatePickedVal
        {
            // Stays DateTime.MinValue unless Accept was clicked, so check the dialog result first.
            get { return datepicked; }
        }

        public DateTime SelectedDate
        {
            set { dtpDDialog.Value = value; }
            // Reads the picker directly, time part included, even after Cancel.
            get { return dtpDDialog.Value; }
        }
        //
        // ==============
        // EVENT HANDLERS
        // ==============
        //
        private void btnDDAccept_Click(object sender, EventArgs e)
        {
            // Date drops the time, so 22 Oct 2014 14:30 is stored as 22 Oct 2014 00:00.
            datepicked = dtpDDialog.Value.Date;
        }
        //
        // ============
        // CLASS FIELDS
        // ============
        //
        private DateTime datepicked;
    }
}
