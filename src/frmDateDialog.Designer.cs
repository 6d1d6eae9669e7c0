namespace DiGen
{
    partial class frmDateDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDateDialog));
            this.lblcopyright = new System.Windows.Forms.Label();
            this.pnlDatePick = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.dtpDDialog = new System.Windows.Forms.DateTimePicker();
            this.btnDDAccept = new System.Windows.Forms.Button();
            this.btnDDCancel = new System.Windows.Forms.Button();
            this.pnlDatePick.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblcopyright
            // 
            this.lblcopyright.BackColor = System.Drawing.Color.Transparent;
            this.lblcopyright.Location = new System.Drawing.Point(12, 232);
            this.lblcopyright.Name = "lblcopyright";
            this.lblcopyright.Size = new System.Drawing.Size(270, 14);
            this.lblcopyright.TabIndex = 0;
            this.lblcopyright.Text = "DiGen Date Dialog - Copyright (c) 2014 BrariVel\r\n\r\n";
            this.lblcopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDatePick
            // 
            this.pnlDatePick.BackColor = System.Drawing.Color.Transparent;
            this.pnlDatePick.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDatePick.Controls.Add(this.lblInfo);
            this.pnlDatePick.Controls.Add(this.dtpDDialog);
            this.pnlDatePick.Location = new System.Drawing.Point(15, 12);
            this.pnlDatePick.Name = "pnlDatePick";
            this.pnlDatePick.Size = new System.Drawing.Size(263, 153);
            this.pnlDatePick.TabIndex = 1;
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.Location = new System.Drawing.Point(15, 50);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(226, 87);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "DiGen Date Picker\r\n\r\nClick on The ArrowHead above\r\nand select your chosen date from \r\nthe DropDown Calendar\r\n";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // dtpDDialog
            // 
            this.dtpDDialog.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDDialog.Checked = false;
            this.dtpDDialog.CustomFormat = "dddd dd MMM yyyy";
            this.dtpDDialog.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDDialog.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDDialog.Location = new System.Drawing.Point(15, 13);
            this.dtpDDialog.MaxDate = new System.DateTime(2098, 12, 31, 0, 0, 0, 0);
            this.dtpDDialog.MaximumSize = new System.Drawing.Size(220, 24);
            this.dtpDDialog.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpDDialog.MinimumSize = new System.Drawing.Size(226, 24);
            this.dtpDDialog.Name = "dtpDDialog";
            this.dtpDDialog.Size = new System.Drawing.Size(226, 24);
            this.dtpDDialog.TabIndex = 3;
            this.dtpDDialog.TabStop = false;
            this.dtpDDialog.Value = new System.DateTime(2014, 10, 22, 0, 0, 0, 0);
            // 
            // btnDDAccept
            // 
            this.btnDDAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDDAccept.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDDAccept.Location = new System.Drawing.Point(168, 182);
            this.btnDDAccept.Name = "btnDDAccept";
            this.btnDDAccept.Size = new System.Drawing.Size(90, 25);
            this.btnDDAccept.TabIndex = 1;
            this.btnDDAccept.Text = "Accept";
            this.btnDDAccept.UseVisualStyleBackColor = true;
            this.btnDDAccept.Click += new System.EventHandler(this.btnDDAccept_Click);
            // 
            // btnDDCancel
            // 
            this.btnDDCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDDCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDDCancel.Location = new System.Drawing.Point(32, 182);
            this.btnDDCancel.Name = "btnDDCancel";
            this.btnDDCancel.Size = new System.Drawing.Size(90, 25);
            this.btnDDCancel.TabIndex = 2;
            this.btnDDCancel.Text = "Cancel";
            this.btnDDCancel.UseVisualStyleBackColor = true;
            // 
            // frmDateDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::DiGen.Properties.Resources.bk2;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(294, 247);
            this.ControlBox = false;
            this.Controls.Add(this.btnDDCancel);
            this.Controls.Add(this.btnDDAccept);
            this.Controls.Add(this.pnlDatePick);
            this.Controls.Add(this.lblcopyright);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 273);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 273);
            this.Name = "frmDateDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DiGen";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmDateDialog_Load);
            this.pnlDatePick.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblcopyright;
        private System.Windows.Forms.Panel pnlDatePick;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnDDAccept;
        private System.Windows.Forms.Button btnDDCancel;
        private System.Windows.Forms.DateTimePicker dtpDDialog;
    }
}
