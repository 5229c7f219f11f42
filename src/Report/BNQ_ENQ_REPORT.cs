using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class BNQ_ENQ_REPORT : ReportClass
    {
    }
}
