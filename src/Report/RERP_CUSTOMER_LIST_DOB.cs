using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class RERP_CUSTOMER_LIST_DOB : ReportClass
    {
    }
}
