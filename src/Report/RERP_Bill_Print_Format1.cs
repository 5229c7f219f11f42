using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class RERP_Bill_Print_Format1 : ReportClass
    {
    }
}
