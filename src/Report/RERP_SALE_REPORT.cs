using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class RERP_SALE_REPORT : ReportClass
    {
    }
}
