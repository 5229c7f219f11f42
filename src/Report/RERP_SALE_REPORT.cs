/*
 * Sales report with one row per bill: number, date, guest, function, discount and total, ordered
 * by date and then bill. The inner join drops bills that have no guest row, and the left join
 * keeps bills that have no function.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class RERP_SALE_REPORT : ReportClass
    {
        public RERP_SALE_REPORT() : base("POS_BNQ_Tran,POS_GUEST,POS_BNQ_FUNCTION_MST", "header", "",
            "select POS_BNQ_Tran.REF_NO as [Bill No],POS_BNQ_Tran.DT as [Date],POS_GUEST.GuestName as [Guest],POS_BNQ_FUNCTION_MST.F_NAME as [Function],POS_BNQ_Tran.Discount as [Discount],POS_BNQ_Tran.Total as [Total] from POS_BNQ_Tran join POS_GUEST on POS_GUEST.ID=POS_BNQ_Tran.GuestID left join POS_BNQ_FUNCTION_MST on POS_BNQ_FUNCTION_MST.F_Code=POS_BNQ_Tran.Fun_Code {where} order by 2,1") { }
    }
}
