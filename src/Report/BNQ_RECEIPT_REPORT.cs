using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class BNQ_RECEIPT_REPORT : ReportClass
    {
    }
}
