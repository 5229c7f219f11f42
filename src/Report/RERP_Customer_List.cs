using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class RERP_Customer_List : ReportClass
    {
    }
}
