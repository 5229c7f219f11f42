/*
 * Drives the banquet billing screen the way a user would, by setting its controls and invoking its
 * button handlers, then checks both what the screen shows and what is written to the tables.
 * Masters seeds one set of master rows per test, Fill uses Pick and AddVenue to enter a complete
 * bill on an open form, and Save presses OK and cuts the reference number out of the saved-bill
 * message. Each test passes its own tag, so its codes never meet another test's rows in the shared
 * database. The "db" collection keeps these tests from running in parallel with the other classes
 * that share it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Banquet.Tests
{
    [Collection("db")]
    public class BillingTests
    {
        /// <summary>
        /// Masters for tag: function, menu, two venues, an accessory, an open item, and a tax
        /// structure with an exclusive 9%, an inclusive 9% and a 10% line on the first line's tax.
        /// </summary>
        static void Masters(string tag)
        {
            // Every key is a letter prefix plus the tag, which is how the tests refer to F+tag,
            // V1+tag, A+tag, O+tag and T+tag; the @p placeholders take the trailing arguments in
            // order.
            Ui.Sql("insert into POS_BNQ_FUNCTION_MST(F_Code,F_Name) values (@p0,@p1)", "F" + tag, "Wedding " + tag);
            Ui.Sql("insert into POS_BNQ_MENU_MST(Name,Itemcode) values (@p0,'X')", "Menu " + tag);
            Ui.Sql("insert into POS_BNQ_VENUE_MST(V_Code,V_Name,V_Rate) values (@p0,@p1,5000),(@p2,@p3,3000)", "V1" + tag, "Hall " + tag, "V2" + tag, "Lawn " + tag);
            Ui.Sql("insert into POS_BNQ_ACC_MST(A_Code,A_Name,A_Rate) values (@p0,@p1,100)", "A" + tag, "Chair " + tag);
            Ui.Sql("insert into POS_BNQ_OPEN_MST(O_Code,O_Name,O_Rate) values (@p0,@p1,50)", "O" + tag, "Flowers " + tag);
            Ui.Sql("insert into POS_TAXCODE(ID,TaxName) values (@p0,@p1),(@p2,@p3),(@p4,@p5)", "C" + tag, "CGST " + tag, "S" + tag, "SGST " + tag, "X" + tag, "CESS " + tag);
            Ui.Sql("insert into POS_Taxstru(ID,TaxStruName,Modules) values (@p0,@p1,'E')", "T" + tag, "GST " + tag);
            // With these three lines, 4561.93 of CGST yields 456.19 of CESS (10%), as
            // BillIsCalculatedAndSavedAsShown checks.
            Ui.Sql("insert into POS_TaxstruTrn(taxstrucode,TaxSrNo,TaxCode,factor,CalcType,TaxOn,taxNo) values (@p0,1,@p1,9,'E','Val',null),(@p0,2,@p2,9,'I','Val',null),(@p0,3,@p3,10,'E','Dep',1)",
                "T" + tag, "C" + tag, "S" + tag, "X" + tag);
            // The guest is flagged 'B', and its ID is what Fill types into txtGuestID.
            Ui.Sql("insert into POS_Guest(ID,GuestName,Flag) values (@p0,@p1,'B')", "G" + tag, "Guest " + tag);
        }

        static frmBilling Open()
        {
            var f = new frmBilling();
            // Showing the form must produce no message, or the test fails here.
            Assert.Empty(Ui.Run(f.Show));
            return f;
        }

        /// <summary>Picks the item of that value as a user does (under Mono, picking the item already selected changes nothing).</summary>
        static void Pick(frmBilling f, string combo, string value)
        {
            var c = Ui.Get<ComboBox>(f, combo);
            // FindIndex gives -1 when no row's ValueMember value matches, which leaves the combo
            // with no selection instead of throwing.
            c.SelectedIndex = c.Items.Cast<DataRowView>().ToList().FindIndex(r => r[c.ValueMember].ToString() == value);
        }

        /// <summary>Clicks the Delete button of a grid's line.</summary>
        static void Delete(frmBilling f, string grid, string column, int row)
        {
            var g = Ui.Get<DataGridView>(f, grid);
            // OnCellContentClick gets the Delete column's index and the row, so the form's own
            // handling of that click runs instead of the test removing the row itself.
            Ui.Call(g, "OnCellContentClick", new DataGridViewCellEventArgs(g.Columns[column].Index, row));
        }

        static void AddVenue(frmBilling f, string tag, string venue, string rate, string pax, string paxRate)
        {
            Pick(f, "cbovenue", venue + tag);
            Ui.Get<TextBox>(f, "txtVenueRate").Text = rate;
            Pick(f, "cbovenuetax", "T" + tag);
            Ui.Get<TextBox>(f, "txtnofpax").Text = pax;
            Ui.Get<TextBox>(f, "txtpaxcharge").Text = paxRate;
            Pick(f, "cbopaxtax", "T" + tag);
            // The 10:00 to 14:00 slot keeps the end after the start, and Add must then raise no
            // message.
            Ui.Get<DateTimePicker>(f, "dtpfromtime").Value = DateTime.Today.AddHours(10);
            Ui.Get<DateTimePicker>(f, "dtptotime").Value = DateTime.Today.AddHours(14);
            Assert.Empty(Ui.Run(() => Ui.Call(f, "btnadd_Click")));
        }

        /// <summary>
        /// Enters a whole bill: Hall at 5000 with 100 pax at 450, Lawn at 3000 with 50 pax at 200,
        /// two chairs at 100 and one open item at 50, all on the tagged tax structure. Before
        /// discounts this is 8000 + 55000 + 200 + 50 = 63250.
        /// </summary>
        static void Fill(frmBilling f, string tag)
        {
            Ui.Get<TextBox>(f, "txtGuestID").Text = "G" + tag;
            Pick(f, "cbofunction", "F" + tag);
            // The menu combo is matched on the menu name itself, since that is the value this
            // master is picked by.
            Pick(f, "cbomenu", "Menu " + tag);
            AddVenue(f, tag, "V1", "5000", "100", "450");
            AddVenue(f, tag, "V2", "3000", "50", "200");
            Pick(f, "cboaccessories", "A" + tag);
            Ui.Get<TextBox>(f, "txtaccqty").Text = "2";
            Ui.Get<TextBox>(f, "txtaccrate").Text = "100";
            Pick(f, "cboacctax", "T" + tag);
            Assert.Empty(Ui.Run(() => Ui.Call(f, "btnaccadd_Click")));
            Pick(f, "cboopenitem", "O" + tag);
            Ui.Get<TextBox>(f, "txtopenqty").Text = "1";
            Ui.Get<TextBox>(f, "txtopenrate").Text = "50";
            Pick(f, "cboopentax", "T" + tag);
            Assert.Empty(Ui.Run(() => Ui.Call(f, "btnopenadd_Click")));
        }

        static string Save(frmBilling f)
        {
            // Keeps the one message with the saved prefix. If there is none, the assertion prints
            // every message joined by " | ". The text after the prefix is the bill number.
            var msgs = Ui.Run(() => Ui.Call(f, "btnok_Click"));
            string saved = msgs.SingleOrDefault(m => m.StartsWith("Bill Saved with Reference No. "));
            Assert.True(saved != null, string.Join(" | ", msgs));
            return saved.Substring("Bill Saved with Reference No. ".Length);
        }

        [Fact]
        public void BillIsCalculatedAndSavedAsShown()
        {
            Masters("b1");
            // The culture is kept here and put back in finally, so en-US does not carry over to
            // later tests on this thread.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // a month-first machine reads the grid's 21/05/2031 back as the 21st of May
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                var f = Open();
                // The number shown before saving is the one Save must report.
                string billNo = Ui.Get<Label>(f, "lblBillNo").Text;
                Ui.Get<DateTimePicker>(f, "dtpfundate").Value = new DateTime(2031, 5, 21);
                Fill(f, "b1");
                // 10% off venue rent is 10% of 8000 = 800, and 5% off pax is 5% of 55000 = 2750;
                // together they are the 3550 checked in Discount.
                Ui.Get<TextBox>(f, "txtvenediscper").Text = "10";
                Ui.Get<TextBox>(f, "txtpaxdiscper").Text = "5";
                Assert.Empty(Ui.Run(() => Ui.Call(f, "btnRecalculate_Click")));
                // 63250 sub total; CGST 4561.93 and CESS 456.19 are added, SGST is inclusive.
                Assert.Equal("68268.00", Ui.Get<Label>(f, "lblGrandtotal").Text);
                // The figures fit 55250 of pax, chairs and open item taxed. Dividing by 1.09 to
                // take out the inclusive SGST gives 50688.07, 9% of that is 4561.93, and 10% of
                // 4561.93 is 456.19. Then 63250 + 4561.93 + 456.19 = 68268.12, shown as 68268.00.
                // The grid is keyed by its first cell, and the new-row placeholder is skipped.
                var shown = Ui.Get<DataGridView>(f, "grdsubtotal").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .ToDictionary(r => r.Cells[0].Value.ToString(), r => r.Cells[1].Value.ToString());
                Assert.Equal("63250.00", shown["Sub Total"]);
                Assert.Equal("4561.93", shown["CGST b1"]);
                Assert.Equal("0.00", shown["SGST b1"]);
                Assert.Equal("456.19", shown["CESS b1"]);

                // Saving must report the number shown before; the header row must then carry type
                // B and the guest, function and menu entered.
                Assert.Equal(billNo, Save(f));
                DataRow h = Ui.Sql("select * from POS_BNQ_TRAN where REF_NO=@p0", billNo).Rows[0];
                Assert.Equal("B", h["TRN_TYP"]);
                Assert.Equal("Gb1", h["GuestID"]);
                Assert.Equal("Fb1", h["FUN_Code"]);
                Assert.Equal("Menu b1", h["Menu"]);
                // The saved total equals the grand total and is not reduced by the 3550, which is
                // stored separately in Discount.
                Assert.Equal(68268.0, Convert.ToDouble(h["Total"]));
                Assert.Equal(800 + 2750, Convert.ToDouble(h["Discount"]), 6);
                // Both venue lines carry the picked function date, matched here as 2031-05-21.
                Assert.Equal(2L, Convert.ToInt64(Ui.Scalar("select count(*) from POS_BNQ_VENUE_TRN where refno=@p0 and flag='B' and FUN_DAT='2031-05-21'", billNo)));
                // The pax discount percent is stored on the venue lines.
                Assert.Equal(5.0, Convert.ToDouble(Ui.Scalar("select max(Pax_Disc) from POS_BNQ_VENUE_TRN where refno=@p0", billNo)));
                Assert.Equal(2, Convert.ToInt32(Ui.Scalar("select QTY from POS_BNQ_ACC_TRN where refno=@p0 and FLAG='B'", billNo)));
                Assert.Equal(50.0, Convert.ToDouble(Ui.Scalar("select Rate from POS_BNQ_OPEN_TRN where refno=@p0 and FLAG='B'", billNo)));
                var taxes = Ui.Sql("select TAXCODE,TaxAmt from POS_BNQ_TAX_TRN where Bill_No=@p0", billNo).Rows.Cast<DataRow>()
                    .ToDictionary(r => r[0].ToString(), r => Convert.ToDouble(r[1]));
                Assert.Equal(4561.93, taxes["Cb1"], 6);
                // SGST is saved at 4561.93 even though the grid showed it as 0.00 for being
                // inclusive.
                Assert.Equal(4561.93, taxes["Sb1"], 6);
                Assert.Equal(456.19, taxes["Xb1"], 6);
                // After a save, both the config row and the screen move on to GenNextNumber of the
                // saved number, and both temporary tables are left empty.
                Assert.Equal(global.GenNextNumber(billNo), Ui.Scalar("select Bill_No from POS_BNQ_Config"));
                Assert.Equal(global.GenNextNumber(billNo), Ui.Get<Label>(f, "lblBillNo").Text);
                Assert.Equal(0L, Convert.ToInt64(Ui.Scalar("select count(*) from POS_BNQ_TMP_VENUE_MST")) + Convert.ToInt64(Ui.Scalar("select count(*) from POS_BNQ_TMP_OTHER_MST")));
                f.Close();
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void DeletedLinesAreLeftOutOfTheTotalAndTheSave()
        {
            Masters("b5");
            var f = Open();
            Fill(f, "b5");
            AddVenue(f, "b5", "V2", "3000", "50", "200"); // the venue just added, picked again
            // Row 0 is the Hall line, so only the two Lawn lines stay; the accessory and open item
            // lines are removed too.
            Delete(f, "grdvenue", "coldel", 0);
            Delete(f, "grdacc", "Accdel", 0);
            Delete(f, "grdopen", "opendel", 0);
            Assert.Empty(Ui.Run(() => Ui.Call(f, "btnRecalculate_Click")));
            // the two Lawn lines: 2 x (3000 + 50 x 200) = 26000; on the 20000 of pax, less its inclusive SGST, CGST 1651.38 and CESS 165.14
            Assert.Equal("27817.00", Ui.Get<Label>(f, "lblGrandtotal").Text);
            string billNo = Save(f);
            // string_agg of the venue codes shows both Lawn lines saved, the repeated one
            // included.
            Assert.Equal("V2b5,V2b5", Ui.Scalar("select string_agg(venue, ',') from POS_BNQ_VENUE_TRN where refno=@p0", billNo));
            Assert.Equal(0L, Convert.ToInt64(Ui.Scalar("select (select count(*) from POS_BNQ_ACC_TRN where refno=@p0) + (select count(*) from POS_BNQ_OPEN_TRN where refno=@p0)", billNo)));
            f.Close();
        }

        [Fact]
        public void ScreenLiesWithinTheMainWindowsArea()
        {
            var f = Open();
            // Only the form's direct child controls are checked, each against the width the main
            // window reports.
            Assert.All(f.Controls.Cast<Control>(), c => Assert.True(c.Right <= global.objmain.Get_Mdi_width(), c.Name + " ends at " + c.Right));
            f.Close();
        }

        [Fact]
        public void SaveNeedsFunctionAndAddNeedsVenue()
        {
            Masters("b2");
            var f = Open();
            // With nothing picked, Add is refused for the venue. With a menu but no function, OK
            // is refused, and no header with that menu is written.
            Assert.Equal(new[] { "Select Venue" }, Ui.Run(() => Ui.Call(f, "btnadd_Click")));
            Pick(f, "cbomenu", "Menu b2");
            Assert.Equal(new[] { "Select Function Type" }, Ui.Run(() => Ui.Call(f, "btnok_Click")));
            Assert.Equal(0L, Convert.ToInt64(Ui.Scalar("select count(*) from POS_BNQ_TRAN where Menu='Menu b2'")));
            f.Close();
        }

        [Fact]
        public void BillFromReservationMarksItBilled()
        {
            Masters("b3");
            // A reservation (type R, status O) with one venue line is written straight to the
            // tables for the form to load.
            Ui.Sql("insert into POS_BNQ_TRAN(REF_NO,TRN_TYP,DT,GuestID,FUN_Code,Menu,STS) values ('RSb3','R','2024-03-05','Gb3','Fb3','Menu b3','O')");
            Ui.Sql("insert into POS_BNQ_VENUE_TRN(refno,flag,venue,FUN_DAT,From_Time,To_Time,Rate,Tax_Stru,Pax,Pax_Charge,Pax_TaxStr) values ('RSb3','R','V1b3','2024-03-05','10:00','14:00',5000,'Tb3',10,100,'Tb3')");
            var f = Open();
            // Setting the reservation label and calling fillfpdetail loads it; the guest name
            // shows the load worked.
            Ui.Get<Label>(f, "lblResNo").Text = "RSb3";
            Ui.Call(f, "fillfpdetail");
            Assert.Equal("Guest b3", Ui.Get<Label>(f, "lblGuestName").Text);
            string billNo = Save(f);
            // The bill records the reservation in resno, and the reservation's STS and status both
            // become B. The label is cleared after the save.
            Assert.Equal("RSb3", Ui.Scalar("select resno from POS_BNQ_TRAN where REF_NO=@p0", billNo));
            DataRow r = Ui.Sql("select STS,status from POS_BNQ_TRAN where REF_NO='RSb3'").Rows[0];
            Assert.Equal("B", r["STS"]);
            Assert.Equal("B", r["status"]);
            Assert.Equal("", Ui.Get<Label>(f, "lblResNo").Text);
            f.Close();
        }

        [Fact]
        public void LoadedBillIsUpdatedAndTheNextBillIsNewWithTheSameFunctionPickedAgain()
        {
            Masters("b4");
            var f = Open();
            Fill(f, "b4");
            string billNo = Save(f);
            // Putting the saved number in the label and calling fillbilldetail reloads the bill.
            // Removing the first grid row then drops one venue line.
            Ui.Get<Label>(f, "lblBillNo").Text = billNo;
            Ui.Call(f, "fillbilldetail");
            Assert.Equal(2, Ui.Get<DataGridView>(f, "grdvenue").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            Ui.Get<DataGridView>(f, "grdvenue").Rows.RemoveAt(0);
            // The config now holds the next bill number. Re-saving a loaded bill keeps its own
            // number and must leave this value unchanged.
            string next = (string)Ui.Scalar("select Bill_No from POS_BNQ_Config");
            Assert.Equal(billNo, Save(f));
            Assert.Equal(1L, Convert.ToInt64(Ui.Scalar("select count(*) from POS_BNQ_VENUE_TRN where refno=@p0 and flag='B'", billNo)));
            Assert.Equal(1L, Convert.ToInt64(Ui.Scalar("select count(*) from POS_BNQ_ACC_TRN where refno=@p0", billNo)));
            Assert.Equal(next, Ui.Scalar("select Bill_No from POS_BNQ_Config"));

            Fill(f, "b4"); // the same function and menu picked again
            // Saving the refilled form makes a new bill under that next number, with both venue
            // lines and the function.
            Assert.Equal(next, Save(f));
            Assert.Equal(2L, Convert.ToInt64(Ui.Scalar("select count(*) from POS_BNQ_VENUE_TRN where refno=@p0", next)));
            Assert.Equal("Fb4", Ui.Scalar("select FUN_Code from POS_BNQ_TRAN where REF_NO=@p0", next));
            f.Close();
        }
    }
}
