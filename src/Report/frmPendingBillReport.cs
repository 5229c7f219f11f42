using System.Windows.Forms;

namespace Banquet.Report
{
    public partial class frmPendingBillReport : Form
    {
    }
}
