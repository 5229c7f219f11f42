/*
 * Sets up the Venue master as one frmMaster grid over POS_BNQ_VENUE_MST, keyed by V_Code, with
 * name, rate, tax structure and status columns; frmMaster does the loading and saving.
 */
using Main;

namespace Banquet
{
    /// <summary>Master > Venue Master: venues with their rate and tax structure.</summary>
    public partial class frmVenueMaster : frmMaster
    {
        public frmVenueMaster()
        {
            SetGrids("Venue Master", false, new MasterGrid("Venue", "POS_BNQ_VENUE_MST", "V_Code", null, null,
                new MasterColumn("V_Code", "Code", "code", null, 60), new MasterColumn("V_Name", "Venue", "text", null, 250),
                new MasterColumn("V_Rate", "Rate", "number", null, 90), new MasterColumn("TaxStru", "Tax Structure", "combo", MasterGrid.TaxStructures),
                new MasterColumn("Status", "Status", "combo", MasterGrid.Status, 90)));
        }
    }
}
