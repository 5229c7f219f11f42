/*
 * Hosts one or more MasterGrid editors on a screen with New, Save and Close buttons. A single grid
 * fills the panel. When stacked, the first two grids share a horizontal split. Otherwise each grid
 * gets its own tab. The form tracks the current grid from Enter events and tab changes so that New
 * adds to it. Load fills every grid, and Save walks SaveOrder until a grid reports failure.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Main
{
    /// <summary>
    /// A master screen of one or more grid editors: one fills the screen, several are tabs, or,
    /// stacked, the second under the first. Save saves them in SaveOrder.
    /// </summary>
    public partial class frmMaster : Form
    {
        protected MasterGrid[] grids;
        /// <summary>
        /// Starts as the same array as grids; callers may replace it after construction to save
        /// child grids before parents.
        /// </summary>
        public MasterGrid[] SaveOrder;
        /// <summary>
        /// Target of btnNew; it follows the grid that last received focus.
        /// </summary>
        private MasterGrid current;

        public frmMaster()
        {
            InitializeComponent();
        }

        public frmMaster(string title, bool stacked, params MasterGrid[] grids) : this()
        {
            SetGrids(title, stacked, grids);
        }

        protected void SetGrids(string title, bool stacked, params MasterGrid[] grids)
        {
            this.grids = SaveOrder = grids;
            // Defaults to the first grid, so New works before any grid has been entered.
            current = grids[0];
            foreach (MasterGrid g in grids) g.Enter += (s, e) => current = (MasterGrid)s;
            Text = lblCaption.Text = title;
            // Only one layout is used. A single grid wins over stacked. Stacked places only the
            // first two grids, so any further grids are not shown.
            if (grids.Length == 1)
                pnlGrids.Controls.Add(grids[0]);
            else if (stacked)
            {
                SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, BackColor = Color.Transparent };
                split.Panel1.Controls.Add(grids[0]);
                split.Panel2.Controls.Add(grids[1]);
                pnlGrids.Controls.Add(split);
            }
            else
            {
                TabControl tabs = new TabControl { Dock = DockStyle.Fill };
                foreach (MasterGrid g in grids)
                {
                    TabPage page = new TabPage(g.Title);
                    page.Controls.Add(g);
                    tabs.TabPages.Add(page);
                }
                // Switching tabs updates current even if the grid on the new tab never gets focus.
                tabs.SelectedIndexChanged += (s, e) => current = grids[tabs.SelectedIndex];
                pnlGrids.Controls.Add(tabs);
            }
        }

        private void frmMaster_Load(object sender, EventArgs e)
        {
            Banquet.global.setFormLabel(this);
            lblCaption.ForeColor = Banquet.global.objmain.Get_captioncolor();
            // Grids load in the order they were given, not in SaveOrder.
            foreach (MasterGrid g in grids) g.LoadRows();
            ColorButton();
        }

        /// <summary>A new row in the grid last entered (the tab shown).</summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            current.AddRow();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops at the first grid whose SaveRows returns false, so later grids are not
                // saved.
                foreach (MasterGrid g in SaveOrder)
                    if (!g.SaveRows()) return;
            }
            catch (Exception ex)
            {
                // An exception from any grid ends the loop and is shown with the form title as
                // caption.
                MessageBox.Show(ex.Message, Text);
            }
        }

        protected void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmMaster_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, Banquet.global.objmain.Get_bakcolor(), Banquet.global.objmain.Get_forcolor(), 90f))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            catch
            {
            }
        }

        private void ColorButton()
        {
            // One gradient bitmap sized from Save is shared by all three buttons, which are the
            // same size.
            Bitmap image = new Bitmap(btnSave.Width, btnSave.Height);
            using (Graphics graphics = Graphics.FromImage(image))
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, image.Width, image.Height), Banquet.global.objmain.Get_btnbackcolor1(), Banquet.global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                graphics.FillRectangle(brush, 0, 0, image.Width, image.Height);
            foreach (Button b in Controls.OfType<Button>())
            {
                b.BackgroundImage = image;
                b.ForeColor = Banquet.global.objmain.Get_buttonforecolor();
            }
        }
    }
}
