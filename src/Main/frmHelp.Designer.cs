namespace Main
{
    partial class frmHelp
    {
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.DataGridView grdHelp;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private void InitializeComponent()
        {
            lblCaption = new System.Windows.Forms.Label();
            lblSearch = new System.Windows.Forms.Label();
            txtSearch = new System.Windows.Forms.TextBox();
            grdHelp = new System.Windows.Forms.DataGridView();
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)grdHelp).BeginInit();
            SuspendLayout();
            lblCaption.BackColor = System.Drawing.Color.Transparent;
            lblCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            lblCaption.Location = new System.Drawing.Point(12, 9);
            lblCaption.Size = new System.Drawing.Size(560, 24);
            lblSearch.BackColor = System.Drawing.Color.Transparent;
            lblSearch.Location = new System.Drawing.Point(12, 43);
            lblSearch.Size = new System.Drawing.Size(60, 20);
            lblSearch.Text = "Search";
            txtSearch.Location = new System.Drawing.Point(78, 40);
            txtSearch.Size = new System.Drawing.Size(494, 20);
            txtSearch.TextChanged += txtSearch_TextChanged;
            txtSearch.KeyDown += txtSearch_KeyDown;
            grdHelp.AllowUserToAddRows = false;
            grdHelp.AllowUserToDeleteRows = false;
            grdHelp.ReadOnly = true;
            grdHelp.MultiSelect = false;
            grdHelp.RowHeadersVisible = false;
            grdHelp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            grdHelp.Location = new System.Drawing.Point(12, 68);
            grdHelp.Size = new System.Drawing.Size(560, 300);
            grdHelp.KeyDown += grdHelp_KeyDown;
            grdHelp.CellDoubleClick += grdHelp_CellDoubleClick;
            btnOK.Location = new System.Drawing.Point(376, 378);
            btnOK.Size = new System.Drawing.Size(95, 32);
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            btnCancel.Location = new System.Drawing.Point(477, 378);
            btnCancel.Size = new System.Drawing.Size(95, 32);
            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(584, 420);
            Controls.Add(lblCaption);
            Controls.Add(lblSearch);
            Controls.Add(txtSearch);
            Controls.Add(grdHelp);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Load += frmHelp_Load;
            Paint += frmHelp_Paint;
            ((System.ComponentModel.ISupportInitialize)grdHelp).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
