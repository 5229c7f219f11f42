/*
 * Bill print report class; its data source name and two name lists go to the ReportClass base.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class RERP_Bill_Print_Format1 : ReportClass
    {
        public RERP_Bill_Print_Format1() : base("detail", "billno,billdate,buyersname,address,gstin,discount,billamount,incharge", "Company,Tax") { }
    }
}
