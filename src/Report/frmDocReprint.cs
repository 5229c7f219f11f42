/*
 * Runs a reprint dialog whose mode comes from rpflag: "E" prospectus, "O" booking, "B" bill and
 * "R" receipt. Load sets the captions for that mode and styles the buttons. The help button fills
 * txtrefno from a searchable list. Show reads the typed number, runs a set of queries, and loads
 * the results into the matching Crystal report's main source, its subreports (by index) and its
 * formula fields. It then hands the report to global.objmain.showReportViewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public partial class frmDocReprint : Form
    {
        /// <summary>
        /// Must be set before the form loads, because Load reads it for the captions and both click
        /// handlers branch on it. Any other value keeps the designer captions and makes Show and
        /// the help button do nothing.
        /// </summary>
        public string rpflag = "";
        public frmDocReprint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. Null becomes an empty string, so the query gets ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Draws one vertical gradient bitmap sized to cmdClose (92x42) and gives that same bitmap
        /// to every button. The smaller btncomphelp (29x26) therefore shows only part of the image.
        /// </summary>
        void ColorButton()
        {
            Bitmap buttonBackgroundImage = new Bitmap(cmdClose.Width, cmdClose.Height);

            using (Graphics g = Graphics.FromImage(buttonBackgroundImage))
            {
                Rectangle rect = new Rectangle(0, 0, buttonBackgroundImage.Width, buttonBackgroundImage.Height);
                using (var gradientBrush = new LinearGradientBrush(rect, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                {
                    g.FillRectangle(gradientBrush, rect);
                }
            }

            // OfType over this.Controls sees only direct children; a button placed inside a panel
            // or group box would keep its default look.
            IEnumerable<Button> buttons = this.Controls.OfType<Button>();
            foreach (Control ctrl in buttons)
            {
                ctrl.BackgroundImage = buttonBackgroundImage;
                ctrl.ForeColor = global.objmain.Get_buttonforecolor();
            }
        }

        /// <summary>
        /// The caption colour is set for every mode; only the four known flags change the caption
        /// and prompt text.
        /// </summary>
        private void frmDocReprint_Load(object sender, EventArgs e)
        {
            lblCaption.ForeColor = global.objmain.Get_captioncolor();
            if (rpflag == "E")
            {
                lblCaption.Text = "Function Prospectus Reprint";
                label1.Text = "FP. Number";
            }
            else if (rpflag == "O")
            {
                lblCaption.Text = "Function Booking Reprint";
                label1.Text = "Booking Number";
            }
            else if (rpflag == "B")
            {
                lblCaption.Text = "Bill Reprint";
                label1.Text = "Bill Number";
            }
            else if (rpflag == "R")
            {
                lblCaption.Text = "Receipt Reprint";
                label1.Text = "Receipt Number";
            }

            // Runs once per load, after the captions are set and before the first paint.
            ColorButton();
        }

        /// <summary>
        /// The 90 degree angle makes the gradient run top to bottom, from Get_bakcolor to
        /// Get_forcolor, across the whole client area on every repaint.
        /// </summary>
        private void frmDocReprint_Paint(object sender, PaintEventArgs e)
        {
            // LinearGradientBrush throws on a zero-width or zero-height rectangle, such as a
            // minimized client area; the empty catch then skips that paint.
            try
            {
                using (LinearGradientBrush grad = new LinearGradientBrush(
                       this.ClientRectangle, global.objmain.Get_bakcolor(), global.objmain.Get_forcolor(), 90f))
                {
                    e.Graphics.FillRectangle(grad, this.ClientRectangle);
                }
            }
            catch { }
        }

        /// <summary>
        /// Looks the guest up by GuestID and returns the name from the last row found, or an empty
        /// string if no row matches.
        /// </summary>
        private string findguestname(string guestcode)
        {
            string fn = "";
            DataSet ds = global.GetDataset("select GuestName from POS_Guest where GuestID='" + SqlText(guestcode) + "'", "tbl");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                fn = dr["GuestName"].ToString();
            }

            return fn;
        }

        /// <summary>
        /// Returns the description of the settlement ID, or empty if none. The read uses
        /// "Sett_Desc" while the query selects SETT_Desc; DataRow lookup falls back to a
        /// case-insensitive match, so the name resolves.
        /// </summary>
        private string findpaymentmode(string paymode)
        {
            string fn = "";
            DataSet ds = global.GetDataset("select SETT_Desc from POS_Settlement_Mst where ID='" + SqlText(paymode) + "'", "tbl");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                fn = dr["Sett_Desc"].ToString();
            }

            return fn;
        }

        /// <summary>
        /// Each branch builds its own report class. Subreport indices are positions inside that
        /// report, so the same data (for example venues) sits at a different index in each report.
        /// </summary>
        private void cmdok_Click(object sender, EventArgs e)
        {
            ReportDocument frmreport = null;
            // Escaped once here; every query below joins refno in directly, so it must not be
            // escaped a second time.
            string refno = SqlText(txtrefno.Text);
            if (rpflag == "E")
            {
                frmreport = new RERP_ENQ_PRINT1();
                DataSet dspos = new DataSet();
                DataSet dsloc = new DataSet();
                SqlDataAdapter adap;
                string menu = "";
                string incharge = "";
                string status = "";
                // If several rows match, the last row's values win. No match leaves menu, incharge
                // and status empty, and the lookups below are skipped.
                DataSet ds1 = global.GetDataset("select Menu,INCH,STS from POS_BNQ_TRAN where REF_No='" + refno + "' and TRN_TYP='E' ", "tbl");
                foreach(DataRow dr in ds1.Tables[0].Rows)
                {
                    menu = dr["Menu"].ToString();
                    incharge = dr["INCH"].ToString();
                    status = dr["STS"].ToString();
                }
                // Turns the stored code into a word, e.g. "T" becomes "Tentative". An unknown code
                // prints as it is, and an empty status stays empty.
                if(status=="O")
                    status="Confirmed";
                else if(status=="T")
                    status="Tentative";
                else if(status=="C")
                    status="Cancelled";
                // Replaces the code with its description. If no master row matches, the raw code
                // stays and is printed.
                if(incharge!="")
                {
                    DataSet intemp = global.GetDataset("select Description from POS_Online_Mst where ID='" + SqlText(incharge) + "' and Flag='IN'","tbl");
                    foreach (DataRow dr in intemp.Tables[0].Rows)
                    {
                        incharge = dr[0].ToString();
                    }
                }
                // DISTINCT keeps one row per name; an unmatched code falls through and is printed
                // as the code.
                if (menu != "")
                {
                    DataSet mutemp = global.GetDataset("select distinct Name from POS_BNQ_MENU_MST where Code='" + SqlText(menu) + "'", "tbl");
                    foreach (DataRow dr in mutemp.Tables[0].Rows)
                    {
                        menu = dr["Name"].ToString();
                    }
                }

                // The comma joins are inner joins and the guest must have Flag 'B'. A missing
                // guest or function therefore gives no row and a blank report body. The
                // "bnqtransaction" table name is what the report's main source receives.
                adap = new SqlDataAdapter("SELECT REF_No,DT,b.GuestName,c.F_Name,b.Address_Line1+ ' '+ b.Address_Line2 as Address,b.Phone,b.email,a.sts,a.Remark1 FROM POS_BNQ_TRAN a, POS_Guest b,POS_BNQ_Function_MSt c where  a.GuestID=b.ID and b.Flag='B' and a.Fun_Code=c.F_Code  and a.REF_No='" + refno + "' and TRN_TYP='E'", global.conn);
                adap.Fill(dspos, "bnqtransaction");
                frmreport.SetDataSource(dspos);

                DataSet venues = new DataSet();
                adap = new SqlDataAdapter("SELECT FUN_DAT,From_Time,To_Time,b.V_Name,Pax,Pax_Charge FROM POS_BNQ_Venue_TRN a, POS_BNQ_VENUE_MST b where a.Venue=b.V_Code and Flag='E' and a.REFNo='" + refno + "'", global.conn);
                adap.Fill(venues, "bnqVenue");
                // In RERP_ENQ_PRINT1, subreport 3 takes venues, 0 accessories, 2 the POS_BNQ_OPEN
                // rows and 1 the company header.
                frmreport.Subreports[3].SetDataSource(venues.Tables[0]);

                DataSet acc = new DataSet();
                adap = new SqlDataAdapter("SELECT QTY,b.A_NAME FROM POS_BNQ_ACC_TRN a, POS_BNQ_ACC_MST b where a.ACCCODE=b.A_Code and Flag='E' and a.REFNo='" + refno + "'", global.conn);
                adap.Fill(acc, "bnqACC");
                frmreport.Subreports[0].SetDataSource(acc.Tables[0]);

                DataSet open = new DataSet();
                adap = new SqlDataAdapter("SELECT QTY,b.O_NAME FROM POS_BNQ_OPEN_TRN a, POS_BNQ_OPEN_MST b where a.OPENCODE=b.O_Code and Flag='E' and a.REFNo='" + refno + "'", global.conn);
                adap.Fill(open, "bnqOPEN");
                frmreport.Subreports[2].SetDataSource(open.Tables[0]);


                // Reads every POS_COMP row for the company header subreport.
                adap = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                dsloc = new DataSet();
                adap.Fill(dsloc);
                frmreport.Subreports[1].SetDataSource(dsloc.Tables[0]);

                // Crystal formula text must be a string literal, hence the single quotes. Free
                // text goes through frmSalesReport.FormulaText; status does not, since it is
                // either a fixed word or a stored code.
                frmreport.DataDefinition.FormulaFields["menu"].Text = "'" + frmSalesReport.FormulaText(menu) + "'";
                frmreport.DataDefinition.FormulaFields["incharge"].Text = "'" + frmSalesReport.FormulaText(incharge) + "'";
                frmreport.DataDefinition.FormulaFields["status"].Text = "'" + status + "'";

                // The report is fully loaded before the viewer gets it; nothing here touches it
                // afterwards.
                global.objmain.showReportViewer(frmreport);
            }
            else if (rpflag == "O")
            {
                // Same flow as "E" but with TRN_TYP and Flag 'R', plus a notes subreport. Because
                // of the notes, the indices change: venues 4, accessories 0, open items 3, notes
                // 2, company 1.
                frmreport = new RERP_RES_PRINT1();
                DataSet dspos = new DataSet();
                DataSet dsloc = new DataSet();
                SqlDataAdapter adap;
                string menu = "";
                string incharge = "";
                string status = "";
                DataSet ds1 = global.GetDataset("select Menu,INCH,STS from POS_BNQ_TRAN where REF_No='" + refno + "' and TRN_TYP='R' ", "tbl");
                foreach (DataRow dr in ds1.Tables[0].Rows)
                {
                    menu = dr["Menu"].ToString();
                    incharge = dr["INCH"].ToString();
                    status = dr["STS"].ToString();
                }
                if (status == "O")
                    status = "Confirmed";
                else if (status == "T")
                    status = "Tentative";
                else if (status == "C")
                    status = "Cancelled";
                if (incharge != "")
                {
                    DataSet intemp = global.GetDataset("select Description from POS_Online_Mst where ID='" + SqlText(incharge) + "' and Flag='IN'", "tbl");
                    foreach (DataRow dr in intemp.Tables[0].Rows)
                    {
                        incharge = dr[0].ToString();
                    }
                }
                if (menu != "")
                {
                    DataSet mutemp = global.GetDataset("select distinct Name from POS_BNQ_MENU_MST where Code='" + SqlText(menu) + "'", "tbl");
                    foreach (DataRow dr in mutemp.Tables[0].Rows)
                    {
                        menu = dr["Name"].ToString();
                    }
                }

                adap = new SqlDataAdapter("SELECT REF_No,DT,b.GuestName,c.F_Name,b.Address_Line1+ ' '+b.Address_Line2 as Address,b.Phone,b.email,a.sts,a.Remark1 FROM POS_BNQ_TRAN a, POS_Guest b,POS_BNQ_Function_MSt c where  a.GuestID=b.ID and b.Flag='B' and a.Fun_Code=c.F_Code  and a.REF_No='" + refno + "' and TRN_TYP='R'", global.conn);
                adap.Fill(dspos, "bnqtransaction");
                frmreport.SetDataSource(dspos);


                DataSet venues = new DataSet();
                adap = new SqlDataAdapter("SELECT FUN_DAT,From_Time,To_Time,b.V_Name,Pax,Pax_Charge FROM POS_BNQ_Venue_TRN a, POS_BNQ_VENUE_MST b where a.Venue=b.V_Code and Flag='R' and a.REFNo='" + refno + "'", global.conn);
                adap.Fill(venues, "bnqVenue");
                frmreport.Subreports[4].SetDataSource(venues.Tables[0]);

                DataSet acc = new DataSet();
                adap = new SqlDataAdapter("SELECT QTY,b.A_NAME FROM POS_BNQ_ACC_TRN a, POS_BNQ_ACC_MST b where a.ACCCODE=b.A_Code and Flag='R' and a.REFNo='" + refno + "'", global.conn);
                adap.Fill(acc, "bnqACC");
                frmreport.Subreports[0].SetDataSource(acc.Tables[0]);

                DataSet open = new DataSet();
                adap = new SqlDataAdapter("SELECT QTY,b.O_NAME FROM POS_BNQ_OPEN_TRN a, POS_BNQ_OPEN_MST b where a.OPENCODE=b.O_Code and Flag='R' and a.REFNo='" + refno + "'", global.conn);
                adap.Fill(open, "bnqOPEN");
                frmreport.Subreports[3].SetDataSource(open.Tables[0]);

                DataSet opennote = new DataSet();
                // Notes are matched on REF_No alone, with no type flag, unlike the other detail
                // queries.
                adap = new SqlDataAdapter("SELECT Note1,Note2,Note3,Note4 FROM POS_BNQ_RES_NOTE where REF_No='" + refno + "'", global.conn);
                adap.Fill(opennote, "bnqNote");
                frmreport.Subreports[2].SetDataSource(opennote.Tables[0]);

                adap = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                dsloc = new DataSet();
                adap.Fill(dsloc);
                frmreport.Subreports[1].SetDataSource(dsloc.Tables[0]);

                frmreport.DataDefinition.FormulaFields["menu"].Text = "'" + frmSalesReport.FormulaText(menu) + "'";
                frmreport.DataDefinition.FormulaFields["incharge"].Text = "'" + frmSalesReport.FormulaText(incharge) + "'";
                frmreport.DataDefinition.FormulaFields["status"].Text = "'" + status + "'";

                global.objmain.showReportViewer(frmreport);
            }
            else if (rpflag == "B")
            {
                // The bill's main source is this line table, not the query result. Its column
                // names and types must match the report's fields, and "order" records the
                // insertion sequence.
                DataTable dtable = new DataTable("detail");
                dtable.Columns.Add("description", typeof(string));
                dtable.Columns.Add("qty", typeof(int));
                dtable.Columns.Add("rate", typeof(double));
                dtable.Columns.Add("order", typeof(int));

                // Tax lines for subreport 1; the amounts are doubles, filled from query strings.
                DataTable dttax = new DataTable("Tax");
                dttax.Columns.Add("taxdesc", typeof(string));
                dttax.Columns.Add("dbltaxable", typeof(double));
                dttax.Columns.Add("dbltax", typeof(double));

                frmreport = new RERP_Bill_Print_Format1();
                DataSet dspos = new DataSet();
                DataSet dsloc = new DataSet();
                SqlDataAdapter adap;
                string billno = "";
                string billdate = "";
                string buyersname = "";
                string address = "";
                string gstin = "";
                string inch = "";


                string disctot = "";
                string amount = "";



                // Unlike "E" and "O", the guest join has no Flag filter. The header values go into
                // strings that become formula fields, and if several rows match, the last one
                // wins.
                adap = new SqlDataAdapter("SELECT REF_No,DT,b.GuestName,c.F_Name,b.Address_Line1+' '+b.Address_Line2 as Address,b.Phone,b.email,b.State,b.GSTIN_NO,a.Remark1,a.INCH,a.Discount,a.Total FROM POS_BNQ_TRAN a, POS_Guest b,POS_BNQ_Function_MSt c where  a.GuestID=b.ID  and a.Fun_Code=c.F_Code  and a.REF_No='" + refno + "' and TRN_TYP='B'", global.conn);
                adap.Fill(dspos, "bnqtransaction");
                foreach (DataRow dr in dspos.Tables[0].Rows)
                {
                    billno = dr["Ref_No"].ToString();
                    // The date goes out day-first as dd/MM/yyyy. Amounts keep two decimals, e.g.
                    // 1250.5 becomes "1250.50".
                    billdate = Convert.ToDateTime(dr["DT"]).ToString("dd/MM/yyyy");
                    buyersname = dr["GuestName"].ToString();
                    address = dr["address"].ToString();
                    gstin = dr["GSTIN_NO"].ToString();
                    disctot = Convert.ToDouble(dr["Discount"]).ToString("0.00");
                    amount = Convert.ToDouble(dr["Total"]).ToString("0.00");
                    inch = dr["Inch"].ToString();
                }
               
                DataSet venues = new DataSet();
                adap = new SqlDataAdapter("SELECT FUN_DAT,From_Time,To_Time,b.V_Name,Rate,Pax,Pax_Charge FROM POS_BNQ_Venue_TRN a, POS_BNQ_VENUE_MST b where a.Venue=b.V_Code and Flag='B' and a.REFNo='" + refno + "'", global.conn);
                adap.Fill(venues, "bnqVenue");
                // Each venue adds two lines, so two venues take orders 0 to 3 and the first
                // accessory gets 4. The counter carries on across all three loops.
                int order = 0;
                foreach (DataRow dr in venues.Tables[0].Rows)
                {
                    DataRow Sales = dtable.NewRow();
                    Sales["description"] = dr["V_Name"].ToString();
                    // A venue line is one unit at the venue Rate; the pax line that follows uses
                    // Pax as the quantity and Pax_Charge as the rate.
                    Sales["qty"] = 1;
                    // The string is converted to the column's double type when it is assigned to
                    // the typed DataRow column.
                    Sales["rate"] = dr["Rate"].ToString();
                    Sales["order"] = order;
                    dtable.Rows.Add(Sales);
                    order++;
                    Sales = dtable.NewRow();
                    Sales["description"] = "Pax Charge";
                    Sales["qty"] = dr["Pax"].ToString();
                    Sales["rate"] = dr["Pax_Charge"].ToString();
                    Sales["order"] = order;
                    dtable.Rows.Add(Sales);
                    order++;
                }

                DataSet acc = new DataSet();
                adap = new SqlDataAdapter("SELECT QTY,b.A_NAME,Rate FROM POS_BNQ_ACC_TRN a, POS_BNQ_ACC_MST b where a.ACCCODE=b.A_Code and Flag='B' and a.REFNo='" + refno + "'", global.conn);
                adap.Fill(acc, "bnqACC");
                foreach (DataRow dr in acc.Tables[0].Rows)
                {
                    DataRow Sales = dtable.NewRow();
                    Sales["description"] = dr["A_Name"].ToString();
                    Sales["qty"] = dr["Qty"].ToString();
                    Sales["rate"] = dr["Rate"].ToString();
                    Sales["order"] = order;
                    dtable.Rows.Add(Sales);
                    order++;
                }

                DataSet open = new DataSet();
                adap = new SqlDataAdapter("SELECT QTY,b.O_NAME,Rate FROM POS_BNQ_OPEN_TRN a, POS_BNQ_OPEN_MST b where a.OPENCODE=b.O_Code and Flag='B' and a.REFNo='" + refno + "'", global.conn);
                adap.Fill(open, "bnqOPEN");
                foreach (DataRow dr in open.Tables[0].Rows)
                {
                    DataRow Sales = dtable.NewRow();
                    Sales["description"] = dr["O_NAME"].ToString();
                    Sales["qty"] = dr["Qty"].ToString();
                    Sales["rate"] = dr["Rate"].ToString();
                    Sales["order"] = order;
                    dtable.Rows.Add(Sales);
                    order++;
                }

                // Only the line table is bound here; the bill header reaches the report through
                // the formula fields set below.
                frmreport.SetDataSource(dtable);

                // Tax rows are matched on Bill_No with the escaped refno. SELECT * returns columns
                // from both tables, and TaxName, TaxOnAmt and TaxAmt are read by name.
                DataSet tax = global.GetDataset("select * from POS_BNQ_TAX_TRN a,POS_TAXCODE b where a.TAXCODE=b.ID and Bill_No='" + refno + "'", "tbl");
                foreach (DataRow dr in tax.Tables[0].Rows)
                {
                    DataRow taxRow = dttax.NewRow();
                    taxRow["taxdesc"] = dr["TaxName"].ToString();
                    taxRow["dbltaxable"] = dr["TaxOnAmt"].ToString();
                    taxRow["dbltax"] = dr["TaxAmt"].ToString();
                    dttax.Rows.Add(taxRow);
                }
                frmreport.Subreports[1].SetDataSource(dttax);


                // The company header is loaded here and attached to subreport 0 after the formula
                // fields; that order has no effect on the result.
                adap = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                dsloc = new DataSet();
                adap.Fill(dsloc);

                frmreport.DataDefinition.FormulaFields["billno"].Text = "'" + billno + "'";
                frmreport.DataDefinition.FormulaFields["billdate"].Text = "'" + billdate + "'";
                frmreport.DataDefinition.FormulaFields["buyersname"].Text = "'" + frmSalesReport.FormulaText(buyersname) + "'";
                frmreport.DataDefinition.FormulaFields["address"].Text = "'" + frmSalesReport.FormulaText(address) + "'";
                frmreport.DataDefinition.FormulaFields["gstin"].Text = "'" + frmSalesReport.FormulaText(gstin) + "'";
                frmreport.DataDefinition.FormulaFields["discount"].Text = "'" + disctot + "'";
                frmreport.DataDefinition.FormulaFields["billamount"].Text = "'" + amount + "'";
                // The stored incharge code is turned into a description through a parameterized
                // lookup before it is quoted.
                frmreport.DataDefinition.FormulaFields["incharge"].Text = "'" + frmSalesReport.FormulaText(findinchargename(inch)) + "'";

                frmreport.Subreports[0].SetDataSource(dsloc.Tables[0]);

                global.objmain.showReportViewer(frmreport);

            }
            else if (rpflag == "R")
            {
                // The receipt report gets no main data source: all receipt values go in as formula
                // fields, and only the company header is bound to a subreport.
                frmreport = new BNQ_RECEIPT_FORMAT1();
                DataSet dspos = new DataSet();
                DataSet dsloc = new DataSet();
                SqlDataAdapter adap;
                string receiptno = "";
                string receiptdate = "";
                string guestname = "";
                string paymode = "";
                string amount = "";
                string remark = "";
                // Each receipt row runs two more queries, one for the guest name and one for the
                // payment description; the last row's values are kept.
                DataSet ds = global.GetDataset("select * from POS_BNQ_REC_TRN where REC_No='" + refno + "' ", "tbl");
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    receiptno = dr["REC_NO"].ToString();
                    receiptdate = Convert.ToDateTime(dr["DT"]).ToString("dd/MM/yyyy");
                    guestname = findguestname(dr["GCODE"].ToString());
                    paymode = findpaymentmode(dr["SETT_CODE"].ToString());
                    amount = Convert.ToDouble(dr["Amount"]).ToString("0.00");
                    remark = dr["Remark"].ToString();
                }

                adap = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3 from POS_COMP ", global.conn);
                dsloc = new DataSet();
                adap.Fill(dsloc);

                frmreport.Subreports[0].SetDataSource(dsloc.Tables[0]);

                frmreport.DataDefinition.FormulaFields["recno"].Text = "'" + receiptno + "'";
                frmreport.DataDefinition.FormulaFields["recdate"].Text = "'" + receiptdate + "'";
                frmreport.DataDefinition.FormulaFields["guestname"].Text = "'" + frmSalesReport.FormulaText(guestname) + "'";
                frmreport.DataDefinition.FormulaFields["amount"].Text = "'" + amount + "'";
                frmreport.DataDefinition.FormulaFields["paymode"].Text = "'" + frmSalesReport.FormulaText(paymode) + "'";
                frmreport.DataDefinition.FormulaFields["remark"].Text = "'" + frmSalesReport.FormulaText(remark) + "'";

                global.objmain.showReportViewer(frmreport);

            }
        }

        /// <summary>
        /// Returns the Description of the first POS_ONLINE_MST row with this ID and Flag 'IN', or
        /// empty if there is none. A null code is sent as an empty string. ExecuteReader needs
        /// global.conn already open, with no other reader open on it.
        /// </summary>
        private string findinchargename(string inchcode)
        {
            string res = "";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "select * from POS_ONLINE_MST where ID=@id and Flag='IN'";
            cmd.Parameters.AddWithValue("@id", inchcode ?? "");
            cmd.Connection = global.conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                res = dr["Description"].ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            return res;
        }

        /// <summary>
        /// For each flag, the search columns, headings and widths are parallel lists and must stay
        /// the same length and order. Help_MultiColumn's return value replaces whatever is in
        /// txtrefno.
        /// </summary>
        private void btncomphelp_Click(object sender, EventArgs e)
        {
            if (rpflag == "E")
            {
                System.Collections.ArrayList colstosearch = new System.Collections.ArrayList();
                colstosearch.Add("a.REF_NO");
                colstosearch.Add("b.GuestName");
                System.Collections.ArrayList colsheading = new System.Collections.ArrayList();
                colsheading.Add("Reference No");
                colsheading.Add("Guest");
                System.Collections.ArrayList colssize = new System.Collections.ArrayList();
                colssize.Add(180);
                colssize.Add(300);

                string sql = "";
                // Lists only type 'E' rows whose status is empty. The left join keeps rows that
                // have no matching 'B' guest, with a blank Guest column.
                sql = "select a.REF_NO as [Reference No] ,b.GuestName as [Guest] from POS_BNQ_TRAN a left outer join POS_Guest b on a.GuestID=b.ID and b.Flag='B'   where TRN_TYP='E' and a.status='' ";

                txtrefno.Text = global.objmain.Help_MultiColumn(sql, colstosearch, colsheading, "Reference Number Help", 100, 300, colssize);
            }
            if(rpflag=="O")
            {
                System.Collections.ArrayList colstosearch = new System.Collections.ArrayList();
                colstosearch.Add("a.REF_NO");
                colstosearch.Add("b.GuestName");
                System.Collections.ArrayList colsheading = new System.Collections.ArrayList();
                colsheading.Add("Reference No");
                colsheading.Add("Guest");
                System.Collections.ArrayList colssize = new System.Collections.ArrayList();
                colssize.Add(180);
                colssize.Add(300);

                string sql = "";
                sql = "select a.REF_NO as [Reference No],b.GuestName as [Guest] from POS_BNQ_TRAN a left outer join POS_Guest b on a.GuestID=b.ID and b.Flag='B'  where TRN_TYP='R' and a.status='' ";

                txtrefno.Text = global.objmain.Help_MultiColumn(sql, colstosearch, colsheading, "Reference Number Help", 100, 300, colssize);
            }
            if (rpflag == "R")
            {
                System.Collections.ArrayList colstosearch = new System.Collections.ArrayList();
                colstosearch.Add("a.REC_NO");
                colstosearch.Add("a.DT");
                colstosearch.Add("b.GuestName");
                System.Collections.ArrayList colsheading = new System.Collections.ArrayList();
                colsheading.Add("Receipt No");
                colsheading.Add("Date");
                colsheading.Add("Guest");
                System.Collections.ArrayList colssize = new System.Collections.ArrayList();
                colssize.Add(180);
                colssize.Add(180);
                colssize.Add(380);

                string sql = "";
                // Lists receipts with any STS except 'C', showing number, date and guest; the date
                // column adds a third search field and width.
                sql = "select a.REC_NO as[Receipt No],a.DT as [Date],b.GuestName as [Guest] from POS_BNQ_REC_TRN a left outer join POS_Guest b on a.GCode=b.ID and b.Flag='B' where  a.STS<>'C'";

                txtrefno.Text = global.objmain.Help_MultiColumn(sql, colstosearch, colsheading, "Reference Number Help", 100, 300, colssize);
            }
            if (rpflag == "B")
            {
                System.Collections.ArrayList colstosearch = new System.Collections.ArrayList();
                colstosearch.Add("a.REF_NO");
                colstosearch.Add("b.GuestName");
                System.Collections.ArrayList colsheading = new System.Collections.ArrayList();
                colsheading.Add("Reference No");
                colsheading.Add("Guest");
                System.Collections.ArrayList colssize = new System.Collections.ArrayList();
                colssize.Add(180);
                colssize.Add(300);

                string sql = "";
                sql = "select a.REF_NO as [Reference No],b.GuestName as [Guest] from POS_BNQ_TRAN a left outer join POS_Guest b on a.GuestID=b.ID and b.Flag='B'  where TRN_TYP='B' and a.status='' ";

                txtrefno.Text = global.objmain.Help_MultiColumn(sql, colstosearch, colsheading, "Reference Number Help", 100, 300, colssize);

            }
        }
    }
}
