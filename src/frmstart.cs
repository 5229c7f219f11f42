/*
 * Fills the MDI client area as a backdrop. Loading sizes the form to that area, which is 1024x746
 * when no MDI client exists, and shows the company name from POS_COMP and the server's date.
 * Painting fills it with a vertical gradient between two configured colours.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Banquet
{
    /// <summary>
    /// The start screen behind the other MDI children: the program's name, the company
    /// (POS_COMP) and the system date, over the whole MDI area.
    /// </summary>
    public partial class frmstart : Form
    {
        public frmstart()
        {
            InitializeComponent();
        }

        private void frmstart_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // At 90 degrees the gradient runs top to bottom, from bakcolor to forcolor. Any
                // failure while painting is ignored, so the form still shows.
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

        private void frmstart_Load(object sender, EventArgs e)
        {
            global.setFormLabel(this);
            lblCaption.ForeColor = global.objmain.Get_captioncolor();
            SetBounds(0, 0, global.objmain.Get_Mdi_width(), global.objmain.Get_Mdi_Height());
            lblCompany.Text = global.ExecuteScalar("select comp_Name from POS_COMP");
            // The date comes from the database server, not the local clock.
            lblDate.Text = global.objmain.Get_SYSDATE().ToString("dddd, dd MMMM yyyy");
        }
    }
}
