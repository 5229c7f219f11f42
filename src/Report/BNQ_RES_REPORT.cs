namespace Banquet.Report
{
    /// <summary>The booking report: the prospectus report's query, selected on TRN_TYP 'R'.</summary>
    public class BNQ_RES_REPORT : BNQ_ENQ_REPORT
    {
    }
}
