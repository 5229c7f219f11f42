/*
 * Edits one banquet document of the type passed in TRNTYP: a header, venue, accessory and
 * open-item grids, and four note lines for bookings. Load binds every lookup box and starts a new
 * document, and the document help reloads a saved one through filldetail, which sets loadedNo.
 * Saving clears this workstation's staging rows, stages every grid line and the notes, then calls
 * SAVEDOC with the header values and loadedNo, and resets the form. Adding, loading and staging
 * all use the same cell positions, so a column change must be made in all three places.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Banquet
{
    /// <summary>
    /// Function prospectus (TRN_TYP 'E'); frmBooking is the same screen for bookings ('R'), with
    /// four note lines. The grids keep frmBilling's column order: venue 0 name, 1 date, 2 from,
    /// 3 to, 4 delete, 5 rate, 6 code, 7 tax, 9 disc, 10 pax, 11 pax rate, 12 pax tax, 13 pax disc;
    /// accessory 0 name, 1 qty, 2 rate, 3 amount, 5 tax, 6 code, 8 disc; open item the same with
    /// 5 code and 6 tax.
    /// </summary>
    public partial class frmenquary : Form
    {
        protected readonly string TRNTYP;
        /// <summary>The number of the document loaded through the help, "" for a new one.</summary>
        private string loadedNo = "";

        /// <summary>
        /// The parameterless form always opens as a prospectus.
        /// </summary>
        public frmenquary() : this("E")
        {
        }

        protected frmenquary(string trntyp)
        {
            // Has to run before the caption and note controls below are touched, because it
            // creates them.
            InitializeComponent();
            TRNTYP = trntyp;
            if (trntyp == "R")
            {
                Text = lblCaption.Text = "Event Booking";
                // Only bookings show the notes, just as btnok_Click stages notes only when TRNTYP
                // is "R".
                lblNotes.Visible = txtnote1.Visible = txtnote2.Visible = txtnote3.Visible = txtnote4.Visible = true;
            }
        }

        private string Series
        {
            // Any type other than "E", not only "R", draws from Res_No.
            get { return TRNTYP == "E" ? "FP_No" : "Res_No"; }
        }

        private void frmenquary_Paint(object sender, PaintEventArgs e)
        {
            // A gradient brush throws on an empty rectangle, as when the form is minimised, so
            // paint errors are swallowed and the paint does nothing.
            try
            {
                using (LinearGradientBrush linearGradientBrush =
                    new LinearGradientBrush(ClientRectangle, global.objmain.Get_bakcolor(),
                    global.objmain.Get_forcolor(), 90f))
                {
                    e.Graphics.FillRectangle(linearGradientBrush, ClientRectangle);
                }
            }
            catch
            {
            }
        }

        private void page_Paint(object sender, PaintEventArgs e)
        {
            // Shared by any control wired to it; each one is filled over its own client area.
            Rectangle rect = ((Control)sender).ClientRectangle;
            try
            {
                using (LinearGradientBrush linearGradientBrush =
                    new LinearGradientBrush(rect, global.objmain.Get_bakcolor(), global.objmain.Get_forcolor(), 90f))
                {
                    e.Graphics.FillRectangle(linearGradientBrush, rect);
                }
            }
            catch
            {
            }
        }

        private void ColorButton()
        {
            // One bitmap sized to btnok is shared by every button in panel2, so buttons of another
            // size show it according to their BackgroundImageLayout.
            Bitmap image = new Bitmap(btnok.Width, btnok.Height);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                Rectangle rect = new Rectangle(0, 0, image.Width, image.Height);
                using (LinearGradientBrush linearGradientBrush =
                    new LinearGradientBrush(rect,
                    global.objmain.Get_btnbackcolor1(),
                    global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                {
                    graphics.FillRectangle(linearGradientBrush, rect);
                }
            }
            foreach (Button control in panel2.Controls.OfType<Button>())
            {
                control.BackgroundImage = image;
                control.ForeColor = global.objmain.Get_buttonforecolor();
            }
        }

        protected void frmenquary_Load(object sender, EventArgs e)
        {
            try
            {
                global.setFormLabel(this);
                lblCaption.ForeColor = global.objmain.Get_captioncolor();
                // Every box is bound before cmdNew_Click runs, because that method clears them and
                // selects a default value in cbopaxtax.
                Bind(cbofunction, "Select F_CODE,F_Name from POS_BNQ_Function_MST where status='A'", "F_Name", "F_CODE");
                // Name serves as both display and value, so the Menu value saved and reloaded is
                // the name itself, and distinct leaves one entry per name.
                Bind(cbomenu, "Select distinct Name from POS_BNQ_Menu_MST where status='A'", "Name", "Name");
                Bind(cbovenue, "Select V_CODE,V_Name from POS_BNQ_Venue_MST where status='A'", "V_Name", "V_CODE");
                Bind(cboaccessories, "Select A_code,A_Name from POS_BNQ_ACC_MST where status='A'", "A_Name", "A_code");
                Bind(cboopenitem, "Select o_code,o_Name from POS_BNQ_open_MST where status='A'", "o_Name", "o_code");
                // The venue tax box and the pax tax box are filled by the same query.
                Bind(cbovenuetax, "select ID,taxstruname from POS_taxstru where Modules='E'", "taxstruname", "ID");
                Bind(cbopaxtax, "select ID,taxstruname from POS_taxstru where Modules='E'", "taxstruname", "ID");
                bindincharge();
                cmdNew_Click(this, EventArgs.Empty);
                // ColorButton comes after the resize, so the bitmap takes btnok's size as it is
                // after any resize.
                global.ResizeAllMdi(this);
                ColorButton();
            }
            catch (Exception ex)
            {
                // A failure here skips every later step, so the later boxes stay unbound and no
                // number is drawn.
                MessageBox.Show(ex.Message, "Error");
            }
        }

        /// <summary>Each box gets its own table, so the boxes do not move together.</summary>
        private static void Bind(ComboBox cbo, string sql, string display, string value)
        {
            cbo.DisplayMember = display;
            cbo.ValueMember = value;
            // Setting a DataSource selects the first row, which is why the box is cleared right
            // after binding.
            cbo.DataSource = global.GetDataset(sql, "tbl").Tables[0];
            Clear(cbo);
        }

        /// <summary>
        /// Empties the boxes. Under Mono the first -1 on a bound box that had a value only moves it
        /// back to row 0, so it is set twice.
        /// </summary>
        internal static void Clear(params ComboBox[] boxes)
        {
            foreach (ComboBox cbo in boxes)
            {
                cbo.SelectedIndex = -1;
                cbo.SelectedIndex = -1;
            }
        }

        private void bindincharge()
        {
            // Called on load and again after the in-charge master is edited, so new entries
            // appear.
            Bind(cboincharge, "select ID,Description from POS_Online_Mst where Flag='IN' and Status='A'", "Description", "ID");
        }

        protected void btnincnew_Click(object sender, EventArgs e)
        {
            global.objmain.showOnlineMaster("INC");
            // Rebinding reloads the list and, through Bind, drops the current in-charge choice.
            bindincharge();
        }

        /// <summary>Rows of sql with @Key set to key and @Typ to this screen's document type.</summary>
        private DataTable Lookup(string sql, object key)
        {
            SqlDataAdapter adapter = new SqlDataAdapter(sql, global.conn);
            // Convert.ToString turns a null SelectedValue into "", so a cleared box queries for ""
            // and gets no rows.
            adapter.SelectCommand.Parameters.AddWithValue("@Key", Convert.ToString(key));
            // Every query gets @Typ, including the master lookups that never mention it.
            adapter.SelectCommand.Parameters.AddWithValue("@Typ", TRNTYP);
            DataTable table = new DataTable();
            // Fill opens a closed connection itself and closes it again afterwards.
            adapter.Fill(table);
            return table;
        }

        /// <summary>Starts a new document under the next number of its series.</summary>
        protected void cmdNew_Click(object sender, EventArgs e)
        {
            // An empty loadedNo makes the next save insert a new document instead of replacing
            // one.
            loadedNo = "";
            // This number is only for display; the number actually given is the one SAVEDOC
            // returns.
            lblDocNo.Text = global.FindNextRefNo(Series);
            txtGuestID.Text = lblGuestName.Text = txtremark.Text = "";
            txtnote1.Text = txtnote2.Text = txtnote3.Text = txtnote4.Text = "";
            // The venue, accessory and open-item entry boxes are not cleared here, so a
            // half-entered line survives a reset.
            Clear(cbofunction, cbomenu, cboincharge, cbostatus, cbopaxtax);
            // The grids are emptied, but dtpDate keeps its value.
            grdvenue.Rows.Clear();
            grdacc.Rows.Clear();
            grdopen.Rows.Clear();
            // Each config row with a non-empty Pax_TaxStru sets the default pax tax, so the last
            // such row wins; with none, the box stays empty.
            foreach (DataRow row in global.GetDataset("select Pax_TaxStru from POS_BNQ_Config where Pax_TaxStru<>''", "tbl").Tables[0].Rows)
                cbopaxtax.SelectedValue = row["Pax_TaxStru"].ToString();
        }

        protected void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected void btnguesthelp_Click(object sender, EventArgs e)
        {
            // Returns "" when the help is closed without a choice. The flag='B' filter matches the
            // guest join used in the document help.
            string id = global.objmain.Help_TwoColumn("POS_Guest", "ID", "GuestName", "Guest ID", "Guest Name", "Guest Help", 100, 100, "flag='B'");
            if (id == "")
                return;
            txtGuestID.Text = id;
            lblGuestName.Text = global.findguestname(id);
        }

        protected void btnguestnew_Click(object sender, EventArgs e)
        {
            // A guest created here is not filled into the form; it still has to be picked through
            // the guest help.
            new frmGuestMaster().ShowDialog();
        }

        /// <summary>Offers the open documents of this type and loads the one chosen.</summary>
        protected void btnDocHelp_Click(object sender, EventArgs e)
        {
            // The columns, headings and widths lists are parallel, one entry per help column.
            ArrayList columns = new ArrayList { "a.REF_NO", "b.GuestName" };
            ArrayList headings = new ArrayList { "Reference No", "Guest" };
            ArrayList widths = new ArrayList { 180, 380 };
            // Only documents of this screen's type with an empty status are offered.
            string selectString = "select a.REF_NO as[Reference No],b.GuestName as [Guest] from POS_BNQ_TRAN a left outer join POS_Guest b on a.GuestID=b.ID and b.Flag='B' where TRN_TYP='" + TRNTYP + "' and a.status=''";
            string refno = global.objmain.Help_MultiColumn(selectString, columns, headings, "Reference Number Help", 100, 300, widths);
            if (refno != "")
                filldetail(refno);
        }

        /// <summary>Fills the header, the three grids and the notes of a saved document.</summary>
        private void filldetail(string refno)
        {
            DataTable head = Lookup("select * from POS_BNQ_TRAN where REF_NO=@Key and TRN_TYP=@Typ", refno);
            // An unknown number leaves the form exactly as it was.
            if (head.Rows.Count == 0)
                return;
            // The reset draws a fresh number and empties loadedNo, so both are overwritten on the
            // next line; that order must stay.
            cmdNew_Click(this, EventArgs.Empty);
            DataRow row = head.Rows[0];
            loadedNo = lblDocNo.Text = refno;
            dtpDate.Value = Convert.ToDateTime(row["DT"]);
            txtGuestID.Text = row["GuestID"].ToString();
            lblGuestName.Text = global.findguestname(txtGuestID.Text);
            cbofunction.SelectedValue = row["FUN_Code"].ToString();
            cbomenu.SelectedValue = row["Menu"].ToString();
            // An empty INCH leaves the in-charge box cleared.
            if (row["INCH"].ToString() != "")
                cboincharge.SelectedValue = row["INCH"].ToString();
            // Turns the stored letter into a list position, e.g. "T" gives 1 and "C" gives 2. Both
            // "" and a letter not in "OTC" give -1.
            cbostatus.SelectedIndex = row["STS"].ToString() == "" ? -1 : "OTC".IndexOf(row["STS"].ToString(), StringComparison.Ordinal);
            txtremark.Text = row["Remark1"].ToString();
            // Date and times are written in the same text forms btnadd_Click uses, so staging can
            // parse them back. Cell 8 stays "".
            foreach (DataRow r in Lookup("select * from POS_BNQ_VENUE_TRN a, POS_bnq_venue_mst b where a.venue=b.v_code and refno=@Key and flag=@Typ", refno).Rows)
                grdvenue.Rows.Add(r["V_Name"], Convert.ToDateTime(r["FUN_DAT"]).ToString("dd/MM/yyyy"), Convert.ToDateTime(r["From_Time"]).ToString("HH:mm"),
                    Convert.ToDateTime(r["To_Time"]).ToString("HH:mm"), "Delete", r["Rate"], r["Venue"], r["Tax_Stru"], "", r["Disc"], r["Pax"],
                    r["Pax_Charge"], r["Pax_Taxstr"], r["Pax_Disc"]);
            foreach (DataRow r in Lookup("select * from POS_BNQ_ACC_TRN a, POS_BNQ_ACC_MST b where a.ACCCODE=b.A_code and refno=@Key and FLAG=@Typ", refno).Rows)
                grdacc.Rows.Add(r["A_NAME"], r["QTY"], r["Rate"], (Convert.ToDouble(r["QTY"]) * Convert.ToDouble(r["Rate"])).ToString("0.00"), "Delete",
                    r["TAX_STRU"], r["ACCCODE"], r["Remark"], r["Disc"]);
            foreach (DataRow r in Lookup("select * from POS_BNQ_OPEN_TRN a, POS_BNQ_OPEN_MST b where a.opencode=b.O_code and refno=@Key and FLAG=@Typ", refno).Rows)
                grdopen.Rows.Add(r["O_Name"], r["QTY"], r["Rate"], (Convert.ToDouble(r["QTY"]) * Convert.ToDouble(r["Rate"])).ToString("0.00"), "Delete",
                    r["OPENCODE"], r["TAX_STRU"], r["Remark"], r["Disc"]);
            // Notes are matched by number alone and read for either type; if several rows exist,
            // the last one fills the boxes.
            foreach (DataRow r in Lookup("select * from POS_BNQ_RES_NOTE where REF_No=@Key", refno).Rows)
            {
                txtnote1.Text = r["Note1"].ToString();
                txtnote2.Text = r["Note2"].ToString();
                txtnote3.Text = r["Note3"].ToString();
                txtnote4.Text = r["Note4"].ToString();
            }
        }

        /// <summary>The master's rate and tax structure become the defaults of the line; no item, no rate.</summary>
        protected void cbovenue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first means a venue with no master row, or no selection, leaves the rate
            // empty, which btnadd_Click then rejects.
            txtVenueRate.Text = "";
            foreach (DataRow row in Lookup("select V_Rate,TaxStru from POS_BNQ_VENUE_MST where V_CODE=@Key", cbovenue.SelectedValue).Rows)
            {
                txtVenueRate.Text = row["V_Rate"].ToString();
                // The tax box changes only when a master row is found; otherwise it keeps its
                // earlier choice.
                cbovenuetax.SelectedValue = row["TaxStru"].ToString();
            }
        }

        protected void cboaccessories_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtaccrate.Text = "";
            foreach (DataRow row in Lookup("select A_Rate,TaxStru from POS_BNQ_ACC_MST where A_code=@Key", cboaccessories.SelectedValue).Rows)
            {
                txtaccrate.Text = row["A_Rate"].ToString();
                // The Tag carries the item's tax structure to AddItem. With no row it keeps the
                // previous value, but AddItem refuses an unselected item.
                cboaccessories.Tag = row["TaxStru"].ToString();
            }
        }

        protected void cboopenitem_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtopenrate.Text = "";
            foreach (DataRow row in Lookup("select O_Rate,TaxStru from POS_BNQ_OPEN_MST where O_code=@Key", cboopenitem.SelectedValue).Rows)
            {
                txtopenrate.Text = row["O_Rate"].ToString();
                cboopenitem.Tag = row["TaxStru"].ToString();
            }
        }

        /// <summary>Checks the venue line as frmBilling.btnadd_Click does, then adds it.</summary>
        protected void btnadd_Click(object sender, EventArgs e)
        {
            // Checks run in order; the first one that fails shows its message and no line is
            // added.
            if (cbovenue.SelectedIndex < 0)
                MessageBox.Show("Select Venue", "Venue");
            else if (txtVenueRate.Text == "")
                MessageBox.Show("Enter Venue Rate", "Venue Rate");
            else if (cbovenuetax.SelectedIndex < 0)
                MessageBox.Show("Enter Venue Tax", "Venue Tax");
            else if (txtnofpax.Text == "")
                MessageBox.Show("Enter No of Pax", "Pax");
            else if (txtpaxcharge.Text == "")
                MessageBox.Show("Enter Pax Rate", "Pax Rate");
            else if (cbopaxtax.SelectedIndex < 0)
                MessageBox.Show("Enter Pax Tax", "Pax Tax");
            else if (dtptotime.Value.TimeOfDay <= dtpfromtime.Value.TimeOfDay)
                MessageBox.Show("To Time must be Greater than From Time");
            else
            {
                // Both discounts start at 0 and cell 8 at "". Pax count and pax rate are stored as
                // typed, without parsing.
                grdvenue.Rows.Add(cbovenue.Text, dtpfundate.Value.ToString("dd/MM/yyyy"), dtpfromtime.Value.ToString("HH:mm"), dtptotime.Value.ToString("HH:mm"),
                    "Delete", txtVenueRate.Text, cbovenue.SelectedValue, cbovenuetax.SelectedValue, "", 0, txtnofpax.Text, txtpaxcharge.Text,
                    cbopaxtax.SelectedValue, 0);
                // The pax tax, function date and times are kept for the next line; only the venue,
                // its tax, pax count and pax rate are cleared.
                Clear(cbovenue, cbovenuetax);
                txtnofpax.Text = txtpaxcharge.Text = "";
            }
        }

        protected void btnaccadd_Click(object sender, EventArgs e)
        {
            AddItem(grdacc, cboaccessories, txtaccqty, txtaccrate, "Accessory");
        }

        protected void btnopenadd_Click(object sender, EventArgs e)
        {
            AddItem(grdopen, cboopenitem, txtopenqty, txtopenrate, "Open Item");
        }

        /// <summary>
        /// An item line needs the item, a whole quantity and a numeric rate. The tax structure is
        /// the item master's (kept in the box's Tag); the accessory grid holds tax in cell 5 and
        /// code in 6, the open-item grid the reverse.
        /// </summary>
        private static void AddItem(DataGridView grid, ComboBox item, TextBox qty, TextBox rate, string name)
        {
            int q;
            double r;
            if (item.SelectedIndex < 0)
                MessageBox.Show("Select " + name, name);
            else if (!int.TryParse(qty.Text, out q))
                MessageBox.Show("Enter " + name + " Qty", "Qty");
            else if (!double.TryParse(rate.Text, out r))
                MessageBox.Show("Enter Rate", "Rate");
            else
            {
                object code = item.SelectedValue, tax = Convert.ToString(item.Tag);
                // The grid is identified by its Name, so renaming grdacc would move tax and code
                // into each other's cells.
                bool acc = grid.Name == "grdacc";
                grid.Rows.Add(item.Text, qty.Text, rate.Text, (q * r).ToString("0.00"), "Delete", acc ? tax : code, acc ? code : tax, "", 0);
                // Clearing fires the item's SelectedIndexChanged, which already empties the rate;
                // the next line clears the quantity as well.
                Clear(item);
                qty.Text = rate.Text = "";
            }
        }

        /// <summary>The Delete button of a line removes it.</summary>
        internal static void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // One static handler serves all three grids; the button column is the Delete cell in
            // position 4.
            DataGridView grid = (DataGridView)sender;
            // Header clicks come with RowIndex -1, and the new-row placeholder cannot be removed,
            // so both are skipped.
            if (e.RowIndex >= 0 && grid.Columns[e.ColumnIndex] is DataGridViewButtonColumn && !grid.Rows[e.RowIndex].IsNewRow)
                grid.Rows.RemoveAt(e.RowIndex);
        }

        /// <summary>A command on this workstation's staging rows, with @PropertyID and @IPADD set.</summary>
        private static SqlCommand Staging(string sql)
        {
            // ExecuteNonQuery does not open the connection, so global.conn must already be open
            // when saving.
            SqlCommand command = new SqlCommand(sql, global.conn);
            command.Parameters.AddWithValue("@PropertyID", global.objmain.getPropertyID());
            // Every staging row is keyed by property and this workstation's IP address.
            command.Parameters.AddWithValue("@IPADD", global.objmain.Get_IPADD());
            return command;
        }

        private static string Cell(DataGridViewRow row, int index)
        {
            // A null cell gives "".
            return Convert.ToString(row.Cells[index].Value);
        }

        /// <summary>
        /// Writes the lines and notes to the staging tables and calls SAVEDOC, which inserts a new
        /// document under the next number of its series, or replaces the loaded one.
        /// </summary>
        protected void btnok_Click(object sender, EventArgs e)
        {
            if (txtGuestID.Text == "")
                MessageBox.Show("Select Guest", "Guest");
            else if (cbofunction.SelectedIndex < 0)
                MessageBox.Show("Select Function Type", "Function Type");
            else if (cbomenu.SelectedIndex < 0)
                MessageBox.Show("Select Menu Type", "Menu Type");
            else if (cbostatus.SelectedIndex < 0)
                MessageBox.Show("Select Status", "Status");
            else if (grdvenue.Rows.Cast<DataGridViewRow>().All(r => r.IsNewRow))
                MessageBox.Show("Add Venue", "Venue");
            else
            {
                try
                {
                    // Leftover rows from this station are removed first; the notes table is
                    // cleared even for a prospectus.
                    foreach (string table in new[] { "POS_BNQ_TMP_VENUE_MST", "POS_BNQ_TMP_OTHER_MST", "POS_BNQ_TMP_RES_NOTE" })
                        Staging("delete from " + table + " where IPADD=@IPADD and Property_ID=@PropertyID").ExecuteNonQuery();
                    foreach (DataGridViewRow row in grdvenue.Rows)
                    {
                        if (row.IsNewRow)
                            continue;
                        SqlCommand command = Staging("insert into POS_BNQ_TMP_VENUE_MST(Property_ID,IPADD,VCODE,FUN_DAT,FROM_TIME,TO_TIME,RATE,TAX_STRU,Pax,Pax_Charge,Pax_TaxStr,Disc,Pax_Disc) values(@PropertyID,@IPADD,@VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@TAX_STRU,@Pax,@Pax_Charge,@Pax_TaxStr,@Disc,@Pax_Disc)");
                        command.Parameters.AddWithValue("@VCODE", Cell(row, 6));
                        // Both this parse and the formatting in btnadd_Click use the current
                        // culture's date separator, so they agree. The output is year/month/day
                        // with "/" whatever the culture.
                        command.Parameters.AddWithValue("@FUN_DAT", DateTime.ParseExact(Cell(row, 1), "dd/MM/yyyy", null).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture));
                        command.Parameters.AddWithValue("@FROM_TIME", Cell(row, 2));
                        command.Parameters.AddWithValue("@TO_TIME", Cell(row, 3));
                        command.Parameters.AddWithValue("@RATE", Cell(row, 5));
                        command.Parameters.AddWithValue("@TAX_STRU", Cell(row, 7));
                        command.Parameters.AddWithValue("@Pax", Cell(row, 10));
                        command.Parameters.AddWithValue("@Pax_Charge", Cell(row, 11));
                        command.Parameters.AddWithValue("@Pax_TaxStr", Cell(row, 12));
                        command.Parameters.AddWithValue("@Disc", Cell(row, 9));
                        command.Parameters.AddWithValue("@Pax_Disc", Cell(row, 13));
                        command.ExecuteNonQuery();
                    }
                    // Accessory lines keep their code in cell 6 and tax in 5; open items have them
                    // the other way round.
                    StageItems(grdacc, "A", 6, 5);
                    StageItems(grdopen, "O", 5, 6);
                    if (TRNTYP == "R")
                    {
                        SqlCommand command = Staging("insert into POS_BNQ_TMP_RES_NOTE(Property_ID,IPADD,Note1,Note2,Note3,Note4) values(@PropertyID,@IPADD,@Note1,@Note2,@Note3,@Note4)");
                        command.Parameters.AddWithValue("@Note1", txtnote1.Text);
                        command.Parameters.AddWithValue("@Note2", txtnote2.Text);
                        command.Parameters.AddWithValue("@Note3", txtnote3.Text);
                        command.Parameters.AddWithValue("@Note4", txtnote4.Text);
                        command.ExecuteNonQuery();
                    }
                    SqlCommand save = new SqlCommand("SAVEDOC", global.conn);
                    save.CommandType = CommandType.StoredProcedure;
                    save.Parameters.Add("@TRNTYP", SqlDbType.NVarChar).Value = TRNTYP;
                    // "" asks SAVEDOC for a new document; a loaded number replaces that document.
                    save.Parameters.Add("@REFNO", SqlDbType.NVarChar).Value = loadedNo;
                    save.Parameters.Add("@PropertyID", SqlDbType.Int).Value = global.objmain.getPropertyID();
                    save.Parameters.Add("@Remark", SqlDbType.NVarChar).Value = txtremark.Text;
                    save.Parameters.Add("@IPADD", SqlDbType.NVarChar).Value = global.objmain.Get_IPADD();
                    // Only the date part is sent.
                    save.Parameters.Add("@DT", SqlDbType.DateTime).Value = dtpDate.Value.Date;
                    save.Parameters.Add("@GUEST", SqlDbType.NVarChar).Value = txtGuestID.Text;
                    save.Parameters.Add("@FUNC", SqlDbType.NVarChar).Value = cbofunction.SelectedValue.ToString();
                    // The reverse of the mapping in filldetail: position 1 is sent as "T".
                    save.Parameters.Add("@STS", SqlDbType.NVarChar).Value = "OTC".Substring(cbostatus.SelectedIndex, 1);
                    save.Parameters.Add("@MENU", SqlDbType.NVarChar).Value = cbomenu.SelectedValue.ToString();
                    save.Parameters.Add("@UID", SqlDbType.NVarChar).Value = global.objmain.GetUID();
                    // With no in-charge chosen, Convert.ToString sends "".
                    save.Parameters.Add("@INCH", SqlDbType.NVarChar).Value = Convert.ToString(cboincharge.SelectedValue);
                    // The first column of the first row returned holds the number the document was
                    // saved under.
                    SqlDataReader reader = save.ExecuteReader();
                    if (reader.Read())
                        MessageBox.Show("Saved with Reference No. " + reader[0], "Ref No.");
                    reader.Dispose();
                    save.Dispose();
                    // Runs only on success; after an error the form keeps its data so the save can
                    // be tried again.
                    cmdNew_Click(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>Accessory ('A') and open-item ('O') lines share POS_BNQ_TMP_OTHER_MST.</summary>
        private static void StageItems(DataGridView grid, string flag, int codeCell, int taxCell)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                // The grid's placeholder row is never staged.
                if (row.IsNewRow)
                    continue;
                SqlCommand command = Staging("insert into POS_BNQ_TMP_OTHER_MST(Property_ID,IPADD,ACCCODE,QTY,RATE,FLAG,TAX_STRU,Disc,Remark) values(@PropertyID,@IPADD,@ACCCODE,@QTY,@RATE,@FLAG,@TAX_STRU,@Disc,@Remark)");
                command.Parameters.AddWithValue("@ACCCODE", Cell(row, codeCell));
                command.Parameters.AddWithValue("@QTY", Cell(row, 1));
                command.Parameters.AddWithValue("@RATE", Cell(row, 2));
                command.Parameters.AddWithValue("@FLAG", flag);
                command.Parameters.AddWithValue("@TAX_STRU", Cell(row, taxCell));
                // Both grids keep the discount in cell 8 and the remark in cell 7, so only the
                // code and tax positions differ.
                command.Parameters.AddWithValue("@Disc", Cell(row, 8));
                command.Parameters.AddWithValue("@Remark", Cell(row, 7));
                command.ExecuteNonQuery();
            }
        }
    }
}
