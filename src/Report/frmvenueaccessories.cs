using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace Banquet.Report
{
    /// <summary>
    /// The pending bill screen's dates with a choice of Venue, Accessories or Open Item: what each
    /// item of that kind sold on the bills (not cancelled) dated in the range.
    /// </summary>
    public class frmvenueaccessories : frmPendingBillReport
    {
        private Label label3 = new Label { AutoSize = true, BackColor = Color.Transparent, ForeColor = Color.Black, Location = new Point(90, 140), Text = "Sale Of" };
        private ComboBox cbokind = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(180, 137), Size = new Size(140, 23), TabIndex = 2 };

        public frmvenueaccessories()
        {
            Name = "frmvenueaccessories";
            Text = lblCaption.Text = "Venue/Accessories/Item Sale Report";
            cbokind.Items.AddRange(new object[] { "Venue", "Accessories", "Open Item" });
            cbokind.SelectedIndex = 0;
            Controls.Add(label3);
            Controls.Add(cbokind);
            cmdok.Top = cmdClose.Top = 190;
            ClientSize = new Size(404, 250);
        }

        protected override ReportDocument NewReport() { return new RERP_VENUE_ACC_SALE(); }

        /// <summary>Sale.Kind: V venue, A accessory, O open item.</summary>
        protected override string Selection(string from, string to)
        {
            return "{Sale.Kind}='" + "VAO"[cbokind.SelectedIndex] + "' and {Sale.TRN_TYP}='B' and {Sale.STS}<>'C' and {Sale.DT}>=cdate('" + from + "') and {Sale.DT}<=cdate('" + to + "')";
        }

        protected override string Heading() { return cbokind.Text + " Sale Report"; }
    }
}
