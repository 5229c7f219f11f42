/*
 * Enters, saves and reloads prospectuses (frmenquary) and bookings (frmBooking) through their
 * screens, then loads a booking into a bill. The constructor creates fresh masters with generated
 * keys and a per-test suffix, so every test works on its own venues, guest and tax structure. Fill
 * and AddVenue type a document onto an open form. Save presses OK and returns the number from its
 * single message, and Pick answers a document help list by choosing a row by its number. Counts of
 * line rows by reference number and flag check what was written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Banquet.Tests
{
    /// <summary>Function prospectus and event booking screens, entered and loaded as a user does.</summary>
    [Collection("db")]
    public class DocumentTests
    {
        /// <summary>
        /// A new suffix for each test instance keeps master names from clashing with rows left by
        /// earlier tests.
        /// </summary>
        readonly string suffix = Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly string tax, hall, lawn, func, menu, guest, acc, item;

        public DocumentTests(DbFixture db)
        {
            // Each master is inserted with RETURNING and its generated key is kept. Venues, chair
            // and cake all use this one tax structure.
            tax = Key("insert into pos_taxstru(taxstruname) values(@p0) returning id", "tax" + suffix);
            hall = Key("insert into pos_bnq_venue_mst(v_name, v_rate, taxstru) values(@p0, 5000, @p1) returning v_code", "hall" + suffix, tax);
            lawn = Key("insert into pos_bnq_venue_mst(v_name, v_rate, taxstru) values(@p0, 3000, @p1) returning v_code", "lawn" + suffix, tax);
            func = Key("insert into pos_bnq_function_mst(f_name) values(@p0) returning f_code", "wedding" + suffix);
            menu = Key("insert into pos_bnq_menu_mst(name, itemcode) values(@p0, 'x') returning name", "menu" + suffix);
            guest = Key("insert into pos_guest(guestname) values(@p0) returning id", "guest" + suffix);
            // Fill types only quantities for these items, so the 150 and 80 rates reach the lines
            // from these master rows.
            acc = Key("insert into pos_bnq_acc_mst(a_name, a_rate, taxstru) values(@p0, 150, @p1) returning a_code", "chair" + suffix, tax);
            item = Key("insert into pos_bnq_open_mst(o_name, o_rate, taxstru) values(@p0, 80, @p1) returning o_code", "cake" + suffix, tax);
        }

        static string Key(string sql, params object[] args) { return Ui.Scalar(sql, args).ToString(); }

        static T Open<T>() where T : Form, new()
        {
            T f = new T();
            Assert.Empty(Ui.Run(f.Show));
            return f;
        }

        static TC Get<TC>(Form f, string name) { return Ui.Get<TC>(f, name); }

        /// <summary>Header, two venue lines, an accessory and an open item, as typed on the screen.</summary>
        void Fill(frmenquary f, string status, bool functionAndMenu = true)
        {
            Get<TextBox>(f, "txtGuestID").Text = guest;
            if (functionAndMenu)
            {
                Get<ComboBox>(f, "cbofunction").SelectedValue = func;
                Get<ComboBox>(f, "cbomenu").SelectedValue = menu;
            }
            // Status is picked by its shown text; the prospectus test sees Tentative saved as T.
            Get<ComboBox>(f, "cbostatus").SelectedItem = status;
            // Two venue lines, starting at 10:00 and 18:00 and each four hours long.
            AddVenue(f, hall, 10);
            AddVenue(f, lawn, 18);
            Get<ComboBox>(f, "cboaccessories").SelectedValue = acc;
            Get<TextBox>(f, "txtaccqty").Text = "3";
            Get<ComboBox>(f, "cboopenitem").SelectedValue = item;
            Get<TextBox>(f, "txtopenqty").Text = "2";
            // No rate is typed, so the chair line comes to 3 x 150 = 450, the value checked after
            // reloading.
            Assert.Empty(Ui.Run(() => { Ui.Call(f, "btnaccadd_Click"); Ui.Call(f, "btnopenadd_Click"); }));
        }

        void AddVenue(frmenquary f, string venue, int hour)
        {
            Get<ComboBox>(f, "cbovenue").SelectedValue = venue;
            Get<TextBox>(f, "txtnofpax").Text = "120";
            Get<TextBox>(f, "txtpaxcharge").Text = "450";
            Get<ComboBox>(f, "cbopaxtax").SelectedValue = tax;
            Get<DateTimePicker>(f, "dtpfromtime").Value = DateTime.Today.AddHours(hour);
            Get<DateTimePicker>(f, "dtptotime").Value = DateTime.Today.AddHours(hour + 4);
            Assert.Empty(Ui.Run(() => Ui.Call(f, "btnadd_Click")));
        }

        static string Save(Form f)
        {
            List<string> messages = Ui.Run(() => Ui.Call(f, "btnok_Click"));
            // Assert.Single fails unless exactly one message appears.
            string saved = Assert.Single(messages);
            Assert.StartsWith("Saved with Reference No. ", saved);
            return saved.Substring("Saved with Reference No. ".Length);
        }

        /// <summary>Answers the pick list by choosing the row of the given number.</summary>
        static Action<Form> Pick(string no)
        {
            return f =>
            {
                DataGridView grid = Get<DataGridView>(f, "grdHelp");
                // The row is found by its first cell, the document number; First throws if that
                // number is not listed.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == no).Cells[0];
                Ui.Call(f, "btnOK_Click");
            };
        }

        static int Count(string table, string no, string flag)
        {
            // table is joined into the SQL text, while the reference number and flag go in as
            // parameters.
            return Convert.ToInt32(Ui.Scalar("select count(*) from " + table + " where refno=@p0 and flag=@p1", no, flag));
        }

        [Fact]
        public void ProspectusEnteredOnScreenIsSavedWithItsLinesAndLoadsAgain()
        {
            frmenquary f = Open<frmenquary>();
            Fill(f, "Tentative");
            string no = Save(f);
            // After a save the screen is cleared: guest blank, no function, and the venue grid
            // down to its single new-row line.
            Assert.Equal("", Get<TextBox>(f, "txtGuestID").Text);
            Assert.Equal(-1, Get<ComboBox>(f, "cbofunction").SelectedIndex);
            Assert.Equal(1, Get<DataGridView>(f, "grdvenue").Rows.Count);
            var head = Ui.Sql("select trn_typ, sts, guestid, fun_code, menu from pos_bnq_tran where ref_no=@p0", no).Rows[0];
            // The header carries type E and status T for Tentative, with the generated guest,
            // function and menu keys.
            Assert.Equal(new object[] { "E", "T", guest, func, menu }, head.ItemArray);
            Assert.Equal(2, Count("pos_bnq_venue_trn", no, "E"));
            Assert.Equal(tax, Ui.Scalar("select tax_stru from pos_bnq_open_trn where refno=@p0 and flag='E'", no));

            Ui.Run(() => Ui.Call(f, "btnDocHelp_Click"), Pick(no));
            Assert.Equal(no, Get<Label>(f, "lblDocNo").Text);
            Assert.Equal("guest" + suffix, Get<Label>(f, "lblGuestName").Text);
            Assert.Equal("Tentative", Get<ComboBox>(f, "cbostatus").Text);
            // Three rows after loading: the two venue lines plus the grid's new row. 450.00 is 3
            // chairs at 150.
            Assert.Equal(3, Get<DataGridView>(f, "grdvenue").Rows.Count);
            Assert.Equal("450.00", Get<DataGridView>(f, "grdacc").Rows[0].Cells[3].Value);
            f.Dispose();
        }

        [Fact]
        public void BookingSavedAgainKeepsItsNumberAndReplacesItsLinesAndNotes()
        {
            frmBooking f = Open<frmBooking>();
            Fill(f, "Confirm");
            Get<TextBox>(f, "txtnote1").Text = "stage decor";
            string no = Save(f);
            Assert.Equal("stage decor", Ui.Scalar("select note1 from pos_bnq_res_note where ref_no=@p0", no));
            // The next reservation number is read now, so the re-save can be shown not to use one
            // up.
            string next = global.FindNextRefNo("Res_No");

            Ui.Run(() => Ui.Call(f, "btnDocHelp_Click"), Pick(no));
            Assert.Equal("stage decor", Get<TextBox>(f, "txtnote1").Text);
            Get<TextBox>(f, "txtnote1").Text = "no decor";
            // Adding a 07:00 venue to the loaded booking makes three lines. Three saved rows, not
            // five, means the old lines were replaced.
            AddVenue(f, hall, 7);
            Assert.Equal(no, Save(f));
            Assert.Equal(next, global.FindNextRefNo("Res_No"));
            Assert.Equal(3, Count("pos_bnq_venue_trn", no, "R"));
            Assert.Equal(1, Count("pos_bnq_acc_trn", no, "R"));
            // string_agg returns only the new note, so the old note row was replaced too.
            Assert.Equal("no decor", Ui.Scalar("select string_agg(note1, ',') from pos_bnq_res_note where ref_no=@p0", no));
            f.Dispose();
        }

        [Fact]
        public void BookingIsLoadedIntoABillAndMarkedBilled()
        {
            frmBooking f = Open<frmBooking>();
            // Day equal to month: frmBilling.btnok_Click reads its dd/MM/yyyy cells in the current culture.
            Get<DateTimePicker>(f, "dtpfundate").Value = new DateTime(DateTime.Today.Year + 1, 3, 3);
            Fill(f, "Confirm");
            string no = Save(f);
            f.Dispose();

            frmBilling bill = new frmBilling();
            Ui.Run(bill.Show);
            // The booking is loaded through the reservation help; its two venue lines plus the new
            // row make three grid rows.
            Ui.Run(() => Ui.Call(bill, "btnreshelp_Click"), Pick(no));
            Assert.Equal(3, Get<DataGridView>(bill, "grdvenue").Rows.Count);
            List<string> messages = Ui.Run(() => Ui.Call(bill, "btnok_Click"));
            Assert.StartsWith("Bill Saved with Reference No. ", messages[0]);
            Assert.Equal("B", Ui.Scalar("select sts from pos_bnq_tran where ref_no=@p0", no));
            // The bill's own venue lines (flag B) are found through its resno, which points at the
            // booking.
            Assert.Equal(2, Convert.ToInt32(Ui.Scalar("select count(*) from pos_bnq_venue_trn v join pos_bnq_tran t on t.ref_no=v.refno and v.flag='B' where t.resno=@p0", no)));
            bill.Dispose();
        }

        [Fact]
        public void SaveWithAMissingFieldIsRefused()
        {
            frmenquary f = Open<frmenquary>();
            // Filled without function and menu, OK names the first field not set, then the next
            // one once the function is set.
            Fill(f, "Confirm", false);
            Assert.Equal(new[] { "Select Function Type" }, Ui.Run(() => Ui.Call(f, "btnok_Click")));
            Get<ComboBox>(f, "cbofunction").SelectedValue = func;
            Assert.Equal(new[] { "Select Menu Type" }, Ui.Run(() => Ui.Call(f, "btnok_Click")));
            // The guest belongs to this test alone, so zero headers for it means neither refused
            // save wrote anything.
            Assert.Equal(0, Convert.ToInt32(Ui.Scalar("select count(*) from pos_bnq_tran where guestid=@p0", guest)));
            f.Dispose();
        }

        [Fact]
        public void VenueLineEndingBeforeItStartsIsRefused()
        {
            frmenquary f = Open<frmenquary>();
            Get<ComboBox>(f, "cbovenue").SelectedValue = hall;
            Get<TextBox>(f, "txtnofpax").Text = "50";
            Get<TextBox>(f, "txtpaxcharge").Text = "300";
            Get<ComboBox>(f, "cbopaxtax").SelectedValue = tax;
            Get<DateTimePicker>(f, "dtpfromtime").Value = DateTime.Today.AddHours(20);
            // 20:00 to 09:00 on the same day ends before it starts.
            Get<DateTimePicker>(f, "dtptotime").Value = DateTime.Today.AddHours(9);
            Assert.Equal(new[] { "To Time must be Greater than From Time" }, Ui.Run(() => Ui.Call(f, "btnadd_Click")));
            // One row means only the new row is there, so the refused line was not added.
            Assert.Equal(1, Get<DataGridView>(f, "grdvenue").Rows.Count);
            f.Dispose();
        }
    }
}
