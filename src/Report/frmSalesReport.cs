/*
 * Runs one of five banquet reports, chosen by the caller through rpflag: sales, receipt, tax
 * collection, function booking and function enquiry. The caller sets rpflag before the form loads.
 * frmSalesReport_Load then sets the caption, shows the venue, function and status filters only for
 * the booking and enquiry reports, fills the two lookup combos and paints the buttons. cmdok_Click
 * reads the same flag and builds the matching Crystal report. It points every table at the
 * configured server, sets a record selection formula and a header, and passes the report to the
 * shared viewer. A flag outside the five letters keeps the designer caption, and Show then does
 * nothing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Banquet.Report
{
    public partial class frmSalesReport : Form
    {
        public frmSalesReport()
        {
            // Builds the designer controls and wires the Load, Paint and both Click handlers, so
            // rpflag can only be set after this returns.
            InitializeComponent();
        }

        /// <summary>
        /// Report selector read by both Load and cmdok_Click: "S" sales, "C" receipt, "T" tax, "B"
        /// booking, "E" enquiry. It must be set before the form is shown for the caption and filter
        /// visibility to match.
        /// </summary>
        public string rpflag = "";

        /// <summary>
        /// Prepares user text for use inside a single-quoted Crystal string literal by doubling
        /// each quote, e.g. O'Neil becomes O''Neil, so the literal is not ended early. Null becomes
        /// an empty string.
        /// </summary>
        internal static string FormulaText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ColorButton()
        {
            // One bitmap sized to cmdok is drawn once and then shared by every button, so all
            // buttons keep a reference to the same image.
            Bitmap image = new Bitmap(cmdok.Width, cmdok.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                Rectangle rect = new Rectangle(0, 0, image.Width, image.Height);
                // The gradient runs top to bottom from the first configured button colour to the
                // second.
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            // Only buttons placed directly on the form are reached; controls nested in the group
            // boxes or panel are not searched.
            foreach (Button btn in this.Controls.OfType<Button>())
            {
                btn.BackgroundImage = image;
                btn.ForeColor = global.objmain.Get_buttonforecolor();
            }
        }

        private void frmSalesReport_Load(object sender, EventArgs e)
        {
            // Both pickers start at the current date, so an untouched form reports a single day.
            dateTimePicker1.Value = System.DateTime.Now;
            dateTimePicker2.Value = System.DateTime.Now;

            lblCaption.ForeColor = global.objmain.Get_captioncolor();

            // The designer hides groupBox1, groupBox2 and panel1. Only the booking and enquiry
            // branches make them visible, because only those reports read the venue, function and
            // status filters.
            if (rpflag == "S")
            {
                lblCaption.Text = "Sales Report";
                this.Text = "Sales Report";
            }
            else if (rpflag == "C")
            {
                lblCaption.Text = "Receipt Report";
                this.Text = "Receipt Report";
            }
            else if (rpflag == "T")
            {
                lblCaption.Text = "Tax Collection Report";
                this.Text = "Tax Collection Report";
            }
            else if (rpflag == "B")
            {
                lblCaption.Text = "Function Booking Report";
                this.Text = "Function Booking Report";
                groupBox1.Visible = true;
                groupBox2.Visible = true;
                panel1.Visible = true;
            }
            else if (rpflag == "E")
            {
                lblCaption.Text = "Function Enquiry Report";
                this.Text = "Function Enquiry Report";
                groupBox1.Visible = true;
                groupBox2.Visible = true;
                panel1.Visible = true;
            }

            // Both lookups are loaded for every flag, including reports that keep the filters
            // hidden.
            bindvenue();
            bindfunction();
            ColorButton();
        }

        private void bindvenue()
        {
            DataSet venues = global.GetDataset("select V_Code,V_Name from POS_BNQ_VENUE_MST", "tbl");
            // The combo binds to the first table of the returned set, which holds the V_Code and
            // V_Name rows in the order the query returns them.
            cbovenue.DataSource = venues.Tables[0];
            cbovenue.DisplayMember = "V_Name";
            cbovenue.ValueMember = "V_Code";
            // Clearing Text after binding makes the combo start blank. cmdok_Click treats blank as
            // "no venue filter" rather than as the first venue.
            cbovenue.Text = "";
        }

        private void bindfunction()
        {
            DataSet functions = global.GetDataset("select F_Code,F_Name from POS_BNQ_FUNCTION_MST", "tbl");
            cbofunction.DataSource = functions.Tables[0];
            cbofunction.DisplayMember = "F_Name";
            // Both DisplayMember and ValueMember are F_Name, so the selected value is the function
            // name. The report filters match on F_NAME text anyway.
            cbofunction.ValueMember = "F_Name";
            cbofunction.Text = "";
        }

        private void frmSalesReport_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // An angle of 90 degrees makes the background gradient vertical, from the
                // configured back colour at the top to the fore colour at the bottom.
                using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, global.objmain.Get_bakcolor(), global.objmain.Get_forcolor(), 90))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }
            catch
            {
            }
        }

        private void cmdok_Click(object sender, EventArgs e)
        {
            try
            {
                // This empty document is only a placeholder. Each branch replaces it with its own
                // typed report, and an unknown flag leaves it unused.
                ReportDocument crp = new ReportDocument();
                string fromDate = dateTimePicker1.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                string toDate = dateTimePicker2.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);

                if (rpflag == "S")
                {
                    crp = new RERP_SALE_REPORT();

                    // Each branch builds the same connection from global.objmain: the company code
                    // is used as the database name, together with the SQL login, password and
                    // server.
                    ConnectionInfo crdConnection = new ConnectionInfo();
                    crdConnection.DatabaseName = global.objmain.getCompCode();
                    crdConnection.UserID = global.objmain.getSqlUid();
                    crdConnection.Password = global.objmain.getSqlpwd();
                    crdConnection.ServerName = global.objmain.getServerName();

                    TableLogOnInfo crdTableLogoninfo = new TableLogOnInfo();

                    Tables CrTables = crp.Database.Tables;
                    // The logon has to be applied table by table before the report is shown.
                    // Otherwise each table keeps the connection stored in the report file.
                    foreach (CrystalDecisions.CrystalReports.Engine.Table CrTable in CrTables)
                    {
                        crdTableLogoninfo = CrTable.LogOnInfo;
                        crdTableLogoninfo.ConnectionInfo = crdConnection;
                        CrTable.ApplyLogOnInfo(crdTableLogoninfo);
                    }

                    // Both bounds are inclusive and carry only the date part, e.g. 5 March 2024
                    // becomes cdate('2024/03/05'), with "/" whatever the machine's date separator.
                    // When From is later than To, no records match. Unlike the tax report, the
                    // sales report also requires POS_GUEST.Flag to be 'B'.
                    crp.RecordSelectionFormula = "{POS_GUEST.Flag}='B'  and {POS_BNQ_Tran.TRN_TYP}='B' and  {POS_BNQ_Tran.STS}<>'C' and {POS_BNQ_Tran.DT}>=cdate('" + fromDate + "') and {POS_BNQ_Tran.DT}<=cdate('" + toDate + "')";

                    // The header is wrapped in single quotes so Crystal reads it as a string
                    // literal. Its dates use dd/MM/yyyy with the current culture's separator, e.g.
                    // 5 March 2024 shows as 05/03/2024 on a slash culture.
                    crp.DataDefinition.FormulaFields["header"].Text = "'Sales Report(Detail) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";

                    // The report is handed to the main form's viewer. This form stays open, so the
                    // user can change the dates and run again.
                    global.objmain.showReportViewer(crp);
                }
                else if (rpflag == "T")
                {
                    crp = new RERP_TAX_Collection_REPORT();

                    ConnectionInfo crdConnection = new ConnectionInfo();
                    crdConnection.DatabaseName = global.objmain.getCompCode();
                    crdConnection.UserID = global.objmain.getSqlUid();
                    crdConnection.Password = global.objmain.getSqlpwd();
                    crdConnection.ServerName = global.objmain.getServerName();

                    TableLogOnInfo crdTableLogoninfo = new TableLogOnInfo();

                    Tables CrTables = crp.Database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table CrTable in CrTables)
                    {
                        crdTableLogoninfo = CrTable.LogOnInfo;
                        crdTableLogoninfo.ConnectionInfo = crdConnection;
                        CrTable.ApplyLogOnInfo(crdTableLogoninfo);
                    }

                    // Same transaction type, status and date-range rule as the sales report,
                    // applied to POS_BNQ_Tran.DT.
                    crp.RecordSelectionFormula = "{POS_BNQ_Tran.TRN_TYP}='B' and  {POS_BNQ_Tran.STS}<>'C' and {POS_BNQ_Tran.DT}>=cdate('" + fromDate + "') and {POS_BNQ_Tran.DT}<=cdate('" + toDate + "')";

                    // Sales and tax reports expose their title through a formula field named
                    // "header"; the other three use "hd". The name must match the field defined in
                    // each report.
                    crp.DataDefinition.FormulaFields["header"].Text = "'Tax Collection Report from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";

                    global.objmain.showReportViewer(crp);
                }
                else if (rpflag == "C")
                {
                    crp = new BNQ_RECEIPT_REPORT();

                    ConnectionInfo crdConnection = new ConnectionInfo();
                    crdConnection.DatabaseName = global.objmain.getCompCode();
                    crdConnection.UserID = global.objmain.getSqlUid();
                    crdConnection.Password = global.objmain.getSqlpwd();
                    crdConnection.ServerName = global.objmain.getServerName();

                    TableLogOnInfo crdTableLogoninfo = new TableLogOnInfo();

                    Tables CrTables = crp.Database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table CrTable in CrTables)
                    {
                        crdTableLogoninfo = CrTable.LogOnInfo;
                        crdTableLogoninfo.ConnectionInfo = crdConnection;
                        CrTable.ApplyLogOnInfo(crdTableLogoninfo);
                    }


                    // Receipts are filtered on POS_BNQ_REC_Trn instead of POS_BNQ_Tran, keeping
                    // every status except 'C' within the inclusive date range.
                    crp.RecordSelectionFormula = "{POS_BNQ_REC_Trn.STS}<>'C' and {POS_BNQ_REC_Trn.DT}>=cdate('" + fromDate + "') and {POS_BNQ_REC_Trn.DT}<=cdate('" + toDate + "')";

                    crp.DataDefinition.FormulaFields["hd"].Text = "'Receipt Report(Detail) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";


                    global.objmain.showReportViewer(crp);
                }
                else if (rpflag == "E")
                {
                    crp = new BNQ_ENQ_REPORT();

                    ConnectionInfo crdConnection = new ConnectionInfo();
                    crdConnection.DatabaseName = global.objmain.getCompCode();
                    crdConnection.UserID = global.objmain.getSqlUid();
                    crdConnection.Password = global.objmain.getSqlpwd();
                    crdConnection.ServerName = global.objmain.getServerName();

                    TableLogOnInfo crdTableLogoninfo = new TableLogOnInfo();

                    Tables CrTables = crp.Database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table CrTable in CrTables)
                    {
                        crdTableLogoninfo = CrTable.LogOnInfo;
                        crdTableLogoninfo.ConnectionInfo = crdConnection;
                        CrTable.ApplyLogOnInfo(crdTableLogoninfo);
                    }

                    // Stays empty when no status is chosen, and the formulas below then leave out
                    // the STS condition.
                    string sts = "";

                        if (cbostatus.Text != "")
                        {
                            // Maps the four list items to stored codes: Confirm→O, Tentative→T,
                            // Cancel→C, Billed→B. Typed text outside the list leaves sts empty
                            // while the Text check still counts as a status, so the formula
                            // requires STS=''.
                            if (cbostatus.Text == "Confirm")
                                sts = "O";
                            else if (cbostatus.Text == "Tentative")
                                sts = "T";
                            else if (cbostatus.Text == "Cancel")
                                sts = "C";
                            else if (cbostatus.Text == "Billed")
                                sts = "B";
                        }

                        // Three blank-or-set tests choose one of eight formulas. Every formula
                        // keeps TRN_TYP='E' and the inclusive range on the function date FUN_DAT
                        // rather than the transaction date. For example, venue blank, function
                        // blank and status Tentative gives STS='T' plus the type and date terms.
                        if (cbovenue.Text == "")
                        {
                            if (cbofunction.Text == "")
                            {
                                if (cbostatus.Text == "")
                                    crp.RecordSelectionFormula = "{POS_BNQ_Tran.TRN_TYP}='E' and {POS_BNQ_VENUE_Trn.FUN_DAT}>=cdate('" + fromDate + "') and {POS_BNQ_VENUE_Trn.FUN_DAT}<=cdate('" + toDate + "')";
                                else
                                    crp.RecordSelectionFormula = "{POS_BNQ_Tran.STS}='" + sts + "' and {POS_BNQ_Tran.TRN_TYP}='E' and {POS_BNQ_VENUE_Trn.FUN_DAT}>=cdate('" + fromDate + "') and {POS_BNQ_VENUE_Trn.FUN_DAT}<=cdate('" + toDate + "')";
                            }
                            else
                            {
                                if (cbostatus.Text == "")
                                    crp.RecordSelectionFormula = "{POS_BNQ_FUNCTION_MST.F_NAME}='" + FormulaText(cbofunction.Text) + "' and {POS_BNQ_Tran.TRN_TYP}='E' and {POS_BNQ_VENUE_Trn.FUN_DAT}>=cdate('" + fromDate + "') and {POS_BNQ_VENUE_Trn.FUN_DAT}<=cdate('" + toDate + "')";
                                else
                                    crp.RecordSelectionFormula = "{POS_BNQ_Tran.STS}='" + sts + "' and {POS_BNQ_FUNCTION_MST.F_NAME}='" + FormulaText(cbofunction.Text) + "' and {POS_BNQ_Tran.TRN_TYP}='E' and {POS_BNQ_VENUE_Trn.FUN_DAT}>=cdate('" + fromDate + "') and {POS_BNQ_VENUE_Trn.FUN_DAT}<=cdate('" + toDate + "')";
                            }
                        }
                        else
                        {
                            if (cbofunction.Text == "")
                            {
                                if (cbostatus.Text == "")
                                    crp.RecordSelectionFormula = "{POS_BNQ_VENUE_MST.V_NAME}='" + FormulaText(cbovenue.Text) + "' and {POS_BNQ_Tran.TRN_TYP}='E' and {POS_BNQ_VENUE_Trn.FUN_DAT}>=cdate('" + fromDate + "') and {POS_BNQ_VENUE_Trn.FUN_DAT}<=cdate('" + toDate + "')";
                                else
                                    crp.RecordSelectionFormula = "{POS_BNQ_Tran.STS}='" + sts + "' and {POS_BNQ_VENUE_MST.V_NAME}='" + FormulaText(cbovenue.Text) + "' and {POS_BNQ_Tran.TRN_TYP}='E' and {POS_BNQ_VENUE_Trn.FUN_DAT}>=cdate('" + fromDate + "') and {POS_BNQ_VENUE_Trn.FUN_DAT}<=cdate('" + toDate + "')";
                            }
                            else
                            {
                                if (cbostatus.Text == "")
                                    crp.RecordSelectionFormula = "{POS_BNQ_FUNCTION_MST.F_NAME}='" + FormulaText(cbofunction.Text) + "' and {POS_BNQ_VENUE_MST.V_NAME}='" + FormulaText(cbovenue.Text) + "' and {POS_BNQ_Tran.TRN_TYP}='E' and {POS_BNQ_VENUE_Trn.FUN_DAT}>=cdate('" + fromDate + "') and {POS_BNQ_VENUE_Trn.FUN_DAT}<=cdate('" + toDate + "')";
                                else
                                    crp.RecordSelectionFormula = "{POS_BNQ_Tran.STS}='" + sts + "' and {POS_BNQ_FUNCTION_MST.F_NAME}='" + FormulaText(cbofunction.Text) + "' and {POS_BNQ_VENUE_MST.V_NAME}='" + FormulaText(cbovenue.Text) + "' and {POS_BNQ_Tran.TRN_TYP}='E' and {POS_BNQ_VENUE_Trn.FUN_DAT}>=cdate('" + fromDate + "') and {POS_BNQ_VENUE_Trn.FUN_DAT}<=cdate('" + toDate + "')";
                            }
                        }


                    // The enquiry report is titled "Function Prospectus Report" in its "hd" header
                    // field.
                    crp.DataDefinition.FormulaFields["hd"].Text = "'Function Prospectus Report(Detail) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";

                    global.objmain.showReportViewer(crp);
                }
                else if (rpflag == "B")
                {
                    // The booking branch repeats the enquiry branch field for field, except that
                    // transaction type is 'R' and the report class and header text differ.
                    crp = new BNQ_RES_REPORT();

                    ConnectionInfo crdConnection = new ConnectionInfo();
                    crdConnection.DatabaseName = global.objmain.getCompCode();
                    crdConnection.UserID = global.objmain.getSqlUid();
                    crdConnection.Password = global.objmain.getSqlpwd();
                    crdConnection.ServerName = global.objmain.getServerName();

                    TableLogOnInfo crdTableLogoninfo = new TableLogOnInfo();

                    Tables CrTables = crp.Database.Tables;
                    foreach (CrystalDecisions.CrystalReports.Engine.Table CrTable in CrTables)
                    {
                        crdTableLogoninfo = CrTable.LogOnInfo;
                        crdTableLogoninfo.ConnectionInfo = crdConnection;
                        CrTable.ApplyLogOnInfo(crdTableLogoninfo);
                    }

                    string sts = "";

                    // Same status text to code mapping as the enquiry branch. Both copies need
                    // changing together if the cbostatus items change.
                    if (cbostatus.Text != "")
                    {
                        if (cbostatus.Text == "Confirm")
                            sts = "O";
                        else if (cbostatus.Text == "Tentative")
                            sts = "T";
                        else if (cbostatus.Text == "Cancel")
                            sts = "C";
                        else if (cbostatus.Text == "Billed")
                            sts = "B";
                    }

                    // Eight combinations as in the enquiry branch. For example, venue set,
                    // function blank and status blank gives only the V_NAME, TRN_TYP='R' and
                    // FUN_DAT range terms.
                    if (cbovenue.Text == "")
                    {
                        if (cbofunction.Text == "")
                        {
                            if (cbostatus.Text == "")
                                crp.RecordSelectionFormula = "{POS_BNQ_Tran.TRN_TYP}='R' and {POS_BNQ_VENUE_Trn.FUN_DAT}>=cdate('" + fromDate + "') and {POS_BNQ_VENUE_Trn.FUN_DAT}<=cdate('" + toDate + "')";
                            else
                                crp.RecordSelectionFormula = "{POS_BNQ_Tran.STS}='" + sts + "' and {POS_BNQ_Tran.TRN_TYP}='R' and {POS_BNQ_VENUE_Trn.FUN_DAT}>=cdate('" + fromDate + "') and {POS_BNQ_VENUE_Trn.FUN_DAT}<=cdate('" + toDate + "')";
                        }
                        else
                        {
                            if (cbostatus.Text == "")
                                crp.RecordSelectionFormula = "{POS_BNQ_FUNCTION_MST.F_NAME}='" + FormulaText(cbofunction.Text) + "' and {POS_BNQ_Tran.TRN_TYP}='R' and {POS_BNQ_VENUE_Trn.FUN_DAT}>=cdate('" + fromDate + "') and {POS_BNQ_VENUE_Trn.FUN_DAT}<=cdate('" + toDate + "')";
                            else
                                crp.RecordSelectionFormula = "{POS_BNQ_Tran.STS}='" + sts + "' and {POS_BNQ_FUNCTION_MST.F_NAME}='" + FormulaText(cbofunction.Text) + "' and {POS_BNQ_Tran.TRN_TYP}='R' and {POS_BNQ_VENUE_Trn.FUN_DAT}>=cdate('" + fromDate + "') and {POS_BNQ_VENUE_Trn.FUN_DAT}<=cdate('" + toDate + "')";
                        }
                    }
                    else
                    {
                        if (cbofunction.Text == "")
                        {
                            if (cbostatus.Text == "")
                                crp.RecordSelectionFormula = "{POS_BNQ_VENUE_MST.V_NAME}='" + FormulaText(cbovenue.Text) + "' and {POS_BNQ_Tran.TRN_TYP}='R' and {POS_BNQ_VENUE_Trn.FUN_DAT}>=cdate('" + fromDate + "') and {POS_BNQ_VENUE_Trn.FUN_DAT}<=cdate('" + toDate + "')";
                            else
                                crp.RecordSelectionFormula = "{POS_BNQ_Tran.STS}='" + sts + "' and {POS_BNQ_VENUE_MST.V_NAME}='" + FormulaText(cbovenue.Text) + "' and {POS_BNQ_Tran.TRN_TYP}='R' and {POS_BNQ_VENUE_Trn.FUN_DAT}>=cdate('" + fromDate + "') and {POS_BNQ_VENUE_Trn.FUN_DAT}<=cdate('" + toDate + "')";
                        }
                        else
                        {
                            if (cbostatus.Text == "")
                                crp.RecordSelectionFormula = "{POS_BNQ_FUNCTION_MST.F_NAME}='" + FormulaText(cbofunction.Text) + "' and {POS_BNQ_VENUE_MST.V_NAME}='" + FormulaText(cbovenue.Text) + "' and {POS_BNQ_Tran.TRN_TYP}='R' and {POS_BNQ_VENUE_Trn.FUN_DAT}>=cdate('" + fromDate + "') and {POS_BNQ_VENUE_Trn.FUN_DAT}<=cdate('" + toDate + "')";
                            else
                                crp.RecordSelectionFormula = "{POS_BNQ_Tran.STS}='" + sts + "' and {POS_BNQ_FUNCTION_MST.F_NAME}='" + FormulaText(cbofunction.Text) + "' and {POS_BNQ_VENUE_MST.V_NAME}='" + FormulaText(cbovenue.Text) + "' and {POS_BNQ_Tran.TRN_TYP}='R' and {POS_BNQ_VENUE_Trn.FUN_DAT}>=cdate('" + fromDate + "') and {POS_BNQ_VENUE_Trn.FUN_DAT}<=cdate('" + toDate + "')";
                        }
                    }


                    // The header reads "Booking Report(Detail)" whatever filters were applied.
                    // Only the date range appears in the title.
                    crp.DataDefinition.FormulaFields["hd"].Text = "'Booking Report(Detail) from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";

                    global.objmain.showReportViewer(crp);
                }
            }
            catch (Exception ex)
            {
                // Any failure in building the report, logging on, setting formulas or opening the
                // viewer is shown as a message box with the exception text, and the form stays
                // open.
                MessageBox.Show(ex.Message, "Error");
            }
        }
    }
}
