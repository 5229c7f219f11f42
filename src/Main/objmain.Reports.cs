/*
 * Shows a report document modally in a fixed-size 900 by 700 window that is filled by a
 * CrystalReportViewer bound to the report and titled with the report's name.
 */
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace Main
{
    public partial class objmain
    {
        /// <summary>Shows the report in a modal window holding a CrystalReportViewer.</summary>
        public void showReportViewer(ReportDocument report)
        {
            using (Form frm = new Form())
            {
                frm.Text = report.Name;
                frm.Size = new Size(900, 700);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.Controls.Add(new CrystalReportViewer { Dock = DockStyle.Fill, ReportSource = report });
                frm.ShowDialog();
            }
        }
    }
}
