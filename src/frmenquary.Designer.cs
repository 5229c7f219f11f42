using System.Drawing;
using System.Windows.Forms;

namespace Banquet
{
    partial class frmenquary
    {
        private System.ComponentModel.IContainer components = null;
        protected Label lblCaption, label1, lblDocNo, label2, label3, lblGuestName, label5, label13, label43, label14, label6, lblNotes;
        protected Button btnDocHelp, btnguesthelp, btnguestnew, btnincnew, btnok, cmdNew, cmdClose;
        protected DateTimePicker dtpDate;
        protected TextBox txtGuestID, txtremark, txtnote1, txtnote2, txtnote3, txtnote4;
        protected ComboBox cbofunction, cbomenu, cboincharge, cbostatus;
        protected Panel panel2;
        protected TabControl tabControl1;
        protected TabPage Venue, Accessories, OpenItem;
        protected Label label7, label21, label26, label8, label9, label10, label11, label12, label25;
        protected ComboBox cbovenue, cbovenuetax, cbopaxtax;
        protected TextBox txtVenueRate, txtnofpax, txtpaxcharge;
        protected DateTimePicker dtpfundate, dtpfromtime, dtptotime;
        protected Button btnadd, btnaccadd, btnopenadd;
        protected DataGridView grdvenue, grdacc, grdopen;
        protected Label label17, label16, label15, label23, label19, label18;
        protected ComboBox cboaccessories, cboopenitem;
        protected TextBox txtaccqty, txtaccrate, txtopenqty, txtopenrate;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Header on the left, the venue, accessory and open-item tabs on the right. The grids keep
        /// frmBilling's column order, which the row-building, save and load code index by.
        /// </summary>
        private void InitializeComponent()
        {
            lblCaption = new Label(); label1 = new Label(); lblDocNo = new Label(); btnDocHelp = new Button();
            label2 = new Label(); dtpDate = new DateTimePicker(); label3 = new Label(); txtGuestID = new TextBox();
            btnguesthelp = new Button(); btnguestnew = new Button(); lblGuestName = new Label(); label5 = new Label();
            cbofunction = new ComboBox(); label13 = new Label(); cbomenu = new ComboBox(); label43 = new Label();
            cboincharge = new ComboBox(); btnincnew = new Button(); label14 = new Label(); cbostatus = new ComboBox();
            label6 = new Label(); txtremark = new TextBox(); lblNotes = new Label(); txtnote1 = new TextBox();
            txtnote2 = new TextBox(); txtnote3 = new TextBox(); txtnote4 = new TextBox(); panel2 = new Panel();
            btnok = new Button(); cmdNew = new Button(); cmdClose = new Button(); tabControl1 = new TabControl();
            Venue = new TabPage(); Accessories = new TabPage(); OpenItem = new TabPage();
            label7 = new Label(); cbovenue = new ComboBox(); label21 = new Label(); txtVenueRate = new TextBox();
            label26 = new Label(); cbovenuetax = new ComboBox(); label8 = new Label(); dtpfundate = new DateTimePicker();
            label9 = new Label(); dtpfromtime = new DateTimePicker(); label10 = new Label(); dtptotime = new DateTimePicker();
            label11 = new Label(); txtnofpax = new TextBox(); label12 = new Label(); txtpaxcharge = new TextBox();
            label25 = new Label(); cbopaxtax = new ComboBox(); btnadd = new Button(); grdvenue = new DataGridView();
            label17 = new Label(); cboaccessories = new ComboBox(); label16 = new Label(); txtaccqty = new TextBox();
            label15 = new Label(); txtaccrate = new TextBox(); btnaccadd = new Button(); grdacc = new DataGridView();
            label23 = new Label(); cboopenitem = new ComboBox(); label19 = new Label(); txtopenqty = new TextBox();
            label18 = new Label(); txtopenrate = new TextBox(); btnopenadd = new Button(); grdopen = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)grdvenue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grdacc).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grdopen).BeginInit();
            panel2.SuspendLayout();
            tabControl1.SuspendLayout();
            SuspendLayout();
            // header
            lblCaption.BackColor = Color.FromArgb(224, 224, 224);
            lblCaption.Font = new Font("Engravers MT", 11.25F, FontStyle.Bold | FontStyle.Underline);
            lblCaption.Location = new Point(1, -1);
            lblCaption.Name = "lblCaption";
            lblCaption.Size = new Size(1000, 23);
            lblCaption.Text = "Function Prospectus";
            lblCaption.TextAlign = ContentAlignment.MiddleCenter;
            Field(label1, "Ref No.", 48); Field(label2, "Date", 78); Field(label3, "Guest", 107); Field(label5, "Function", 137);
            Field(label13, "Menu", 168); Field(label43, "Incharge", 199); Field(label14, "Status", 230); Field(label6, "Remark", 261);
            Field(lblNotes, "Notes", 292);
            lblDocNo.BackColor = Color.FromArgb(207, 249, 254);
            lblDocNo.Location = new Point(81, 48);
            lblDocNo.Name = "lblDocNo";
            lblDocNo.Size = new Size(116, 24);
            btnDocHelp.BackColor = Color.White;
            btnDocHelp.Location = new Point(199, 47);
            btnDocHelp.Name = "btnDocHelp";
            btnDocHelp.Size = new Size(29, 26);
            btnDocHelp.Text = "...";
            btnDocHelp.Click += btnDocHelp_Click;
            dtpDate.CustomFormat = "dd/MMM/yyyy";
            dtpDate.Format = DateTimePickerFormat.Custom;
            dtpDate.Location = new Point(81, 76);
            dtpDate.Name = "dtpDate";
            dtpDate.Size = new Size(116, 25);
            txtGuestID.Location = new Point(81, 106);
            txtGuestID.Name = "txtGuestID";
            txtGuestID.Size = new Size(116, 25);
            btnguesthelp.BackColor = Color.White;
            btnguesthelp.Location = new Point(199, 105);
            btnguesthelp.Name = "btnguesthelp";
            btnguesthelp.Size = new Size(29, 27);
            btnguesthelp.Text = "...";
            btnguesthelp.Click += btnguesthelp_Click;
            btnguestnew.BackColor = Color.Khaki;
            btnguestnew.Location = new Point(229, 105);
            btnguestnew.Name = "btnguestnew";
            btnguestnew.Size = new Size(25, 27);
            btnguestnew.Text = "+";
            btnguestnew.Click += btnguestnew_Click;
            lblGuestName.BackColor = Color.FromArgb(207, 249, 254);
            lblGuestName.Location = new Point(256, 106);
            lblGuestName.Name = "lblGuestName";
            lblGuestName.Size = new Size(248, 23);
            Box(cbofunction, "cbofunction", 136, 267); Box(cbomenu, "cbomenu", 167, 267);
            Box(cboincharge, "cboincharge", 198, 175); Box(cbostatus, "cbostatus", 229, 175);
            cbostatus.Items.AddRange(new object[] { "Confirm", "Tentative", "Cancel" });
            btnincnew.BackColor = Color.Khaki;
            btnincnew.Location = new Point(257, 197);
            btnincnew.Name = "btnincnew";
            btnincnew.Size = new Size(26, 27);
            btnincnew.Text = "+";
            btnincnew.Click += btnincnew_Click;
            txtremark.Location = new Point(81, 260);
            txtremark.Name = "txtremark";
            txtremark.Size = new Size(423, 25);
            TextBox[] notes = { txtnote1, txtnote2, txtnote3, txtnote4 };
            for (int i = 0; i < notes.Length; i++)
            {
                notes[i].Location = new Point(81, 291 + 30 * i);
                notes[i].Name = "txtnote" + (i + 1);
                notes[i].Size = new Size(423, 25);
                notes[i].Visible = false;
            }
            lblNotes.Visible = false;
            // buttons
            panel2.BackColor = Color.Transparent;
            panel2.Controls.Add(btnok);
            panel2.Controls.Add(cmdNew);
            panel2.Controls.Add(cmdClose);
            panel2.Location = new Point(12, 560);
            panel2.Name = "panel2";
            panel2.Size = new Size(490, 46);
            Command(btnok, "btnok", "Save", 3); btnok.Click += btnok_Click;
            Command(cmdNew, "cmdNew", "New", 100); cmdNew.Click += cmdNew_Click;
            Command(cmdClose, "cmdClose", "Close", 197); cmdClose.Click += cmdClose_Click;
            // venue tab
            tabControl1.Controls.Add(Venue);
            tabControl1.Controls.Add(Accessories);
            tabControl1.Controls.Add(OpenItem);
            tabControl1.Location = new Point(508, 47);
            tabControl1.Name = "tabControl1";
            tabControl1.Size = new Size(495, 560);
            Venue.Name = "Venue";
            Venue.Text = "*****Venue*****";
            Venue.Paint += page_Paint;
            Venue.Controls.AddRange(new Control[] { label7, cbovenue, label21, txtVenueRate, label26, cbovenuetax, label8, dtpfundate,
                label9, dtpfromtime, label10, dtptotime, label11, txtnofpax, label12, txtpaxcharge, label25, cbopaxtax, btnadd, grdvenue });
            Field(label7, "Venue", 15, 20); Box(cbovenue, "cbovenue", 12, 300, 129);
            cbovenue.SelectedIndexChanged += cbovenue_SelectedIndexChanged;
            Field(label21, "Rate", 45, 20); Input(txtVenueRate, "txtVenueRate", 129, 42);
            Field(label26, "Venue Tax", 45, 245); Box(cbovenuetax, "cbovenuetax", 42, 106, 323);
            Field(label8, "Function Date", 75, 20);
            Field(label9, "From Time", 105, 20); Field(label10, "To Time", 105, 245);
            DateTimePicker[] pickers = { dtpfundate, dtpfromtime, dtptotime };
            for (int i = 0; i < pickers.Length; i++)
            {
                pickers[i].CustomFormat = i == 0 ? "dd/MMM/yyyy" : "HH:mm";
                pickers[i].Format = DateTimePickerFormat.Custom;
                pickers[i].ShowUpDown = i > 0;
                pickers[i].Location = new Point(i == 2 ? 323 : 129, i == 0 ? 72 : 102);
                pickers[i].Size = new Size(106, 25);
            }
            dtpfundate.Name = "dtpfundate"; dtpfromtime.Name = "dtpfromtime"; dtptotime.Name = "dtptotime";
            Field(label11, "No. of Pax", 135, 20); Input(txtnofpax, "txtnofpax", 129, 132);
            Field(label12, "Pax Charge", 135, 245); Input(txtpaxcharge, "txtpaxcharge", 323, 132);
            Field(label25, "Pax Tax", 165, 20); Box(cbopaxtax, "cbopaxtax", 162, 106, 129);
            Add(btnadd, "btnadd", 195); btnadd.Click += btnadd_Click;
            Grid(grdvenue, "grdvenue", 240, "Venue:130", "Fun. Date:90", "From Time:70", "To Time:70", "Delete:60", "Venue Rate:80", "VenueCode",
                "VenueTaxstru", "Remark", "Disc", "No of Pax:80", "Pax Rate:80", "PaxTax", "PaxDisc");
            // accessory and open-item tabs
            Accessories.Name = "Accessories";
            Accessories.Text = "*****Accessories*****";
            Accessories.Paint += page_Paint;
            Accessories.Controls.AddRange(new Control[] { label17, cboaccessories, label16, txtaccqty, label15, txtaccrate, btnaccadd, grdacc });
            Field(label17, "Accessory", 15, 20); Box(cboaccessories, "cboaccessories", 12, 300, 129);
            cboaccessories.SelectedIndexChanged += cboaccessories_SelectedIndexChanged;
            Field(label16, "Qty", 45, 20); Input(txtaccqty, "txtaccqty", 129, 42);
            Field(label15, "Rate", 45, 245); Input(txtaccrate, "txtaccrate", 323, 42);
            Add(btnaccadd, "btnaccadd", 80); btnaccadd.Click += btnaccadd_Click;
            Grid(grdacc, "grdacc", 125, "Accessory:170", "Qty:60", "Rate:80", "Amount:90", "Delete:60", "AccTaxStru", "ACCCode", "ARemark", "ADisc");
            OpenItem.Name = "OpenItem";
            OpenItem.Text = "*****Open Item*****";
            OpenItem.Paint += page_Paint;
            OpenItem.Controls.AddRange(new Control[] { label23, cboopenitem, label19, txtopenqty, label18, txtopenrate, btnopenadd, grdopen });
            Field(label23, "Open Item", 15, 20); Box(cboopenitem, "cboopenitem", 12, 300, 129);
            cboopenitem.SelectedIndexChanged += cboopenitem_SelectedIndexChanged;
            Field(label19, "Qty", 45, 20); Input(txtopenqty, "txtopenqty", 129, 42);
            Field(label18, "Rate", 45, 245); Input(txtopenrate, "txtopenrate", 323, 42);
            Add(btnopenadd, "btnopenadd", 80); btnopenadd.Click += btnopenadd_Click;
            Grid(grdopen, "grdopen", 125, "Open Item:170", "Qty:60", "Rate:80", "Amount:90", "Delete:60", "OpenCode", "OpenTaxStru", "ORemark", "ODisc");
            // form
            ClientSize = new Size(1000, 700);
            Controls.AddRange(new Control[] { lblCaption, label1, lblDocNo, btnDocHelp, label2, dtpDate, label3, txtGuestID, btnguesthelp,
                btnguestnew, lblGuestName, label5, cbofunction, label13, cbomenu, label43, cboincharge, btnincnew, label14, cbostatus,
                label6, txtremark, lblNotes, txtnote1, txtnote2, txtnote3, txtnote4, panel2, tabControl1 });
            Font = new Font("Segoe UI", 9.75F);
            Name = "frmenquary";
            Text = "Function Prospectus";
            // Not maximized: global.ResizeAllMdi scales a normal form to the main window's area.
            StartPosition = FormStartPosition.Manual;
            Location = new Point(0, 0);
            Load += frmenquary_Load;
            Paint += frmenquary_Paint;
            ((System.ComponentModel.ISupportInitialize)grdvenue).EndInit();
            ((System.ComponentModel.ISupportInitialize)grdacc).EndInit();
            ((System.ComponentModel.ISupportInitialize)grdopen).EndInit();
            panel2.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        private static void Field(Label label, string text, int y, int x = 7)
        {
            label.AutoSize = true;
            label.BackColor = Color.Transparent;
            label.Location = new Point(x, y);
            label.Text = text;
        }

        private static void Box(ComboBox box, string name, int y, int width, int x = 81)
        {
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.Location = new Point(x, y);
            box.Name = name;
            box.Size = new Size(width, 25);
        }

        private static void Input(TextBox box, string name, int x, int y)
        {
            box.Location = new Point(x, y);
            box.Name = name;
            box.Size = new Size(106, 25);
        }

        private static void Command(Button button, string name, string text, int x)
        {
            button.Font = new Font("Verdana", 9.75F);
            button.Location = new Point(x, 1);
            button.Name = name;
            button.Size = new Size(95, 42);
            button.Text = text;
        }

        private static void Add(Button button, string name, int y)
        {
            button.BackColor = Color.FromArgb(251, 251, 251);
            button.Font = new Font("Verdana", 9.75F);
            button.Location = new Point(195, y);
            button.Name = name;
            button.Size = new Size(97, 35);
            button.Text = "ADD";
        }

        /// <summary>Columns are "Header:width" (shown) or "Name" (hidden); "Delete" is the button column.</summary>
        private void Grid(DataGridView grid, string name, int y, params string[] columns)
        {
            grid.AllowUserToResizeRows = false;
            grid.BackgroundColor = Color.AliceBlue;
            grid.Location = new Point(3, y);
            grid.Name = name;
            grid.RowHeadersWidth = 20;
            grid.RowTemplate.ReadOnly = true;
            grid.Size = new Size(480, 520 - y);
            grid.CellContentClick += grid_CellContentClick;
            foreach (string column in columns)
            {
                string[] parts = column.Split(':');
                DataGridViewColumn col = parts[0] == "Delete" ? (DataGridViewColumn)new DataGridViewButtonColumn() : new DataGridViewTextBoxColumn();
                col.HeaderText = col.Name = parts[0];
                col.ReadOnly = parts[0] != "Delete";
                col.Visible = parts.Length > 1;
                if (parts.Length > 1)
                    col.Width = int.Parse(parts[1]);
                grid.Columns.Add(col);
            }
        }
    }
}
