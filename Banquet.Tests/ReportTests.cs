/*
 * Opens each report form with seeded rows and captures the Crystal report, its formula values and
 * the tables of the grids inside the viewer. Every seeded row has a name or number starting with
 * TRPT; the constructor deletes such rows before every test, because xUnit builds a new instance
 * for each one. Show runs the button handler, and the handler answers the viewer window so that
 * the data is read before the window closes. The checks cover date ranges, status filters,
 * cancelled documents, quoting and culture-dependent formatting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Banquet.Report;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace Banquet.Tests
{
    [Collection("db")]
    public class ReportTests
    {
        /// <summary>
        /// These three fields are filled by Show and are new for every test, because each test gets
        /// its own instance.
        /// </summary>
        ReportDocument shown;
        List<DataTable> grids = new List<DataTable>();
        List<string> messages;

        public ReportTests()
        {
            // Each entry holds a table and its key column, and the statement appends "like
            // 'TRPT%'" to it; rows that refer to others go before the master rows.
            foreach (string t in new[] { "POS_BNQ_VENUE_TRN where RefNo", "POS_BNQ_ACC_TRN where RefNo", "POS_BNQ_TAX_TRN where Bill_No", "POS_BNQ_REC_TRN where Rec_No", "POS_BNQ_TRAN where Ref_No", "POS_Guest where GuestName", "POS_BNQ_ACC_MST where A_Name",
                "POS_BNQ_FUNCTION_MST where F_Name", "POS_BNQ_VENUE_MST where V_Name", "POS_TAXCODE where TaxName" })
                Ui.Sql("delete from " + t + " like 'TRPT%'");
        }

        /// <summary>Runs a user action and captures the report the viewer window shows, then closes it.</summary>
        void Show(Action action)
        {
            messages = Ui.Run(action, f =>
            {
                var viewer = f.Controls.OfType<CrystalReportViewer>().Single();
                shown = (ReportDocument)viewer.ReportSource;
                // The viewer's child grids expose their DataTables, which hold the rows and
                // columns the report was given.
                grids = viewer.Controls.OfType<DataGridView>().Select(g => (DataTable)g.DataSource).ToList();
                f.Close();
            });
        }

        static string Id(string sql, params object[] args) { return Ui.Scalar(sql, args).ToString(); }
        /// <summary>
        /// The ID comes from "returning ID", so a new guest can be linked to documents at once.
        /// </summary>
        static string Guest(string name, DateTime? dob = null) { return Id("insert into POS_Guest(GuestName,DOB) values(@p0,@p1) returning ID", name, dob); }
        static void Doc(string refno, string typ, string dt, string guest, double total, string sts = "")
        {
            Ui.Sql("insert into POS_BNQ_TRAN(REF_NO,TRN_TYP,DT,GuestID,STS,Total) values(@p0,@p1,@p2,@p3,@p4,@p5)", refno, typ, DateTime.Parse(dt), guest, sts, total);
        }
        static void Acc(string refno, string acc, int qty, double rate)
        {
            Ui.Sql("insert into POS_BNQ_ACC_TRN(RefNo,Flag,AccCode,Qty,Rate) values(@p0,'B',@p1,@p2,@p3)", refno, acc, qty, rate);
        }
        static void Receipt(string recno, string bill, double amount, string sts = "")
        {
            // Every receipt is made against a bill (TRN_Type 'B') on the same fixed day; sts "C"
            // makes it a cancelled receipt.
            Ui.Sql("insert into POS_BNQ_REC_TRN(REC_NO,DT,Amount,TRN_Type,TRN_NO,STS) values(@p0,'2031-05-20',@p1,'B',@p2,@p3)", recno, amount, bill, sts);
        }
        static T Form<T>(string rpflag = null) where T : Form, new()
        {
            var f = new T();
            // rpflag is a public field on the report forms and selects the kind of document or
            // report; it is set before OnLoad, so loading can act on it.
            if (rpflag != null) f.GetType().GetField("rpflag").SetValue(f, rpflag);
            // OnLoad is called directly, so the load handler runs without the form being shown.
            Ui.Call(f, "OnLoad", EventArgs.Empty);
            return f;
        }
        static void Dates(Form f, string from, string to)
        {
            Ui.Get<DateTimePicker>(f, "dateTimePicker1").Value = DateTime.Parse(from);
            Ui.Get<DateTimePicker>(f, "dateTimePicker2").Value = DateTime.Parse(to);
        }
        static List<string> Col(DataTable t, int c) { return t.Rows.Cast<DataRow>().Select(r => r[c].ToString()).ToList(); }

        [Fact]
        public void BillPrintShowsLinesTaxesAndFormulas()
        {
            // The apostrophe in the guest name checks that the name survives SQL quoting in the
            // print path.
            string g = Guest("TRPT Print D'Souza"), acc = Id("insert into POS_BNQ_ACC_MST(A_Name) values('TRPT Mike') returning A_Code");
            string fn = Id("insert into POS_BNQ_FUNCTION_MST(F_Name) values('TRPT Party') returning F_Code");
            string tax = Id("insert into POS_TAXCODE(TaxName) values('TRPT GST') returning ID");
            Doc("TRPT-B1", "B", "2031-05-10", g, 236);
            Ui.Sql("update POS_BNQ_TRAN set Fun_Code=@p0 where REF_NO='TRPT-B1'", fn);
            Acc("TRPT-B1", acc, 2, 100);
            // One tax line: a taxable amount of 200 and a tax of 36 on the code TRPT GST.
            Ui.Sql("insert into POS_BNQ_TAX_TRN values('TRPT-B1',@p0,200,36)", tax);
            var bill = new frmBilling();
            Ui.Get<Label>(bill, "lblBillNo").Text = "TRPT-B1";
            Show(() => Ui.Call(bill, "btnPrint_Click"));
            Assert.Equal("TRPT-B1", shown.FormulaValue("billno"));
            // The bill date formula has the day/month/year form and the amount has two decimals.
            Assert.Equal("10/05/2031", shown.FormulaValue("billdate"));
            Assert.Equal("TRPT Print D'Souza", shown.FormulaValue("buyersname"));
            Assert.Equal("236.00", shown.FormulaValue("billamount"));
            Assert.Equal(new[] { "TRPT Mike", "2", "100" }, grids[0].Rows[0].ItemArray.Take(3).Select(o => o.ToString()));
            // The tax lines come in a table named "Tax", found by name and not by position.
            Assert.Equal(new[] { "TRPT GST", "200", "36" }, grids.Single(t => t.TableName == "Tax").Rows[0].ItemArray.Select(o => o.ToString()));
        }

        [Fact]
        public void BillAndReceiptReprintShowTheSavedDocument()
        {
            string g = Guest("TRPT Reprint D'Souza");
            string fn = Id("insert into POS_BNQ_FUNCTION_MST(F_Name) values('TRPT Party') returning F_Code");
            Doc("TRPT-B2", "B", "2031-05-11", g, 500);
            Ui.Sql("update POS_BNQ_TRAN set Fun_Code=@p0 where REF_NO='TRPT-B2'", fn);
            Receipt("TRPT-C1", "TRPT-B2", 300);
            Ui.Sql("update POS_BNQ_REC_TRN set GCode=@p0,Remark='guest''s advance' where REC_NO='TRPT-C1'", g);
            var f = Form<frmDocReprint>("B");
            Ui.Get<TextBox>(f, "txtrefno").Text = "TRPT-B2";
            Show(() => Ui.Call(f, "cmdok_Click"));
            Assert.Equal("TRPT Reprint D'Souza", shown.FormulaValue("buyersname"));
            Assert.Equal("500.00", shown.FormulaValue("billamount"));
            f = Form<frmDocReprint>("R");
            Ui.Get<TextBox>(f, "txtrefno").Text = "TRPT-C1";
            Show(() => Ui.Call(f, "cmdok_Click"));
            // An apostrophe written as '' in SQL must reach the remark formula as a single quote.
            Assert.Equal(new[] { "TRPT-C1", "20/05/2031", "TRPT Reprint D'Souza", "300.00", "guest's advance" },
                new[] { "recno", "recdate", "guestname", "amount", "remark" }.Select(shown.FormulaValue));
        }

        [Fact]
        public void SalesReportShowsBillsInTheRangeAndNotCancelledOnes()
        {
            string g = Guest("TRPT Sale Guest");
            Doc("TRPT-S1", "B", "2031-05-10", g, 100);
            Doc("TRPT-S2", "B", "2031-06-10", g, 100);
            // Cancelled bills (STS "C") must be left out even when their date is inside the range.
            Doc("TRPT-S3", "B", "2031-05-12", g, 100, "C");
            var f = Form<frmSalesReport>("S");
            Dates(f, "2031-05-01", "2031-05-31");
            Show(() => Ui.Call(f, "cmdok_Click"));
            Assert.Equal("Sales Report(Detail) from 01/05/2031 to 31/05/2031", shown.FormulaValue("header"));
            var refs = Col(grids[0], 0);
            Assert.Contains("TRPT-S1", refs);
            Assert.DoesNotContain("TRPT-S2", refs);
            Assert.DoesNotContain("TRPT-S3", refs);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The report is run again under hu-HU, whose date and number formats differ, and must
            // still give no message and the same bill.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("hu-HU");
            try { Show(() => Ui.Call(f, "cmdok_Click")); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            Assert.Empty(messages);
            Assert.Contains("TRPT-S1", Col(grids[0], 0));
        }

        [Fact]
        public void BookingReportFiltersByStatus()
        {
            string v = Id("insert into POS_BNQ_VENUE_MST(V_Name) values('TRPT Hall') returning V_Code");
            Doc("TRPT-R1", "R", "2031-05-01", "", 0, "O");
            Doc("TRPT-R2", "R", "2031-05-01", "", 0, "T");
            foreach (string r in new[] { "TRPT-R1", "TRPT-R2" })
                Ui.Sql("insert into POS_BNQ_VENUE_TRN(RefNo,Flag,Venue,Fun_Dat,From_Time,To_Time) values(@p0,'R',@p1,'2031-05-15','10:00','14:00')", r, v);
            var f = Form<frmSalesReport>("B");
            Dates(f, "2031-05-01", "2031-05-31");
            // The "Confirm" status keeps the booking with STS "O" and leaves out the one with "T".
            Ui.Get<ComboBox>(f, "cbostatus").Text = "Confirm";
            Show(() => Ui.Call(f, "cmdok_Click"));
            var refs = Col(grids[0], 0);
            Assert.Contains("TRPT-R1", refs);
            Assert.DoesNotContain("TRPT-R2", refs);
        }

        [Fact]
        public void GuestReportByBirthdayMonthListsOnlyThatMonth()
        {
            Guest("TRPT July Guest", new DateTime(1990, 7, 4));
            Guest("TRPT August Guest", new DateTime(1990, 8, 4));
            var f = new frmCustomerReport();
            Ui.Get<RadioButton>(f, "optallguest").Checked = false;
            Ui.Get<RadioButton>(f, "optdob").Checked = true;
            // The month is chosen by its name in cbomonth; only guests born in that month are
            // listed.
            Ui.Get<ComboBox>(f, "cbomonth").Text = "July";
            Show(() => Ui.Call(f, "btnok_Click"));
            var names = Col(grids[0], 1);
            Assert.Contains("TRPT July Guest", names);
            Assert.DoesNotContain("TRPT August Guest", names);
        }

        [Fact]
        public void AllGuestsListLeavesOutCompanies()
        {
            Guest("TRPT Plain Guest");
            // Company rows (Flag 'C') are in the same table, but the all-guests list leaves them
            // out.
            Ui.Sql("insert into POS_Guest(GuestName,Flag) values('TRPT Some Company','C')");
            var f = new frmCustomerReport();
            Ui.Get<RadioButton>(f, "optallguest").Checked = true;
            Show(() => Ui.Call(f, "btnok_Click"));
            var names = Col(grids[0], 1);
            Assert.Contains("TRPT Plain Guest", names);
            Assert.DoesNotContain("TRPT Some Company", names);
        }

        [Fact]
        public void MissingFormulaFieldThrowsAndTheFormShowsReportErrors()
        {
            // A formula the report does not define throws ArgumentException, and the message names
            // the formula.
            var e = Assert.Throws<ArgumentException>(() => new BNQ_RECEIPT_REPORT().DataDefinition.FormulaFields["header"]);
            Assert.Contains("header", e.Message);
            var cfg = global.objmain.GetConfig();
            string db = cfg.AppSettings.Settings["Database"].Value;
            // Pointing the config at a database that does not exist makes the report fail; the
            // form then shows one message and no viewer.
            cfg.AppSettings.Settings["Database"].Value = "trpt_missing";
            cfg.Save();
            try
            {
                var f = Form<frmPendingBillReport>();
                shown = null;
                Show(() => Ui.Call(f, "cmdok_Click"));
                Assert.Null(shown);
                Assert.Single(messages);
            }
            finally
            {
                // The database name is restored in finally, so the later tests reach the real
                // database.
                cfg.AppSettings.Settings["Database"].Value = db;
                cfg.Save();
            }
        }

        [Fact]
        public void PendingBillReportShowsPartPaidBillsWithTheirBalance()
        {
            string g = Guest("TRPT Pending Guest");
            Doc("TRPT-P1", "B", "2031-05-10", g, 1000);
            Doc("TRPT-P2", "B", "2031-05-10", g, 400);
            Doc("TRPT-P3", "B", "2031-05-10", g, 400, "C");
            Receipt("TRPT-PC1", "TRPT-P1", 300);
            // P1 is 1000 with a paid receipt of 300 and a cancelled one of 500, so its balance is
            // 1000 - 300 = 700; P2 is fully paid and P3 is cancelled, so neither is listed.
            Receipt("TRPT-PC2", "TRPT-P1", 500, "C");
            Receipt("TRPT-PC3", "TRPT-P2", 400);
            var f = Form<frmPendingBillReport>();
            Dates(f, "2031-05-01", "2031-05-31");
            Show(() => Ui.Call(f, "cmdok_Click"));
            var rows = grids[0].Rows.Cast<DataRow>().Where(r => r[0].ToString().StartsWith("TRPT")).ToList();
            // The second column is skipped in the comparison; the rest gives number, guest, total,
            // paid and balance.
            Assert.Equal(new[] { "TRPT-P1", "TRPT Pending Guest", "1000", "300", "700" }, rows.Single().ItemArray.Where((o, i) => i != 1).Select(o => o.ToString()));
        }

        [Fact]
        public void AccessorySaleSumsBillsInTheRange()
        {
            string g = Guest("TRPT Acc Guest"), acc = Id("insert into POS_BNQ_ACC_MST(A_Name) values('TRPT Projector') returning A_Code");
            Doc("TRPT-A1", "B", "2031-05-10", g, 0);
            Doc("TRPT-A2", "B", "2031-05-20", g, 0);
            Doc("TRPT-A3", "B", "2031-06-20", g, 0);
            Acc("TRPT-A1", acc, 2, 50);
            Acc("TRPT-A2", acc, 3, 40);
            // A3 lies outside the range, so the sum is 2 + 3 = 5 units and 2*50 + 3*40 = 220.
            Acc("TRPT-A3", acc, 7, 10);
            var f = Form<frmvenueaccessories>();
            Dates(f, "2031-05-01", "2031-05-31");
            Ui.Get<ComboBox>(f, "cbokind").Text = "Accessories";
            Show(() => Ui.Call(f, "cmdok_Click"));
            var row = grids[0].Rows.Cast<DataRow>().Single(r => r[0].ToString() == "TRPT Projector");
            Assert.Equal(new[] { "5", "220" }, row.ItemArray.Skip(1).Select(o => o.ToString()));
        }
    }
}
