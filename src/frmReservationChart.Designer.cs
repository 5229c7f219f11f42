namespace Banquet
{
    partial class frmReservationChart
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
            this.dtpMonth = new System.Windows.Forms.DateTimePicker();
            this.cmdClose = new System.Windows.Forms.Button();
            this.grdChart = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdChart)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblCaption.Location = new System.Drawing.Point(0, 8);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(1000, 28);
            this.lblCaption.Text = "Reservation Chart";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(12, 48);
            this.label1.Name = "label1";
            this.label1.Text = "Month";
            // 
            // dtpMonth
            // 
            this.dtpMonth.CustomFormat = "MMMM yyyy";
            this.dtpMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonth.Location = new System.Drawing.Point(70, 45);
            this.dtpMonth.Name = "dtpMonth";
            this.dtpMonth.ShowUpDown = true;
            this.dtpMonth.Size = new System.Drawing.Size(150, 21);
            this.dtpMonth.TabIndex = 1;
            this.dtpMonth.ValueChanged += new System.EventHandler(this.dtpMonth_ValueChanged);
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(900, 40);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(90, 30);
            this.cmdClose.TabIndex = 3;
            this.cmdClose.Text = "Close";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // grdChart
            // 
            this.grdChart.AllowUserToAddRows = false;
            this.grdChart.AllowUserToDeleteRows = false;
            this.grdChart.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdChart.Location = new System.Drawing.Point(12, 78);
            this.grdChart.Name = "grdChart";
            this.grdChart.ReadOnly = true;
            this.grdChart.Size = new System.Drawing.Size(980, 560);
            this.grdChart.TabIndex = 2;
            // 
            // frmReservationChart
            // 
            this.ClientSize = new System.Drawing.Size(1004, 650);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpMonth);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.grdChart);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "frmReservationChart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Reservation Chart";
            this.Load += new System.EventHandler(this.frmReservationChart_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmReservationChart_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.grdChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label label1;
        protected System.Windows.Forms.DateTimePicker dtpMonth;
        private System.Windows.Forms.Button cmdClose;
        protected System.Windows.Forms.DataGridView grdChart;
    }
}
