using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class RERP_RES_PRINT1 : ReportClass
    {
    }
}
