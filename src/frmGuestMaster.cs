using System.Linq;
using Main;

namespace Banquet
{
    /// <summary>Master > Guest Master and frmBilling's new-guest button: guests (POS_Guest, Flag 'B').</summary>
    public partial class frmGuestMaster : frmMaster
    {
        public frmGuestMaster()
        {
            SetGrids("Guest Master", false, Grid("Guest", "B",
                new MasterColumn("DOB", "Birthday", "date", null, 90), new MasterColumn("DOM", "Anniversary", "date", null, 90)));
        }

        /// <summary>The rows of POS_Guest with one flag: name, address, city, state, phone, email, GSTIN, and more.</summary>
        internal static MasterGrid Grid(string title, string flag, params MasterColumn[] more)
        {
            MasterColumn[] cols = {
                new MasterColumn("ID", "ID", "code", null, 50), new MasterColumn("GuestName", title, "text", null, 180),
                new MasterColumn("Address_Line1", "Address 1"), new MasterColumn("Address_Line2", "Address 2"),
                new MasterColumn("City", "City", "combo", "select ID,City from POS_Geography where flag='T'", 110),
                new MasterColumn("State", "State", "text", null, 100), new MasterColumn("Phone", "Phone", "text", null, 100),
                new MasterColumn("Email", "Email"), new MasterColumn("GSTIN_NO", "GSTIN", "text", null, 120) };
            return new MasterGrid(title, "POS_Guest", "ID", "Flag", flag, cols.Concat(more).ToArray());
        }
    }
}
