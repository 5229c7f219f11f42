/*
 * A modal pick list that runs a query on the shared connection, shows the rows in a read-only grid
 * and returns the first cell of the chosen row in Result. Each change to the search text rebuilds
 * the query by adding a LIKE condition over every search column, placed before any ORDER BY and
 * joined with WHERE or AND. Enter, a double click or OK all go through btnOK_Click, and Cancel
 * leaves Result empty. Colours come from objmain, which must be set up before the form loads.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Main
{
    /// <summary>
    /// Modal pick list over a query. The search box filters on the search columns through a
    /// parameterized LIKE added to the query's WHERE; the first column of the chosen row is returned.
    /// </summary>
    public partial class frmHelp : Form
    {
        private string sql;
        private ArrayList searchColumns, headings, widths;
        /// <summary>
        /// Stays empty unless a row is chosen; callers read it after ShowDialog returns.
        /// </summary>
        public string Result = "";

        public frmHelp(string sql, ArrayList searchColumns, ArrayList headings, string title, int x, int y, ArrayList widths)
        {
            InitializeComponent();
            this.sql = sql;
            this.searchColumns = searchColumns;
            this.headings = headings;
            this.widths = widths;
            Text = lblCaption.Text = title;
            Location = new Point(x, y);
        }

        private void FillGrid()
        {
            string s = sql;
            SqlCommand cmd = new SqlCommand("", Banquet.global.conn);
            if (txtSearch.Text != "")
            {
                // Each search column is cast to varchar(400) so that numbers and dates can match
                // too. For columns ID and Name this gives "(cast(ID as varchar(400)) like @search
                // or cast(Name as varchar(400)) like @search)".
                string cond = "(" + string.Join(" or ", searchColumns.Cast<object>().Select(c => "cast(" + c + " as varchar(400)) like @search")) + ")";
                int order = s.ToLower().LastIndexOf(" order by ");
                string tail = order < 0 ? "" : s.Substring(order);
                // For "select a,b from t order by 2" and search text "x", the result is "select
                // a,b from t where (...) order by 2". If the query already contains " where ", the
                // condition is appended with " and " instead.
                s = (order < 0 ? s : s.Substring(0, order)) + (s.ToLower().Contains(" where ") ? " and " : " where ") + cond + tail;
                // The value is bound as a parameter and wrapped in %, so the search text matches
                // anywhere in the column.
                cmd.Parameters.AddWithValue("@search", "%" + txtSearch.Text + "%");
            }
            cmd.CommandText = s;
            DataTable dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);
            grdHelp.DataSource = dt;
            // Headings and widths apply by position. Columns beyond either list keep the names and
            // widths the grid gives them.
            for (int i = 0; i < grdHelp.Columns.Count; i++)
            {
                if (headings != null && i < headings.Count) grdHelp.Columns[i].HeaderText = headings[i].ToString();
                if (widths != null && i < widths.Count) grdHelp.Columns[i].Width = Convert.ToInt32(widths[i]);
            }
        }

        /// <summary>
        /// Requeries the database on every keystroke, so the grid always shows the current filter.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the grid, and the key is consumed only if the grid actually
            // took focus.
            if (e.KeyCode == Keys.Down && grdHelp.Focus()) e.Handled = true;
        }

        private void grdHelp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            e.Handled = true;
            // Enter in the grid picks the current row, just as OK does.
            btnOK_Click(sender, e);
        }

        private void grdHelp_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header double click, which must not pick a row.
            if (e.RowIndex >= 0) btnOK_Click(sender, e);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no current row, for example after a search with no matches, the dialog stays
            // open.
            if (grdHelp.CurrentRow == null) return;
            Result = grdHelp.CurrentRow.Cells[0].Value.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Result = "";
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmHelp_Load(object sender, EventArgs e)
        {
            Banquet.global.setFormLabel(this);
            lblCaption.ForeColor = Banquet.global.objmain.Get_captioncolor();
            // The search box starts empty, so the first load shows the query unfiltered.
            FillGrid();
            ColorButton();
        }

        private void frmHelp_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Any failure while drawing the gradient is swallowed, which leaves the default
                // background.
                using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, Banquet.global.objmain.Get_bakcolor(), Banquet.global.objmain.Get_forcolor(), 90f))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            catch
            {
            }
        }

        private void ColorButton()
        {
            // One bitmap sized from OK is shared by both buttons; this works because both are 95
            // by 32.
            Bitmap image = new Bitmap(btnOK.Width, btnOK.Height);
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
