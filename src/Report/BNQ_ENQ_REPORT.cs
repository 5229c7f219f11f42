/*
 * Defines a banquet enquiry report class that passes a table list, the strings "hd" and "", and a
 * query to its base. The query returns one row per venue line.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class BNQ_ENQ_REPORT : ReportClass
    {
        /// <summary>
        /// The inner joins keep only venue lines whose venue exists, while function and guest are
        /// left joins and may be null. The {where} marker sits before the ORDER BY, and "order by
        /// 2,1" sorts by function date and then reference number.
        /// </summary>
        public BNQ_ENQ_REPORT() : base("POS_BNQ_Tran,POS_BNQ_VENUE_Trn,POS_BNQ_VENUE_MST,POS_BNQ_FUNCTION_MST,POS_GUEST", "hd", "",
            "select POS_BNQ_Tran.REF_NO as [Ref No],POS_BNQ_VENUE_Trn.FUN_DAT as [Function Date],POS_BNQ_VENUE_MST.V_NAME as [Venue],POS_BNQ_FUNCTION_MST.F_NAME as [Function],POS_GUEST.GuestName as [Guest],POS_BNQ_VENUE_Trn.Pax as [Pax],POS_BNQ_Tran.STS as [Status] from POS_BNQ_Tran join POS_BNQ_VENUE_Trn on POS_BNQ_VENUE_Trn.REFNo=POS_BNQ_Tran.REF_NO join POS_BNQ_VENUE_MST on POS_BNQ_VENUE_MST.V_Code=POS_BNQ_VENUE_Trn.Venue left join POS_BNQ_FUNCTION_MST on POS_BNQ_FUNCTION_MST.F_Code=POS_BNQ_Tran.Fun_Code left join POS_GUEST on POS_GUEST.ID=POS_BNQ_Tran.GuestID {where} order by 2,1") { }
    }
}
