using System.Windows.Forms;

namespace Banquet
{
    public partial class frmenquary : Form
    {
    }
}
