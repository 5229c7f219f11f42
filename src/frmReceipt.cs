/*
 * Records a payment against an open booking or bill. Load fills the payment modes and calls
 * NewReceipt, which shows the next receipt number and clears the inputs. The document help fills
 * the reference number and keeps the document's guest ID in gcode. Save checks the inputs, reads
 * the number again, inserts the receipt row and then advances the stored series, after which the
 * screen is cleared for the next payment.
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
    /// Records a payment (POS_BNQ_REC_TRN) against an open booking (TRN_Type 'R', an advance) or
    /// an open bill ('B'). The number comes from POS_BNQ_Config.Rec_No, which a save advances.
    /// </summary>
    public partial class frmReceipt : Form
    {
        /// <summary>
        /// Guest ID of the chosen document. The document help sets it, NewReceipt and a change of
        /// document type clear it, and save writes it as GCODE.
        /// </summary>
        private string gcode = "";

        public frmReceipt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the form with a vertical gradient between the two theme colours; any drawing error
        /// is ignored, so painting never shows a message.
        /// </summary>
        private void frmReceipt_Paint(object sender, PaintEventArgs e)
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
        /// One bitmap, sized from btnSave, becomes the background of every button placed directly
        /// on the form.
        /// </summary>
        private void ColorButton()
        {
            Bitmap image = new Bitmap(btnSave.Width, btnSave.Height);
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

        private void frmReceipt_Load(object sender, EventArgs e)
        {
            try
            {
                global.setFormLabel(this);
                lblCaption.ForeColor = global.objmain.Get_captioncolor();
                DataTable dataTable = new DataTable();
                // Pay modes are shown by description but carry their ID, which save stores as
                // SETT_CODE.
                new SqlDataAdapter("Select ID,SETT_Desc from POS_Settlement_Mst order by SETT_Desc", global.conn).Fill(dataTable);
                cboPayMode.DataSource = dataTable;
                cboPayMode.DisplayMember = "SETT_Desc";
                cboPayMode.ValueMember = "ID";
                ColorButton();
                // Runs after the binding because binding selects the first pay mode; NewReceipt
                // sets the index back to -1, so the user must choose a mode.
                NewReceipt();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }

        /// <summary>Clears the screen and shows the next number of the series.</summary>
        private void NewReceipt()
        {
            // The number is only shown here; it is not reserved until a save advances Rec_No.
            lblRecNo.Text = global.FindNextRefNo("Rec_No");
            dtpDate.Value = global.objmain.Get_SYSDATE();
            txtTrnNo.Text = "";
            lblGuest.Text = "";
            gcode = "";
            cboPayMode.SelectedIndex = -1;
            txtAmount.Text = "";
            txtRemark.Text = "";
        }

        /// <summary>A new document type clears the chosen document.</summary>
        private void rdoBooking_CheckedChanged(object sender, EventArgs e)
        {
            txtTrnNo.Text = "";
            lblGuest.Text = "";
            gcode = "";
        }

        /// <summary>Offers the open documents of the chosen type; the pick gives TRN_NO and the guest.</summary>
        private void btnDocHelp_Click(object sender, EventArgs e)
        {
            // The same type letter drives the help query and the TRN_Type saved later, so the two
            // always agree.
            string typ = rdoBill.Checked ? "B" : "R";
            ArrayList cols = new ArrayList { "a.REF_NO", "b.GuestName" };
            ArrayList heads = new ArrayList { "Reference No", "Guest" };
            ArrayList widths = new ArrayList { 180, 380 };
            // Offers only documents of the chosen type whose status is empty; the guest name comes
            // through a left join, so a document without a matching guest still appears.
            string selectString = "select a.REF_NO as [Reference No],b.GuestName as [Guest] from POS_BNQ_TRAN a left outer join POS_Guest b on a.GuestID=b.ID and b.Flag='B' where a.TRN_TYP='" + typ + "' and a.status=''";
            txtTrnNo.Text = global.objmain.Help_MultiColumn(selectString, cols, heads, rdoBill.Checked ? "Bill Help" : "Booking Help", 100, 300, widths);
            SqlCommand cmd = new SqlCommand("select GuestID from POS_BNQ_TRAN where REF_NO=@REF_NO", global.conn);
            cmd.Parameters.AddWithValue("@REF_NO", txtTrnNo.Text);
            // If nothing was picked, the query finds no row, ExecuteScalar gives null and
            // Convert.ToString turns it into an empty string.
            gcode = Convert.ToString(cmd.ExecuteScalar());
            lblGuest.Text = global.findguestname(gcode);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            double amount;
            // Inputs are checked in screen order, and the first missing one stops the save before
            // anything reaches the database.
            if (txtTrnNo.Text == "")
            {
                MessageBox.Show(rdoBill.Checked ? "Select the bill" : "Select the booking");
                return;
            }
            if (cboPayMode.SelectedIndex < 0)
            {
                MessageBox.Show("Select the payment mode");
                return;
            }
            // TryParse uses the current culture; for example "250.50" is accepted, while "abc",
            // "0" or "-5" are refused and focus returns to the amount.
            if (!double.TryParse(txtAmount.Text, out amount) || amount <= 0)
            {
                MessageBox.Show("Enter an amount above zero");
                txtAmount.Focus();
                return;
            }
            try
            {
                // Read again, in case another workstation saved a receipt since this one opened.
                lblRecNo.Text = global.FindNextRefNo("Rec_No");
                // A new receipt is stored with an empty STS.
                SqlCommand cmd = new SqlCommand("insert into POS_BNQ_REC_TRN(REC_No,DT,GCODE,SETT_CODE,Amount,Remark,TRN_Type,TRN_NO,STS,UID) values(@REC_No,@DT,@GCODE,@SETT_CODE,@Amount,@Remark,@TRN_Type,@TRN_NO,'',@UID)", global.conn);
                cmd.Parameters.AddWithValue("@REC_No", lblRecNo.Text);
                // Only the date part is stored, so the time from the picker never reaches DT.
                cmd.Parameters.AddWithValue("@DT", dtpDate.Value.Date);
                cmd.Parameters.AddWithValue("@GCODE", gcode);
                cmd.Parameters.AddWithValue("@SETT_CODE", cboPayMode.SelectedValue.ToString());
                cmd.Parameters.AddWithValue("@Amount", amount);
                cmd.Parameters.AddWithValue("@Remark", txtRemark.Text);
                cmd.Parameters.AddWithValue("@TRN_Type", rdoBill.Checked ? "B" : "R");
                cmd.Parameters.AddWithValue("@TRN_NO", txtTrnNo.Text);
                cmd.Parameters.AddWithValue("@UID", global.objmain.GetUID());
                cmd.ExecuteNonQuery();
                // Runs only after the insert succeeded and stores GenNextNumber of the number just
                // used, so the next FindNextRefNo shows the following number; if the insert
                // throws, the series is left as it was.
                cmd = new SqlCommand("update POS_BNQ_Config set Rec_No=@Rec_No", global.conn);
                cmd.Parameters.AddWithValue("@Rec_No", global.GenNextNumber(lblRecNo.Text));
                cmd.ExecuteNonQuery();
                MessageBox.Show("Receipt " + lblRecNo.Text + " saved");
                // Clears the inputs and shows the next number, ready for another payment.
                NewReceipt();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            NewReceipt();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
