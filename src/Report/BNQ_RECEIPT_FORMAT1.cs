/*
 * Defines a receipt format passing six field names and "Company".
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class BNQ_RECEIPT_FORMAT1 : ReportClass
    {
        public BNQ_RECEIPT_FORMAT1() : base("", "recno,recdate,guestname,amount,paymode,remark", "Company") { }
    }
}
