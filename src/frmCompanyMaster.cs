using Main;

namespace Banquet
{
    /// <summary>Master > Company Master: companies (POS_Guest, Flag 'C'), opened as an MDI child.</summary>
    public partial class frmCompanyMaster : frmMaster
    {
        public frmCompanyMaster()
        {
            SetGrids("Company Master", false, frmGuestMaster.Grid("Company", "C"));
        }
    }
}
