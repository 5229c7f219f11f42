/*
 * Implements the event billing form. It builds a bill from three grids (venue with pax charge,
 * accessories, open items), totals it with per-tax amounts, saves it through stored procedures and
 * prints a stored bill. frmBilling_Load binds the lookup combos and builds the tax-name table
 * m_strTax. After that, the Add buttons append grid rows, or the help buttons load a stored
 * reservation or bill into the grids. calculateBill reads the grids and feeds each line to
 * global.objmain.CalculateTax. btnok_Click writes the rows to temporary tables keyed by this
 * workstation's IP and property, then calls INSBILL or UPDATEBILL as BOLEDIT decides. Every method
 * reaches grid cells by position, so the column order is shared state for all of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Banquet
{
    /// <summary>
    /// Most of the form's working state lives in its grids and combo boxes. The only other fields
    /// are the tax table, its size, the edit flag and the component container. Cells are addressed
    /// by column number everywhere: in the Add handlers, the two loaders, calculateBill and
    /// btnok_Click. Moving a column in InitializeComponent therefore changes what gets totalled and
    /// saved.
    /// </summary>
    public class frmBilling : Form
    {
        /// <summary>
        /// Holds the per-tax running totals, one row per active tax code. Column 0 holds the tax
        /// name loaded in frmBilling_Load. Columns 1 and 2 hold the two amounts calculateBill adds
        /// up from CalculateTax records, kept as "0.00" strings. The array is null until the load
        /// handler runs, so calculateBill cannot run before the form has loaded.
        /// </summary>
        private string[,] m_strTax;
        private System.Windows.Forms.Button btnok;
        private System.Windows.Forms.Label lblResNo;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnreshelp;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbomenu;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button cmdNew;
        /// <summary>
        /// Read-only summary that calculateBill clears and rebuilds each time: a "Sub Total" row,
        /// then one row per tax whose second accumulated amount is nonzero.
        /// </summary>
        private System.Windows.Forms.DataGridView grdsubtotal;
        private System.Windows.Forms.Label lblGuestName;
        private System.Windows.Forms.Button btnguesthelp;
        private System.Windows.Forms.Button btnBillHelp;
        private System.Windows.Forms.TextBox txtGuestID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpBillDate;
        /// <summary>
        /// Holds the bill number shown on the form. Load and cmdNew_Click fill it from
        /// FindNextRefNo, and btnBillHelp replaces it with a chosen stored bill. fillbilldetail,
        /// the UPDATEBILL call and btnPrint_Click all key on its text.
        /// </summary>
        private System.Windows.Forms.Label lblBillNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtremark;
        private System.Windows.Forms.Button btnguestnew;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage Venue;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtVenueRate;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button btnadd;
        private System.Windows.Forms.DateTimePicker dtptotime;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dtpfromtime;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtpfundate;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Venue grid, read by column number. 0 venue name, 1 date as dd/MM/yyyy, 2 and 3 times as
        /// HH:mm, 4 delete button, 5 venue rate, 6 venue code, 7 venue tax structure. 8 remark, 9
        /// discount, 10 pax count, 11 pax charge, 12 pax tax structure, 13 pax discount.
        /// </summary>
        private System.Windows.Forms.DataGridView grdvenue;
        private System.Windows.Forms.ComboBox cbovenue;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage Menu;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Checkbox tree of the chosen menu's groups, categories and items; fillmenu clears and
        /// rebuilds it.
        /// </summary>
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TabPage Accessories;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lbltotacc;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnaccadd;
        /// <summary>
        /// Accessory grid, read by column number. 0 name, 1 quantity, 2 rate, 3 amount, 4 delete, 5
        /// tax structure, 6 accessory code, 7 remark, 8 discount. The tax structure and code sit in
        /// the opposite order from grdopen.
        /// </summary>
        private System.Windows.Forms.DataGridView grdacc;
        private System.Windows.Forms.TextBox txtaccrate;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtaccqty;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox cboaccessories;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TabPage OpenItem;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblopentot;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button btnopenadd;
        /// <summary>
        /// Open item grid, read by column number. 0 name, 1 quantity, 2 rate, 3 amount, 4 delete, 5
        /// item code, 6 tax structure, 7 remark, 8 discount.
        /// </summary>
        private System.Windows.Forms.DataGridView grdopen;
        private System.Windows.Forms.TextBox txtopenrate;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtopenqty;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.ComboBox cboopenitem;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button btnRecalculate;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lblGrandtotal;
        /// <summary>
        /// Hidden label shared by the venue, accessory and open item lookups. Each writes the
        /// selected master row's tax structure here, so it holds whichever lookup ran last.
        /// </summary>
        private System.Windows.Forms.Label lbltaxstru;
        private System.Windows.Forms.TextBox txtveneremark;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox cbovenuetax;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtaccremark;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox cboacctax;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtopenremark;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox cboopentax;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtaccdisc;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.DataGridViewTextBoxColumn Accessory;
        private System.Windows.Forms.DataGridViewTextBoxColumn accqty;
        private System.Windows.Forms.DataGridViewTextBoxColumn accrate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewButtonColumn Accdel;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccTaxStru;
        private System.Windows.Forms.DataGridViewTextBoxColumn ACCCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ARemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADisc;
        private System.Windows.Forms.TextBox txtopendisc;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtopendiscamt;
        private System.Windows.Forms.TextBox txtopendiscper;
        private System.Windows.Forms.TextBox txtaccdiscamt;
        private System.Windows.Forms.TextBox txtaccdiscper;
        private System.Windows.Forms.TextBox txtvenuediscamt;
        /// <summary>
        /// Venue discount percentage. btnok_Click writes this single value as Disc on every venue
        /// row it saves, with empty text taken as 0.
        /// </summary>
        private System.Windows.Forms.TextBox txtvenediscper;
        private System.Windows.Forms.TextBox txtpaxamtdisc;
        /// <summary>
        /// Pax discount percentage. btnok_Click writes it as Pax_Disc on every venue row, with
        /// empty text taken as 0.
        /// </summary>
        private System.Windows.Forms.TextBox txtpaxdiscper;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.DataGridViewTextBoxColumn grdopenitem;
        private System.Windows.Forms.DataGridViewTextBoxColumn openQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn openrate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewButtonColumn opendel;
        private System.Windows.Forms.DataGridViewTextBoxColumn OpenCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn OpenTaxStru;
        private System.Windows.Forms.DataGridViewTextBoxColumn ORemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn ODisc;
        private System.Windows.Forms.ComboBox cbopaxtax;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtpaxcharge;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtnofpax;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbofunction;
        private System.Windows.Forms.Button btnincnew;
        private System.Windows.Forms.ComboBox cboincharge;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.DataGridViewTextBoxColumn colvenue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fundt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fromtime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Totime;
        private System.Windows.Forms.DataGridViewButtonColumn coldel;
        private System.Windows.Forms.DataGridViewTextBoxColumn venrate;
        private System.Windows.Forms.DataGridViewTextBoxColumn VenueCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn VenueTaxstru;
        private System.Windows.Forms.DataGridViewTextBoxColumn vRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn VDisc;
        private System.Windows.Forms.DataGridViewTextBoxColumn noPax;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaxRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaxTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaxDisc;
        private System.Windows.Forms.DataGridViewTextBoxColumn Header;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        /// <summary>
        /// Number of active tax codes counted at load. It sizes m_strTax and bounds every tax loop
        /// in calculateBill. With zero, no tax lines are added and the total is just the subtotal
        /// passed through GetRoundOff.
        /// </summary>
        private int taxcount = 0;
        /// <summary>
        /// Set to true only by fillbilldetail, and only when a saved bill row is found; cleared by
        /// cmdNew_Click and at the start of each loader. btnok_Click reads it to call UPDATEBILL
        /// with the existing bill number instead of INSBILL.
        /// </summary>
        private bool BOLEDIT = false;
        /// <summary>
        /// Designer component container; Dispose releases it when it is not null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Builds the controls only. Lookup data, the tax table and the next bill number come
        /// later, in frmBilling_Load.
        /// </summary>
        public frmBilling()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Paints the form background with a vertical gradient between the two theme colours from
        /// global.objmain. The empty catch keeps a failed paint from surfacing an error. One case
        /// is a zero-size client area while minimised, since LinearGradientBrush rejects an empty
        /// rectangle.
        /// </summary>
        private void frmBilling_Paint(object sender, PaintEventArgs e)
        {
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

        /// <summary>
        /// Renders one vertical-gradient bitmap the size of btnok and gives that same image object
        /// to each button in panel2, along with the theme text colour. Because the image is shared
        /// and sized from btnok, the other buttons rely on having the same size; in the designer
        /// all five are 95 by 42.
        /// </summary>
        private void ColorButton()
        {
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
            // OfType passes only Button controls, so any other control placed in panel2 is left
            // alone.
            foreach (Button control in panel2.Controls.OfType<Button>())
            {
                control.BackgroundImage = image;
                control.ForeColor = global.objmain.Get_buttonforecolor();
            }
        }

        /// <summary>
        /// Recomputes the subtotal, per-tax amounts and rounded grand total from the rows now in
        /// the three grids. Each line amount goes to global.objmain.CalculateTax with a tax
        /// structure id. The returned string is split into records on character code 2, and each
        /// record into fields on character code 1. When a record's first field equals a tax name in
        /// m_strTax, fields 1 and 2 are added to that tax's two running totals. Called by
        /// btnRecalculate and after each help lookup loads data.
        /// </summary>
        private void calculateBill()
        {
            double subTotal = 0.0;
            // Zeroes both running amounts of every tax first, so a repeat calculation starts again
            // instead of adding onto the previous result.
            for (int index = 0; index <= taxcount - 1; ++index)
            {
                m_strTax[index, 1] = "0";
                m_strTax[index, 2] = "0";
            }
            string venueTaxStru = "";
            string taxResult = "";
            // The first pass over grdvenue adds each venue rate from cell 5 to the subtotal. Rows
            // with an empty first cell are skipped. That includes the blank new-entry row a
            // DataGridView keeps at the bottom while users may add rows.
            for (int rowIndex = 0; rowIndex <= grdvenue.Rows.Count - 1; ++rowIndex)
            {
                if (grdvenue.Rows[rowIndex].Cells[0].FormattedValue.ToString() != "")
                {
                    subTotal += Convert.ToDouble(grdvenue.Rows[rowIndex].Cells[5].FormattedValue.ToString());
                    double lineAmount = Convert.ToDouble(grdvenue.Rows[rowIndex].Cells[5].FormattedValue.ToString());
                    taxResult = global.objmain.CalculateTax(venueTaxStru, lineAmount.ToString(), "0", null);
                    string[] taxRecords = taxResult.Split(Convert.ToChar(2));
                    for (int recordIndex = 0; recordIndex <= taxcount - 1; ++recordIndex)
                    {
                        if (venueTaxStru != "")
                        {
                            string[] taxFields = taxRecords[recordIndex].Split(Convert.ToChar(1));
                            for (int taxIndex = 0; taxIndex <= taxcount - 1; ++taxIndex)
                            {
                                if (taxFields[0] != null && taxFields[0] == m_strTax[taxIndex, 0])
                                {
                                    m_strTax[taxIndex, 1] = (Convert.ToDouble(m_strTax[taxIndex, 1]) + Convert.ToDouble(taxFields[1])).ToString("0.00");
                                    m_strTax[taxIndex, 2] = (Convert.ToDouble(m_strTax[taxIndex, 2]) + Convert.ToDouble(taxFields[2])).ToString("0.00");
                                }
                            }
                        }
                    }
                }
            }
            // The second pass over the same grid charges the pax line: pax count (cell 10) times
            // pax charge (cell 11), taxed with the pax structure in cell 12. For example, 40 pax
            // at 250 adds 10000 to the subtotal and sends "10000" to CalculateTax.
            for (int rowIndex = 0; rowIndex <= grdvenue.Rows.Count - 1; ++rowIndex)
            {
                if (grdvenue.Rows[rowIndex].Cells[10].FormattedValue.ToString() != "")
                {
                    subTotal += Convert.ToDouble(grdvenue.Rows[rowIndex].Cells[10].FormattedValue.ToString()) * Convert.ToDouble(grdvenue.Rows[rowIndex].Cells[11].FormattedValue.ToString());
                    double lineAmount = Convert.ToDouble(grdvenue.Rows[rowIndex].Cells[10].FormattedValue.ToString()) * Convert.ToDouble(grdvenue.Rows[rowIndex].Cells[11].FormattedValue.ToString());
                    taxResult = global.objmain.CalculateTax(grdvenue.Rows[rowIndex].Cells[12].FormattedValue.ToString(), lineAmount.ToString(), "0", null);
                    string[] taxRecords = taxResult.Split(Convert.ToChar(2));
                    for (int recordIndex = 0; recordIndex <= taxcount - 1; ++recordIndex)
                    {
                        // If CalculateTax returns fewer records than taxcount, indexing taxRecords
                        // throws and this catch skips that position. A short result therefore adds
                        // nothing for the missing taxes and does not stop the calculation.
                        try
                        {
                            string[] taxFields = taxRecords[recordIndex].Split(Convert.ToChar(1));
                            for (int taxIndex = 0; taxIndex <= taxcount - 1; ++taxIndex)
                            {
                                if (taxFields[0] != null && taxFields[0] == m_strTax[taxIndex, 0])
                                {
                                    m_strTax[taxIndex, 1] = (Convert.ToDouble(m_strTax[taxIndex, 1]) + Convert.ToDouble(taxFields[1])).ToString("0.00");
                                    m_strTax[taxIndex, 2] = (Convert.ToDouble(m_strTax[taxIndex, 2]) + Convert.ToDouble(taxFields[2])).ToString("0.00");
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // Accessory rows add their precomputed amount from cell 3 and are taxed with the
            // structure in cell 5. Quantity times rate is not recomputed here.
            for (int rowIndex = 0; rowIndex <= grdacc.Rows.Count - 1; ++rowIndex)
            {
                if (grdacc.Rows[rowIndex].Cells[0].FormattedValue.ToString() != "")
                {
                    subTotal += Convert.ToDouble(grdacc.Rows[rowIndex].Cells[3].FormattedValue.ToString());
                    taxResult = global.objmain.CalculateTax(grdacc.Rows[rowIndex].Cells[5].FormattedValue.ToString(), grdacc.Rows[rowIndex].Cells[3].FormattedValue.ToString(), "0", null);
                    string[] taxRecords = taxResult.Split(Convert.ToChar(2));
                    for (int recordIndex = 0; recordIndex <= taxcount - 1; ++recordIndex)
                    {
                        try
                        {
                            string[] taxFields = taxRecords[recordIndex].Split(Convert.ToChar(1));
                            for (int taxIndex = 0; taxIndex <= taxcount - 1; ++taxIndex)
                            {
                                if (taxFields[0] != null && taxFields[0] == m_strTax[taxIndex, 0])
                                {
                                    m_strTax[taxIndex, 1] = (Convert.ToDouble(m_strTax[taxIndex, 1]) + Convert.ToDouble(taxFields[1])).ToString("0.00");
                                    m_strTax[taxIndex, 2] = (Convert.ToDouble(m_strTax[taxIndex, 2]) + Convert.ToDouble(taxFields[2])).ToString("0.00");
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // Open item rows work the same way, but their tax structure is read from cell 6,
            // because grdopen keeps the item code in cell 5.
            for (int rowIndex = 0; rowIndex <= grdopen.Rows.Count - 1; ++rowIndex)
            {
                if (grdopen.Rows[rowIndex].Cells[0].FormattedValue.ToString() != "")
                {
                    subTotal += Convert.ToDouble(grdopen.Rows[rowIndex].Cells[3].FormattedValue.ToString());
                    taxResult = global.objmain.CalculateTax(grdopen.Rows[rowIndex].Cells[6].FormattedValue.ToString(), grdopen.Rows[rowIndex].Cells[3].FormattedValue.ToString(), "0", null);
                    string[] taxRecords = taxResult.Split(Convert.ToChar(2));
                    for (int recordIndex = 0; recordIndex <= taxcount - 1; ++recordIndex)
                    {
                        try
                        {
                            string[] taxFields = taxRecords[recordIndex].Split(Convert.ToChar(1));
                            for (int taxIndex = 0; taxIndex <= taxcount - 1; ++taxIndex)
                            {
                                if (taxFields[0] != null && taxFields[0] == m_strTax[taxIndex, 0])
                                {
                                    m_strTax[taxIndex, 1] = (Convert.ToDouble(m_strTax[taxIndex, 1]) + Convert.ToDouble(taxFields[1])).ToString("0.00");
                                    m_strTax[taxIndex, 2] = (Convert.ToDouble(m_strTax[taxIndex, 2]) + Convert.ToDouble(taxFields[2])).ToString("0.00");
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // The summary grid is cleared and refilled, so each call fully replaces the previous
            // figures.
            grdsubtotal.Rows.Clear();
            double grandTotal = subTotal;
            string[] subTotalCells = {
                "Sub Total",
                subTotal.ToString("0.00")
            };
            grdsubtotal.Rows.Add(subTotalCells);
            // A tax is shown, and its first amount added to the grand total, only when its second
            // accumulated amount is nonzero. Example: subtotal 10000 and one tax holding 900 and
            // 10000 give a grand total of 10900 before rounding.
            for (int index = 0; index <= taxcount - 1; ++index)
            {
                if (Convert.ToDouble(m_strTax[index, 2]) != 0.0)
                {
                    string[] taxCells = {
                        m_strTax[index, 0],
                        m_strTax[index, 1]
                    };
                    grandTotal += Convert.ToDouble(m_strTax[index, 1]);
                    grdsubtotal.Rows.Add(taxCells);
                }
            }
            // GetRoundOff gets the unrounded grand total, and only its result is shown, with two
            // decimals. The summary rows keep the unrounded parts.
            double roundOff = global.objmain.GetRoundOff(grandTotal);
            lblGrandtotal.Text = roundOff.ToString("0.00");
        }

        /// <summary>
        /// Adds one extended-style flag to the parameters the form's window is created with; it
        /// takes effect only when the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 33554432;
                return createParams;
            }
        }

        /// <summary>
        /// Fills the static parts of the form. It sets labels and caption colour, takes the next
        /// bill number, then binds each lookup combo to its active master rows with nothing
        /// selected. Next it counts the active tax codes, copies their names into m_strTax, binds
        /// the incharge and four tax-structure combos, and applies the configured pax tax.
        /// Everything is in one try block, so a failure shows its message and skips the remaining
        /// steps.
        /// </summary>
        private void frmBilling_Load(object sender, EventArgs e)
        {
            try
            {
                global.setFormLabel(this);
                lblCaption.ForeColor = global.objmain.Get_captioncolor();
                lblBillNo.Text = global.FindNextRefNo("Bill_No");
                DataTable functionTable = new DataTable();
                // Each combo gets a fresh DataTable of status 'A' rows, showing the name and
                // carrying the code as SelectedValue. SelectedIndex -1 undoes the automatic
                // first-item selection that binding makes.
                new SqlDataAdapter("Select F_CODE,F_Name  from POS_BNQ_Function_MST where status='A'", global.conn).Fill(functionTable);
                cbofunction.DataSource = functionTable;
                cbofunction.DisplayMember = "F_Name";
                cbofunction.ValueMember = "F_Code";
                cbofunction.SelectedIndex = -1;
                DataTable venueTable = new DataTable();
                new SqlDataAdapter("Select V_CODE,V_Name  from POS_BNQ_Venue_MST where status='A'", global.conn).Fill(venueTable);
                cbovenue.DataSource = venueTable;
                cbovenue.DisplayMember = "V_Name";
                cbovenue.ValueMember = "V_CODE";
                cbovenue.SelectedIndex = -1;
                txtVenueRate.Text = "";
                DataTable menuTable = new DataTable();
                // Menu names are selected distinct, and the Name column serves as both display and
                // value. The menu's SelectedValue is therefore its name text, which fillmenu
                // passes as @Code and btnok_Click sends as @MENU.
                new SqlDataAdapter("Select distinct Name  from POS_BNQ_Menu_MST where status='A'", global.conn).Fill(menuTable);
                cbomenu.DataSource = menuTable;
                cbomenu.DisplayMember = "Name";
                cbomenu.ValueMember = "Name";
                cbomenu.SelectedIndex = -1;
                DataTable accessoryTable = new DataTable();
                new SqlDataAdapter("Select A_code, A_Name  from POS_BNQ_ACC_MST where status='A'", global.conn).Fill(accessoryTable);
                cboaccessories.DataSource = accessoryTable;
                cboaccessories.DisplayMember = "A_Name";
                cboaccessories.ValueMember = "A_code";
                cboaccessories.SelectedIndex = -1;
                DataTable openItemTable = new DataTable();
                new SqlDataAdapter("Select o_code, o_Name  from POS_BNQ_open_MST where status='A'", global.conn).Fill(openItemTable);
                cboopenitem.DataSource = openItemTable;
                cboopenitem.DisplayMember = "o_Name";
                cboopenitem.ValueMember = "o_code";
                cboopenitem.SelectedIndex = -1;
                // The count and the names come from two separate reads with the same filter. The
                // array is sized from the first read and filled row by row from the second.
                SqlCommand selectCommand = new SqlCommand();
                selectCommand.CommandText = "Select count(*) from POS_TAXCODE where status='A'";
                selectCommand.Connection = global.conn;
                SqlDataReader countReader = selectCommand.ExecuteReader();
                if (countReader.Read())
                {
                    taxcount = Convert.ToInt32(countReader[0].ToString());
                }
                // Each reader is disposed before the next ExecuteReader, because the shared
                // global.conn allows only one open reader at a time unless multiple active result
                // sets are enabled on it.
                countReader.Dispose();
                selectCommand.Dispose();
                m_strTax = new string[taxcount, 3];
                selectCommand.CommandText = "Select Taxname from POS_TAXCODE where status='A'";
                selectCommand.Connection = global.conn;
                int index = 0;
                SqlDataReader nameReader = selectCommand.ExecuteReader();
                while (nameReader.Read())
                {
                    m_strTax[index, 0] = nameReader[0].ToString();
                    ++index;
                }
                nameReader.Dispose();
                selectCommand.Dispose();
                // The tax-structure combos must be bound before the pax default below, because
                // selecting by value needs the list already in place.
                bindincharge();
                fillpaxtax();
                fillacctax();
                fillopentax();
                fillvenuetax();
                // If the config table has several rows, the last one wins. With no row, or a pax tax
                // that is not in the list (Mono throws on GetItemText(null)), it stays unselected.
                foreach (DataRow row in global.GetDataset("select Pax_TaxStru from POS_BNQ_Config", "tbl").Tables[0].Rows)
                {
                    cbopaxtax.SelectedValue = row["Pax_TaxStru"].ToString();
                    cbopaxtax.Text = cbopaxtax.SelectedItem == null ? "" : cbopaxtax.GetItemText(cbopaxtax.SelectedItem);
                }
                // ColorButton runs after ResizeAllMdi, so its bitmap takes btnok's size as it
                // stands after resizing.
                global.ResizeAllMdi(this);
                ColorButton();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Each of the four fill methods runs the same Modules='E' query into its own DataSet.
        /// Combos bound to one shared table would share a binding position, and picking a tax in
        /// one would move the others.
        /// </summary>
        private void fillvenuetax()
        {
            DataSet dataset = global.GetDataset("select ID,taxstruname from POS_taxstru where Modules='E'", "tbl");
            cbovenuetax.DataSource = dataset.Tables[0];
            cbovenuetax.DisplayMember = "taxstruname";
            cbovenuetax.ValueMember = "ID";
            cbovenuetax.SelectedIndex = -1;
        }

        /// <summary>
        /// Fills the pax tax combo. frmBilling_Load and cmdNew_Click then select the configured
        /// default in it.
        /// </summary>
        private void fillpaxtax()
        {
            DataSet dataset = global.GetDataset("select ID,taxstruname from POS_taxstru where Modules='E'", "tbl");
            cbopaxtax.DataSource = dataset.Tables[0];
            cbopaxtax.DisplayMember = "taxstruname";
            cbopaxtax.ValueMember = "ID";
            cbopaxtax.SelectedIndex = -1;
        }

        /// <summary>
        /// Fills the accessory tax combo. btnaccadd_Click reads its SelectedValue into grdacc cell
        /// 5.
        /// </summary>
        private void fillacctax()
        {
            DataSet dataset = global.GetDataset("select ID,taxstruname from POS_taxstru where Modules='E'", "tbl");
            cboacctax.DataSource = dataset.Tables[0];
            cboacctax.DisplayMember = "taxstruname";
            cboacctax.ValueMember = "ID";
            cboacctax.SelectedIndex = -1;
        }

        /// <summary>
        /// Fills the open item tax combo. btnopenadd_Click reads its SelectedValue into grdopen
        /// cell 6 and clears it after each add.
        /// </summary>
        private void fillopentax()
        {
            DataSet dataset = global.GetDataset("select ID,taxstruname from POS_taxstru where Modules='E'", "tbl");
            cboopentax.DataSource = dataset.Tables[0];
            cboopentax.DisplayMember = "taxstruname";
            cboopentax.ValueMember = "ID";
            cboopentax.SelectedIndex = -1;
        }

        /// <summary>
        /// Resets the form for a new bill. It leaves insert mode, blanks the reservation, takes the
        /// next bill number, and clears guest, function, menu, pax inputs, remark, all four grids
        /// and the total. It then reapplies the configured pax tax. Bill date, incharge and the
        /// discount boxes are not touched. btnok_Click also calls it after a save.
        /// </summary>
        private void cmdNew_Click(object sender, EventArgs e)
        {
            BOLEDIT = false;
            lblResNo.Text = "";
            lblBillNo.Text = global.FindNextRefNo("Bill_No");
            txtGuestID.Text = "";
            lblGuestName.Text = "";
            frmenquary.Clear(cbofunction, cbomenu);
            txtnofpax.Text = "";
            txtpaxcharge.Text = "";
            txtremark.Text = "";
            grdvenue.Rows.Clear();
            grdacc.Rows.Clear();
            grdopen.Rows.Clear();
            grdsubtotal.Rows.Clear();
            lblGrandtotal.Text = "";
            foreach (DataRow row in global.GetDataset("select Pax_TaxStru from POS_BNQ_Config", "tbl").Tables[0].Rows)
            {
                cbopaxtax.SelectedValue = row["Pax_TaxStru"].ToString();
                cbopaxtax.Text = cbopaxtax.SelectedItem == null ? "" : cbopaxtax.GetItemText(cbopaxtax.SelectedItem);
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lets the user pick a guest flagged 'B' through the two-column help, then shows the
        /// matching name. An empty pick returns early, so the label keeps the previous guest's
        /// name.
        /// </summary>
        private void btnguesthelp_Click(object sender, EventArgs e)
        {
            txtGuestID.Text = global.objmain.Help_TwoColumn("POS_Guest", "ID", "GuestName", "Guest ID", "Guest Name", "Guest Help", 100, 100, "flag='B'");
            if (txtGuestID.Text == "")
                return;
            SqlCommand selectCommand = new SqlCommand()
            {
                CommandText = "select * from POS_Guest where ID=@ID and Flag='B'",
                Connection = global.conn
            };
            selectCommand.Parameters.AddWithValue("@ID", txtGuestID.Text);
            SqlDataReader sqlDataReader = selectCommand.ExecuteReader();
            if (sqlDataReader.Read())
                lblGuestName.Text = sqlDataReader["GuestName"].ToString();
            sqlDataReader.Dispose();
            selectCommand.Dispose();
        }

        private void fillfpdetail()
        {
            BOLEDIT = false;
            SqlCommand selectCommand = new SqlCommand();
            DataSet dataset = new DataSet();
            SqlDataAdapter tranAdapter = new SqlDataAdapter("select * from POS_BNQ_TRAN where REF_NO=@RefNo and TRN_TYP='R'", global.conn);
            tranAdapter.SelectCommand.Parameters.AddWithValue("@RefNo", lblResNo.Text);
            tranAdapter.Fill(dataset, "tbl");
            foreach (DataRow row in dataset.Tables[0].Rows)
            {
                txtGuestID.Text = row["GuestID"].ToString();
                cbofunction.SelectedValue = row["FUN_Code"].ToString();
                cbofunction.Text = cbofunction.GetItemText(cbofunction.SelectedItem);
                // If this changes the menu selection, cbomenu_SelectedIndexChanged fires and
                // rebuilds the menu tree for the loaded menu.
                cbomenu.SelectedValue = row["Menu"].ToString();
                cbomenu.Text = cbomenu.GetItemText(cbomenu.SelectedItem);
                txtremark.Text = row["Remark1"].ToString();
                if (row["INCH"].ToString() != "")
                {
                    cboincharge.SelectedValue = row["INCH"].ToString();
                    cboincharge.Text = cboincharge.GetItemText(cboincharge.SelectedItem);
                }
            }
            if (txtGuestID.Text != "")
            {
                selectCommand.CommandText = "select * from POS_Guest where ID=@ID and Flag='B'";
                selectCommand.Connection = global.conn;
                selectCommand.Parameters.AddWithValue("@ID", txtGuestID.Text);
                SqlDataReader sqlDataReader = selectCommand.ExecuteReader();
                if (sqlDataReader.Read())
                    lblGuestName.Text = sqlDataReader["GuestName"].ToString();
                sqlDataReader.Dispose();
                selectCommand.Dispose();
            }
            // Clearing drops the guest lookup's @ID. The @RefNo added next stays on the command,
            // and the open item and accessory queries below reuse it, changing only CommandText.
            grdvenue.Rows.Clear();
            selectCommand.Parameters.Clear();
            selectCommand.CommandText = "select * from POS_BNQ_VENUE_TRN a, POS_bnq_venue_mst b  where  a.venue=b.v_code and refno=@RefNo and flag='R'";
            selectCommand.Connection = global.conn;
            selectCommand.Parameters.AddWithValue("@RefNo", lblResNo.Text);
            SqlDataReader rdr = selectCommand.ExecuteReader();
            while (rdr.Read())
            {
                // Cloning row 0 gives a row with this grid's column layout. Row 0 exists even in
                // an empty grid, because the blank new-entry row is always present. Only cell
                // structure is taken, and each needed value is set next; cells 4 and 8 are not
                // filled here.
                DataGridViewRow row_p = (DataGridViewRow)grdvenue.Rows[0].Clone();
                row_p.Cells[0].Value = rdr["V_Name"].ToString();
                row_p.Cells[1].Value = Convert.ToDateTime(rdr["FUN_DAT"]).ToString("dd/MM/yyyy");
                row_p.Cells[2].Value = Convert.ToDateTime(rdr["From_Time"]).ToString("HH:mm");
                row_p.Cells[3].Value = Convert.ToDateTime(rdr["To_Time"]).ToString("HH:mm");
                row_p.Cells[5].Value = rdr["Rate"].ToString();
                row_p.Cells[6].Value = rdr["Venue"].ToString();
                row_p.Cells[7].Value = rdr["Tax_Stru"].ToString();
                row_p.Cells[9].Value = rdr["Disc"].ToString();
                row_p.Cells[10].Value = rdr["Pax"].ToString();
                row_p.Cells[11].Value = rdr["Pax_Charge"].ToString();
                row_p.Cells[12].Value = rdr["Pax_Taxstr"].ToString();
                row_p.Cells[13].Value = rdr["Pax_Disc"].ToString();
                grdvenue.Rows.Add(row_p);
            }
            rdr.Dispose();
            selectCommand.Dispose();
            grdopen.Rows.Clear();
            selectCommand.CommandText = "select * from POS_BNQ_OPEN_TRN a, POS_BNQ_OPEN_MST b  where a.opencode=b.O_code and refno=@RefNo and FLAG='R'";
            selectCommand.Connection = global.conn;
            rdr = selectCommand.ExecuteReader();
            while (rdr.Read())
            {
                DataGridViewRow row_p = (DataGridViewRow)grdopen.Rows[0].Clone();
                row_p.Cells[0].Value = rdr["O_Name"].ToString();
                row_p.Cells[1].Value = rdr["QTY"].ToString();
                row_p.Cells[2].Value = rdr["Rate"].ToString();
                // The amount is recomputed from the stored quantity and rate as a double. For
                // example, QTY 3 and Rate 120 give 360. calculateBill reads it through
                // FormattedValue, like the "0.00" text btnopenadd_Click writes.
                row_p.Cells[3].Value = Convert.ToDouble(rdr["QTY"]) * Convert.ToDouble(rdr["Rate"]);
                row_p.Cells[5].Value = rdr["OPENCODE"].ToString();
                row_p.Cells[6].Value = rdr["TAX_STRU"].ToString();
                row_p.Cells[8].Value = rdr["Disc"].ToString();
                grdopen.Rows.Add(row_p);
            }
            rdr.Dispose();
            selectCommand.Dispose();
            grdacc.Rows.Clear();
            selectCommand.CommandText = "select * from POS_BNQ_ACC_TRN a, POS_BNQ_ACC_MST b  where a.ACCCODE=b.A_code and refno=@RefNo and FLAG='R'";
            selectCommand.Connection = global.conn;
            rdr = selectCommand.ExecuteReader();
            while (rdr.Read())
            {
                DataGridViewRow row_p = (DataGridViewRow)grdacc.Rows[0].Clone();
                row_p.Cells[0].Value = rdr["A_NAME"].ToString();
                row_p.Cells[1].Value = rdr["QTY"].ToString();
                row_p.Cells[2].Value = rdr["Rate"].ToString();
                row_p.Cells[3].Value = Convert.ToDouble(rdr["QTY"]) * Convert.ToDouble(rdr["Rate"]);
                // The accessory code goes to cell 6 and the tax structure to cell 5, matching the
                // layout btnaccadd_Click fills and btnok_Click reads.
                row_p.Cells[6].Value = rdr["ACCCODE"].ToString();
                row_p.Cells[5].Value = rdr["TAX_STRU"].ToString();
                row_p.Cells[8].Value = rdr["Disc"].ToString();
                grdacc.Rows.Add(row_p);
            }
            rdr.Dispose();
            selectCommand.Dispose();
        }

        /// <summary>
        /// Same steps as fillfpdetail, but for a stored bill: header TRN_TYP 'B' and detail rows
        /// flagged 'B', keyed by lblBillNo. It also restores the bill date. Edit mode is switched
        /// on inside the header loop. A number with no stored header leaves the form in insert
        /// mode, while the grids are still cleared.
        /// </summary>
        private void fillbilldetail()
        {
            BOLEDIT = false;
            SqlCommand selectCommand = new SqlCommand();
            DataSet dataset = new DataSet();
            SqlDataAdapter tranAdapter = new SqlDataAdapter("select * from POS_BNQ_TRAN where REF_NO=@RefNo and TRN_TYP='B'", global.conn);
            tranAdapter.SelectCommand.Parameters.AddWithValue("@RefNo", lblBillNo.Text);
            tranAdapter.Fill(dataset, "tbl");
            foreach (DataRow row in dataset.Tables[0].Rows)
            {
                BOLEDIT = true;
                txtGuestID.Text = row["GuestID"].ToString();
                // Restores the bill date from DT; fillfpdetail leaves the date picker as it was.
                dtpBillDate.Value = Convert.ToDateTime(row["DT"].ToString());
                cbofunction.SelectedValue = row["FUN_Code"].ToString();
                cbofunction.Text = cbofunction.GetItemText(cbofunction.SelectedItem);
                cbomenu.SelectedValue = row["Menu"].ToString();
                cbomenu.Text = cbomenu.GetItemText(cbomenu.SelectedItem);
                txtremark.Text = row["Remark1"].ToString();
                if (row["INCH"].ToString() != "")
                {
                    cboincharge.SelectedValue = row["INCH"].ToString();
                    cboincharge.Text = cboincharge.GetItemText(cboincharge.SelectedItem);
                }
            }
            if (txtGuestID.Text != "")
            {
                selectCommand.CommandText = "select * from POS_Guest where ID=@ID and Flag='B'";
                selectCommand.Connection = global.conn;
                selectCommand.Parameters.AddWithValue("@ID", txtGuestID.Text);
                SqlDataReader sqlDataReader = selectCommand.ExecuteReader();
                if (sqlDataReader.Read())
                    lblGuestName.Text = sqlDataReader["GuestName"].ToString();
                sqlDataReader.Dispose();
                selectCommand.Dispose();
            }
            grdvenue.Rows.Clear();
            selectCommand.Parameters.Clear();
            // The join to the venue master supplies V_Name. A transaction row whose venue code has
            // no master row is therefore not loaded.
            selectCommand.CommandText = "select * from POS_BNQ_VENUE_TRN a, POS_bnq_venue_mst b  where  a.venue=b.v_code and refno=@RefNo and flag='B'";
            selectCommand.Connection = global.conn;
            selectCommand.Parameters.AddWithValue("@RefNo", lblBillNo.Text);
            SqlDataReader rdr = selectCommand.ExecuteReader();
            while (rdr.Read())
            {
                DataGridViewRow row_p = (DataGridViewRow)grdvenue.Rows[0].Clone();
                row_p.Cells[0].Value = rdr["V_Name"].ToString();
                row_p.Cells[1].Value = Convert.ToDateTime(rdr["FUN_DAT"]).ToString("dd/MM/yyyy");
                row_p.Cells[2].Value = Convert.ToDateTime(rdr["From_Time"]).ToString("HH:mm");
                row_p.Cells[3].Value = Convert.ToDateTime(rdr["To_Time"]).ToString("HH:mm");
                row_p.Cells[5].Value = rdr["Rate"].ToString();
                row_p.Cells[6].Value = rdr["Venue"].ToString();
                row_p.Cells[7].Value = rdr["Tax_Stru"].ToString();
                row_p.Cells[9].Value = rdr["Disc"].ToString();
                row_p.Cells[10].Value = rdr["Pax"].ToString();
                row_p.Cells[11].Value = rdr["Pax_Charge"].ToString();
                row_p.Cells[12].Value = rdr["Pax_TaxStr"].ToString();
                row_p.Cells[13].Value = rdr["Pax_Disc"].ToString();
                grdvenue.Rows.Add(row_p);
            }
            rdr.Dispose();
            selectCommand.Dispose();
            grdopen.Rows.Clear();
            selectCommand.CommandText = "select * from POS_BNQ_OPEN_TRN a, POS_BNQ_OPEN_MST b  where a.opencode=b.O_code and refno=@RefNo and FLAG='B'";
            selectCommand.Connection = global.conn;
            rdr = selectCommand.ExecuteReader();
            while (rdr.Read())
            {
                DataGridViewRow row_p = (DataGridViewRow)grdopen.Rows[0].Clone();
                row_p.Cells[0].Value = rdr["O_Name"].ToString();
                row_p.Cells[1].Value = rdr["QTY"].ToString();
                row_p.Cells[2].Value = rdr["Rate"].ToString();
                row_p.Cells[3].Value = Convert.ToDouble(rdr["QTY"]) * Convert.ToDouble(rdr["Rate"]);
                row_p.Cells[5].Value = rdr["OPENCODE"].ToString();
                row_p.Cells[6].Value = rdr["TAX_STRU"].ToString();
                row_p.Cells[8].Value = rdr["Disc"].ToString();
                grdopen.Rows.Add(row_p);
            }
            rdr.Dispose();
            selectCommand.Dispose();
            grdacc.Rows.Clear();
            selectCommand.CommandText = "select * from POS_BNQ_ACC_TRN a, POS_BNQ_ACC_MST b  where a.ACCCODE=b.A_code and refno=@RefNo and FLAG='B'";
            selectCommand.Connection = global.conn;
            rdr = selectCommand.ExecuteReader();
            while (rdr.Read())
            {
                DataGridViewRow row_p = (DataGridViewRow)grdacc.Rows[0].Clone();
                row_p.Cells[0].Value = rdr["A_NAME"].ToString();
                row_p.Cells[1].Value = rdr["QTY"].ToString();
                row_p.Cells[2].Value = rdr["Rate"].ToString();
                row_p.Cells[3].Value = Convert.ToDouble(rdr["QTY"]) * Convert.ToDouble(rdr["Rate"]);
                row_p.Cells[6].Value = rdr["ACCCODE"].ToString();
                row_p.Cells[5].Value = rdr["TAX_STRU"].ToString();
                row_p.Cells[8].Value = rdr["Disc"].ToString();
                grdacc.Rows.Add(row_p);
            }
            rdr.Dispose();
            selectCommand.Dispose();
        }

        /// <summary>
        /// Opens a multi-column help over reservations: TRN_TYP 'R' with an empty status, with
        /// guest names joined in where a guest matches. The chosen reference goes into lblResNo,
        /// then fillfpdetail loads it and calculateBill totals it.
        /// </summary>
        private void btnreshelp_Click(object sender, EventArgs e)
        {
            ArrayList searchColumns = new ArrayList();
            searchColumns.Add("a.REF_NO");
            searchColumns.Add("b.GuestName");
            ArrayList headings = new ArrayList();
            headings.Add("Reference No");
            headings.Add("Guest");
            ArrayList widths = new ArrayList();
            widths.Add(180);
            widths.Add(380);
            string selectString = "select a.REF_NO as[Reference No],b.GuestName as [Guest] from POS_BNQ_TRAN a left outer join POS_Guest b on a.GuestID=b.ID and b.Flag='B' where TRN_TYP='R'  and a.status=''";
            lblResNo.Text = global.objmain.Help_MultiColumn(selectString, searchColumns, headings, "Reference Number Help", 100, 300, widths);
            fillfpdetail();
            calculateBill();
        }

        /// <summary>
        /// Same gradient as the form background, but sized from the form's client rectangle, not
        /// the panel's. The panel's graphics clip it, so the panel shows the top slice of a
        /// form-height gradient. The empty catch swallows paint failures.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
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

        /// <summary>
        /// Gradient background for the accessories panel, sized from the form's client rectangle
        /// the same way as panel1_Paint.
        /// </summary>
        private void panel4_Paint(object sender, PaintEventArgs e)
        {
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

        /// <summary>
        /// Gradient background for the open item panel, sized from the form's client rectangle the
        /// same way as panel1_Paint.
        /// </summary>
        private void panel5_Paint(object sender, PaintEventArgs e)
        {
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

        /// <summary>
        /// Fills each data cell with a diagonal gradient between the grid theme colours. It then
        /// has the grid draw only the border and content over it, and Handled stops the default
        /// background from covering the gradient. Header cells (index -1) and the Delete column
        /// return early, so they get normal painting and the buttons keep their usual look.
        /// </summary>
        private void grdvenue_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1 || grdvenue.Columns[e.ColumnIndex].HeaderText == "Delete")
                return;
            Brush brush = new LinearGradientBrush(e.CellBounds, global.objmain.Get_grdbackcolor(), 
                global.objmain.Get_grdforecolor(), LinearGradientMode.ForwardDiagonal);
            e.Graphics.FillRectangle(brush, e.CellBounds);
            brush.Dispose();
            e.Paint(e.CellBounds, 
                (DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground));
            e.Handled = true;
        }

        /// <summary>
        /// Same gradient cell painting as grdvenue_CellPainting, applied to the accessory grid; its
        /// Delete button column is painted normally.
        /// </summary>
        private void grdacc_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1 || grdacc.Columns[e.ColumnIndex].HeaderText == "Delete")
                return;
            Brush brush = new LinearGradientBrush(e.CellBounds, global.objmain.Get_grdbackcolor(), 
                global.objmain.Get_grdforecolor(), LinearGradientMode.ForwardDiagonal);
            e.Graphics.FillRectangle(brush, e.CellBounds);
            brush.Dispose();
            e.Paint(e.CellBounds, 
                (DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground));
            e.Handled = true;
        }

        /// <summary>
        /// Same gradient cell painting as grdvenue_CellPainting, applied to the open item grid; its
        /// Delete button column is painted normally.
        /// </summary>
        private void grdopen_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1 || grdopen.Columns[e.ColumnIndex].HeaderText == "Delete")
                return;
            Brush brush = new LinearGradientBrush(e.CellBounds, global.objmain.Get_grdbackcolor(), 
                global.objmain.Get_grdforecolor(), LinearGradientMode.ForwardDiagonal);
            e.Graphics.FillRectangle(brush, e.CellBounds);
            brush.Dispose();
            e.Paint(e.CellBounds, 
                (DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground));
            e.Handled = true;
        }

        /// <summary>
        /// Saves the bill. It clears this workstation's temporary rows, checks function and menu,
        /// and writes every filled grid row into the temporary tables with the property id and IP.
        /// It then calls UPDATEBILL when a stored bill is loaded and INSBILL otherwise, shows the
        /// returned reference and resets the form. The procedures get the same IP and property id
        /// as the temporary rows.
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            SqlCommand selectCommand = new SqlCommand();
            // The three deletes run before validation, so this workstation's temporary rows are
            // cleared even when a missing function or menu then stops the save.
            selectCommand.CommandText = ("delete from POS_BNQ_TMP_OTHER_MST where IPADD='" + global.objmain.Get_IPADD() + "' and Property_ID='" + global.objmain.getPropertyID().ToString() + "' ");
            selectCommand.Connection = global.conn;
            selectCommand.ExecuteNonQuery();
            selectCommand.Dispose();
            selectCommand.CommandText = ("delete from POS_BNQ_TMP_VENUE_MST where IPADD='" + global.objmain.Get_IPADD() + "' and Property_ID='" + global.objmain.getPropertyID().ToString() + "' ");
            selectCommand.Connection = global.conn;
            selectCommand.ExecuteNonQuery();
            selectCommand.Dispose();
            selectCommand.CommandText = ("delete from POS_BNQ_TMP_RES_NOTE where IPADD='" + global.objmain.Get_IPADD() + "' and Property_ID='" + global.objmain.getPropertyID().ToString() + "' ");
            selectCommand.Connection = global.conn;
            selectCommand.ExecuteNonQuery();
            selectCommand.Dispose();

            // Function and menu are checked by their text only; the first empty one shows a
            // message and ends the save.
            if (cbofunction.Text == "")
            {
                MessageBox.Show("Select Function Type", "Function Type");
            }
            else if (cbomenu.Text == "")
            {
                MessageBox.Show("Select Menu Type", "Menu Type");
            }
            else
            {
                // The form-level percentages, not the grid's discount cells, become Disc and
                // Pax_Disc on every venue row saved below.
                double paxDiscount = 0.0;
                double venueDiscount = 0.0;
                if (txtpaxdiscper.Text == "")
                    paxDiscount = 0.0;
                else
                    paxDiscount = Convert.ToDouble(txtpaxdiscper.Text);
                if (txtvenediscper.Text == "")
                    venueDiscount = 0.0;
                else
                    venueDiscount = Convert.ToDouble(txtvenediscper.Text);
                try
                {
                    // Each venue row with a name becomes one temporary row. The blank new-entry
                    // row is skipped by its empty first cell.
                    for (int index = 0; index <= grdvenue.Rows.Count - 1; ++index)
                    {
                        if (grdvenue.Rows[index].Cells[0].FormattedValue.ToString() != "")
                        {
                            selectCommand.CommandText = "insert into POS_BNQ_TMP_VENUE_MST(Property_ID,IPADD,VCODE,FUN_DAT,FROM_TIME,TO_TIME,RATE,TAX_STRU,Pax,Pax_Charge,Pax_TaxStr,Disc,Pax_Disc) values('" + global.objmain.getPropertyID().ToString() + "','" + global.objmain.Get_IPADD() + "',@VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@TAX_STRU,@Pax,@Pax_Charge,@Pax_TaxStr,@Disc,@Pax_Disc) ";
                            selectCommand.Parameters.Clear();
                            selectCommand.Parameters.AddWithValue("@VCODE", grdvenue.Rows[index].Cells[6].FormattedValue.ToString());
                            // The dd/MM/yyyy text from the grid is parsed in the shape it was
                            // written and sent again as yyyy/MM/dd. The time cells go back out as
                            // HH:mm text.
                            selectCommand.Parameters.AddWithValue("@FUN_DAT", DateTime.ParseExact(grdvenue.Rows[index].Cells[1].FormattedValue.ToString(), "dd/MM/yyyy", null).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture));
                            // The HH:mm text parses as today's date at that time, and only the
                            // HH:mm part is sent, so the stored date comes solely from @FUN_DAT.
                            selectCommand.Parameters.AddWithValue("@FROM_TIME", Convert.ToDateTime(grdvenue.Rows[index].Cells[2].FormattedValue.ToString()).ToString("HH:mm"));
                            selectCommand.Parameters.AddWithValue("@TO_TIME", Convert.ToDateTime(grdvenue.Rows[index].Cells[3].FormattedValue.ToString()).ToString("HH:mm"));
                            selectCommand.Parameters.AddWithValue("@RATE", grdvenue.Rows[index].Cells[5].FormattedValue.ToString());
                            selectCommand.Parameters.AddWithValue("@TAX_STRU", grdvenue.Rows[index].Cells[7].FormattedValue.ToString());
                            selectCommand.Parameters.AddWithValue("@Pax", grdvenue.Rows[index].Cells[10].FormattedValue.ToString());
                            selectCommand.Parameters.AddWithValue("@Pax_Charge", grdvenue.Rows[index].Cells[11].FormattedValue.ToString());
                            selectCommand.Parameters.AddWithValue("@Pax_TaxStr", grdvenue.Rows[index].Cells[12].FormattedValue.ToString());
                            selectCommand.Parameters.AddWithValue("@Disc", venueDiscount.ToString());
                            selectCommand.Parameters.AddWithValue("@Pax_Disc", paxDiscount.ToString());
                            selectCommand.Connection = global.conn;
                            selectCommand.ExecuteNonQuery();
                        }
                    }
                    // Accessory and open item rows share POS_BNQ_TMP_OTHER_MST and are told apart
                    // by FLAG 'A' or 'O'. For open rows, the item code from cell 5 goes into the
                    // ACCCODE column.
                    for (int index = 0; index <= grdacc.Rows.Count - 1; ++index)
                    {
                        if (grdacc.Rows[index].Cells[0].FormattedValue.ToString() != "")
                        {
                            selectCommand.CommandText = "insert into POS_BNQ_TMP_OTHER_MST(Property_ID,IPADD,ACCCODE,QTY,RATE,FLAG,TAX_STRU,Disc,Remark) values('" + global.objmain.getPropertyID().ToString() + "','" + global.objmain.Get_IPADD() + "',@ACCCODE,@QTY,@RATE,'A',@TAX_STRU,@Disc,@Remark) ";
                            selectCommand.Parameters.Clear();
                            selectCommand.Parameters.AddWithValue("@ACCCODE", grdacc.Rows[index].Cells[6].FormattedValue.ToString());
                            selectCommand.Parameters.AddWithValue("@QTY", grdacc.Rows[index].Cells[1].FormattedValue.ToString());
                            selectCommand.Parameters.AddWithValue("@RATE", grdacc.Rows[index].Cells[2].FormattedValue.ToString());
                            selectCommand.Parameters.AddWithValue("@TAX_STRU", grdacc.Rows[index].Cells[5].FormattedValue.ToString());
                            selectCommand.Parameters.AddWithValue("@Disc", grdacc.Rows[index].Cells[8].FormattedValue.ToString());
                            selectCommand.Parameters.AddWithValue("@Remark", grdacc.Rows[index].Cells[7].FormattedValue.ToString());
                            selectCommand.Connection = global.conn;
                            selectCommand.ExecuteNonQuery();
                        }
                    }
                    for (int index = 0; index <= grdopen.Rows.Count - 1; ++index)
                    {
                        if (grdopen.Rows[index].Cells[0].FormattedValue.ToString() != "")
                        {
                            selectCommand.CommandText = "insert into POS_BNQ_TMP_OTHER_MST(Property_ID,IPADD,ACCCODE,QTY,RATE,FLAG,TAX_STRU,Disc,Remark) values('" + global.objmain.getPropertyID().ToString() + "','" + global.objmain.Get_IPADD() + "',@ACCCODE,@QTY,@RATE,'O',@TAX_STRU,@Disc,@Remark) ";
                            selectCommand.Parameters.Clear();
                            selectCommand.Parameters.AddWithValue("@ACCCODE", grdopen.Rows[index].Cells[5].FormattedValue.ToString());
                            selectCommand.Parameters.AddWithValue("@QTY", grdopen.Rows[index].Cells[1].FormattedValue.ToString());
                            selectCommand.Parameters.AddWithValue("@RATE", grdopen.Rows[index].Cells[2].FormattedValue.ToString());
                            selectCommand.Parameters.AddWithValue("@TAX_STRU", grdopen.Rows[index].Cells[6].FormattedValue.ToString());
                            selectCommand.Parameters.AddWithValue("@Disc", grdopen.Rows[index].Cells[8].FormattedValue.ToString());
                            selectCommand.Parameters.AddWithValue("@Remark", grdopen.Rows[index].Cells[7].FormattedValue.ToString());
                            selectCommand.Connection = global.conn;
                            selectCommand.ExecuteNonQuery();
                        }
                    }
                    // Edit mode, set when fillbilldetail found a stored bill, calls UPDATEBILL and
                    // passes the bill number as @REFNO. Otherwise INSBILL runs without @REFNO.
                    // Both get the same remaining parameters.
                    if (BOLEDIT)
                    {
                        SqlCommand billCommand = new SqlCommand("UPDATEBILL", global.conn);
                        billCommand.CommandType = CommandType.StoredProcedure;
                        billCommand.Parameters.Add("@PropertyID", SqlDbType.Int).Value = 
                            global.objmain.getPropertyID();
                        billCommand.Parameters.Add("@Remark", SqlDbType.NVarChar).Value = 
                            txtremark.Text;
                        billCommand.Parameters.Add("@IPADD", SqlDbType.NVarChar).Value = 
                            global.objmain.Get_IPADD();
                        billCommand.Parameters.Add("@DT", SqlDbType.DateTime).Value = 
                            dtpBillDate.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                        billCommand.Parameters.Add("@GUEST", SqlDbType.NVarChar).Value = 
                            txtGuestID.Text;
                        // @COMP is sent blank and @STS is fixed at "B" for every bill saved here.
                        billCommand.Parameters.Add("@COMP", SqlDbType.NVarChar).Value = "";
                        billCommand.Parameters.Add("@FUNC", SqlDbType.NVarChar).Value = 
                            cbofunction.SelectedValue.ToString();
                        billCommand.Parameters.Add("@STS", SqlDbType.NVarChar).Value = "B";
                        billCommand.Parameters.Add("@MENU", SqlDbType.NVarChar).Value = 
                            cbomenu.SelectedValue.ToString();
                        billCommand.Parameters.Add("@UID", SqlDbType.NVarChar).Value = 
                            global.objmain.GetUID();
                        billCommand.Parameters.Add("@RESNO", SqlDbType.NVarChar).Value = 
                            lblResNo.Text;
                        billCommand.Parameters.Add("@REFNO", SqlDbType.NVarChar).Value = 
                            lblBillNo.Text;
                        // When the incharge box is empty, @INCH is sent as ""; otherwise the
                        // selected item's ID is sent.
                        if (cboincharge.Text != "")
                            billCommand.Parameters.Add("@INCH", SqlDbType.NVarChar).Value = 
                                cboincharge.SelectedValue.ToString();
                        else
                            billCommand.Parameters.Add("@INCH", SqlDbType.NVarChar).Value = "";
                        // The first column of the first returned row is shown as the saved
                        // reference. If the procedure returns no row, nothing is shown, but the
                        // form is still reset.
                        SqlDataReader sqlDataReader = billCommand.ExecuteReader();
                        if (sqlDataReader.Read())
                        {
                            MessageBox.Show("Bill Saved with Reference No. " + sqlDataReader[0].ToString(), "Res No.");
                        }
                        sqlDataReader.Dispose();
                        billCommand.Dispose();
                    }
                    else
                    {
                        SqlCommand billCommand = new SqlCommand("INSBILL", global.conn);
                        billCommand.CommandType = CommandType.StoredProcedure;
                        billCommand.Parameters.Add("@PropertyID", SqlDbType.Int).Value = 
                            global.objmain.getPropertyID();
                        billCommand.Parameters.Add("@Remark", SqlDbType.NVarChar).Value = 
                            txtremark.Text;
                        billCommand.Parameters.Add("@IPADD", SqlDbType.NVarChar).Value = 
                            global.objmain.Get_IPADD();
                        billCommand.Parameters.Add("@DT", SqlDbType.DateTime).Value = 
                            dtpBillDate.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                        billCommand.Parameters.Add("@GUEST", SqlDbType.NVarChar).Value = 
                            txtGuestID.Text;
                        billCommand.Parameters.Add("@COMP", SqlDbType.NVarChar).Value = "";
                        billCommand.Parameters.Add("@FUNC", SqlDbType.NVarChar).Value = 
                            cbofunction.SelectedValue.ToString();
                        billCommand.Parameters.Add("@STS", SqlDbType.NVarChar).Value = "B";
                        billCommand.Parameters.Add("@MENU", SqlDbType.NVarChar).Value = 
                            cbomenu.SelectedValue.ToString();
                        billCommand.Parameters.Add("@UID", SqlDbType.NVarChar).Value = 
                            global.objmain.GetUID();
                        billCommand.Parameters.Add("@RESNO", SqlDbType.NVarChar).Value = 
                            lblResNo.Text;
                        if (cboincharge.Text != "")
                            billCommand.Parameters.Add("@INCH", SqlDbType.NVarChar).Value = 
                                cboincharge.SelectedValue.ToString();
                        else
                            billCommand.Parameters.Add("@INCH", SqlDbType.NVarChar).Value = "";
                        SqlDataReader sqlDataReader = billCommand.ExecuteReader();
                        if (sqlDataReader.Read())
                            MessageBox.Show("Bill Saved with Reference No. " + sqlDataReader[0].ToString(), "Res No.");
                        sqlDataReader.Dispose();
                        billCommand.Dispose();
                    }
                    // The form is reset only after the procedure returns. An exception in any
                    // insert or in the procedure skips this line, keeps the entries on screen and
                    // shows the message. Any temporary rows already written stay until the next OK
                    // deletes them.
                    cmdNew_Click(this, new EventArgs());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same gradient painting as the item grids, with no Delete-column exception, since the
        /// summary grid has only its two text columns.
        /// </summary>
        private void grdsubtotal_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
                return;
            Brush brush = new LinearGradientBrush(e.CellBounds, global.objmain.Get_grdbackcolor(), 
                global.objmain.Get_grdforecolor(), LinearGradientMode.ForwardDiagonal);
            e.Graphics.FillRectangle(brush, e.CellBounds);
            brush.Dispose();
            e.Paint(e.CellBounds, 
                (DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground));
            e.Handled = true;
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees Enter before the focused
        /// control does. Enter then moves focus to the next control in tab order. The
        /// null-conditional call covers the case where there is no next control, and other keys
        /// pass through untouched.
        /// </summary>
        private void frmBilling_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            GetNextControl(ActiveControl, true)?.Focus();
        }

        /// <summary>
        /// Builds a three-level tree: groups, their categories, then their items, with each level
        /// limited to what the chosen menu contains. groupIndex and categoryIndex are the positions
        /// of the group and category nodes just added, so each must advance exactly once per Add.
        /// </summary>
        private void fillmenu()
        {
            try
            {
                treeView1.Nodes.Clear();
                // An empty menu leaves the tree cleared, and ExpandAll still runs on the empty
                // tree.
                if (cbomenu.Text != "")
                {
                    DataSet groupSet = new DataSet();
                    // Selects only groups with at least one category containing an item of this
                    // menu, in G_ORDER. The selected menu value is passed as @Code at all three
                    // levels.
                    SqlDataAdapter groupAdapter = new SqlDataAdapter("select G_Code,G_Name from POS_BNQ_GROUP_MST where status='A' and g_code in(select C_Group from POS_BNQ_CATEGORY_MST where c_Code in(select Category from POS_BNQ_Item_Mst where i_code in (select Itemcode from POS_bnq_menu_mst where code=@Code))) order by G_ORDER", global.conn);
                    groupAdapter.SelectCommand.Parameters.AddWithValue("@Code", Convert.ToString(cbomenu.SelectedValue));
                    groupAdapter.Fill(groupSet);
                    int groupIndex = 0;
                    foreach (DataRow groupRow in groupSet.Tables[0].Rows)
                    {
                        DataSet categorySet = new DataSet();
                        // One category query runs per group and one item query per category. A
                        // menu with 3 groups of 4 categories each makes 1 + 3 + 12 = 16 queries.
                        SqlDataAdapter categoryAdapter = new SqlDataAdapter("Select C_Code,C_NAME from POS_BNQ_CATEGORY_MST where C_GROUP=@Group and c_Code in(select Category from POS_BNQ_Item_Mst where i_code in (select Itemcode from POS_bnq_menu_mst where code=@Code)) and status='A' order by C_order", global.conn);
                        categoryAdapter.SelectCommand.Parameters.AddWithValue("@Group", groupRow["G_CODE"].ToString());
                        categoryAdapter.SelectCommand.Parameters.AddWithValue("@Code", Convert.ToString(cbomenu.SelectedValue));
                        categoryAdapter.Fill(categorySet);
                        TreeNode treeNode = new TreeNode(groupRow["G_Name"].ToString());
                        treeView1.Nodes.Add(treeNode);
                        int categoryIndex = 0;
                        foreach (DataRow categoryRow in categorySet.Tables[0].Rows)
                        {
                            treeView1.Nodes[groupIndex].Nodes.Add(categoryRow["C_Name"].ToString());
                            DataSet itemSet = new DataSet();
                            SqlDataAdapter itemAdapter = new SqlDataAdapter("select I_Code,I_Name from POS_BNQ_ITEM_MST where Category=@Category and i_code in (select Itemcode from POS_bnq_menu_mst where code=@Code) order by I_Order", global.conn);
                            itemAdapter.SelectCommand.Parameters.AddWithValue("@Category", categoryRow["C_Code"].ToString());
                            itemAdapter.SelectCommand.Parameters.AddWithValue("@Code", Convert.ToString(cbomenu.SelectedValue));
                            itemAdapter.Fill(itemSet);
                            foreach (DataRow itemRow in itemSet.Tables[0].Rows)
                                treeView1.Nodes[groupIndex].Nodes[categoryIndex].Nodes.Add(itemRow["I_Name"].ToString());
                            ++categoryIndex;
                        }
                        ++groupIndex;
                    }
                }
                // Expands every level so groups, categories and items are all visible without
                // clicking.
                treeView1.ExpandAll();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }

        private void Menu_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the tree whenever a menu is picked, including when the loaders set the menu. An
        /// empty selection returns early, so the tree keeps its last contents.
        /// </summary>
        private void cbomenu_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbomenu.Text == "")
                return;
            fillmenu();
        }

        /// <summary>
        /// Reruns calculateBill on the grids as they stand. Totals do not update by themselves
        /// after rows are added.
        /// </summary>
        private void btnRecalculate_Click(object sender, EventArgs e)
        {
            calculateBill();
        }

        /// <summary>
        /// Opens the guest master modally. This handler reads nothing back, so a new guest still
        /// has to be picked through the guest help.
        /// </summary>
        private void btnguestnew_Click(object sender, EventArgs e)
        {
            new frmGuestMaster().ShowDialog();
        }

        /// <summary>
        /// Checks the venue inputs in order and focuses the first one that is missing, then appends
        /// a row to grdvenue. The time check compares the pickers' full values. From 18:00 and To
        /// 17:00 on the same date is rejected, and so are equal times.
        /// </summary>
        private void btnadd_Click(object sender, EventArgs e)
        {
            if (cbovenue.Text == "")
            {
                MessageBox.Show("Select Venue", "Venue");
                cbovenue.Focus();
            }
            else if (txtVenueRate.Text == "")
            {
                MessageBox.Show("Enter Venue Rate", "Venue Rate");
                txtVenueRate.Focus();
            }
            else if (cbovenuetax.Text == "")
            {
                MessageBox.Show("Enter Venue Tax", "Venue Tax");
                cbovenuetax.Focus();
            }
            else if (txtnofpax.Text == "")
            {
                MessageBox.Show("Enter No of Pax", "Pax");
                txtnofpax.Focus();
            }
            else if (txtpaxcharge.Text == "")
            {
                MessageBox.Show("Enter Pax Rate", "Pax Rate");
                txtpaxcharge.Focus();
            }
            else if (cbopaxtax.Text == "")
            {
                MessageBox.Show("Enter Pax Tax", "Pax Tax");
                cbopaxtax.Focus();
            }
            else if (dtptotime.Value <= dtpfromtime.Value)
            {
                MessageBox.Show("To Time must be Greater than From Time");
                dtptotime.Focus();
            }
            else
            {
                // The Delete text goes in cell 4 and a zero discount in cell 9. The pax discount
                // cell 13 is left empty; btnok_Click uses the form-level percentages instead.
                DataGridViewRow row = (DataGridViewRow)grdvenue.Rows[0].Clone();
                row.Cells[0].Value = cbovenue.Text;
                row.Cells[1].Value = dtpfundate.Value.ToString("dd/MM/yyyy");
                row.Cells[2].Value = dtpfromtime.Value.ToString("HH:mm");
                row.Cells[3].Value = dtptotime.Value.ToString("HH:mm");
                row.Cells[4].Value = "Delete";
                row.Cells[5].Value = txtVenueRate.Text;
                row.Cells[6].Value = cbovenue.SelectedValue.ToString();
                row.Cells[7].Value = cbovenuetax.SelectedValue.ToString();
                row.Cells[8].Value = txtveneremark.Text;
                row.Cells[9].Value = 0;
                row.Cells[10].Value = txtnofpax.Text;
                row.Cells[11].Value = txtpaxcharge.Text;
                row.Cells[12].Value = cbopaxtax.SelectedValue.ToString();
                grdvenue.Rows.Add(row);
                // The date and time pickers keep their values, so the next venue row starts from
                // the same slot. The pax tax is cleared to none and returns to the configured
                // default only on cmdNew_Click.
                frmenquary.Clear(cbovenue);
                txtVenueRate.Text = "";
                txtveneremark.Text = "";
                cbovenuetax.SelectedIndex = -1;
                txtnofpax.Text = "";
                txtpaxcharge.Text = "";
                cbopaxtax.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Checks accessory, quantity and rate in that order, showing a message for the first empty
        /// one, then appends a row to grdacc.
        /// </summary>
        private void btnaccadd_Click(object sender, EventArgs e)
        {
            if (cboaccessories.Text == "")
            {
                MessageBox.Show("Select Accessory", "Accessory");
            }
            else if (txtaccqty.Text == "")
            {
                MessageBox.Show("Enter Accessory Qty", "Qty");
            }
            else if (txtaccrate.Text == "")
            {
                MessageBox.Show("Enter Rate", "Rate");
            }
            else
            {
                // An empty discount is written back into the box as "0". The box is not cleared
                // after the add, so the next row reuses whatever discount it holds.
                if (txtaccdisc.Text == "")
                    txtaccdisc.Text = "0";
                DataGridViewRow row = (DataGridViewRow)grdacc.Rows[0].Clone();
                row.Cells[0].Value = cboaccessories.Text;
                row.Cells[1].Value = txtaccqty.Text;
                row.Cells[2].Value = txtaccrate.Text;
                // The amount is quantity times rate with two decimals. For example, 4 × 125.5
                // gives "502.00", which calculateBill later sums from cell 3.
                row.Cells[3].Value = (Convert.ToDouble(txtaccqty.Text) * Convert.ToDouble(txtaccrate.Text)).ToString("0.00");
                row.Cells[4].Value = "Delete";
                row.Cells[5].Value = cboacctax.SelectedValue.ToString();
                row.Cells[6].Value = cboaccessories.SelectedValue.ToString();
                row.Cells[7].Value = txtaccremark.Text;
                row.Cells[8].Value = txtaccdisc.Text;
                grdacc.Rows.Add(row);
                // Only the accessory, quantity and rate are cleared. Tax structure, remark and
                // discount carry over to the next row.
                frmenquary.Clear(cboaccessories);
                txtaccqty.Text = "";
                txtaccrate.Text = "";
            }
        }

        /// <summary>
        /// Same checks and row layout as btnaccadd_Click, for open items, except that code and tax
        /// structure go to cells 5 and 6. After adding, it also clears the remark, discount and tax
        /// combo.
        /// </summary>
        private void btnopenadd_Click(object sender, EventArgs e)
        {
            if (cboopenitem.Text == "")
            {
                MessageBox.Show("Select Open Item", "Open Item");
            }
            else if (txtopenqty.Text == "")
            {
                MessageBox.Show("Enter Open Item Qty", "Qty");
            }
            else if (txtopenrate.Text == "")
            {
                MessageBox.Show("Enter Rate", "Rate");
            }
            else
            {
                if (txtopendisc.Text == "")
                    txtopendisc.Text = "0";
                DataGridViewRow row = (DataGridViewRow)grdopen.Rows[0].Clone();
                row.Cells[0].Value = cboopenitem.Text;
                row.Cells[1].Value = txtopenqty.Text;
                row.Cells[2].Value = txtopenrate.Text;
                row.Cells[3].Value = (Convert.ToDouble(txtopenqty.Text) * Convert.ToDouble(txtopenrate.Text)).ToString("0.00");
                row.Cells[4].Value = "Delete";
                row.Cells[5].Value = cboopenitem.SelectedValue.ToString();
                row.Cells[6].Value = cboopentax.SelectedValue.ToString();
                row.Cells[7].Value = txtopenremark.Text;
                row.Cells[8].Value = txtopendisc.Text;
                grdopen.Rows.Add(row);
                frmenquary.Clear(cboopenitem);
                txtopenqty.Text = "";
                txtopenrate.Text = "";
                txtopenremark.Text = "";
                txtopendisc.Text = "";
                frmenquary.Clear(cboopentax);
            }
        }

        /// <summary>
        /// Looks up the picked open item by its display name and takes the first master row
        /// returned. It fills the rate box and the hidden tax label. An empty selection returns
        /// early, so the previous rate stays in the box.
        /// </summary>
        private void cboopenitem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboopenitem.Text == "")
                return;
            SqlCommand selectCommand = new SqlCommand();
            selectCommand.CommandText = "select * from POS_Bnq_OPEN_Mst where O_Name=@Name";
            selectCommand.Connection = global.conn;
            selectCommand.Parameters.AddWithValue("@Name", cboopenitem.Text);
            SqlDataReader sqlDataReader = selectCommand.ExecuteReader();
            if (sqlDataReader.Read())
            {
                txtopenrate.Text = sqlDataReader["O_Rate"].ToString();
                lbltaxstru.Text = sqlDataReader["Taxstru"].ToString();
            }
            sqlDataReader.Dispose();
            selectCommand.Dispose();
        }

        /// <summary>
        /// Looks up the picked accessory by its display name and fills the rate box and the hidden
        /// tax label from the first row returned. An empty selection leaves the previous rate in
        /// place.
        /// </summary>
        private void cboaccessories_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboaccessories.Text == "")
                return;
            SqlCommand selectCommand = new SqlCommand();
            selectCommand.CommandText = "select * from POS_Bnq_ACC_Mst where A_Name=@Name";
            selectCommand.Connection = global.conn;
            selectCommand.Parameters.AddWithValue("@Name", cboaccessories.Text);
            SqlDataReader sqlDataReader = selectCommand.ExecuteReader();
            if (sqlDataReader.Read())
            {
                txtaccrate.Text = sqlDataReader["A_Rate"].ToString();
                lbltaxstru.Text = sqlDataReader["TaxStru"].ToString();
            }
            sqlDataReader.Dispose();
            selectCommand.Dispose();
        }

        /// <summary>
        /// Looks up the picked venue by its display name and fills its rate and tax label. Unlike
        /// the accessory and open item lookups, an empty selection clears both.
        /// </summary>
        private void cbovenue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbovenue.Text != "")
            {
                SqlCommand selectCommand = new SqlCommand();
                selectCommand.CommandText = "select * from POS_Bnq_Venue_Mst where V_Name=@Name";
                selectCommand.Connection = global.conn;
                selectCommand.Parameters.AddWithValue("@Name", cbovenue.Text);
                SqlDataReader sqlDataReader = selectCommand.ExecuteReader();
                if (sqlDataReader.Read())
                {
                    txtVenueRate.Text = sqlDataReader["V_Rate"].ToString();
                    lbltaxstru.Text = sqlDataReader["TaxStru"].ToString();
                }
                sqlDataReader.Dispose();
                selectCommand.Dispose();
            }
            else
            {
                txtVenueRate.Text = "";
                lbltaxstru.Text = "";
            }
        }

        /// <summary>
        /// Opens a help over stored bills (TRN_TYP 'B' with an empty status). The chosen number
        /// replaces lblBillNo, fillbilldetail loads that bill and switches to edit mode if it
        /// exists, and calculateBill totals the loaded rows.
        /// </summary>
        private void btnBillHelp_Click(object sender, EventArgs e)
        {
            ArrayList searchColumns = new ArrayList();
            searchColumns.Add("a.REF_NO");
            searchColumns.Add("b.GuestName");
            ArrayList headings = new ArrayList();
            headings.Add("Reference No");
            headings.Add("Guest");
            ArrayList widths = new ArrayList();
            widths.Add(180);
            widths.Add(380);
            string selectString = "select a.REF_NO as[Reference No],b.GuestName as [Guest] from POS_BNQ_TRAN a left outer join POS_Guest b on a.GuestID=b.ID and b.Flag='B' where TRN_TYP='B' and a.status=''";
            lblBillNo.Text = global.objmain.Help_MultiColumn(selectString, searchColumns, headings, "Reference Number Help", 100, 300, widths);
            fillbilldetail();
            calculateBill();
        }

        /// <summary>
        /// Maps an incharge ID to its description from POS_ONLINE_MST rows flagged 'IN'. It returns
        /// "" when nothing matches and sends a null code as "".
        /// </summary>
        private string findinchargename(string inchcode)
        {
            string str = "";
            SqlCommand selectCommand = new SqlCommand()
            {
                CommandText = "select * from POS_ONLINE_MST where ID=@ID and Flag='IN'",
                Connection = global.conn
            };
            selectCommand.Parameters.AddWithValue("@ID", inchcode ?? "");
            SqlDataReader sqlDataReader = selectCommand.ExecuteReader();
            if (sqlDataReader.Read())
                str = sqlDataReader["Description"].ToString();
            sqlDataReader.Dispose();
            selectCommand.Dispose();
            return str;
        }

        /// <summary>
        /// Prints the bill stored under lblBillNo, reading it all again from the database, so
        /// unsaved grid changes do not appear. The header, venue, accessory and open item rows fill
        /// a detail table that is the report's main data. Stored tax rows go to subreport 1,
        /// company rows to subreport 0, and header values to formula fields before the report is
        /// shown.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            DataTable detailTable = new DataTable("detail");
            detailTable.Columns.Add("description", typeof(string));
            detailTable.Columns.Add("qty", typeof(int));
            detailTable.Columns.Add("rate", typeof(double));
            detailTable.Columns.Add("order", typeof(int));
            DataTable taxTable = new DataTable("Tax");
            taxTable.Columns.Add("taxdesc", typeof(string));
            taxTable.Columns.Add("dbltaxable", typeof(double));
            taxTable.Columns.Add("dbltax", typeof(double));
            CrystalDecisions.CrystalReports.Engine.ReportDocument objRpt = new Banquet.Report.RERP_Bill_Print_Format1();
            DataSet billSet = new DataSet();
            DataSet companySet = new DataSet();
            // Guest and function are inner-joined. A bill without a matching guest or function
            // returns no header row, and every header string below stays "".
            SqlDataAdapter billAdapter = new SqlDataAdapter("SELECT REF_No,DT,b.GuestName,c.F_Name,b.Address_Line1 + ' ' +b.Address_Line2 as [Address],b.Phone,b.email,b.State,b.GSTIN_NO,a.Remark1,a.INCH,a.Discount,a.Total FROM POS_BNQ_TRAN a, POS_Guest b,POS_BNQ_Function_MSt c where  a.GuestID=b.ID  and a.Fun_Code=c.F_Code  and a.REF_No=@BillNo and TRN_TYP='B'", global.conn);
            billAdapter.SelectCommand.Parameters.AddWithValue("@BillNo", lblBillNo.Text);
            billAdapter.Fill(billSet, "bnqtransaction");
            string billNo = "";
            string billDate = "";
            string buyersName = "";
            string address = "";
            string gstin = "";
            string discount = "";
            string billAmount = "";
            string inchargeCode = "";
            // With more than one matching header row, the last row's values win.
            foreach (DataRow row in billSet.Tables[0].Rows)
            {
                billNo = row["Ref_No"].ToString();
                billDate = Convert.ToDateTime(row["DT"]).ToString("dd/MM/yyyy");
                buyersName = row["GuestName"].ToString();
                address = row["address"].ToString();
                gstin = row["GSTIN_NO"].ToString();
                discount = Convert.ToDouble(row["Discount"]).ToString("0.00");
                billAmount = Convert.ToDouble(row["Total"]).ToString("0.00");
                inchargeCode = row["Inch"].ToString();
            }
            DataSet venueSet = new DataSet();
            SqlDataAdapter venueAdapter = new SqlDataAdapter("SELECT FUN_DAT,From_Time,To_Time,b.V_Name,Rate,Pax,Pax_Charge FROM POS_BNQ_Venue_TRN a, POS_BNQ_VENUE_MST b where a.Venue=b.V_Code and Flag='B' and a.REFNo=@BillNo", global.conn);
            venueAdapter.SelectCommand.Parameters.AddWithValue("@BillNo", lblBillNo.Text);
            venueAdapter.Fill(venueSet, "bnqVenue");
            // One running order counter spans venue, accessory and open item lines, so the report
            // can keep the sections in that sequence. One venue and two accessories give orders 0
            // and 1 for the venue and pax lines, then 2 and 3.
            int order = 0;
            foreach (DataRow row in venueSet.Tables[0].Rows)
            {
                DataRow detailRow = detailTable.NewRow();
                detailRow["description"] = row["V_Name"].ToString();
                // Each venue yields two lines: the venue itself at quantity 1 and its rate, then
                // "Pax Charge" with the pax count and per-pax charge. The string values are
                // converted by the typed int and double columns.
                detailRow["qty"] = 1;
                detailRow["rate"] = row["Rate"].ToString();
                detailRow["order"] = order;
                detailTable.Rows.Add(detailRow);
                ++order;
                detailRow = detailTable.NewRow();
                detailRow["description"] = "Pax Charge";
                detailRow["qty"] = row["Pax"].ToString();
                detailRow["rate"] = row["Pax_Charge"].ToString();
                detailRow["order"] = order;
                detailTable.Rows.Add(detailRow);
                ++order;
            }
            DataSet accessorySet = new DataSet();
            SqlDataAdapter accAdapter = new SqlDataAdapter("SELECT QTY,b.A_NAME,Rate FROM POS_BNQ_ACC_TRN a, POS_BNQ_ACC_MST b where a.ACCCODE=b.A_Code and Flag='B' and a.REFNo=@BillNo", global.conn);
            accAdapter.SelectCommand.Parameters.AddWithValue("@BillNo", lblBillNo.Text);
            accAdapter.Fill(accessorySet, "bnqACC");
            foreach (DataRow row in accessorySet.Tables[0].Rows)
            {
                DataRow detailRow = detailTable.NewRow();
                detailRow["description"] = row["A_Name"].ToString();
                detailRow["qty"] = row["Qty"].ToString();
                detailRow["rate"] = row["Rate"].ToString();
                detailRow["order"] = order;
                detailTable.Rows.Add(detailRow);
                ++order;
            }
            DataSet openItemSet = new DataSet();
            SqlDataAdapter openAdapter = new SqlDataAdapter("SELECT QTY,b.O_NAME,Rate FROM POS_BNQ_OPEN_TRN a, POS_BNQ_OPEN_MST b where a.OPENCODE=b.O_Code and Flag='B' and a.REFNo=@BillNo", global.conn);
            openAdapter.SelectCommand.Parameters.AddWithValue("@BillNo", lblBillNo.Text);
            openAdapter.Fill(openItemSet, "bnqOPEN");
            foreach (DataRow row in openItemSet.Tables[0].Rows)
            {
                DataRow detailRow = detailTable.NewRow();
                detailRow["description"] = row["O_NAME"].ToString();
                detailRow["qty"] = row["Qty"].ToString();
                detailRow["rate"] = row["Rate"].ToString();
                detailRow["order"] = order;
                detailTable.Rows.Add(detailRow);
                ++order;
            }
            objRpt.SetDataSource(detailTable);
            DataSet dataset = new DataSet();
            // Tax lines come from the stored POS_BNQ_TAX_TRN rows for this bill, not from
            // m_strTax, so the print does not depend on the on-screen calculation.
            SqlDataAdapter taxAdapter = new SqlDataAdapter("select * from POS_BNQ_TAX_TRN a,POS_TAXCODE b where a.TAXCODE=b.ID and Bill_No=@BillNo", global.conn);
            taxAdapter.SelectCommand.Parameters.AddWithValue("@BillNo", lblBillNo.Text);
            taxAdapter.Fill(dataset, "tbl");
            foreach (DataRow taxRow in dataset.Tables[0].Rows)
            {
                DataRow row = taxTable.NewRow();
                row["taxdesc"] = taxRow["TaxName"].ToString();
                row["dbltaxable"] = taxRow["TaxOnAmt"].ToString();
                row["dbltax"] = taxRow["TaxAmt"].ToString();
                taxTable.Rows.Add(row);
            }
            objRpt.Subreports[1].SetDataSource(taxTable);
            // Every row of POS_COMP is loaded as the company subreport's data.
            new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn).Fill(companySet);
            // Formula fields expect string literals, hence the single quotes around each value and
            // the doubled quotes inside the names.
            objRpt.DataDefinition.FormulaFields["billno"].Text = "'" + billNo + "'";
            objRpt.DataDefinition.FormulaFields["billdate"].Text = "'" + billDate + "'";
            objRpt.DataDefinition.FormulaFields["buyersname"].Text = "'" + Report.frmSalesReport.FormulaText(buyersName) + "'";
            objRpt.DataDefinition.FormulaFields["address"].Text = "'" + Report.frmSalesReport.FormulaText(address) + "'";
            objRpt.DataDefinition.FormulaFields["gstin"].Text = "'" + Report.frmSalesReport.FormulaText(gstin) + "'";
            objRpt.DataDefinition.FormulaFields["discount"].Text = "'" + discount + "'";
            objRpt.DataDefinition.FormulaFields["billamount"].Text = "'" + billAmount + "'";
            objRpt.DataDefinition.FormulaFields["incharge"].Text = "'" + Report.frmSalesReport.FormulaText(findinchargename(inchargeCode)) + "'";
            objRpt.Subreports[0].SetDataSource(companySet.Tables[0]);
            global.objmain.showReportViewer(objRpt);
        }

        /// <summary>
        /// Sets DisplayMember and ValueMember before DataSource, so the binding uses them as soon
        /// as the list is attached. Nothing is left selected afterwards. Called at load and again
        /// after btnincnew_Click.
        /// </summary>
        private void bindincharge()
        {
            DataSet dataset = global.GetDataset("select ID,Description from POS_Online_Mst where Flag='IN' and Status='A'", "tbl");
            cboincharge.DisplayMember = "Description";
            cboincharge.ValueMember = "ID";
            cboincharge.DataSource = dataset.Tables[0];
            cboincharge.SelectedIndex = -1;
        }

        /// <summary>
        /// Opens the master screen with "INC" and then binds the incharge list again, so entries
        /// added there appear. Rebinding also clears the current incharge selection.
        /// </summary>
        private void btnincnew_Click(object sender, EventArgs e)
        {
            global.objmain.showOnlineMaster("INC");
            bindincharge();
        }

        /// <summary>
        /// Standard form disposal: releases the component container when disposing, then lets the
        /// base Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires every control. The AddRange order of each grid's columns fixes
        /// the cell numbers the rest of the form uses. It sets KeyPreview so frmBilling_KeyDown
        /// sees Enter first, and routes each item grid's CellContentClick to
        /// frmenquary.grid_CellContentClick.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBilling));
            btnok = new System.Windows.Forms.Button();
            lblResNo = new System.Windows.Forms.Label();
            cmdClose = new System.Windows.Forms.Button();
            label15 = new System.Windows.Forms.Label();
            btnreshelp = new System.Windows.Forms.Button();
            label13 = new System.Windows.Forms.Label();
            cbomenu = new System.Windows.Forms.ComboBox();
            panel2 = new System.Windows.Forms.Panel();
            btnPrint = new System.Windows.Forms.Button();
            btnRecalculate = new System.Windows.Forms.Button();
            cmdNew = new System.Windows.Forms.Button();
            grdsubtotal = new System.Windows.Forms.DataGridView();
            Header = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            lblGuestName = new System.Windows.Forms.Label();
            btnguesthelp = new System.Windows.Forms.Button();
            btnBillHelp = new System.Windows.Forms.Button();
            txtGuestID = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            dtpBillDate = new System.Windows.Forms.DateTimePicker();
            lblBillNo = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            lblCaption = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            txtremark = new System.Windows.Forms.TextBox();
            btnguestnew = new System.Windows.Forms.Button();
            tabControl1 = new System.Windows.Forms.TabControl();
            Venue = new System.Windows.Forms.TabPage();
            panel1 = new System.Windows.Forms.Panel();
            cbopaxtax = new System.Windows.Forms.ComboBox();
            label25 = new System.Windows.Forms.Label();
            txtpaxcharge = new System.Windows.Forms.TextBox();
            label12 = new System.Windows.Forms.Label();
            txtnofpax = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            txtveneremark = new System.Windows.Forms.TextBox();
            label34 = new System.Windows.Forms.Label();
            cbovenuetax = new System.Windows.Forms.ComboBox();
            label26 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            txtVenueRate = new System.Windows.Forms.TextBox();
            label21 = new System.Windows.Forms.Label();
            btnadd = new System.Windows.Forms.Button();
            dtptotime = new System.Windows.Forms.DateTimePicker();
            label10 = new System.Windows.Forms.Label();
            dtpfromtime = new System.Windows.Forms.DateTimePicker();
            label9 = new System.Windows.Forms.Label();
            dtpfundate = new System.Windows.Forms.DateTimePicker();
            label8 = new System.Windows.Forms.Label();
            grdvenue = new System.Windows.Forms.DataGridView();
            colvenue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Fundt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Fromtime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Totime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            coldel = new System.Windows.Forms.DataGridViewButtonColumn();
            venrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            VenueCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            VenueTaxstru = new System.Windows.Forms.DataGridViewTextBoxColumn();
            vRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            VDisc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            noPax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PaxRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PaxTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PaxDisc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cbovenue = new System.Windows.Forms.ComboBox();
            label7 = new System.Windows.Forms.Label();
            Menu = new System.Windows.Forms.TabPage();
            panel3 = new System.Windows.Forms.Panel();
            label29 = new System.Windows.Forms.Label();
            treeView1 = new System.Windows.Forms.TreeView();
            Accessories = new System.Windows.Forms.TabPage();
            panel4 = new System.Windows.Forms.Panel();
            txtaccdisc = new System.Windows.Forms.TextBox();
            label41 = new System.Windows.Forms.Label();
            txtaccremark = new System.Windows.Forms.TextBox();
            label33 = new System.Windows.Forms.Label();
            cboacctax = new System.Windows.Forms.ComboBox();
            label27 = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            lbltotacc = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            btnaccadd = new System.Windows.Forms.Button();
            grdacc = new System.Windows.Forms.DataGridView();
            Accessory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            accqty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            accrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Accdel = new System.Windows.Forms.DataGridViewButtonColumn();
            AccTaxStru = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ACCCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ARemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ADisc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            txtaccrate = new System.Windows.Forms.TextBox();
            label16 = new System.Windows.Forms.Label();
            txtaccqty = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            button1 = new System.Windows.Forms.Button();
            cboaccessories = new System.Windows.Forms.ComboBox();
            label17 = new System.Windows.Forms.Label();
            OpenItem = new System.Windows.Forms.TabPage();
            panel5 = new System.Windows.Forms.Panel();
            txtopendisc = new System.Windows.Forms.TextBox();
            label42 = new System.Windows.Forms.Label();
            txtopenremark = new System.Windows.Forms.TextBox();
            label32 = new System.Windows.Forms.Label();
            cboopentax = new System.Windows.Forms.ComboBox();
            label28 = new System.Windows.Forms.Label();
            label31 = new System.Windows.Forms.Label();
            lblopentot = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            btnopenadd = new System.Windows.Forms.Button();
            grdopen = new System.Windows.Forms.DataGridView();
            grdopenitem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            openQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            openrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            opendel = new System.Windows.Forms.DataGridViewButtonColumn();
            OpenCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            OpenTaxStru = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ORemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ODisc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            txtopenrate = new System.Windows.Forms.TextBox();
            label18 = new System.Windows.Forms.Label();
            txtopenqty = new System.Windows.Forms.TextBox();
            label19 = new System.Windows.Forms.Label();
            button5 = new System.Windows.Forms.Button();
            cboopenitem = new System.Windows.Forms.ComboBox();
            label23 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            lblGrandtotal = new System.Windows.Forms.Label();
            lbltaxstru = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            label40 = new System.Windows.Forms.Label();
            label39 = new System.Windows.Forms.Label();
            txtopendiscamt = new System.Windows.Forms.TextBox();
            txtopendiscper = new System.Windows.Forms.TextBox();
            txtaccdiscamt = new System.Windows.Forms.TextBox();
            txtaccdiscper = new System.Windows.Forms.TextBox();
            txtvenuediscamt = new System.Windows.Forms.TextBox();
            txtvenediscper = new System.Windows.Forms.TextBox();
            txtpaxamtdisc = new System.Windows.Forms.TextBox();
            txtpaxdiscper = new System.Windows.Forms.TextBox();
            label38 = new System.Windows.Forms.Label();
            label37 = new System.Windows.Forms.Label();
            label36 = new System.Windows.Forms.Label();
            label35 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            cbofunction = new System.Windows.Forms.ComboBox();
            btnincnew = new System.Windows.Forms.Button();
            cboincharge = new System.Windows.Forms.ComboBox();
            label43 = new System.Windows.Forms.Label();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdsubtotal).BeginInit();
            tabControl1.SuspendLayout();
            Venue.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdvenue).BeginInit();
            Menu.SuspendLayout();
            panel3.SuspendLayout();
            Accessories.SuspendLayout();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdacc).BeginInit();
            OpenItem.SuspendLayout();
            panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdopen).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // btnok
            // 
            btnok.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnok.Image = ((System.Drawing.Image)(resources.GetObject("btnok.Image")));
            btnok.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnok.Location = new System.Drawing.Point(100, 1);
            btnok.Name = "btnok";
            btnok.Size = new System.Drawing.Size(95, 42);
            btnok.TabIndex = 7;
            btnok.Text = "OK";
            btnok.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnok.UseVisualStyleBackColor = true;
            btnok.Click += btnok_Click;
            // 
            // lblResNo
            // 
            lblResNo.BackColor = System.Drawing.Color.FromArgb(207, 249, 254);
            lblResNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblResNo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblResNo.ForeColor = System.Drawing.Color.Black;
            lblResNo.Location = new System.Drawing.Point(356, 48);
            lblResNo.Name = "lblResNo";
            lblResNo.Size = new System.Drawing.Size(116, 24);
            lblResNo.TabIndex = 111;
            // 
            // cmdClose
            // 
            cmdClose.Font = new System.Drawing.Font("Verdana", 9.75F);
            cmdClose.Image = ((System.Drawing.Image)(resources.GetObject("cmdClose.Image")));
            cmdClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            cmdClose.Location = new System.Drawing.Point(391, 1);
            cmdClose.Name = "cmdClose";
            cmdClose.Size = new System.Drawing.Size(95, 42);
            cmdClose.TabIndex = 10;
            cmdClose.Text = "Close";
            cmdClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            cmdClose.UseVisualStyleBackColor = true;
            cmdClose.Click += cmdClose_Click;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.BackColor = System.Drawing.Color.Transparent;
            label15.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label15.Location = new System.Drawing.Point(300, 48);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(54, 17);
            label15.TabIndex = 110;
            label15.Text = "Res No.";
            // 
            // btnreshelp
            // 
            btnreshelp.BackColor = System.Drawing.Color.White;
            btnreshelp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnreshelp.ForeColor = System.Drawing.Color.Black;
            btnreshelp.Location = new System.Drawing.Point(474, 46);
            btnreshelp.Name = "btnreshelp";
            btnreshelp.Size = new System.Drawing.Size(29, 26);
            btnreshelp.TabIndex = 112;
            btnreshelp.Text = "...";
            btnreshelp.UseVisualStyleBackColor = false;
            btnreshelp.Click += btnreshelp_Click;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.BackColor = System.Drawing.Color.Transparent;
            label13.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label13.Location = new System.Drawing.Point(7, 171);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(41, 17);
            label13.TabIndex = 107;
            label13.Text = "Menu";
            // 
            // cbomenu
            // 
            cbomenu.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            cbomenu.FormattingEnabled = true;
            cbomenu.Location = new System.Drawing.Point(81, 168);
            cbomenu.Name = "cbomenu";
            cbomenu.Size = new System.Drawing.Size(267, 25);
            cbomenu.TabIndex = 3;
            cbomenu.SelectedIndexChanged += cbomenu_SelectedIndexChanged;
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.Transparent;
            panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel2.Controls.Add(btnPrint);
            panel2.Controls.Add(btnRecalculate);
            panel2.Controls.Add(btnok);
            panel2.Controls.Add(cmdNew);
            panel2.Controls.Add(cmdClose);
            panel2.Location = new System.Drawing.Point(12, 518);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(490, 46);
            panel2.TabIndex = 109;
            // 
            // btnPrint
            // 
            btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            btnPrint.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnPrint.Location = new System.Drawing.Point(294, 1);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(95, 42);
            btnPrint.TabIndex = 9;
            btnPrint.Tag = "Print";
            btnPrint.Text = "Print";
            btnPrint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnPrint.UseVisualStyleBackColor = true;
            btnPrint.Click += btnPrint_Click;
            // 
            // btnRecalculate
            // 
            btnRecalculate.Font = new System.Drawing.Font("Verdana", 9.75F);
            btnRecalculate.Image = ((System.Drawing.Image)(resources.GetObject("btnRecalculate.Image")));
            btnRecalculate.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnRecalculate.Location = new System.Drawing.Point(3, 1);
            btnRecalculate.Name = "btnRecalculate";
            btnRecalculate.Size = new System.Drawing.Size(95, 42);
            btnRecalculate.TabIndex = 6;
            btnRecalculate.Text = "Calculate";
            btnRecalculate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnRecalculate.UseVisualStyleBackColor = true;
            btnRecalculate.Click += btnRecalculate_Click;
            // 
            // cmdNew
            // 
            cmdNew.Font = new System.Drawing.Font("Verdana", 9.75F);
            cmdNew.Image = ((System.Drawing.Image)(resources.GetObject("cmdNew.Image")));
            cmdNew.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            cmdNew.Location = new System.Drawing.Point(197, 1);
            cmdNew.Name = "cmdNew";
            cmdNew.Size = new System.Drawing.Size(95, 42);
            cmdNew.TabIndex = 8;
            cmdNew.Text = "Clear";
            cmdNew.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            cmdNew.UseVisualStyleBackColor = true;
            cmdNew.Click += cmdNew_Click;
            // 
            // grdsubtotal
            // 
            grdsubtotal.BackgroundColor = System.Drawing.Color.AliceBlue;
            grdsubtotal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdsubtotal.ColumnHeadersVisible = false;
            grdsubtotal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Header, Value });
            grdsubtotal.Location = new System.Drawing.Point(234, 270);
            grdsubtotal.Name = "grdsubtotal";
            grdsubtotal.RowHeadersVisible = false;
            grdsubtotal.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            grdsubtotal.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            grdsubtotal.RowTemplate.ReadOnly = true;
            grdsubtotal.Size = new System.Drawing.Size(274, 193);
            grdsubtotal.TabIndex = 106;
            grdsubtotal.CellPainting += grdsubtotal_CellPainting;
            // 
            // Header
            // 
            Header.HeaderText = "Header";
            Header.Name = "Header";
            Header.Width = 150;
            // 
            // Value
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            Value.DefaultCellStyle = dataGridViewCellStyle9;
            Value.HeaderText = "Value";
            Value.Name = "Value";
            Value.Width = 120;
            // 
            // lblGuestName
            // 
            lblGuestName.BackColor = System.Drawing.Color.FromArgb(207, 249, 254);
            lblGuestName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblGuestName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblGuestName.ForeColor = System.Drawing.Color.Black;
            lblGuestName.Location = new System.Drawing.Point(256, 106);
            lblGuestName.Name = "lblGuestName";
            lblGuestName.Size = new System.Drawing.Size(248, 23);
            lblGuestName.TabIndex = 95;
            // 
            // btnguesthelp
            // 
            btnguesthelp.BackColor = System.Drawing.Color.White;
            btnguesthelp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnguesthelp.ForeColor = System.Drawing.Color.Black;
            btnguesthelp.Location = new System.Drawing.Point(199, 105);
            btnguesthelp.Name = "btnguesthelp";
            btnguesthelp.Size = new System.Drawing.Size(29, 27);
            btnguesthelp.TabIndex = 93;
            btnguesthelp.Text = "...";
            btnguesthelp.UseVisualStyleBackColor = false;
            btnguesthelp.Click += btnguesthelp_Click;
            // 
            // btnBillHelp
            // 
            btnBillHelp.BackColor = System.Drawing.Color.White;
            btnBillHelp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnBillHelp.ForeColor = System.Drawing.Color.Black;
            btnBillHelp.Location = new System.Drawing.Point(199, 47);
            btnBillHelp.Name = "btnBillHelp";
            btnBillHelp.Size = new System.Drawing.Size(29, 26);
            btnBillHelp.TabIndex = 92;
            btnBillHelp.Text = "...";
            btnBillHelp.UseVisualStyleBackColor = false;
            btnBillHelp.Click += btnBillHelp_Click;
            // 
            // txtGuestID
            // 
            txtGuestID.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtGuestID.Location = new System.Drawing.Point(81, 106);
            txtGuestID.Name = "txtGuestID";
            txtGuestID.Size = new System.Drawing.Size(116, 25);
            txtGuestID.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label3.Location = new System.Drawing.Point(7, 107);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(41, 17);
            label3.TabIndex = 88;
            label3.Text = "Guest";
            // 
            // dtpBillDate
            // 
            dtpBillDate.CustomFormat = "dd/MMM/yyyy";
            dtpBillDate.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dtpBillDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpBillDate.Location = new System.Drawing.Point(81, 76);
            dtpBillDate.Name = "dtpBillDate";
            dtpBillDate.Size = new System.Drawing.Size(116, 25);
            dtpBillDate.TabIndex = 0;
            // 
            // lblBillNo
            // 
            lblBillNo.BackColor = System.Drawing.Color.FromArgb(207, 249, 254);
            lblBillNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblBillNo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblBillNo.ForeColor = System.Drawing.Color.Black;
            lblBillNo.Location = new System.Drawing.Point(81, 48);
            lblBillNo.Name = "lblBillNo";
            lblBillNo.Size = new System.Drawing.Size(116, 24);
            lblBillNo.TabIndex = 86;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label2.Location = new System.Drawing.Point(7, 78);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(55, 17);
            label2.TabIndex = 85;
            label2.Text = "Bill Date";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label1.Location = new System.Drawing.Point(7, 50);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(49, 17);
            label1.TabIndex = 84;
            label1.Text = "Bill No.";
            // 
            // lblCaption
            // 
            lblCaption.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lblCaption.Font = new System.Drawing.Font("Engravers MT", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblCaption.Location = new System.Drawing.Point(1, -1);
            lblCaption.Name = "lblCaption";
            lblCaption.Size = new System.Drawing.Size(1014, 23);
            lblCaption.TabIndex = 83;
            lblCaption.Text = "Event Billing";
            lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = System.Drawing.Color.Transparent;
            label6.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label6.Location = new System.Drawing.Point(7, 202);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(52, 17);
            label6.TabIndex = 113;
            label6.Text = "Remark";
            // 
            // txtremark
            // 
            txtremark.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtremark.Location = new System.Drawing.Point(81, 200);
            txtremark.MaxLength = 50;
            txtremark.Name = "txtremark";
            txtremark.Size = new System.Drawing.Size(423, 25);
            txtremark.TabIndex = 4;
            // 
            // btnguestnew
            // 
            btnguestnew.BackColor = System.Drawing.Color.Khaki;
            btnguestnew.Image = ((System.Drawing.Image)(resources.GetObject("btnguestnew.Image")));
            btnguestnew.Location = new System.Drawing.Point(229, 105);
            btnguestnew.Name = "btnguestnew";
            btnguestnew.Size = new System.Drawing.Size(25, 26);
            btnguestnew.TabIndex = 115;
            btnguestnew.UseVisualStyleBackColor = false;
            btnguestnew.Click += btnguestnew_Click;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(Venue);
            tabControl1.Controls.Add(Menu);
            tabControl1.Controls.Add(Accessories);
            tabControl1.Controls.Add(OpenItem);
            tabControl1.Font = new System.Drawing.Font("Arial", 9.75F);
            tabControl1.Location = new System.Drawing.Point(508, 47);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(505, 581);
            tabControl1.TabIndex = 7;
            // 
            // Venue
            // 
            Venue.Controls.Add(panel1);
            Venue.Location = new System.Drawing.Point(4, 25);
            Venue.Name = "Venue";
            Venue.Padding = new System.Windows.Forms.Padding(3);
            Venue.Size = new System.Drawing.Size(497, 552);
            Venue.TabIndex = 0;
            Venue.Text = "*****Venue*****";
            Venue.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.Transparent;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(cbopaxtax);
            panel1.Controls.Add(label25);
            panel1.Controls.Add(txtpaxcharge);
            panel1.Controls.Add(label12);
            panel1.Controls.Add(txtnofpax);
            panel1.Controls.Add(label11);
            panel1.Controls.Add(txtveneremark);
            panel1.Controls.Add(label34);
            panel1.Controls.Add(cbovenuetax);
            panel1.Controls.Add(label26);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(txtVenueRate);
            panel1.Controls.Add(label21);
            panel1.Controls.Add(btnadd);
            panel1.Controls.Add(dtptotime);
            panel1.Controls.Add(label10);
            panel1.Controls.Add(dtpfromtime);
            panel1.Controls.Add(label9);
            panel1.Controls.Add(dtpfundate);
            panel1.Controls.Add(label8);
            panel1.Controls.Add(grdvenue);
            panel1.Controls.Add(cbovenue);
            panel1.Controls.Add(label7);
            panel1.Location = new System.Drawing.Point(4, 5);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(489, 541);
            panel1.TabIndex = 72;
            panel1.Paint += panel1_Paint;
            // 
            // cbopaxtax
            // 
            cbopaxtax.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            cbopaxtax.FormattingEnabled = true;
            cbopaxtax.Location = new System.Drawing.Point(129, 220);
            cbopaxtax.Name = "cbopaxtax";
            cbopaxtax.Size = new System.Drawing.Size(108, 25);
            cbopaxtax.TabIndex = 10;
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.BackColor = System.Drawing.Color.Transparent;
            label25.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label25.Location = new System.Drawing.Point(32, 220);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(51, 17);
            label25.TabIndex = 138;
            label25.Text = "Pax Tax";
            // 
            // txtpaxcharge
            // 
            txtpaxcharge.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtpaxcharge.Location = new System.Drawing.Point(323, 190);
            txtpaxcharge.MaxLength = 8;
            txtpaxcharge.Name = "txtpaxcharge";
            txtpaxcharge.Size = new System.Drawing.Size(106, 25);
            txtpaxcharge.TabIndex = 9;
            txtpaxcharge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = System.Drawing.Color.Transparent;
            label12.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label12.Location = new System.Drawing.Point(245, 190);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(74, 17);
            label12.TabIndex = 137;
            label12.Text = "Pax Charge";
            // 
            // txtnofpax
            // 
            txtnofpax.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtnofpax.Location = new System.Drawing.Point(129, 190);
            txtnofpax.MaxLength = 8;
            txtnofpax.Name = "txtnofpax";
            txtnofpax.Size = new System.Drawing.Size(108, 25);
            txtnofpax.TabIndex = 8;
            txtnofpax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.BackColor = System.Drawing.Color.Transparent;
            label11.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label11.Location = new System.Drawing.Point(32, 190);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(69, 17);
            label11.TabIndex = 136;
            label11.Text = "No. of Pax";
            // 
            // txtveneremark
            // 
            txtveneremark.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtveneremark.Location = new System.Drawing.Point(129, 100);
            txtveneremark.MaxLength = 50;
            txtveneremark.Name = "txtveneremark";
            txtveneremark.Size = new System.Drawing.Size(300, 25);
            txtveneremark.TabIndex = 4;
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label34.Location = new System.Drawing.Point(32, 100);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(52, 17);
            label34.TabIndex = 130;
            label34.Text = "Remark";
            // 
            // cbovenuetax
            // 
            cbovenuetax.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            cbovenuetax.FormattingEnabled = true;
            cbovenuetax.Location = new System.Drawing.Point(323, 71);
            cbovenuetax.Name = "cbovenuetax";
            cbovenuetax.Size = new System.Drawing.Size(106, 25);
            cbovenuetax.TabIndex = 3;
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label26.Location = new System.Drawing.Point(245, 72);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(66, 17);
            label26.TabIndex = 46;
            label26.Text = "Venue Tax";
            // 
            // label4
            // 
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.Font = new System.Drawing.Font("Engravers MT", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            label4.ForeColor = System.Drawing.Color.Black;
            label4.Location = new System.Drawing.Point(3, 4);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(480, 22);
            label4.TabIndex = 45;
            label4.Text = "ADD VENUE";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtVenueRate
            // 
            txtVenueRate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtVenueRate.Location = new System.Drawing.Point(129, 70);
            txtVenueRate.MaxLength = 8;
            txtVenueRate.Name = "txtVenueRate";
            txtVenueRate.Size = new System.Drawing.Size(106, 25);
            txtVenueRate.TabIndex = 2;
            txtVenueRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label21.Location = new System.Drawing.Point(32, 70);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(34, 17);
            label21.TabIndex = 42;
            label21.Text = "Rate";
            // 
            // btnadd
            // 
            btnadd.BackColor = System.Drawing.Color.FromArgb(251, 251, 251);
            btnadd.Font = new System.Drawing.Font("Verdana", 9.75F);
            btnadd.ForeColor = System.Drawing.Color.Black;
            btnadd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnadd.Location = new System.Drawing.Point(195, 256);
            btnadd.Name = "btnadd";
            btnadd.Size = new System.Drawing.Size(97, 35);
            btnadd.TabIndex = 11;
            btnadd.Text = "ADD";
            btnadd.UseVisualStyleBackColor = false;
            btnadd.Click += btnadd_Click;
            // 
            // dtptotime
            // 
            dtptotime.CustomFormat = "HH:mm";
            dtptotime.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dtptotime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtptotime.Location = new System.Drawing.Point(323, 160);
            dtptotime.Name = "dtptotime";
            dtptotime.Size = new System.Drawing.Size(106, 25);
            dtptotime.TabIndex = 7;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label10.Location = new System.Drawing.Point(245, 160);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(54, 17);
            label10.TabIndex = 39;
            label10.Text = "To Time";
            // 
            // dtpfromtime
            // 
            dtpfromtime.CustomFormat = "HH:mm";
            dtpfromtime.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dtpfromtime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpfromtime.Location = new System.Drawing.Point(129, 160);
            dtpfromtime.Name = "dtpfromtime";
            dtpfromtime.Size = new System.Drawing.Size(106, 25);
            dtpfromtime.TabIndex = 6;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label9.Location = new System.Drawing.Point(32, 160);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(70, 17);
            label9.TabIndex = 37;
            label9.Text = "From Time";
            // 
            // dtpfundate
            // 
            dtpfundate.CustomFormat = "dd/MMM/yyyy";
            dtpfundate.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dtpfundate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpfundate.Location = new System.Drawing.Point(129, 130);
            dtpfundate.Name = "dtpfundate";
            dtpfundate.Size = new System.Drawing.Size(106, 25);
            dtpfundate.TabIndex = 5;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label8.Location = new System.Drawing.Point(32, 130);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(87, 17);
            label8.TabIndex = 35;
            label8.Text = "Function Date";
            // 
            // grdvenue
            // 
            grdvenue.BackgroundColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9.75F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            grdvenue.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            grdvenue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdvenue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colvenue, Fundt, Fromtime, Totime, coldel, venrate, VenueCode, VenueTaxstru, vRemark, VDisc, noPax, PaxRate, PaxTax, PaxDisc });
            grdvenue.EnableHeadersVisualStyles = false;
            grdvenue.Location = new System.Drawing.Point(3, 300);
            grdvenue.Name = "grdvenue";
            grdvenue.RowHeadersWidth = 20;
            grdvenue.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            grdvenue.RowTemplate.ReadOnly = true;
            grdvenue.Size = new System.Drawing.Size(482, 233);
            grdvenue.TabIndex = 34;
            grdvenue.CellPainting += grdvenue_CellPainting;
            grdvenue.CellContentClick += frmenquary.grid_CellContentClick;
            // 
            // colvenue
            // 
            colvenue.HeaderText = "Venue";
            colvenue.Name = "colvenue";
            colvenue.ReadOnly = true;
            colvenue.Width = 130;
            // 
            // Fundt
            // 
            Fundt.HeaderText = "Fun. Date";
            Fundt.Name = "Fundt";
            Fundt.ReadOnly = true;
            Fundt.Width = 90;
            // 
            // Fromtime
            // 
            Fromtime.HeaderText = "From Time";
            Fromtime.Name = "Fromtime";
            Fromtime.ReadOnly = true;
            Fromtime.Width = 95;
            // 
            // Totime
            // 
            Totime.HeaderText = "To Time";
            Totime.Name = "Totime";
            Totime.ReadOnly = true;
            Totime.Width = 80;
            // 
            // coldel
            // 
            coldel.HeaderText = "Delete";
            coldel.Name = "coldel";
            coldel.Width = 60;
            // 
            // venrate
            // 
            venrate.HeaderText = "Venue Rate";
            venrate.Name = "venrate";
            venrate.ReadOnly = true;
            venrate.Visible = false;
            // 
            // VenueCode
            // 
            VenueCode.HeaderText = "VenueCode";
            VenueCode.Name = "VenueCode";
            VenueCode.ReadOnly = true;
            VenueCode.Visible = false;
            // 
            // VenueTaxstru
            // 
            VenueTaxstru.HeaderText = "Venue Tax";
            VenueTaxstru.Name = "VenueTaxstru";
            VenueTaxstru.ReadOnly = true;
            VenueTaxstru.Visible = false;
            // 
            // vRemark
            // 
            vRemark.HeaderText = "Remark";
            vRemark.Name = "vRemark";
            vRemark.ReadOnly = true;
            // 
            // VDisc
            // 
            VDisc.HeaderText = "Disc";
            VDisc.Name = "VDisc";
            VDisc.ReadOnly = true;
            VDisc.Visible = false;
            VDisc.Width = 50;
            // 
            // noPax
            // 
            noPax.HeaderText = "No of Pax";
            noPax.Name = "noPax";
            // 
            // PaxRate
            // 
            PaxRate.HeaderText = "Pax Rate";
            PaxRate.Name = "PaxRate";
            // 
            // PaxTax
            // 
            PaxTax.HeaderText = "Pax Tax";
            PaxTax.Name = "PaxTax";
            // 
            // PaxDisc
            // 
            PaxDisc.HeaderText = "Pax Disc";
            PaxDisc.Name = "PaxDisc";
            // 
            // cbovenue
            // 
            cbovenue.BackColor = System.Drawing.Color.White;
            cbovenue.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            cbovenue.FormattingEnabled = true;
            cbovenue.Location = new System.Drawing.Point(129, 38);
            cbovenue.Name = "cbovenue";
            cbovenue.Size = new System.Drawing.Size(300, 25);
            cbovenue.TabIndex = 1;
            cbovenue.SelectedIndexChanged += cbovenue_SelectedIndexChanged;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label7.Location = new System.Drawing.Point(32, 38);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(43, 17);
            label7.TabIndex = 0;
            label7.Text = "Venue";
            // 
            // Menu
            // 
            Menu.Controls.Add(panel3);
            Menu.ForeColor = System.Drawing.Color.Black;
            Menu.Location = new System.Drawing.Point(4, 25);
            Menu.Name = "Menu";
            Menu.Padding = new System.Windows.Forms.Padding(3);
            Menu.Size = new System.Drawing.Size(497, 552);
            Menu.TabIndex = 1;
            Menu.Text = "*****Menu*****";
            Menu.UseVisualStyleBackColor = true;
            Menu.Enter += Menu_Enter;
            // 
            // panel3
            // 
            panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel3.Controls.Add(label29);
            panel3.Controls.Add(treeView1);
            panel3.Location = new System.Drawing.Point(5, 4);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(487, 542);
            panel3.TabIndex = 0;
            // 
            // label29
            // 
            label29.BackColor = System.Drawing.Color.Transparent;
            label29.Font = new System.Drawing.Font("Engravers MT", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            label29.ForeColor = System.Drawing.Color.Black;
            label29.Location = new System.Drawing.Point(4, 6);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(477, 22);
            label29.TabIndex = 46;
            label29.Text = "ADD MENU";
            label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // treeView1
            // 
            treeView1.BackColor = System.Drawing.Color.Linen;
            treeView1.CheckBoxes = true;
            treeView1.ForeColor = System.Drawing.Color.DodgerBlue;
            treeView1.Location = new System.Drawing.Point(3, 36);
            treeView1.Name = "treeView1";
            treeView1.Size = new System.Drawing.Size(479, 498);
            treeView1.TabIndex = 0;
            // 
            // Accessories
            // 
            Accessories.Controls.Add(panel4);
            Accessories.Location = new System.Drawing.Point(4, 25);
            Accessories.Name = "Accessories";
            Accessories.Size = new System.Drawing.Size(497, 552);
            Accessories.TabIndex = 2;
            Accessories.Text = "*****Accessories*****";
            Accessories.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel4.Controls.Add(txtaccdisc);
            panel4.Controls.Add(label41);
            panel4.Controls.Add(txtaccremark);
            panel4.Controls.Add(label33);
            panel4.Controls.Add(cboacctax);
            panel4.Controls.Add(label27);
            panel4.Controls.Add(label30);
            panel4.Controls.Add(lbltotacc);
            panel4.Controls.Add(label20);
            panel4.Controls.Add(btnaccadd);
            panel4.Controls.Add(grdacc);
            panel4.Controls.Add(txtaccrate);
            panel4.Controls.Add(label16);
            panel4.Controls.Add(txtaccqty);
            panel4.Controls.Add(label14);
            panel4.Controls.Add(button1);
            panel4.Controls.Add(cboaccessories);
            panel4.Controls.Add(label17);
            panel4.Location = new System.Drawing.Point(5, 5);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(487, 541);
            panel4.TabIndex = 1;
            panel4.Paint += panel4_Paint;
            // 
            // txtaccdisc
            // 
            txtaccdisc.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtaccdisc.Location = new System.Drawing.Point(292, 102);
            txtaccdisc.MaxLength = 8;
            txtaccdisc.Name = "txtaccdisc";
            txtaccdisc.Size = new System.Drawing.Size(100, 25);
            txtaccdisc.TabIndex = 5;
            txtaccdisc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label41.Location = new System.Drawing.Point(229, 106);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(47, 17);
            label41.TabIndex = 132;
            label41.Text = "Disc %";
            // 
            // txtaccremark
            // 
            txtaccremark.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtaccremark.Location = new System.Drawing.Point(104, 131);
            txtaccremark.MaxLength = 50;
            txtaccremark.Name = "txtaccremark";
            txtaccremark.Size = new System.Drawing.Size(288, 25);
            txtaccremark.TabIndex = 6;
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label33.Location = new System.Drawing.Point(25, 137);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(52, 17);
            label33.TabIndex = 130;
            label33.Text = "Remark";
            // 
            // cboacctax
            // 
            cboacctax.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            cboacctax.FormattingEnabled = true;
            cboacctax.Location = new System.Drawing.Point(292, 73);
            cboacctax.Name = "cboacctax";
            cboacctax.Size = new System.Drawing.Size(100, 25);
            cboacctax.TabIndex = 3;
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label27.Location = new System.Drawing.Point(229, 77);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(50, 17);
            label27.TabIndex = 47;
            label27.Text = "Tax Str.";
            // 
            // label30
            // 
            label30.BackColor = System.Drawing.Color.Transparent;
            label30.Font = new System.Drawing.Font("Engravers MT", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            label30.ForeColor = System.Drawing.Color.Black;
            label30.Location = new System.Drawing.Point(4, 0);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(478, 22);
            label30.TabIndex = 46;
            label30.Text = "ADD ACCESSORIES";
            label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbltotacc
            // 
            lbltotacc.BackColor = System.Drawing.Color.Black;
            lbltotacc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbltotacc.ForeColor = System.Drawing.Color.White;
            lbltotacc.Location = new System.Drawing.Point(397, 513);
            lbltotacc.Name = "lbltotacc";
            lbltotacc.Size = new System.Drawing.Size(84, 22);
            lbltotacc.TabIndex = 36;
            lbltotacc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label20.Location = new System.Drawing.Point(353, 516);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(38, 16);
            label20.TabIndex = 35;
            label20.Text = "Total";
            // 
            // btnaccadd
            // 
            btnaccadd.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            btnaccadd.Font = new System.Drawing.Font("Verdana", 9.75F);
            btnaccadd.ForeColor = System.Drawing.Color.Black;
            btnaccadd.Location = new System.Drawing.Point(199, 160);
            btnaccadd.Name = "btnaccadd";
            btnaccadd.Size = new System.Drawing.Size(82, 30);
            btnaccadd.TabIndex = 7;
            btnaccadd.Text = "ADD";
            btnaccadd.UseVisualStyleBackColor = false;
            btnaccadd.Click += btnaccadd_Click;
            // 
            // grdacc
            // 
            grdacc.BackgroundColor = System.Drawing.Color.AntiqueWhite;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 9.75F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            grdacc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            grdacc.ColumnHeadersHeight = 25;
            grdacc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdacc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Accessory, accqty, accrate, Amount, Accdel, AccTaxStru, ACCCode, ARemark, ADisc });
            grdacc.EnableHeadersVisualStyles = false;
            grdacc.Location = new System.Drawing.Point(7, 196);
            grdacc.Name = "grdacc";
            grdacc.RowHeadersWidth = 35;
            grdacc.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            grdacc.RowTemplate.ReadOnly = true;
            grdacc.Size = new System.Drawing.Size(474, 312);
            grdacc.TabIndex = 33;
            grdacc.CellPainting += grdacc_CellPainting;
            grdacc.CellContentClick += frmenquary.grid_CellContentClick;
            // 
            // Accessory
            // 
            Accessory.HeaderText = "Accessory";
            Accessory.Name = "Accessory";
            Accessory.ReadOnly = true;
            Accessory.Width = 170;
            // 
            // accqty
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            accqty.DefaultCellStyle = dataGridViewCellStyle7;
            accqty.HeaderText = "Qty";
            accqty.Name = "accqty";
            accqty.ReadOnly = true;
            accqty.Width = 50;
            // 
            // accrate
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            accrate.DefaultCellStyle = dataGridViewCellStyle8;
            accrate.HeaderText = "Rate";
            accrate.Name = "accrate";
            accrate.ReadOnly = true;
            accrate.Width = 70;
            // 
            // Amount
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            Amount.DefaultCellStyle = dataGridViewCellStyle10;
            Amount.HeaderText = "Amount";
            Amount.Name = "Amount";
            Amount.ReadOnly = true;
            Amount.Width = 80;
            // 
            // Accdel
            // 
            Accdel.HeaderText = "Delete";
            Accdel.Name = "Accdel";
            Accdel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            Accdel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            Accdel.Width = 50;
            // 
            // AccTaxStru
            // 
            AccTaxStru.HeaderText = "AccTaxStru";
            AccTaxStru.Name = "AccTaxStru";
            AccTaxStru.ReadOnly = true;
            AccTaxStru.Visible = false;
            // 
            // ACCCode
            // 
            ACCCode.HeaderText = "AccCode";
            ACCCode.Name = "ACCCode";
            ACCCode.ReadOnly = true;
            ACCCode.Visible = false;
            // 
            // ARemark
            // 
            ARemark.HeaderText = "Remark";
            ARemark.Name = "ARemark";
            ARemark.ReadOnly = true;
            // 
            // ADisc
            // 
            ADisc.HeaderText = "Disc";
            ADisc.Name = "ADisc";
            ADisc.ReadOnly = true;
            // 
            // txtaccrate
            // 
            txtaccrate.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtaccrate.Location = new System.Drawing.Point(104, 73);
            txtaccrate.MaxLength = 8;
            txtaccrate.Name = "txtaccrate";
            txtaccrate.Size = new System.Drawing.Size(100, 25);
            txtaccrate.TabIndex = 2;
            txtaccrate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label16.Location = new System.Drawing.Point(25, 78);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(34, 17);
            label16.TabIndex = 31;
            label16.Text = "Rate";
            // 
            // txtaccqty
            // 
            txtaccqty.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtaccqty.Location = new System.Drawing.Point(104, 102);
            txtaccqty.MaxLength = 8;
            txtaccqty.Name = "txtaccqty";
            txtaccqty.Size = new System.Drawing.Size(100, 25);
            txtaccqty.TabIndex = 4;
            txtaccqty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label14.Location = new System.Drawing.Point(25, 104);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(28, 17);
            label14.TabIndex = 29;
            label14.Text = "Qty";
            // 
            // button1
            // 
            button1.BackColor = System.Drawing.Color.White;
            button1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            button1.ForeColor = System.Drawing.Color.Black;
            button1.Location = new System.Drawing.Point(394, 42);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(28, 27);
            button1.TabIndex = 28;
            button1.Text = "...";
            button1.UseVisualStyleBackColor = false;
            // 
            // cboaccessories
            // 
            cboaccessories.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            cboaccessories.FormattingEnabled = true;
            cboaccessories.Location = new System.Drawing.Point(104, 44);
            cboaccessories.Name = "cboaccessories";
            cboaccessories.Size = new System.Drawing.Size(289, 25);
            cboaccessories.TabIndex = 1;
            cboaccessories.SelectedIndexChanged += cboaccessories_SelectedIndexChanged;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label17.Location = new System.Drawing.Point(25, 46);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(76, 17);
            label17.TabIndex = 0;
            label17.Text = "Accessories";
            // 
            // OpenItem
            // 
            OpenItem.Controls.Add(panel5);
            OpenItem.Location = new System.Drawing.Point(4, 25);
            OpenItem.Name = "OpenItem";
            OpenItem.Size = new System.Drawing.Size(497, 552);
            OpenItem.TabIndex = 3;
            OpenItem.Text = "*****Item*****";
            OpenItem.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel5.Controls.Add(txtopendisc);
            panel5.Controls.Add(label42);
            panel5.Controls.Add(txtopenremark);
            panel5.Controls.Add(label32);
            panel5.Controls.Add(cboopentax);
            panel5.Controls.Add(label28);
            panel5.Controls.Add(label31);
            panel5.Controls.Add(lblopentot);
            panel5.Controls.Add(label22);
            panel5.Controls.Add(btnopenadd);
            panel5.Controls.Add(grdopen);
            panel5.Controls.Add(txtopenrate);
            panel5.Controls.Add(label18);
            panel5.Controls.Add(txtopenqty);
            panel5.Controls.Add(label19);
            panel5.Controls.Add(button5);
            panel5.Controls.Add(cboopenitem);
            panel5.Controls.Add(label23);
            panel5.Location = new System.Drawing.Point(5, 5);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(487, 542);
            panel5.TabIndex = 1;
            panel5.Paint += panel5_Paint;
            // 
            // txtopendisc
            // 
            txtopendisc.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtopendisc.Location = new System.Drawing.Point(283, 95);
            txtopendisc.MaxLength = 8;
            txtopendisc.Name = "txtopendisc";
            txtopendisc.Size = new System.Drawing.Size(117, 25);
            txtopendisc.TabIndex = 5;
            txtopendisc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label42.Location = new System.Drawing.Point(225, 95);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(47, 17);
            label42.TabIndex = 132;
            label42.Text = "Disc %";
            // 
            // txtopenremark
            // 
            txtopenremark.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtopenremark.Location = new System.Drawing.Point(101, 126);
            txtopenremark.MaxLength = 50;
            txtopenremark.Name = "txtopenremark";
            txtopenremark.Size = new System.Drawing.Size(299, 25);
            txtopenremark.TabIndex = 6;
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label32.Location = new System.Drawing.Point(41, 123);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(52, 17);
            label32.TabIndex = 130;
            label32.Text = "Remark";
            // 
            // cboopentax
            // 
            cboopentax.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            cboopentax.FormattingEnabled = true;
            cboopentax.Location = new System.Drawing.Point(283, 64);
            cboopentax.Name = "cboopentax";
            cboopentax.Size = new System.Drawing.Size(117, 25);
            cboopentax.TabIndex = 3;
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label28.Location = new System.Drawing.Point(225, 67);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(50, 17);
            label28.TabIndex = 49;
            label28.Text = "Tax Str.";
            // 
            // label31
            // 
            label31.BackColor = System.Drawing.Color.Transparent;
            label31.Font = new System.Drawing.Font("Engravers MT", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            label31.ForeColor = System.Drawing.Color.Black;
            label31.Location = new System.Drawing.Point(6, 3);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(476, 22);
            label31.TabIndex = 48;
            label31.Text = "ADD ITEM";
            label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblopentot
            // 
            lblopentot.BackColor = System.Drawing.Color.Black;
            lblopentot.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblopentot.ForeColor = System.Drawing.Color.White;
            lblopentot.Location = new System.Drawing.Point(395, 515);
            lblopentot.Name = "lblopentot";
            lblopentot.Size = new System.Drawing.Size(84, 22);
            lblopentot.TabIndex = 45;
            lblopentot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label22.Location = new System.Drawing.Point(350, 518);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(38, 16);
            label22.TabIndex = 44;
            label22.Text = "Total";
            // 
            // btnopenadd
            // 
            btnopenadd.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            btnopenadd.Font = new System.Drawing.Font("Verdana", 9.75F);
            btnopenadd.ForeColor = System.Drawing.Color.Black;
            btnopenadd.Location = new System.Drawing.Point(200, 157);
            btnopenadd.Name = "btnopenadd";
            btnopenadd.Size = new System.Drawing.Size(89, 31);
            btnopenadd.TabIndex = 7;
            btnopenadd.Text = "ADD";
            btnopenadd.UseVisualStyleBackColor = false;
            btnopenadd.Click += btnopenadd_Click;
            // 
            // grdopen
            // 
            grdopen.BackgroundColor = System.Drawing.Color.FloralWhite;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            grdopen.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            grdopen.ColumnHeadersHeight = 25;
            grdopen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdopen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { grdopenitem, openQty, openrate, Column1, opendel, OpenCode, OpenTaxStru, ORemark, ODisc });
            grdopen.EnableHeadersVisualStyles = false;
            grdopen.Location = new System.Drawing.Point(5, 194);
            grdopen.Name = "grdopen";
            grdopen.RowHeadersWidth = 35;
            grdopen.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            grdopen.RowTemplate.ReadOnly = true;
            grdopen.Size = new System.Drawing.Size(474, 316);
            grdopen.TabIndex = 42;
            grdopen.CellPainting += grdopen_CellPainting;
            grdopen.CellContentClick += frmenquary.grid_CellContentClick;
            // 
            // grdopenitem
            // 
            grdopenitem.HeaderText = "Item";
            grdopenitem.Name = "grdopenitem";
            grdopenitem.ReadOnly = true;
            grdopenitem.Width = 170;
            // 
            // openQty
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            openQty.DefaultCellStyle = dataGridViewCellStyle2;
            openQty.HeaderText = "Qty";
            openQty.Name = "openQty";
            openQty.ReadOnly = true;
            openQty.Width = 60;
            // 
            // openrate
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            openrate.DefaultCellStyle = dataGridViewCellStyle3;
            openrate.HeaderText = "Rate";
            openrate.Name = "openrate";
            openrate.ReadOnly = true;
            openrate.Width = 70;
            // 
            // Column1
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            Column1.DefaultCellStyle = dataGridViewCellStyle4;
            Column1.HeaderText = "Amount";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.Width = 80;
            // 
            // opendel
            // 
            opendel.HeaderText = "Delete";
            opendel.Name = "opendel";
            opendel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            opendel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            opendel.Width = 50;
            // 
            // OpenCode
            // 
            OpenCode.HeaderText = "OpenCode";
            OpenCode.Name = "OpenCode";
            OpenCode.ReadOnly = true;
            OpenCode.Visible = false;
            // 
            // OpenTaxStru
            // 
            OpenTaxStru.HeaderText = "OpenTaxStru";
            OpenTaxStru.Name = "OpenTaxStru";
            OpenTaxStru.ReadOnly = true;
            OpenTaxStru.Visible = false;
            // 
            // ORemark
            // 
            ORemark.HeaderText = "Remark";
            ORemark.Name = "ORemark";
            ORemark.ReadOnly = true;
            // 
            // ODisc
            // 
            ODisc.HeaderText = "Disc";
            ODisc.Name = "ODisc";
            ODisc.ReadOnly = true;
            // 
            // txtopenrate
            // 
            txtopenrate.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtopenrate.Location = new System.Drawing.Point(101, 64);
            txtopenrate.MaxLength = 8;
            txtopenrate.Name = "txtopenrate";
            txtopenrate.Size = new System.Drawing.Size(100, 25);
            txtopenrate.TabIndex = 2;
            txtopenrate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label18.Location = new System.Drawing.Point(41, 67);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(34, 17);
            label18.TabIndex = 40;
            label18.Text = "Rate";
            // 
            // txtopenqty
            // 
            txtopenqty.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtopenqty.Location = new System.Drawing.Point(101, 95);
            txtopenqty.MaxLength = 8;
            txtopenqty.Name = "txtopenqty";
            txtopenqty.Size = new System.Drawing.Size(100, 25);
            txtopenqty.TabIndex = 4;
            txtopenqty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label19.Location = new System.Drawing.Point(41, 95);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(28, 17);
            label19.TabIndex = 38;
            label19.Text = "Qty";
            // 
            // button5
            // 
            button5.BackColor = System.Drawing.Color.White;
            button5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            button5.ForeColor = System.Drawing.Color.Black;
            button5.Location = new System.Drawing.Point(402, 31);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(29, 28);
            button5.TabIndex = 37;
            button5.Text = "...";
            button5.UseVisualStyleBackColor = false;
            // 
            // cboopenitem
            // 
            cboopenitem.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            cboopenitem.FormattingEnabled = true;
            cboopenitem.Location = new System.Drawing.Point(101, 33);
            cboopenitem.Name = "cboopenitem";
            cboopenitem.Size = new System.Drawing.Size(299, 25);
            cboopenitem.TabIndex = 1;
            cboopenitem.SelectedIndexChanged += cboopenitem_SelectedIndexChanged;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label23.Location = new System.Drawing.Point(41, 35);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(33, 17);
            label23.TabIndex = 35;
            label23.Text = "Item";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.BackColor = System.Drawing.Color.Transparent;
            label24.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label24.ForeColor = System.Drawing.Color.Black;
            label24.Location = new System.Drawing.Point(238, 480);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(48, 21);
            label24.TabIndex = 117;
            label24.Text = "Total";
            // 
            // lblGrandtotal
            // 
            lblGrandtotal.BackColor = System.Drawing.Color.FromArgb(207, 249, 254);
            lblGrandtotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblGrandtotal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblGrandtotal.ForeColor = System.Drawing.Color.Black;
            lblGrandtotal.Location = new System.Drawing.Point(360, 477);
            lblGrandtotal.Name = "lblGrandtotal";
            lblGrandtotal.Size = new System.Drawing.Size(145, 27);
            lblGrandtotal.TabIndex = 118;
            lblGrandtotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbltaxstru
            // 
            lbltaxstru.BackColor = System.Drawing.Color.Black;
            lbltaxstru.ForeColor = System.Drawing.Color.White;
            lbltaxstru.Location = new System.Drawing.Point(164, 485);
            lbltaxstru.Name = "lbltaxstru";
            lbltaxstru.Size = new System.Drawing.Size(56, 24);
            lbltaxstru.TabIndex = 126;
            lbltaxstru.Visible = false;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label40);
            groupBox1.Controls.Add(label39);
            groupBox1.Controls.Add(txtopendiscamt);
            groupBox1.Controls.Add(txtopendiscper);
            groupBox1.Controls.Add(txtaccdiscamt);
            groupBox1.Controls.Add(txtaccdiscper);
            groupBox1.Controls.Add(txtvenuediscamt);
            groupBox1.Controls.Add(txtvenediscper);
            groupBox1.Controls.Add(txtpaxamtdisc);
            groupBox1.Controls.Add(txtpaxdiscper);
            groupBox1.Controls.Add(label38);
            groupBox1.Controls.Add(label37);
            groupBox1.Controls.Add(label36);
            groupBox1.Controls.Add(label35);
            groupBox1.Location = new System.Drawing.Point(4, 264);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(226, 200);
            groupBox1.TabIndex = 129;
            groupBox1.TabStop = false;
            groupBox1.Text = "Discount";
            // 
            // label40
            // 
            label40.Location = new System.Drawing.Point(152, 14);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(69, 17);
            label40.TabIndex = 13;
            label40.Text = "Amount";
            label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label39
            // 
            label39.Location = new System.Drawing.Point(91, 14);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(53, 17);
            label39.TabIndex = 12;
            label39.Text = "%";
            label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtopendiscamt
            // 
            txtopendiscamt.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtopendiscamt.Location = new System.Drawing.Point(150, 141);
            txtopendiscamt.Name = "txtopendiscamt";
            txtopendiscamt.Size = new System.Drawing.Size(72, 25);
            txtopendiscamt.TabIndex = 11;
            // 
            // txtopendiscper
            // 
            txtopendiscper.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtopendiscper.Location = new System.Drawing.Point(88, 141);
            txtopendiscper.Name = "txtopendiscper";
            txtopendiscper.Size = new System.Drawing.Size(56, 25);
            txtopendiscper.TabIndex = 10;
            // 
            // txtaccdiscamt
            // 
            txtaccdiscamt.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtaccdiscamt.Location = new System.Drawing.Point(150, 102);
            txtaccdiscamt.Name = "txtaccdiscamt";
            txtaccdiscamt.Size = new System.Drawing.Size(72, 25);
            txtaccdiscamt.TabIndex = 9;
            // 
            // txtaccdiscper
            // 
            txtaccdiscper.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtaccdiscper.Location = new System.Drawing.Point(88, 102);
            txtaccdiscper.Name = "txtaccdiscper";
            txtaccdiscper.Size = new System.Drawing.Size(56, 25);
            txtaccdiscper.TabIndex = 8;
            // 
            // txtvenuediscamt
            // 
            txtvenuediscamt.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtvenuediscamt.Location = new System.Drawing.Point(150, 69);
            txtvenuediscamt.Name = "txtvenuediscamt";
            txtvenuediscamt.Size = new System.Drawing.Size(72, 25);
            txtvenuediscamt.TabIndex = 7;
            // 
            // txtvenediscper
            // 
            txtvenediscper.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtvenediscper.Location = new System.Drawing.Point(88, 69);
            txtvenediscper.Name = "txtvenediscper";
            txtvenediscper.Size = new System.Drawing.Size(56, 25);
            txtvenediscper.TabIndex = 6;
            // 
            // txtpaxamtdisc
            // 
            txtpaxamtdisc.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtpaxamtdisc.Location = new System.Drawing.Point(150, 34);
            txtpaxamtdisc.Name = "txtpaxamtdisc";
            txtpaxamtdisc.Size = new System.Drawing.Size(72, 25);
            txtpaxamtdisc.TabIndex = 5;
            // 
            // txtpaxdiscper
            // 
            txtpaxdiscper.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            txtpaxdiscper.Location = new System.Drawing.Point(88, 34);
            txtpaxdiscper.Name = "txtpaxdiscper";
            txtpaxdiscper.Size = new System.Drawing.Size(56, 25);
            txtpaxdiscper.TabIndex = 4;
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label38.Location = new System.Drawing.Point(5, 141);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(69, 17);
            label38.TabIndex = 3;
            label38.Text = "Open Item";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label37.Location = new System.Drawing.Point(5, 105);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(76, 17);
            label37.TabIndex = 2;
            label37.Text = "Accessories";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label36.Location = new System.Drawing.Point(5, 71);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(43, 17);
            label36.TabIndex = 1;
            label36.Text = "Venue";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label35.Location = new System.Drawing.Point(5, 39);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(28, 17);
            label35.TabIndex = 0;
            label35.Text = "Pax";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label5.Location = new System.Drawing.Point(7, 137);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(56, 17);
            label5.TabIndex = 97;
            label5.Text = "Function";
            // 
            // cbofunction
            // 
            cbofunction.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            cbofunction.FormattingEnabled = true;
            cbofunction.Location = new System.Drawing.Point(81, 136);
            cbofunction.Name = "cbofunction";
            cbofunction.Size = new System.Drawing.Size(267, 25);
            cbofunction.TabIndex = 2;
            // 
            // btnincnew
            // 
            btnincnew.BackColor = System.Drawing.Color.Khaki;
            btnincnew.Image = ((System.Drawing.Image)(resources.GetObject("btnincnew.Image")));
            btnincnew.Location = new System.Drawing.Point(257, 229);
            btnincnew.Name = "btnincnew";
            btnincnew.Size = new System.Drawing.Size(26, 27);
            btnincnew.TabIndex = 134;
            btnincnew.UseVisualStyleBackColor = false;
            btnincnew.Click += btnincnew_Click;
            // 
            // cboincharge
            // 
            cboincharge.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            cboincharge.FormattingEnabled = true;
            cboincharge.Items.AddRange(new object[] { "Confirm", "Tentative", "Cancel" });
            cboincharge.Location = new System.Drawing.Point(81, 230);
            cboincharge.Name = "cboincharge";
            cboincharge.Size = new System.Drawing.Size(175, 25);
            cboincharge.TabIndex = 5;
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.BackColor = System.Drawing.Color.Transparent;
            label43.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            label43.Location = new System.Drawing.Point(7, 231);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(58, 17);
            label43.TabIndex = 133;
            label43.Text = "Incharge";
            // 
            // frmBilling
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(1016, 733);
            Controls.Add(btnincnew);
            Controls.Add(cboincharge);
            Controls.Add(label43);
            Controls.Add(groupBox1);
            Controls.Add(lbltaxstru);
            Controls.Add(lblGrandtotal);
            Controls.Add(label24);
            Controls.Add(tabControl1);
            Controls.Add(btnguestnew);
            Controls.Add(txtremark);
            Controls.Add(label6);
            Controls.Add(lblResNo);
            Controls.Add(label15);
            Controls.Add(btnreshelp);
            Controls.Add(label13);
            Controls.Add(cbomenu);
            Controls.Add(panel2);
            Controls.Add(grdsubtotal);
            Controls.Add(cbofunction);
            Controls.Add(lblGuestName);
            Controls.Add(label5);
            Controls.Add(btnguesthelp);
            Controls.Add(btnBillHelp);
            Controls.Add(txtGuestID);
            Controls.Add(label3);
            Controls.Add(dtpBillDate);
            Controls.Add(lblBillNo);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(lblCaption);
            Font = new System.Drawing.Font("Arial", 9.75F);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "frmBilling";
            Text = "Event Billing";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += frmBilling_Load;
            Paint += frmBilling_Paint;
            KeyDown += frmBilling_KeyDown;
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdsubtotal).EndInit();
            tabControl1.ResumeLayout(false);
            Venue.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grdvenue).EndInit();
            Menu.ResumeLayout(false);
            panel3.ResumeLayout(false);
            Accessories.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grdacc).EndInit();
            OpenItem.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grdopen).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
