/*
 * Extends objmain with modal helpers: pick lists built on frmHelp, master editors built on
 * frmMaster, the settings dialog and a single shared progress window. Each master screen describes
 * its table, key and columns as MasterGrid objects and shows them modally. The tax template screen
 * links two grids, reloading the lines whenever another structure row is entered. Only one
 * progress window exists at a time, held in the two fields below.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace Main
{
    public partial class objmain
    {
        private Form progress;
        private ProgressBar progressBar;

        public string Help_TwoColumn(string table, string keyColumn, string nameColumn, string heading1, string heading2, string title, int x, int y, string where)
        {
            // For example, table T, key ID, name Name and where "x=1" give "select ID,Name from T
            // where x=1".
            string sql = "select " + keyColumn + "," + nameColumn + " from " + table + (string.IsNullOrEmpty(where) ? "" : " where " + where);
            // Both columns are searchable, with fixed widths of 150 and 380.
            return Help_MultiColumn(sql, new ArrayList { keyColumn, nameColumn }, new ArrayList { heading1, heading2 }, title, x, y, new ArrayList { 150, 380 });
        }

        public string Help_MultiColumn(string sql, ArrayList searchColumns, ArrayList headings, string title, int x, int y, ArrayList widths)
        {
            using (frmHelp frm = new frmHelp(sql, searchColumns, headings, title, x, y, widths))
            {
                frm.ShowDialog();
                // Result is read before the form is disposed; it is empty when the user cancels.
                return frm.Result;
            }
        }

        public void ShowConfig(Form owner)
        {
            using (frmSetting frm = new frmSetting()) frm.ShowDialog(owner);
        }

        private void ShowMaster(string title, MasterGrid grid)
        {
            // Single-grid screens, so the stacked flag has no effect.
            using (frmMaster frm = new frmMaster(title, false, grid)) frm.ShowDialog();
        }

        public void ShowTaxCodeMaster()
        {
            ShowMaster("Tax Master", new MasterGrid("Tax", "POS_TAXCODE", "ID", null, null,
                new MasterColumn("TaxName", "Tax Name", "text", null, 250), new MasterColumn("Status", "Status", "combo", MasterGrid.Status)));
        }

        /// <summary>Structures of the module above, the lines of the current structure below.</summary>
        public void ShowTaxStructureMaster(string module)
        {
            // Built with "Modules" and the module argument; the lines grid starts with no
            // FilterValue.
            MasterGrid stru = new MasterGrid("Tax Structure", "POS_Taxstru", "ID", "Modules", module, new MasterColumn("TaxStruName", "Tax Structure", "text", null, 300));
            MasterGrid lines = new MasterGrid("Tax Lines", "POS_TaxstruTrn", "TaxSrNo", "taxstrucode", null,
                new MasterColumn("TaxSrNo", "Sr No", "number", null, 60),
                new MasterColumn("TaxCode", "Tax", "combo", "select ID,TaxName from POS_TAXCODE where status='A'"),
                new MasterColumn("Factor", "Factor %", "number", null, 80),
                new MasterColumn("CalcType", "Calculation", "combo", "select 'E' as v,'Exclusive' as n union all select 'I','Inclusive'", 100),
                new MasterColumn("TaxOn", "Tax On", "combo", "select 'Val' as v,'Value' as n union all select 'Disc','Value less discount' union all select 'Dep','Tax of Sr No'"),
                new MasterColumn("taxNo", "On Sr No", "number", null, 80));
            // Entering a structure row re-points the lines grid at that structure.
            stru.RowEnter += (s, e) =>
            {
                // Saves the lines of the previous structure before they are replaced by the reload
                // below.
                if (lines.DataSource != null && lines.FilterValue != null) lines.SaveRows();
                DataRowView row = stru.Rows[e.RowIndex].DataBoundItem as DataRowView;
                // A structure row not yet saved (RowState Added) has no ID, so its lines get a
                // null filter and are made read-only.
                lines.FilterValue = row == null || row.Row.RowState == DataRowState.Added ? null : row["ID"].ToString();
                lines.ReadOnly = lines.FilterValue == null;
                lines.LoadRows();
            };
            using (frmMaster frm = new frmMaster("Tax Template Master", true, stru, lines))
            {
                // Lines are saved before structures, overriding the default order of the two
                // grids.
                frm.SaveOrder = new[] { lines, stru };
                frm.ShowDialog();
            }
        }

        public void showGeography()
        {
            // One grid over POS_Geography, built with "flag" and "T".
            ShowMaster("Geography Master", new MasterGrid("City", "POS_Geography", "ID", "flag", "T", new MasterColumn("City", "City", "text", null, 300)));
        }

        public void showSettlementMaster()
        {
            ShowMaster("Payment Mode Master", new MasterGrid("Payment Mode", "POS_Settlement_Mst", "ID", null, null, new MasterColumn("Sett_Desc", "Payment Mode", "text", null, 300)));
        }

        /// <summary>"INC" edits the incharges (Flag 'IN'); any other type edits the rows of that flag.</summary>
        public void showOnlineMaster(string type)
        {
            // For example, "INC" gives the Incharge Master over Flag "IN", and "ON" gives the
            // Online Master over Flag "ON".
            ShowMaster(type == "INC" ? "Incharge Master" : "Online Master", new MasterGrid("Incharge", "POS_Online_Mst", "ID", "Flag", type == "INC" ? "IN" : type,
                new MasterColumn("Description", "Name", "text", null, 300), new MasterColumn("Status", "Status", "combo", MasterGrid.Status)));
        }

        public void showProgressBar(int max)
        {
            // Closes any window already open, so only one progress window exists at a time.
            CancelProgressBar();
            progressBar = new ProgressBar { Maximum = max, Dock = DockStyle.Fill };
            // Non-modal and topmost, with no close box; it can only be closed through
            // CancelProgressBar.
            progress = new Form { Text = "Please wait", Width = 360, Height = 70, FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.CenterScreen, TopMost = true, ControlBox = false };
            progress.Controls.Add(progressBar);
            progress.Show();
            // Refresh paints the window right away, even while the caller keeps the UI thread
            // busy.
            progress.Refresh();
        }

        /// <summary>One step; past the end the bar starts again.</summary>
        public void incProgressBar()
        {
            if (progress == null) return;
            // With Maximum 3, successive calls give 1, 2, 3, 0, 1, and so on, instead of throwing
            // past the end.
            progressBar.Value = progressBar.Value >= progressBar.Maximum ? 0 : progressBar.Value + 1;
            progress.Refresh();
        }

        public void CancelProgressBar()
        {
            // Safe to call when no window is open; afterwards incProgressBar does nothing until
            // showProgressBar is called again.
            if (progress != null) progress.Close();
            progress = null;
        }
    }
}
