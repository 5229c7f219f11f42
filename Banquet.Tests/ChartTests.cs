/*
 * Checks the month charts and the start screen against rows inserted for one fixed venue and date.
 * The constructor, which xUnit runs before every test, deletes and reinserts three documents on
 * that venue for 14 March 2031. Day14 opens a chart, moves it to March 2031 and returns the text
 * of that venue's day-14 cell. The expected text is the reference number and guest name of the
 * single document that chart should show.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Banquet.Tests
{
    [Collection("db")]
    public class ChartTests
    {
        /// <summary>A booking, a cancelled booking and a prospectus on one venue on 14 March 2031.</summary>
        public ChartTests()
        {
            Ui.Sql("delete from POS_BNQ_VENUE_MST where V_CODE='CHV1'");
            Ui.Sql("insert into POS_BNQ_VENUE_MST(V_CODE,V_Name) values('CHV1','Chart Venue')");
            Ui.Sql("delete from POS_Guest where ID='CHG2'");
            Ui.Sql("insert into POS_Guest(ID,GuestName,Flag) values('CHG2','Chart Guest','B')");
            // Each entry is reference number, transaction type and status: an open booking (R O),
            // a cancelled booking (R C) and an open prospectus (E O).
            foreach (string d in new[] { "CHCR1 R O", "CHCR2 R C", "CHCE1 E O" })
            {
                string[] p = d.Split(' ');
                Ui.Sql("delete from POS_BNQ_TRAN where REF_NO=@p0", p[0]);
                Ui.Sql("delete from POS_BNQ_VENUE_TRN where REFNO=@p0", p[0]);
                Ui.Sql("insert into POS_BNQ_TRAN(REF_NO,TRN_TYP,DT,GuestID,STS) values(@p0,@p1,@p2,'CHG2',@p3)", p[0], p[1], new DateTime(2031, 3, 1), p[2]);
                Ui.Sql("insert into POS_BNQ_VENUE_TRN(REFNO,FLAG,Venue,FUN_DAT,FROM_TIME,TO_TIME) values(@p0,@p1,'CHV1',@p2,'10:00','14:00')", p[0], p[1], new DateTime(2031, 3, 14));
            }
        }

        /// <summary>The lines of the venue's cell on day 14 after the user picks March 2031.</summary>
        static string Day14(frmReservationChart f)
        {
            f.Show();
            // Any day in March selects the month. The row is then found by its header, the venue
            // name.
            Ui.Get<DateTimePicker>(f, "dtpMonth").Value = new DateTime(2031, 3, 20);
            DataGridViewRow row = Ui.Get<DataGridView>(f, "grdChart").Rows.Cast<DataGridViewRow>().Single(r => (string)r.HeaderCell.Value == "Chart Venue");
            // The form is closed before the cell is read; the row object is kept.
            f.Close();
            return Convert.ToString(row.Cells[14].Value);
        }

        [Fact]
        public void ReservationChartShowsABookingOnItsVenueAndDayButNotACancelledOne()
        {
            Assert.Equal("CHCR1 Chart Guest", Day14(new frmReservationChart()));
        }

        [Fact]
        public void ProspectusChartShowsProspectusesAndNotBookings()
        {
            Assert.Equal("CHCE1 Chart Guest", Day14(new frmfpchart()));
        }

        [Fact]
        public void StartScreenShowsTheCompanyName()
        {
            var f = new frmstart();
            f.Show();
            Assert.Equal(Ui.Scalar("select comp_Name from POS_COMP"), Ui.Get<Label>(f, "lblCompany").Text);
            f.Close();
        }
    }
}
