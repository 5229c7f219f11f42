/*
 * Exercises the shared dialogs reached through global.objmain: the two-column pick list, the
 * grid-based master editors, the settings screen and the billing screen's bill help. Each dialog
 * is modal, so the test starts it through Ui.Run and passes an answer that works the open form.
 * Answer wraps that answer so any exception is stored in a one-element array and the form is
 * always closed. Add enters a row in a master grid through the grid's own editing controls. Names
 * carry a tag taken from the clock, so rows from earlier runs are not matched.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Banquet.Tests
{
    [Collection("db")]
    public class DialogTests
    {
        /// <summary>
        /// Static, so every test in this class shares one tag: the last six digits of the clock
        /// ticks.
        /// </summary>
        static readonly string tag = "dlg" + DateTime.Now.Ticks % 1000000;

        /// <summary>
        /// Adds a row as a user does: shows the grid's tab, clicks into the grid and the screen's New
        /// button, then types each value into its cell or picks it in the cell's list by its shown name.
        /// </summary>
        internal static void Add(Main.MasterGrid g, params string[] nameValues)
        {
            // A grid on a tab page is brought forward by selecting its tab in the parent
            // TabControl.
            if (g.Parent is TabPage) ((TabControl)g.Parent.Parent).SelectedTab = (TabPage)g.Parent;
            g.Focus();
            Ui.Call(g.FindForm(), "btnNew_Click");
            // The row index is taken after New, so the values go into the row that New left
            // current.
            int row = g.CurrentCell.RowIndex;
            // nameValues must come in column-name and value pairs.
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                g.CurrentCell = g.Rows[row].Cells[nameValues[i]];
                g.BeginEdit(true);
                var list = g.EditingControl as ComboBox;
                // A list cell is matched on its shown text, and IndexOf gives -1 when no item
                // shows it, leaving nothing picked. Other cells get the value as typed text, and
                // EndEdit commits it.
                if (list != null) list.SelectedIndex = list.Items.Cast<object>().Select(list.GetItemText).ToList().IndexOf(nameValues[i + 1]);
                else g.EditingControl.Text = nameValues[i + 1];
                g.EndEdit();
            }
        }

        /// <summary>
        /// Runs answer on a modal form from its own message loop (so Ui.Run can close the message
        /// boxes it shows), keeps its exception for the test, then closes the form.
        /// </summary>
        internal static Action<Form> Answer(Action<Form> answer, Exception[] error)
        {
            // The array lets an exception out of a delegate that runs later. Close comes after the
            // try, so the form ends whether or not answer throws.
            return f => f.BeginInvoke((Action)(() => { try { answer(f); } catch (Exception ex) { error[0] = ex; } f.Close(); }));
        }

        static string Guest(string name)
        {
            // RETURNING ID hands back the key the database generated for the new guest.
            return Ui.Scalar("insert into POS_Guest(GuestName,Flag) values(@p0,'B') returning ID", name).ToString();
        }

        [Fact]
        public void PickListOpensWithItsHeadingsSearchNarrowsAndReturnsChosenKeyOrEmptyOnEsc()
        {
            // Two guests carry the tag and a third does not. So the full list holds more than two
            // rows, and the search must narrow it to exactly two.
            Guest(tag + " Anand");
            string bela = Guest(tag + " Bela");
            Guest("other " + DateTime.Now.Ticks);
            int all = 0, narrowed = 0;
            var err = new Exception[1];
            string picked = null, headings = null;
            Ui.Run(() => picked = global.objmain.Help_TwoColumn("POS_Guest", "ID", "GuestName", "Guest ID", "Guest Name", "Guest Help", 100, 100, "flag='B'"), Answer(f =>
            {
                var grid = Ui.Get<DataGridView>(f, "grdHelp");
                headings = grid.Columns[0].HeaderText + "|" + grid.Columns[1].HeaderText;
                all = grid.Rows.Count;
                // The search text is upper-cased while the names are not, so a count of 2 also
                // shows the search ignores case.
                Ui.Get<TextBox>(f, "txtSearch").Text = tag.ToUpper();
                narrowed = grid.Rows.Count;
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].Value.ToString().EndsWith("Bela")).Cells[0];
                Ui.Call(f, "btnOK_Click");
            }, err));
            Assert.Null(err[0]);
            Assert.Equal("Guest ID|Guest Name", headings);
            Assert.Equal(bela, picked);
            Assert.Equal(2, narrowed);
            Assert.True(all > 2);
            // Escape through ProcessDialogKey must return an empty string, not null.
            Ui.Run(() => picked = global.objmain.Help_TwoColumn("POS_Guest", "ID", "GuestName", "Guest ID", "Guest Name", "Guest Help", 100, 100, "flag='B'"),
                f => Ui.Call(f, "ProcessDialogKey", Keys.Escape));
            Assert.Equal("", picked);
        }

        [Fact]
        public void TaxStructureWithDependentLineIsAppliedByCalculateTax()
        {
            Ui.Sql("insert into POS_TAXCODE(TaxName) values(@p0),(@p1) returning ID", tag + " VAT", tag + " Cess");
            var err = new Exception[1];
            var msgs = Ui.Run(() => global.objmain.ShowTaxStructureMaster("E"), Answer(f =>
            {
                var grids = Ui.Get<Main.MasterGrid[]>(f, "grids");
                // The structure is saved first and then selected in grid 0, so the lines added in
                // grid 1 belong to it.
                Add(grids[0], "TaxStruName", tag + " stru");
                Ui.Call(f, "btnSave_Click");
                grids[0].CurrentCell = grids[0].Rows.Cast<DataGridViewRow>().First(r => (r.Cells[0].Value ?? "").ToString() == tag + " stru").Cells[0];
                Add(grids[1], "TaxSrNo", "1", "TaxCode", tag + " VAT", "Factor", "10", "CalcType", "Exclusive", "TaxOn", "Value");
                Add(grids[1], "TaxSrNo", "2", "TaxCode", tag + " Cess", "Factor", "50", "CalcType", "Exclusive", "TaxOn", "Tax of Sr No", "taxNo", "1");
                Ui.Call(f, "btnSave_Click");
            }, err));
            Assert.Null(err[0]);
            Assert.Empty(msgs);
            string stru = Ui.Scalar("select ID from POS_Taxstru where TaxStruName=@p0 and Modules='E'", tag + " stru").ToString();
            // Lines split on character 2 and fields on character 1. 10% of 1000 gives 100 of VAT,
            // and 50% of that 100 gives 50 of Cess; each amount appears in both of its line's last
            // two fields.
            string[] lines = global.objmain.CalculateTax(stru, "1000", "0", null).Split((char)2);
            Assert.Equal(new[] { tag + " VAT\u0001100\u0001100", tag + " Cess\u000150\u000150" }, lines);
        }

        [Fact]
        public void GridEditorRefusesRowWithoutName()
        {
            var err = new Exception[1];
            var messages = Ui.Run(() => global.objmain.showSettlementMaster(), Answer(f =>
            {
                var grid = Ui.Get<Main.MasterGrid[]>(f, "grids")[0];
                Add(grid, "Sett_Desc", tag + " card");
                // The blank-named row makes the whole save fail, so the valid row added first is
                // not written either.
                Add(grid, "Sett_Desc", " ");
                Ui.Call(f, "btnSave_Click");
            }, err));
            Assert.Null(err[0]);
            Assert.Contains("Enter Payment Mode", messages);
            Assert.Equal(0L, Convert.ToInt64(Ui.Scalar("select count(*) from POS_Settlement_Mst where Sett_Desc=@p0", tag + " card")));
        }

        [Fact]
        public void SettingSavesAChangedValueThatObjmainReadsBack()
        {
            // The current UID is kept and written back in finally, so the changed setting does not
            // stay for other tests.
            string uid = global.objmain.GetUID();
            try
            {
                Ui.Run(() => global.objmain.ShowConfig(null), f =>
                {
                    Ui.Get<System.Collections.Generic.Dictionary<string, Control>>(f, "inputs")["UID"].Text = tag;
                    Ui.Call(f, "btnSave_Click");
                });
                Assert.Equal(tag, global.objmain.GetUID());
            }
            finally
            {
                var cfg = global.objmain.GetConfig();
                cfg.AppSettings.Settings["UID"].Value = uid;
                cfg.Save();
            }
        }

        [Fact]
        public void BillingLoadsASavedBillThroughItsHelpAndUpdatesIt()
        {
            string guest = Guest(tag + " billguest");
            string func = Ui.Scalar("insert into POS_BNQ_FUNCTION_MST(F_Name) values(@p0) returning F_Code", tag + " wedding").ToString();
            Ui.Sql("insert into POS_BNQ_MENU_MST(Name,Itemcode) values(@p0,'x') returning Name", tag + " menu");
            string bill = tag + "B";
            // The bill is written directly with Remark1 'old', so the save below can be seen
            // replacing it.
            Ui.Sql("insert into POS_BNQ_TRAN(REF_NO,TRN_TYP,DT,GuestID,FUN_Code,Menu,Remark1) values(@p0,'B',now(),@p1,@p2,@p3,'old') returning REF_NO", bill, guest, func, tag + " menu");
            var frm = new frmBilling();
            Ui.Run(() => frm.Show());
            try
            {
                Ui.Run(() => Ui.Call(frm, "btnBillHelp_Click"), f =>
                {
                    // Searching by the bill number and pressing OK loads that bill into the
                    // billing form.
                    Ui.Get<TextBox>(f, "txtSearch").Text = bill;
                    Ui.Call(f, "btnOK_Click");
                });
                Assert.Equal(bill, Ui.Get<Label>(frm, "lblBillNo").Text);
                Assert.Equal(tag + " billguest", Ui.Get<Label>(frm, "lblGuestName").Text);
                Ui.Get<TextBox>(frm, "txtremark").Text = "changed";
                var messages = Ui.Run(() => Ui.Call(frm, "btnok_Click"));
                Assert.Contains("Bill Saved with Reference No. " + bill, messages);
                Assert.Equal("changed", Ui.Scalar("select Remark1 from POS_BNQ_TRAN where REF_NO=@p0 and TRN_TYP='B'", bill));
            }
            finally { frm.Close(); }
        }
    }
}
