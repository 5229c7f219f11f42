using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class RERP_ENQ_PRINT1 : ReportClass
    {
    }
}
