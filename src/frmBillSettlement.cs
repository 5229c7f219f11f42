/*
 * Runs the bill cancel screen. btnBillHelp_Click fills the bill number from a help list and reads
 * that bill's guest, date and total from POS_BNQ_TRAN. btnCancelBill_Click then changes that bill
 * in one guarded update and writes the log entry. Both handlers use the shared global.conn; Load
 * and Paint only apply the colours from global.objmain.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Banquet
{
    /// <summary>
    /// Bill Cancel: the user picks an open bill, gives a reason, and the bill's STS and status
    /// become 'C', so it leaves the bill help lists and the reports. The cancel is logged.
    /// </summary>
    public partial class frmBillSettlement : Form
    {
        public frmBillSettlement()
        {
            InitializeComponent();
        }

        private void frmBillSettlement_Paint(object sender, PaintEventArgs e)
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

        /// <summary>
        /// One gradient bitmap sized to btnCancelBill is shared by every button. The 30×25
        /// btnBillHelp shows only part of it.
        /// </summary>
        private void ColorButton()
        {
            Bitmap image = new Bitmap(btnCancelBill.Width, btnCancelBill.Height);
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

        private void frmBillSettlement_Load(object sender, EventArgs e)
        {
            global.setFormLabel(this);
            lblCaption.ForeColor = global.objmain.Get_captioncolor();
            ColorButton();
        }

        private void btnBillHelp_Click(object sender, EventArgs e)
        {
            ArrayList cols = new ArrayList { "a.REF_NO", "b.GuestName" };
            ArrayList heads = new ArrayList { "Bill No", "Guest" };
            ArrayList widths = new ArrayList { 180, 380 };
            // Only bills with an empty status are listed. The guest join tests Flag inside ON, so
            // a bill whose guest row lacks Flag 'B' still appears, with a blank guest.
            string selectString = "select a.REF_NO as [Bill No],b.GuestName as [Guest] from POS_BNQ_TRAN a left outer join POS_Guest b on a.GuestID=b.ID and b.Flag='B' where a.TRN_TYP='B' and a.status=''";
            // The chosen number overwrites txtBillNo. The labels are cleared next so that details
            // from an earlier pick do not stay on screen if this lookup finds nothing.
            txtBillNo.Text = global.objmain.Help_MultiColumn(selectString, cols, heads, "Bill Help", 100, 300, widths);
            lblGuest.Text = "";
            lblDate.Text = "";
            lblTotal.Text = "";
            SqlCommand cmd = new SqlCommand("select GuestID,DT,Total from POS_BNQ_TRAN where REF_NO=@REF_NO and TRN_TYP='B'", global.conn);
            cmd.Parameters.AddWithValue("@REF_NO", txtBillNo.Text);
            SqlDataReader dr = cmd.ExecuteReader();
            string guestid = "";
            if (dr.Read())
            {
                guestid = dr["GuestID"].ToString();
                lblDate.Text = Convert.ToDateTime(dr["DT"]).ToString("dd/MM/yyyy");
                // Shown with two decimals, so 12345.5 becomes 12345.50; this same text goes into
                // the cancel log message.
                lblTotal.Text = Convert.ToDouble(dr["Total"]).ToString("0.00");
            }
            // Closing the reader here frees global.conn before findguestname runs. A connection
            // without multiple active result sets allows only one open reader at a time.
            dr.Dispose();
            // When no row matched, guestid stays empty and findguestname receives the empty id.
            lblGuest.Text = global.findguestname(guestid);
        }

        private void btnCancelBill_Click(object sender, EventArgs e)
        {
            if (txtBillNo.Text == "")
            {
                MessageBox.Show("Select the bill to cancel");
                return;
            }
            // A reason made only of spaces is refused; an accepted reason is logged untrimmed.
            if (txtReason.Text.Trim() == "")
            {
                MessageBox.Show("Enter the reason");
                txtReason.Focus();
                return;
            }
            try
            {
                // STS 'C' drops the bill from report selections that test STS<>'C', and status 'C'
                // drops it from the help list. The status='' guard leaves alone any bill whose
                // status changed after it was picked.
                SqlCommand cmd = new SqlCommand("update POS_BNQ_TRAN set STS='C',status='C' where REF_NO=@REF_NO and TRN_TYP='B' and status=''", global.conn);
                cmd.Parameters.AddWithValue("@REF_NO", txtBillNo.Text);
                // Zero rows means the guard failed or the number no longer matches, so nothing is
                // logged.
                if (cmd.ExecuteNonQuery() == 0)
                {
                    MessageBox.Show("Bill " + txtBillNo.Text + " is not open");
                    return;
                }
                // Runs only after the update took effect. If this call throws, the bill stays
                // cancelled and the catch shows the error.
                global.InsertTransactionLog("Bill Cancel", "Bill " + txtBillNo.Text + " of " + lblTotal.Text + " cancelled", txtReason.Text, txtBillNo.Text, "Banquet", "B");
                MessageBox.Show("Bill " + txtBillNo.Text + " cancelled");
                txtBillNo.Text = "";
                lblGuest.Text = "";
                lblDate.Text = "";
                lblTotal.Text = "";
                txtReason.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
