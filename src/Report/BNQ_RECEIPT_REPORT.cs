/*
 * Defines a receipt list report. Its query returns each receipt with guest and payment mode, both
 * left-joined and so possibly null, sorted by date and then receipt number.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class BNQ_RECEIPT_REPORT : ReportClass
    {
        public BNQ_RECEIPT_REPORT() : base("POS_BNQ_REC_Trn,POS_GUEST,POS_Settlement_Mst", "hd", "",
            "select POS_BNQ_REC_Trn.REC_NO as [Receipt No],POS_BNQ_REC_Trn.DT as [Date],POS_GUEST.GuestName as [Guest],POS_Settlement_Mst.SETT_Desc as [Mode],POS_BNQ_REC_Trn.TRN_NO as [Against],POS_BNQ_REC_Trn.Amount as [Amount] from POS_BNQ_REC_Trn left join POS_GUEST on POS_GUEST.ID=POS_BNQ_REC_Trn.GCode left join POS_Settlement_Mst on POS_Settlement_Mst.ID=POS_BNQ_REC_Trn.SETT_CODE {where} order by 2,1") { }
    }
}
