/*
 * ENQ print report over bnqtransaction; menu, incharge, status and four further names go to
 * ReportClass.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class RERP_ENQ_PRINT1 : ReportClass
    {
        public RERP_ENQ_PRINT1() : base("bnqtransaction", "menu,incharge,status", "Accessories,Company,OpenItems,Venues") { }
    }
}
