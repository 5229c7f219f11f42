/*
 * Shows a guest-report options dialog and turns the chosen options into SQL queries whose results
 * are handed to Crystal Reports documents. The radio-button CheckedChanged handlers only toggle
 * which panels and inputs are visible. btnok_Click reads the same radio buttons and text fields to
 * pick a report class, a filter and a sort order. For each database report it fills a DataSet from
 * POS_Guest, loads the company header from POS_COMP into the first subreport, sets the header
 * formula and passes the document to global.objmain.showReportViewer. Colours for the background
 * and buttons come from global.objmain, and Load must run before the month combo box holds any
 * names for findmonthnumber to match.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public partial class frmCustomerReport : Form
    {
        public frmCustomerReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Paints the whole client area with a gradient at 90 degrees, running from Get_bakcolor at
        /// the top to Get_forcolor at the bottom. Any exception while fetching the colours or
        /// filling is swallowed, so the form keeps its default background instead of failing.
        /// </summary>
        private void frmCustomerReport_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(
                 this.ClientRectangle, global.objmain.Get_bakcolor(), global.objmain.Get_forcolor(), 90f))
                {

                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }
            catch
            {
            }

        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Draws one vertical gradient bitmap sized from btnclose and sets it as the background of
        /// the form's direct Button children. OfType on this.Controls does not descend into panels,
        /// so btnidhelp inside pnldate keeps its Khaki colour. btnok has the same 103 by 46 size as
        /// btnclose, so the bitmap fits it too.
        /// </summary>
        private void ColorButton()
        {
            // Create Bitmap with the same size as button
            Bitmap bmp = new Bitmap(btnclose.Width, btnclose.Height);
            // Create Linear brush and draw it on Bitmap
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Rectangle r1 = new Rectangle(0, 0, bmp.Width, bmp.Height);
                using (LinearGradientBrush br = new LinearGradientBrush(r1, global.objmain.Get_btnbackcolor1(),
                    global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                {
                    g.FillRectangle(br, r1);
                }
            }

            // Set Bitmap as a background of every buttons
            foreach (Button button in this.Controls.OfType<Button>())
            {
                // Both buttons share this one Bitmap instance, so it has to stay alive as long as
                // either button draws it.
                button.BackgroundImage = bmp;
                button.ForeColor = global.objmain.Get_buttonforecolor();
            }
        }
        /// <summary>
        /// Load fires once per form instance, so the twelve month names are added only once.
        /// ColorButton runs last, after the global label settings have been applied.
        /// </summary>
        private void frmCustomerReport_Load(object sender, EventArgs e)
        {
            global.setFormLabel(this);
            this.lblCaption.ForeColor = global.objmain.Get_captioncolor();
            
            this.dtpfromdate.Value = global.objmain.Get_SYSDATE();
            this.dtptodate.Value = global.objmain.Get_SYSDATE();
            this.dtpondate.Value = global.objmain.Get_SYSDATE();
            // These names are matched word for word by findmonthnumber; change both together.
            this.cbomonth.Items.Add("January");
            this.cbomonth.Items.Add("February");
            this.cbomonth.Items.Add("March");
            this.cbomonth.Items.Add("April");
            this.cbomonth.Items.Add("May");
            this.cbomonth.Items.Add("June");
            this.cbomonth.Items.Add("July");
            this.cbomonth.Items.Add("August");
            this.cbomonth.Items.Add("September");
            this.cbomonth.Items.Add("October");
            this.cbomonth.Items.Add("November");
            this.cbomonth.Items.Add("December");
            ColorButton();
        }

        /// <summary>
        /// RadioButton raises CheckedChanged both when it becomes checked and when it becomes
        /// unchecked. None of these handlers test Checked, so moving between two options runs both
        /// handlers.
        /// </summary>
        private void optallguest_CheckedChanged(object sender, EventArgs e)
        {
            this.pnldobdom.Visible = false;
        }

        /// <summary>
        /// Date of Birth and Anniversary share the same month/date filter panel pnldobdom, and
        /// btnok_Click reads that panel for either report.
        /// </summary>
        private void optdob_CheckedChanged(object sender, EventArgs e)
        {
            this.pnldobdom.Visible = true;
        }

        private void optanniv_CheckedChanged(object sender, EventArgs e)
        {
            this.pnldobdom.Visible = true;
        }

        /// <summary>
        /// Month mode and Date mode each set all five filter controls, so the handler that runs
        /// last decides which set is shown. label1 is the DD/MM hint beside mskdate.
        /// </summary>
        private void optMonth_CheckedChanged(object sender, EventArgs e)
        {
            this.lbldate.Visible = false;
            this.mskdate.Visible = false;
            this.lblmonth.Visible = true;
            this.cbomonth.Visible = true;
            this.label1.Visible = false;
        }

        private void optdate_CheckedChanged(object sender, EventArgs e)
        {
            this.lbldate.Visible = true;
            this.mskdate.Visible = true;
            this.label1.Visible = true;
            this.lblmonth.Visible = false;
            this.cbomonth.Visible = false;
        }

        /// <summary>
        /// pnlhead, which holds optvelocity and optDatabase, is hidden at design time. optDatabase
        /// therefore stays checked unless pnlhead is made visible.
        /// </summary>
        private void optvelocity_CheckedChanged(object sender, EventArgs e)
        {
            pnlDatabase.Visible = false;
            pnlvelocity.Visible = true;
        }

        private void optDatabase_CheckedChanged(object sender, EventArgs e)
        {
            pnlDatabase.Visible = true;
            pnlvelocity.Visible = false;
        }

        /// <summary>
        /// Maps an English month name from cbomonth to a two-digit month string by exact,
        /// case-sensitive comparison. Anything that is not one of the first eleven names falls
        /// through to "12". For example, "Aug" typed into the editable combo box yields "12", and
        /// the query then filters on December.
        /// </summary>
        private string findmonthnumber(string strmonthname)
        {
            if (strmonthname == "January") return "01";
            else if (strmonthname == "February") return "02";
            else if (strmonthname == "March") return "03";
            else if (strmonthname == "April") return "04";
            else if (strmonthname == "May") return "05";
            else if (strmonthname == "June") return "06";
            else if (strmonthname == "July") return "07";
            else if (strmonthname == "August") return "08";
            else if (strmonthname == "September") return "09";
            else if (strmonthname == "October") return "10";
            else if (strmonthname == "November") return "11";
            else return "12";
        }

        /// <summary>
        /// Builds and shows one report in database mode. optallguest, optanniv and optdob share
        /// pnlDatabase, so only one can be checked; at most one of the three separate if blocks
        /// runs per click, and the shared DataSet ds receives a single table. optid chooses ORDER
        /// BY ID, otherwise GuestName. Any exception from SQL, Crystal Reports or the viewer is
        /// shown in a message box, and the form stays open.
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            try
            {
                // Left unassigned here. Each branch that reaches Fill assigns it in both arms of
                // its inner if/else, which the compiler checks as definite assignment.
                SqlDataAdapter adap;
                DataSet ds=new DataSet();
                if (optDatabase.Checked == true)
                {

                    // In every query, Address is Address_Line1 + ' ' + Address_Line2. Under SQL
                    // Server's default CONCAT_NULL_YIELDS_NULL setting, a null in either line
                    // makes the whole Address null.
                    if (optallguest.Checked == true)
                    {
                        ReportDocument doc = new RERP_Customer_List();

                        // Only guests are listed; a guest without a city row gets a null City.
                        if (optid.Checked == true)
                            adap = new SqlDataAdapter("SELECT a.ID,GuestName,Phone,Email,Address_Line1 +' '+ Address_Line2 as Address,b.City from POS_Guest a left outer join POS_Geography b on a.city=b.ID and b.flag='T' where a.Flag='B'  order by a.ID ", global.conn);
                        else
                            adap = new SqlDataAdapter("SELECT a.ID,GuestName,Phone,Email,Address_Line1 +' '+ Address_Line2 as Address,b.City from POS_Guest a left outer join POS_Geography b on a.city=b.ID and b.flag='T' where a.Flag='B'  order by GuestName ", global.conn);
                        // The DataTable is named ITEMLIST, and SetDataSource passes the whole
                        // DataSet, so the report sees the rows under this table name.
                        adap.Fill(ds, "ITEMLIST");

                        doc.SetDataSource(ds);
                        // adap is reused for the company header. Every row of POS_COMP goes into a
                        // separate DataSet whose first table feeds Subreports[0].
                        adap = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                        DataSet company = new DataSet();
                        adap.Fill(company);
                        doc.Subreports[0].SetDataSource(company.Tables[0]);
                        // The formula text is wrapped in single quotes because Crystal formula
                        // syntax needs them for a string constant. Without them, the text would be
                        // parsed as a formula expression.
                        doc.DataDefinition.FormulaFields["header"].Text = "'Customer List'";
                        global.objmain.showReportViewer(doc);
                    }
                    if (optanniv.Checked == true)
                    {
                        ReportDocument doc = new RERP_CUSTOMER_LIST_DOM();

                        if (optMonth.Checked == true)
                        {
                            // An empty month selection drops the month condition, so the report
                            // lists every guest with flag B.
                            if (cbomonth.Text != "")
                            {
                                // The month number is put into the SQL text as a literal. For
                                // "August", findmonthnumber returns "08", which SQL Server reads as
                                // the integer 8.
                                if (optid.Checked == true)
                                    adap = new SqlDataAdapter("SELECT ID,GuestName,Phone,Email,Address_Line1 +' '+ Address_Line2 as Address,DOM from POS_Guest " +
                                        " where flag='B' and month(dom)=" + findmonthnumber(cbomonth.Text) + " order by ID ", global.conn);
                                else
                                    adap = new SqlDataAdapter("SELECT ID,GuestName,Phone,Email,Address_Line1 +' '+ Address_Line2 as Address,DOM from POS_Guest" +
                                        " where flag='B'  and month(dom)=" + findmonthnumber(cbomonth.Text) + " order by GuestName ", global.conn);
                            }
                            else
                            {
                                if (optid.Checked == true)
                                    adap = new SqlDataAdapter("SELECT ID,GuestName,Phone,Email,Address_Line1 +' '+ Address_Line2 as Address,DOM from POS_Guest " +
                                        " where flag='B'  order by ID ", global.conn);
                                else
                                    adap = new SqlDataAdapter("SELECT ID,GuestName,Phone,Email,Address_Line1 +' '+ Address_Line2 as Address,DOM from POS_Guest" +
                                        " where flag='B' order by GuestName ", global.conn);
                            }
                        }
                        else
                        {
                            // The code treats Text equal to "  /" as a blank 00/00 mask. In that
                            // case the day and month conditions are dropped, and all flag B guests
                            // are listed.
                            if(mskdate.Text!="  /")
                            {
                            if (optid.Checked == true)
                                adap = new SqlDataAdapter("SELECT ID,GuestName,Phone,Email,Address_Line1 +' '+ Address_Line2 as Address,DOM from POS_Guest " +
                                    " where flag='B' and day(dom)=@day and month(dom)=@month order by ID ", global.conn);
                            else
                                adap = new SqlDataAdapter("SELECT ID,GuestName,Phone,Email,Address_Line1 +' '+ Address_Line2 as Address,DOM from POS_Guest " +
                                    " where flag='B' and day(dom)=@day and month(dom)=@month  order by GuestName ", global.conn);
                            // Characters 0-1 are the day and 3-4 the month, skipping the slash, so
                            // "15/08" gives @day "15" and @month "08". AddWithValue sends them as
                            // strings, and SQL Server converts them to int to compare with day()
                            // and month().
                            adap.SelectCommand.Parameters.AddWithValue("@day", mskdate.Text.Substring(0, 2));
                            adap.SelectCommand.Parameters.AddWithValue("@month", mskdate.Text.Substring(3, 2));
                            }
                            else
                             {
                                   if (optid.Checked == true)
                                       adap = new SqlDataAdapter("SELECT ID,GuestName,Phone,Email,Address_Line1 +' '+ Address_Line2 as Address,DOM from POS_Guest " +
                                           " where flag='B' order by ID ", global.conn);
                                   else
                                       adap = new SqlDataAdapter("SELECT ID,GuestName,Phone,Email,Address_Line1 +' '+ Address_Line2 as Address,DOM from POS_Guest " +
                                           " where flag='B' order by GuestName ", global.conn);

                                }
                        }
                        // Anniversary rows go into the GuestDOM table for RERP_CUSTOMER_LIST_DOM.
                        // The company subreport and header are then set exactly as for the full
                        // list.
                        adap.Fill(ds, "GuestDOM");

                        doc.SetDataSource(ds);
                        adap = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                        DataSet company = new DataSet();
                        adap.Fill(company);
                        doc.Subreports[0].SetDataSource(company.Tables[0]);
                        doc.DataDefinition.FormulaFields["header"].Text = "'Customer List'";
                        global.objmain.showReportViewer(doc);

                       
                    }

                    if (optdob.Checked == true)
                    {
                        // Mirrors the anniversary branch with DOB in place of DOM, filling
                        // GuestDOB for RERP_CUSTOMER_LIST_DOB.
                        ReportDocument doc = new RERP_CUSTOMER_LIST_DOB();
                        if (optMonth.Checked == true)
                        {
                            if (cbomonth.Text != "")
                            {
                                if (optid.Checked == true)
                                    adap = new SqlDataAdapter("SELECT ID,GuestName,Phone,Email,Address_Line1 +' '+ Address_Line2 as Address,DOB from POS_Guest " +
                                        " where flag='B' and month(dob)=" + findmonthnumber(cbomonth.Text) + " order by ID ", global.conn);
                                else
                                    adap = new SqlDataAdapter("SELECT ID,GuestName,Phone,Email,Address_Line1 +' '+ Address_Line2 as Address,DOB from POS_Guest" +
                                        " where flag='B'  and month(dob)=" + findmonthnumber(cbomonth.Text) + " order by GuestName ", global.conn);
                            }
                            else
                            {
                                if (optid.Checked == true)
                                    adap = new SqlDataAdapter("SELECT ID,GuestName,Phone,Email,Address_Line1 +' '+ Address_Line2 as Address,DOB from POS_Guest " +
                                        " where flag='B'  order by ID ", global.conn);
                                else
                                    adap = new SqlDataAdapter("SELECT ID,GuestName,Phone,Email,Address_Line1 +' '+ Address_Line2 as Address,DOB from POS_Guest" +
                                        " where flag='B' order by GuestName ", global.conn);
                            }
                        }
                        else
                        {
                            if (mskdate.Text != "  /")
                            {
                                if (optid.Checked == true)
                                    adap = new SqlDataAdapter("SELECT ID,GuestName,Phone,Email,Address_Line1 +' '+ Address_Line2 as Address,DOB from POS_Guest " +
                                        " where flag='B' and day(dob)=@day and month(dob)=@month order by ID ", global.conn);
                                else
                                    adap = new SqlDataAdapter("SELECT ID,GuestName,Phone,Email,Address_Line1 +' '+ Address_Line2 as Address,DOB from POS_Guest " +
                                        " where flag='B' and day(dob)=@day and month(dob)=@month  order by GuestName ", global.conn);
                                // This is the same DD/MM split as the anniversary branch, here
                                // matched against dob.
                                adap.SelectCommand.Parameters.AddWithValue("@day", mskdate.Text.Substring(0, 2));
                                adap.SelectCommand.Parameters.AddWithValue("@month", mskdate.Text.Substring(3, 2));
                            }
                            else
                            {
                                if (optid.Checked == true)
                                    adap = new SqlDataAdapter("SELECT ID,GuestName,Phone,Email,Address_Line1 +' '+ Address_Line2 as Address,DOB from POS_Guest " +
                                        " where flag='B' order by ID ", global.conn);
                                else
                                    adap = new SqlDataAdapter("SELECT ID,GuestName,Phone,Email,Address_Line1 +' '+ Address_Line2 as Address,DOB from POS_Guest " +
                                        " where flag='B' order by GuestName ", global.conn);

                            }
                        }
                        adap.Fill(ds, "GuestDOB");

                        doc.SetDataSource(ds);
                        adap = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                        DataSet company = new DataSet();
                        adap.Fill(company);
                        doc.Subreports[0].SetDataSource(company.Tables[0]);
                        doc.DataDefinition.FormulaFields["header"].Text = "'Customer List'";
                        global.objmain.showReportViewer(doc);


                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Last Transaction needs a single date in pnlondate. Detail and Non Ordering both show the
        /// from/to date range and customer ID in pnldate.
        /// </summary>
        private void optLastVisit_CheckedChanged(object sender, EventArgs e)
        {
            pnlondate.Visible = true;
            pnldate.Visible = false;
        }

        private void optdetail_CheckedChanged(object sender, EventArgs e)
        {
            pnlondate.Visible = false;
            pnldate.Visible = true;
        }

        private void optnonordering_CheckedChanged(object sender, EventArgs e)
        {
            pnlondate.Visible = false;
            pnldate.Visible = true;
        }

        private void btnidhelp_Click(object sender, EventArgs e)
        {
            // Replaces the whole text of txtCustomerID with the string Help_TwoColumn returns for
            // POS_Guest, with GuestID and GuestName as columns and flag='D' as filter.
            txtCustomerID.Text=global.objmain.Help_TwoColumn("POS_Guest", "GuestID", "GuestName", "ID", "Name", "Customer Help", 100, 100, "flag='D'");
        }
    }
}
