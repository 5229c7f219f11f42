/*
 * Tax collection report with one row per tax line of a bill, ordered by date, bill and tax name.
 * Because of the inner joins, bills without any tax lines are left out.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class RERP_TAX_Collection_REPORT : ReportClass
    {
        public RERP_TAX_Collection_REPORT() : base("POS_BNQ_Tran,POS_BNQ_TAX_TRN,POS_TAXCODE", "header", "",
            "select POS_BNQ_Tran.REF_NO as [Bill No],POS_BNQ_Tran.DT as [Date],POS_TAXCODE.TaxName as [Tax],POS_BNQ_TAX_TRN.TaxOnAmt as [Taxable],POS_BNQ_TAX_TRN.TaxAmt as [Tax Amount] from POS_BNQ_Tran join POS_BNQ_TAX_TRN on POS_BNQ_TAX_TRN.Bill_No=POS_BNQ_Tran.REF_NO join POS_TAXCODE on POS_TAXCODE.ID=POS_BNQ_TAX_TRN.TaxCode {where} order by 2,1,3") { }
    }
}
