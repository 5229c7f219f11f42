using System;
using System.Windows.Forms;

namespace Banquet
{
    static class Program
    {
        /// <summary>
        /// The start: creates the main window, keeps it in global.MDIBNQ and hands it to objmain,
        /// then runs it. mdibanquet_Load opens the connection and shows frmstart.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            global.MDIBNQ = new mdibanquet();
            global.objmain.Set_MdiBNQ(global.MDIBNQ);
            // Maximized needs a window manager; without one (xvfb-run) the screen's working area is taken.
            global.MDIBNQ.StartPosition = FormStartPosition.Manual;
            global.MDIBNQ.Bounds = Screen.PrimaryScreen.WorkingArea;
            Application.Run(global.MDIBNQ);
        }
    }
}
