/*
 * Guest list report over GuestDOB, passing header and Company to ReportClass.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    public class RERP_CUSTOMER_LIST_DOB : ReportClass
    {
        public RERP_CUSTOMER_LIST_DOB() : base("GuestDOB", "header", "Company") { }
    }
}
