using System.Windows.Forms;

namespace Banquet
{
    public partial class frmReservationChart : Form
    {
    }
}
