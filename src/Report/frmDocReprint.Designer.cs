namespace Banquet.Report
{
    partial class frmDocReprint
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDocReprint));
            this.label1 = new System.Windows.Forms.Label();
            this.txtrefno = new System.Windows.Forms.TextBox();
            this.cmdok = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.btncomphelp = new System.Windows.Forms.Button();
            this.lblCaption = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(63, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // txtrefno
            // 
            this.txtrefno.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtrefno.Location = new System.Drawing.Point(165, 78);
            this.txtrefno.Name = "txtrefno";
            this.txtrefno.Size = new System.Drawing.Size(163, 25);
            this.txtrefno.TabIndex = 1;
            // 
            // cmdok
            // 
            this.cmdok.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdok.Image = ((System.Drawing.Image)(resources.GetObject("cmdok.Image")));
            this.cmdok.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdok.Location = new System.Drawing.Point(130, 292);
            this.cmdok.Name = "cmdok";
            this.cmdok.Size = new System.Drawing.Size(92, 42);
            this.cmdok.TabIndex = 10;
            this.cmdok.Text = "Show";
            this.cmdok.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdok.UseVisualStyleBackColor = true;
            this.cmdok.Click += new System.EventHandler(this.cmdok_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdClose.Image = ((System.Drawing.Image)(resources.GetObject("cmdClose.Image")));
            this.cmdClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdClose.Location = new System.Drawing.Point(224, 292);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(92, 42);
            this.cmdClose.TabIndex = 11;
            this.cmdClose.Text = "Close";
            this.cmdClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // btncomphelp
            // 
            this.btncomphelp.BackColor = System.Drawing.Color.White;
            this.btncomphelp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btncomphelp.ForeColor = System.Drawing.Color.Black;
            this.btncomphelp.Image = ((System.Drawing.Image)(resources.GetObject("btncomphelp.Image")));
            this.btncomphelp.Location = new System.Drawing.Point(330, 77);
            this.btncomphelp.Name = "btncomphelp";
            this.btncomphelp.Size = new System.Drawing.Size(29, 26);
            this.btncomphelp.TabIndex = 12;
            this.btncomphelp.UseVisualStyleBackColor = false;
            this.btncomphelp.Click += new System.EventHandler(this.btncomphelp_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblCaption.Font = new System.Drawing.Font("Engravers MT", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.Location = new System.Drawing.Point(3, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(432, 29);
            this.lblCaption.TabIndex = 45;
            this.lblCaption.Text = "Booking Reprint";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmDocReprint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 341);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.cmdok);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.btncomphelp);
            this.Controls.Add(this.txtrefno);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmDocReprint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Document Reprint";
            this.Load += new System.EventHandler(this.frmDocReprint_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmDocReprint_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtrefno;
        private System.Windows.Forms.Button cmdok;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Button btncomphelp;
        private System.Windows.Forms.Label lblCaption;
    }
}
