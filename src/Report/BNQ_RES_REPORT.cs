using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class BNQ_RES_REPORT : ReportClass
    {
    }
}
