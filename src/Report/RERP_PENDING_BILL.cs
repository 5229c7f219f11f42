/*
 * Pending bill report. Its query adds up each bill's non-cancelled 'B' receipts, using 0 when
 * there are none, and keeps only the bills whose Total is above that sum. For example, Total 5000
 * with receipts of 3000 gives a Balance of 2000.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class RERP_PENDING_BILL : ReportClass
    {
        public RERP_PENDING_BILL() : base("POS_BNQ_Tran,POS_GUEST", "header", "",
            "select REF_NO as [Bill No],DT as [Date],GuestName as [Guest],Total as [Total],Received as [Received],Total-Received as [Balance] from (select POS_BNQ_Tran.REF_NO,POS_BNQ_Tran.DT,POS_GUEST.GuestName,POS_BNQ_Tran.Total,coalesce((select sum(r.Amount) from POS_BNQ_REC_Trn r where r.TRN_Type='B' and r.TRN_NO=POS_BNQ_Tran.REF_NO and r.STS<>'C'),0) as Received from POS_BNQ_Tran left join POS_GUEST on POS_GUEST.ID=POS_BNQ_Tran.GuestID {where}) b where Total-Received>0 order by 2,1") { }
    }
}
