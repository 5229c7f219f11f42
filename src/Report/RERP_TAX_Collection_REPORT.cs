using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class RERP_TAX_Collection_REPORT : ReportClass
    {
    }
}
