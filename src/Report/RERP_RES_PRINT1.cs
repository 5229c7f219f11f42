/*
 * RES print report over bnqtransaction; it matches RERP_ENQ_PRINT1 except that its third list also
 * names Notes.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class RERP_RES_PRINT1 : ReportClass
    {
        public RERP_RES_PRINT1() : base("bnqtransaction", "menu,incharge,status", "Accessories,Company,Notes,OpenItems,Venues") { }
    }
}
