namespace Main
{
    partial class frmMaster
    {
        protected System.Windows.Forms.Label lblCaption;
        protected System.Windows.Forms.Panel pnlGrids;
        protected System.Windows.Forms.Button btnNew;
        protected System.Windows.Forms.Button btnSave;
        protected System.Windows.Forms.Button btnClose;

        private void InitializeComponent()
        {
            lblCaption = new System.Windows.Forms.Label();
            pnlGrids = new System.Windows.Forms.Panel();
            btnNew = new System.Windows.Forms.Button();
            btnSave = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            SuspendLayout();
            lblCaption.BackColor = System.Drawing.Color.Transparent;
            lblCaption.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            lblCaption.Location = new System.Drawing.Point(12, 9);
            lblCaption.Size = new System.Drawing.Size(760, 28);
            pnlGrids.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pnlGrids.Location = new System.Drawing.Point(12, 44);
            pnlGrids.Size = new System.Drawing.Size(760, 450);
            btnNew.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnNew.Location = new System.Drawing.Point(475, 504);
            btnNew.Size = new System.Drawing.Size(95, 36);
            btnNew.Text = "&New";
            btnNew.Click += btnNew_Click;
            btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnSave.Location = new System.Drawing.Point(576, 504);
            btnSave.Size = new System.Drawing.Size(95, 36);
            btnSave.Text = "&Save";
            btnSave.Click += btnSave_Click;
            btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnClose.Location = new System.Drawing.Point(677, 504);
            btnClose.Size = new System.Drawing.Size(95, 36);
            btnClose.Text = "&Close";
            btnClose.Click += btnClose_Click;
            ClientSize = new System.Drawing.Size(784, 550);
            Controls.Add(lblCaption);
            Controls.Add(pnlGrids);
            Controls.Add(btnNew);
            Controls.Add(btnSave);
            Controls.Add(btnClose);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Load += frmMaster_Load;
            Paint += frmMaster_Paint;
            ResumeLayout(false);
        }
    }
}
