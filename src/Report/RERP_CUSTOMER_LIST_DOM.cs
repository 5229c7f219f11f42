/*
 * Guest list report over GuestDOM, passing header and Company to ReportClass.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class RERP_CUSTOMER_LIST_DOM : ReportClass
    {
        public RERP_CUSTOMER_LIST_DOM() : base("GuestDOM", "header", "Company") { }
    }
}
