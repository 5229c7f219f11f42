/*
 * Checks receipt entry, bill cancellation and receipt reprint through their forms. Seed resets a
 * fixed guest, a payment mode and the booking or bill documents; Receive fills the form for one
 * document, and Pick answers the document help dialog. The assertions read the saved rows, the
 * next receipt number and the Crystal report the reprint shows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace Banquet.Tests
{
    /// <summary>
    /// Runs in the "db" collection, because these tests move the shared receipt counter.
    /// </summary>
    [Collection("db")]
    public class ReceiptTests
    {
        /// <summary>Answers the pick list with the row whose key is key, or cancels it when there is none.</summary>
        internal static Action<Form> Pick(string key)
        {
            return f =>
            {
                DataGridView g = Ui.Get<DataGridView>(f, "grdHelp");
                // The key is matched against the first cell of each help row; a missing key
                // cancels the dialog, so a document that is not offered leaves the form unchanged.
                DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToString(r.Cells[0].Value) == key);
                if (row == null) { Ui.Call(f, "btnCancel_Click"); return; }
                // The row is made current before OK, because OK takes the current row.
                g.CurrentCell = row.Cells[0];
                Ui.Call(f, "btnOK_Click");
            };
        }

        static void Seed(params string[] docs)
        {
            Ui.Sql("delete from POS_Guest where ID='RCG1'");
            Ui.Sql("insert into POS_Guest(ID,GuestName,Flag) values('RCG1','Receipt Guest','B')");
            Ui.Sql("delete from POS_Settlement_Mst where ID='RCS1'");
            Ui.Sql("insert into POS_Settlement_Mst(ID,SETT_Desc) values('RCS1','Cheque')");
            foreach (string d in docs)
            {
                Ui.Sql("delete from POS_BNQ_REC_TRN where TRN_NO=@p0", d);
                Ui.Sql("delete from POS_BNQ_TRAN where REF_NO=@p0", d);
                // The third character of the document number becomes TRN_TYP, so "RCR1" is a
                // booking ('R') and "RCB1" a bill ('B'); every document belongs to guest RCG1 with
                // a total of 1500.
                Ui.Sql("insert into POS_BNQ_TRAN(REF_NO,TRN_TYP,DT,GuestID,Total) values(@p0,@p1,@p2,'RCG1',1500)", d, d.Substring(2, 1), new DateTime(2030, 5, 4));
            }
        }

        static void Receive(frmReceipt f, bool bill, string doc, string amount)
        {
            // The radio button is set first, so the help dialog that follows lists bookings or
            // bills.
            Ui.Get<RadioButton>(f, bill ? "rdoBill" : "rdoBooking").Checked = true;
            Ui.Run(() => Ui.Call(f, "btnDocHelp_Click"), Pick(doc));
            Ui.Get<ComboBox>(f, "cboPayMode").SelectedValue = "RCS1";
            Ui.Get<TextBox>(f, "txtAmount").Text = amount;
            // The remark is set to the document number, which gives each saved row a value that
            // can be checked.
            Ui.Get<TextBox>(f, "txtRemark").Text = doc;
        }

        [Fact]
        public void ReceiptsAgainstABookingAndABillAreSavedWithConsecutiveNumbers()
        {
            Seed("RCR1", "RCB1");
            var f = new frmReceipt();
            f.Show();
            // The number shown on a fresh form is the one the first save should use.
            string first = Ui.Get<Label>(f, "lblRecNo").Text;
            Receive(f, false, "RCR1", "500");
            Assert.Equal("Receipt Guest", Ui.Get<Label>(f, "lblGuest").Text);
            Ui.Run(() => Ui.Call(f, "btnSave_Click"));
            Receive(f, true, "RCB1", "250.5");
            Ui.Run(() => Ui.Call(f, "btnSave_Click"));
            f.Close();

            DataTable dt = Ui.Sql("select REC_No,GCODE,SETT_CODE,Amount,Remark,TRN_Type,TRN_NO,STS from POS_BNQ_REC_TRN where TRN_NO in ('RCR1','RCB1') order by REC_No");
            Assert.Equal(2, dt.Rows.Count);
            // A booking receipt is saved with TRN_Type 'R' and an empty STS.
            Assert.Equal(new object[] { first, "RCG1", "RCS1", 500.0, "RCR1", "R", "RCR1", "" }, dt.Rows[0].ItemArray);
            // The second save gets the next number after the first, and the stored counter has
            // moved on twice.
            Assert.Equal(new object[] { global.GenNextNumber(first), "RCG1", "RCS1", 250.5, "RCB1", "B", "RCB1", "" }, dt.Rows[1].ItemArray);
            Assert.Equal(global.GenNextNumber(global.GenNextNumber(first)), global.FindNextRefNo("Rec_No"));

            // rpflag "R" makes the reprint form load a receipt; the viewer is closed as soon as
            // its report has been captured.
            var reprint = new Report.frmDocReprint { rpflag = "R" };
            Ui.Get<TextBox>(reprint, "txtrefno").Text = first;
            ReportDocument shown = null;
            Ui.Run(() => Ui.Call(reprint, "cmdok_Click"), v => { shown = (ReportDocument)v.Controls.OfType<CrystalReportViewer>().Single().ReportSource; v.Close(); });
            // The paymode formula shows the settlement description, not the code RCS1.
            Assert.Equal("Cheque", shown.FormulaValue("paymode"));
        }

        [Fact]
        public void AReceiptWithoutAnAmountIsRefused()
        {
            Seed("RCR2");
            var f = new frmReceipt();
            f.Show();
            string next = global.FindNextRefNo("Rec_No");
            Receive(f, false, "RCR2", "");
            // An empty amount is refused with a single message.
            Assert.Equal(new[] { "Enter an amount above zero" }, Ui.Run(() => Ui.Call(f, "btnSave_Click")));
            f.Close();
            Assert.Null(Ui.Scalar("select REC_No from POS_BNQ_REC_TRN where TRN_NO='RCR2'"));
            // A refused save must not use up a receipt number.
            Assert.Equal(next, global.FindNextRefNo("Rec_No"));
        }

        [Fact]
        public void CancellingABillMarksItLogsItAndTakesItOffTheHelp()
        {
            Seed("RCB2");
            // Old log rows for this bill are removed so that the reason read later comes from this
            // cancel.
            Ui.Sql("delete from POS_Transaction_log where Ref_No='RCB2'");
            var f = new frmBillSettlement();
            f.Show();
            // Cancelling before any bill is picked is refused with a single message.
            Assert.Equal(new[] { "Select the bill to cancel" }, Ui.Run(() => Ui.Call(f, "btnCancelBill_Click")));
            Ui.Run(() => Ui.Call(f, "btnBillHelp_Click"), Pick("RCB2"));
            // Picking the bill fills the total with two decimals.
            Assert.Equal("1500.00", Ui.Get<Label>(f, "lblTotal").Text);
            Ui.Get<TextBox>(f, "txtReason").Text = "event called off";
            Ui.Run(() => Ui.Call(f, "btnCancelBill_Click"));

            // Cancelling sets both STS and status to 'C'.
            Assert.Equal(new object[] { "C", "C" }, Ui.Sql("select STS,status from POS_BNQ_TRAN where REF_NO='RCB2'").Rows[0].ItemArray);
            Assert.Equal("event called off", Ui.Scalar("select Reason from POS_Transaction_log where Ref_No='RCB2'"));
            bool offered = true;
            // The help is opened again only to see whether RCB2 is still listed, then cancelled.
            Ui.Run(() => Ui.Call(f, "btnBillHelp_Click"), h =>
            {
                offered = Ui.Get<DataGridView>(h, "grdHelp").Rows.Cast<DataGridViewRow>().Any(r => Convert.ToString(r.Cells[0].Value) == "RCB2");
                Ui.Call(h, "btnCancel_Click");
            });
            f.Close();
            Assert.False(offered);
        }
    }
}
