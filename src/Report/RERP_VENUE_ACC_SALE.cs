/*
 * Sums quantity and amount per item name over billed venue, accessory and open lines (Flag 'B'). A
 * venue line counts as 1 at Rate plus Pax times Pax_Charge, so 10000 + 200 × 50 gives 20000. Other
 * lines are QTY × Rate. {where} can filter on DT, STS or TRN_TYP before grouping.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class RERP_VENUE_ACC_SALE : ReportClass
    {
        public RERP_VENUE_ACC_SALE() : base("Sale", "header", "",
            "select Item as [Item],sum(Qty) as [Quantity],sum(Amount) as [Amount] from (select 'V' as Kind,m.V_NAME as Item,1 as Qty,l.Rate+l.Pax*l.Pax_Charge as Amount,t.DT,t.STS,t.TRN_TYP from POS_BNQ_VENUE_Trn l join POS_BNQ_VENUE_MST m on m.V_Code=l.Venue join POS_BNQ_Tran t on t.REF_NO=l.REFNo and l.Flag='B' union all select 'A',m.A_NAME,l.QTY,l.QTY*l.Rate,t.DT,t.STS,t.TRN_TYP from POS_BNQ_ACC_TRN l join POS_BNQ_ACC_MST m on m.A_Code=l.ACCCODE join POS_BNQ_Tran t on t.REF_NO=l.REFNo and l.Flag='B' union all select 'O',m.O_NAME,l.QTY,l.QTY*l.Rate,t.DT,t.STS,t.TRN_TYP from POS_BNQ_OPEN_TRN l join POS_BNQ_OPEN_MST m on m.O_Code=l.OPENCODE join POS_BNQ_Tran t on t.REF_NO=l.REFNo and l.Flag='B') Sale {where} group by Item order by Item") { }
    }
}
