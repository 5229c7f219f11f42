namespace Banquet
{
    partial class frmReceipt
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRecNo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.rdoBooking = new System.Windows.Forms.RadioButton();
            this.rdoBill = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTrnNo = new System.Windows.Forms.TextBox();
            this.btnDocHelp = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lblGuest = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboPayMode = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblCaption.Location = new System.Drawing.Point(0, 8);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(500, 28);
            this.lblCaption.Text = "Receipt";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(30, 55);
            this.label1.Name = "label1";
            this.label1.Text = "Receipt No";
            // 
            // lblRecNo
            // 
            this.lblRecNo.BackColor = System.Drawing.Color.Transparent;
            this.lblRecNo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblRecNo.Location = new System.Drawing.Point(160, 55);
            this.lblRecNo.Name = "lblRecNo";
            this.lblRecNo.Size = new System.Drawing.Size(150, 18);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(30, 85);
            this.label2.Name = "label2";
            this.label2.Text = "Date";
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "dd/MM/yyyy";
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(160, 82);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(120, 21);
            this.dtpDate.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(30, 115);
            this.label3.Name = "label3";
            this.label3.Text = "Against";
            // 
            // rdoBooking
            // 
            this.rdoBooking.BackColor = System.Drawing.Color.Transparent;
            this.rdoBooking.Checked = true;
            this.rdoBooking.Location = new System.Drawing.Point(160, 112);
            this.rdoBooking.Name = "rdoBooking";
            this.rdoBooking.Size = new System.Drawing.Size(90, 22);
            this.rdoBooking.TabIndex = 2;
            this.rdoBooking.TabStop = true;
            this.rdoBooking.Text = "Booking";
            this.rdoBooking.UseVisualStyleBackColor = false;
            this.rdoBooking.CheckedChanged += new System.EventHandler(this.rdoBooking_CheckedChanged);
            // 
            // rdoBill
            // 
            this.rdoBill.BackColor = System.Drawing.Color.Transparent;
            this.rdoBill.Location = new System.Drawing.Point(260, 112);
            this.rdoBill.Name = "rdoBill";
            this.rdoBill.Size = new System.Drawing.Size(90, 22);
            this.rdoBill.TabIndex = 3;
            this.rdoBill.Text = "Bill";
            this.rdoBill.UseVisualStyleBackColor = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Brown;
            this.label4.Location = new System.Drawing.Point(30, 145);
            this.label4.Name = "label4";
            this.label4.Text = "Document No";
            // 
            // txtTrnNo
            // 
            this.txtTrnNo.Location = new System.Drawing.Point(160, 142);
            this.txtTrnNo.Name = "txtTrnNo";
            this.txtTrnNo.ReadOnly = true;
            this.txtTrnNo.Size = new System.Drawing.Size(150, 21);
            this.txtTrnNo.TabIndex = 4;
            // 
            // btnDocHelp
            // 
            this.btnDocHelp.Location = new System.Drawing.Point(315, 140);
            this.btnDocHelp.Name = "btnDocHelp";
            this.btnDocHelp.Size = new System.Drawing.Size(30, 25);
            this.btnDocHelp.TabIndex = 5;
            this.btnDocHelp.Text = "...";
            this.btnDocHelp.Click += new System.EventHandler(this.btnDocHelp_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(30, 175);
            this.label5.Name = "label5";
            this.label5.Text = "Guest";
            // 
            // lblGuest
            // 
            this.lblGuest.BackColor = System.Drawing.Color.Transparent;
            this.lblGuest.Location = new System.Drawing.Point(160, 175);
            this.lblGuest.Name = "lblGuest";
            this.lblGuest.Size = new System.Drawing.Size(300, 18);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Brown;
            this.label6.Location = new System.Drawing.Point(30, 205);
            this.label6.Name = "label6";
            this.label6.Text = "Payment Mode";
            // 
            // cboPayMode
            // 
            this.cboPayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPayMode.Location = new System.Drawing.Point(160, 202);
            this.cboPayMode.Name = "cboPayMode";
            this.cboPayMode.Size = new System.Drawing.Size(200, 23);
            this.cboPayMode.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.Brown;
            this.label7.Location = new System.Drawing.Point(30, 235);
            this.label7.Name = "label7";
            this.label7.Text = "Amount";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(160, 232);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(120, 21);
            this.txtAmount.TabIndex = 7;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(30, 265);
            this.label8.Name = "label8";
            this.label8.Text = "Remark";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(160, 262);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(300, 21);
            this.txtRemark.TabIndex = 8;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(110, 305);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 36);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(205, 305);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(90, 36);
            this.btnNew.TabIndex = 10;
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(300, 305);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(90, 36);
            this.cmdClose.TabIndex = 11;
            this.cmdClose.Text = "Close";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // frmReceipt
            // 
            this.ClientSize = new System.Drawing.Size(500, 360);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblRecNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.rdoBooking);
            this.Controls.Add(this.rdoBill);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtTrnNo);
            this.Controls.Add(this.btnDocHelp);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblGuest);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cboPayMode);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.cmdClose);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmReceipt";
            this.Text = "Receipt";
            this.Load += new System.EventHandler(this.frmReceipt_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmReceipt_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblRecNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rdoBooking;
        private System.Windows.Forms.RadioButton rdoBill;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtTrnNo;
        private System.Windows.Forms.Button btnDocHelp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblGuest;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboPayMode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button cmdClose;
    }
}
