/*
 * Customer list report over ITEMLIST, passing header and Company to ReportClass.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class RERP_Customer_List : ReportClass
    {
        public RERP_Customer_List() : base("ITEMLIST", "header", "Company") { }
    }
}
