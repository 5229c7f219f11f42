/*
 * Builds a month grid showing which venues are taken on which days. Load sets the caption from
 * TRN_TYP and the month picker, then FillChart rebuilds the grid: one column per day of the month,
 * one row per active venue, then a single query for the month's venue lines, whose text is stacked
 * into the matching cells. Changing the month runs FillChart again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Banquet
{
    /// <summary>
    /// Month chart: a row per active venue, a column per day, and in each cell the documents of
    /// type TRN_TYP ('R' bookings here, 'E' prospectuses in frmfpchart) with a venue line there
    /// that day. Cancelled documents (STS 'C') are left out.
    /// </summary>
    public partial class frmReservationChart : Form
    {
        /// <summary>
        /// Derived forms can change this before Load runs; it picks both the caption and the
        /// documents that the chart query returns.
        /// </summary>
        protected string TRN_TYP = "R";

        public frmReservationChart()
        {
            InitializeComponent();
        }

        private void frmReservationChart_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                using (LinearGradientBrush linearGradientBrush =
                    new LinearGradientBrush(ClientRectangle, global.objmain.Get_bakcolor(),
                    global.objmain.Get_forcolor(), 90f))
                {
                    e.Graphics.FillRectangle(linearGradientBrush, ClientRectangle);
                }
            }
            catch
            {
            }
        }

        private void ColorButton()
        {
            Bitmap image = new Bitmap(cmdClose.Width, cmdClose.Height);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                Rectangle rect = new Rectangle(0, 0, image.Width, image.Height);
                using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(rect,
                    global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                {
                    graphics.FillRectangle(linearGradientBrush, rect);
                }
            }
            foreach (Button control in Controls.OfType<Button>())
            {
                control.BackgroundImage = image;
                control.ForeColor = global.objmain.Get_buttonforecolor();
            }
        }

        private void frmReservationChart_Load(object sender, EventArgs e)
        {
            try
            {
                global.setFormLabel(this);
                lblCaption.ForeColor = global.objmain.Get_captioncolor();
                lblCaption.Text = TRN_TYP == "E" ? "Function Prospectus Chart" : "Reservation Chart";
                Text = lblCaption.Text;
                grdChart.BackgroundColor = global.objmain.Get_grdbackcolor();
                global.ResizeAllMdi(this);
                ColorButton();
                // The handler is detached while the month is set in code, so that setting it does
                // not build the chart before the explicit FillChart call below.
                dtpMonth.ValueChanged -= dtpMonth_ValueChanged;
                dtpMonth.Value = global.objmain.Get_SYSDATE();
                dtpMonth.ValueChanged += dtpMonth_ValueChanged;
                FillChart();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }

        private void dtpMonth_ValueChanged(object sender, EventArgs e)
        {
            FillChart();
        }

        private void FillChart()
        {
            // Any day picked in the month is turned into the first of that month, which bounds the
            // query and the day columns.
            DateTime from = new DateTime(dtpMonth.Value.Year, dtpMonth.Value.Month, 1);
            grdChart.Rows.Clear();
            grdChart.Columns.Clear();
            // The venue is shown as each row's header, which stays in view when the days are scrolled (Mono ignores Frozen).
            grdChart.Columns.Add("Venue", "Venue");
            grdChart.Columns[0].Visible = false;
            grdChart.TopLeftHeaderCell.Value = "Venue";
            grdChart.RowHeadersWidth = 140;
            // One column per day, up to the first of the next month, so a 30-day month gives
            // columns 1 to 30; column 0 is the hidden venue column, which lets a day number index
            // its own column.
            for (DateTime d = from; d < from.AddMonths(1); d = d.AddDays(1))
            {
                grdChart.Columns.Add("D" + d.Day, d.ToString("dd ddd"));
                grdChart.Columns[d.Day].Width = 130;
            }
            Dictionary<string, int> rows = new Dictionary<string, int>();
            foreach (DataRow dr in global.GetDataTable("select V_CODE,V_Name from POS_BNQ_VENUE_MST where status='A' order by V_Name", "tbl").Rows)
            {
                int row = grdChart.Rows.Add(dr["V_Name"].ToString());
                grdChart.Rows[row].HeaderCell.Value = dr["V_Name"].ToString();
                // Maps each venue code to its grid row so the document lines can find their row; a
                // venue that is not active has no row.
                rows[dr["V_CODE"].ToString()] = row;
            }
            // DISTINCT collapses several lines of one document for the same venue and day into one
            // entry; the upper date bound is excluded, so only days of this month come back.
            SqlDataAdapter da = new SqlDataAdapter("select distinct v.Venue,v.FUN_DAT,t.REF_NO,g.GuestName from POS_BNQ_VENUE_TRN v inner join POS_BNQ_TRAN t on t.REF_NO=v.REFNO and t.TRN_TYP=v.FLAG left outer join POS_Guest g on g.ID=t.GuestID and g.Flag='B' where v.FLAG=@TRN_TYP and t.STS<>'C' and v.FUN_DAT>=@FromDate and v.FUN_DAT<@ToDate order by t.REF_NO", global.conn);
            da.SelectCommand.Parameters.AddWithValue("@TRN_TYP", TRN_TYP);
            da.SelectCommand.Parameters.AddWithValue("@FromDate", from);
            da.SelectCommand.Parameters.AddWithValue("@ToDate", from.AddMonths(1));
            DataTable docs = new DataTable();
            da.Fill(docs);
            foreach (DataRow dr in docs.Rows)
            {
                int row;
                // Lines for a venue that has no row here are skipped.
                if (!rows.TryGetValue(dr["Venue"].ToString(), out row)) continue;
                DataGridViewCell cell = grdChart.Rows[row].Cells[Convert.ToDateTime(dr["FUN_DAT"]).Day];
                string line = dr["REF_NO"] + " " + dr["GuestName"];
                // The first document fills the cell; later ones are appended on new lines, in
                // REF_NO order.
                cell.Value = cell.Value == null ? line : cell.Value + Environment.NewLine + line;
                // Grows the row to fit the cell's line count; for example three documents with a
                // Font.Height of 15 give 6 + 15 × 3 = 51 pixels, and a row never shrinks below its
                // height from an earlier cell.
                grdChart.Rows[row].Height = Math.Max(grdChart.Rows[row].Height, 6 + Font.Height * cell.Value.ToString().Split('\n').Length);
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
