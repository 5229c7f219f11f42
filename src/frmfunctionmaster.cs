/*
 * Builds the function master form with a single SetGrids call that sets up one grid over
 * POS_BNQ_FUNCTION_MST, keyed by F_Code, with code, function name and status columns.
 */
using Main;

namespace Banquet
{
    /// <summary>Master > Function Master: function types.</summary>
    public partial class frmfunctionmaster : frmMaster
    {
        public frmfunctionmaster()
        {
            SetGrids("Function Master", false, new MasterGrid("Function", "POS_BNQ_FUNCTION_MST", "F_Code", null, null,
                new MasterColumn("F_Code", "Code", "code", null, 60), new MasterColumn("F_Name", "Function", "text", null, 300),
                new MasterColumn("Status", "Status", "combo", MasterGrid.Status, 90)));
        }
    }
}
