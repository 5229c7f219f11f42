/*
 * Sets up the accessory and open-item masters as two frmMaster grids built from one column layout.
 * The two tables differ only in the prefix of their code, name and rate columns, while tax
 * structure and status keep the same column names in both.
 */
using Main;

namespace Banquet
{
    /// <summary>Master > Accessories/Item Master: accessories and open items, one tab each.</summary>
    public partial class frmassessries : frmMaster
    {
        public frmassessries()
        {
            SetGrids("Accessories / Item Master", false, Grid("Accessories", "POS_BNQ_ACC_MST", "A_"), Grid("Open Items", "POS_BNQ_OPEN_MST", "O_"));
        }

        /// <summary>
        /// Builds one grid from a column prefix, for example "A_" gives A_Code as the key and
        /// A_Name and A_Rate as columns.
        /// </summary>
        private static MasterGrid Grid(string title, string table, string prefix)
        {
            return new MasterGrid(title, table, prefix + "Code", null, null,
                new MasterColumn(prefix + "Code", "Code", "code", null, 60), new MasterColumn(prefix + "Name", "Name", "text", null, 250),
                new MasterColumn(prefix + "Rate", "Rate", "number", null, 90), new MasterColumn("TaxStru", "Tax Structure", "combo", MasterGrid.TaxStructures),
                new MasterColumn("Status", "Status", "combo", MasterGrid.Status, 90));
        }
    }
}
