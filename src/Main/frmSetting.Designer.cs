namespace Main
{
    partial class frmSetting
    {
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Panel pnlFields;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;

        private void InitializeComponent()
        {
            lblCaption = new System.Windows.Forms.Label();
            pnlFields = new System.Windows.Forms.Panel();
            btnSave = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            SuspendLayout();
            lblCaption.BackColor = System.Drawing.Color.Transparent;
            lblCaption.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lblCaption.Location = new System.Drawing.Point(12, 9);
            lblCaption.Size = new System.Drawing.Size(400, 28);
            lblCaption.Text = "Setting";
            pnlFields.BackColor = System.Drawing.Color.Transparent;
            pnlFields.Location = new System.Drawing.Point(12, 44);
            pnlFields.Size = new System.Drawing.Size(760, 290);
            btnSave.Location = new System.Drawing.Point(576, 344);
            btnSave.Size = new System.Drawing.Size(95, 36);
            btnSave.Text = "&Save";
            btnSave.Click += btnSave_Click;
            btnClose.Location = new System.Drawing.Point(677, 344);
            btnClose.Size = new System.Drawing.Size(95, 36);
            btnClose.Text = "&Close";
            btnClose.Click += btnClose_Click;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(784, 390);
            Controls.Add(lblCaption);
            Controls.Add(pnlFields);
            Controls.Add(btnSave);
            Controls.Add(btnClose);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "Setting";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Load += frmSetting_Load;
            Paint += frmSetting_Paint;
            ResumeLayout(false);
        }
    }
}
