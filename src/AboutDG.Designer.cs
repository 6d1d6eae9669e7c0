namespace DiGen
{
    partial class AboutDG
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
            this.lblcopyright = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnAboutOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblcopyright
            // 
            this.lblcopyright.BackColor = System.Drawing.Color.Transparent;
            this.lblcopyright.Location = new System.Drawing.Point(12, 232);
            this.lblcopyright.Name = "lblcopyright";
            this.lblcopyright.Size = new System.Drawing.Size(270, 14);
            this.lblcopyright.TabIndex = 0;
            this.lblcopyright.Text = "DiGen - Copyright (c) 2014 BrariVel";
            this.lblcopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.Location = new System.Drawing.Point(15, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(263, 153);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "Diary Generator (DiGen)\r\n\r\nDiGen - Diary Generator && Printer\r\n";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnAboutOK
            // 
            this.btnAboutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAboutOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAboutOK.Location = new System.Drawing.Point(102, 182);
            this.btnAboutOK.Name = "btnAboutOK";
            this.btnAboutOK.Size = new System.Drawing.Size(90, 25);
            this.btnAboutOK.TabIndex = 2;
            this.btnAboutOK.Text = "OK";
            this.btnAboutOK.UseVisualStyleBackColor = true;
            // 
            // AboutDG
            // 
            this.AcceptButton = this.btnAboutOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::DiGen.Properties.Resources.bk2;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(294, 247);
            this.ControlBox = false;
            this.Controls.Add(this.btnAboutOK);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblcopyright);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 273);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 273);
            this.Name = "AboutDG";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About DiGen";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblcopyright;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnAboutOK;
    }
}
