using CrystalDecisions.CrystalReports.Engine;

namespace Main
{
    public partial class objmain
    {
        public void showReportViewer(ReportDocument report) { }
    }
}
