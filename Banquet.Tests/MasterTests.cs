/*
 * Drives the master screens the way a user would: rows are typed into their grids, saved, and then
 * read back from the database or from the lists and menu tree on the billing form. Enter returns
 * the messages raised during a save, so a refused save can be checked by its text. Names carry a
 * per-run tag, so rows left by earlier runs never match the assertions. The billing checks prove
 * that the Status column on each master decides what billing offers.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Banquet.Tests
{
    [Collection("db")]
    public class MasterTests
    {
        /// <summary>
        /// Ticks modulo 1000000 give a six-digit suffix that changes between runs, so names stay
        /// unique without any cleanup.
        /// </summary>
        static readonly string tag = "mst" + DateTime.Now.Ticks % 1000000;

        /// <summary>Shows the master, types the rows into its grid editors (one array per grid) and saves.</summary>
        static System.Collections.Generic.List<string> Enter(Main.frmMaster frm, params string[][] rows)
        {
            Ui.Run(() => frm.Show());
            var grids = Ui.Get<Main.MasterGrid[]>(frm, "grids");
            // The row arrays line up by position with the form's grids, and a null entry leaves
            // that grid untouched; each array holds column names and values in pairs.
            for (int i = 0; i < rows.Length; i++)
                if (rows[i] != null) DialogTests.Add(grids[i], rows[i]);
            // The messages returned here are what a refused save reports; the form is closed in
            // either case.
            var messages = Ui.Run(() => Ui.Call(frm, "btnSave_Click"));
            frm.Close();
            return messages;
        }

        static string Code(string sql, string name) { return Ui.Scalar(sql, name).ToString(); }

        /// <summary>The values of a frmBilling list, after opening the form.</summary>
        static string[] BillingList(string combo, string column)
        {
            var frm = new frmBilling();
            Ui.Run(() => frm.Show());
            // The list values are read from the combo's bound DataTable, not from its visible
            // items.
            var list = ((DataTable)Ui.Get<ComboBox>(frm, combo).DataSource).Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
            frm.Close();
            return list;
        }

        [Fact]
        public void VenuesAreSavedAndAnInactiveOneIsLeftOutOfBilling()
        {
            // An empty message list means the save was accepted.
            Assert.Empty(Enter(new frmVenueMaster(), new[] { "V_Name", tag + " hall", "V_Rate", "5000", "Status", "Active" }));
            Enter(new frmVenueMaster(), new[] { "V_Name", tag + " lawn", "Status", "Inactive" });
            Assert.Equal(5000.0, Convert.ToDouble(Ui.Scalar("select V_Rate from POS_BNQ_VENUE_MST where V_Name=@p0", tag + " hall")));
            var venues = BillingList("cbovenue", "V_Name");
            Assert.Contains(tag + " hall", venues);
            Assert.DoesNotContain(tag + " lawn", venues);
        }

        [Fact]
        public void InactiveFunctionIsLeftOutOfBilling()
        {
            Enter(new frmfunctionmaster(), new[] { "F_Name", tag + " party", "Status", "Active" });
            Enter(new frmfunctionmaster(), new[] { "F_Name", tag + " old", "Status", "Inactive" });
            var functions = BillingList("cbofunction", "F_Name");
            Assert.Contains(tag + " party", functions);
            Assert.DoesNotContain(tag + " old", functions);
        }

        [Fact]
        public void AccessoriesAndOpenItemsAreSavedOnOneScreenAndInactiveOnesLeftOut()
        {
            // frmassessries edits two grids, accessories first and open items second; the inactive
            // open item is stored as Status 'I'.
            Enter(new frmassessries(), new[] { "A_Name", tag + " mic", "A_Rate", "300", "Status", "Active" }, new[] { "O_Name", tag + " cake", "Status", "Inactive" });
            Assert.Contains(tag + " mic", BillingList("cboaccessories", "A_Name"));
            Assert.Equal("I", Ui.Scalar("select Status from POS_BNQ_OPEN_MST where O_Name=@p0", tag + " cake"));
            // The open-item list is read through the column name "o_Name", in lower case.
            Assert.DoesNotContain(tag + " cake", BillingList("cboopenitem", "o_Name"));
        }

        [Fact]
        public void MenuFillsTheBillingMenuTreeInOrder()
        {
            // Sweets is entered first but gets order 2, so the tree has to sort by G_Order and not
            // by insert order.
            Enter(new frmMenuType(), new[] { "G_Name", tag + " Sweets", "G_Order", "2", "Status", "Active" }, null, null, null);
            Enter(new frmMenuType(), new[] { "G_Name", tag + " Starters", "G_Order", "1", "Status", "Active" });
            // Categories go into the second grid and point to their group by name.
            Enter(new frmMenuType(), null, new[] { "C_Name", tag + " Hot", "C_Group", tag + " Starters", "C_Order", "1", "Status", "Active" });
            Enter(new frmMenuType(), null, new[] { "C_Name", tag + " Cold", "C_Group", tag + " Sweets", "C_Order", "1", "Status", "Active" });
            // Soup is entered before Tikka but gets I_Order 2, so Tikka must come first under Hot.
            Enter(new frmMenuType(), null, null, new[] { "I_Name", tag + " Soup", "Category", tag + " Hot", "I_Order", "2", "Status", "Active" });
            Enter(new frmMenuType(), null, null, new[] { "I_Name", tag + " Tikka", "Category", tag + " Hot", "I_Order", "1", "Status", "Active" });
            Enter(new frmMenuType(), null, null, new[] { "I_Name", tag + " Kulfi", "Category", tag + " Cold", "I_Order", "1", "Status", "Active" });
            foreach (string item in new[] { "Soup", "Tikka", "Kulfi" })
                Enter(new frmMenuType(), null, null, null, new[] { "Name", tag + " Gold", "Itemcode", tag + " " + item, "Status", "Active" });
            var frm = new frmBilling();
            Ui.Run(() => frm.Show());
            // Setting SelectedValue on cbomenu is what builds the tree for that menu.
            Ui.Run(() => Ui.Get<ComboBox>(frm, "cbomenu").SelectedValue = tag + " Gold");
            var tree = Ui.Get<TreeView>(frm, "treeView1");
            // The tree is flattened to "group:category=item/item;..." so that its order and
            // nesting can be checked with one string comparison.
            string shape = string.Join(";", tree.Nodes.Cast<TreeNode>().Select(g => g.Text + ":" + string.Join(",", g.Nodes.Cast<TreeNode>()
                .Select(c => c.Text + "=" + string.Join("/", c.Nodes.Cast<TreeNode>().Select(i => i.Text))))));
            frm.Close();
            string t = tag + " ";
            Assert.Equal(t + "Starters:" + t + "Hot=" + t + "Tikka/" + t + "Soup;" + t + "Sweets:" + t + "Cold=" + t + "Kulfi", shape);
        }

        [Fact]
        public void GuestIsFoundByBillingGuestHelpAndFindguestname()
        {
            // Guests saved from frmGuestMaster get Flag 'B'.
            Enter(new frmGuestMaster(), new[] { "GuestName", tag + " Meera", "Phone", "98450", "DOB", "17/05/1990" });
            string id = Code("select ID from POS_Guest where GuestName=@p0 and Flag='B'", tag + " Meera");
            Assert.Equal(tag + " Meera", global.findguestname(id));
            var frm = new frmBilling();
            Ui.Run(() => frm.Show());
            // The guest help dialog is answered by typing the name into its search box and
            // pressing OK; the billing form should then show both the ID and the name.
            Ui.Run(() => Ui.Call(frm, "btnguesthelp_Click"), f =>
            {
                Ui.Get<TextBox>(f, "txtSearch").Text = tag + " Meera";
                Ui.Call(f, "btnOK_Click");
            });
            Assert.Equal(id, Ui.Get<TextBox>(frm, "txtGuestID").Text);
            Assert.Equal(tag + " Meera", Ui.Get<Label>(frm, "lblGuestName").Text);
            frm.Close();
        }

        [Fact]
        public void CompanyIsSavedAsFlagC()
        {
            // The same POS_Guest table is used, but frmCompanyMaster saves with Flag 'C'.
            Enter(new frmCompanyMaster(), new[] { "GuestName", tag + " Acme", "GSTIN_NO", "29ABC" });
            string id = Code("select ID from POS_Guest where GuestName=@p0 and Flag='C'", tag + " Acme");
            Assert.Equal(tag + " Acme", global.findcompanyname(id));
        }

        [Fact]
        public void GuestWithoutNameIsRefused()
        {
            // The phone number is set to the tag, so a refused save can be proved by counting rows
            // with that phone.
            var messages = Enter(new frmGuestMaster(), new[] { "GuestName", "", "Phone", tag });
            Assert.Equal(new[] { "Enter Guest" }, messages);
            Assert.Equal(0L, Convert.ToInt64(Ui.Scalar("select count(*) from POS_Guest where Phone=@p0", tag)));
        }
    }
}
