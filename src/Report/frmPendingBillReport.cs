/*
 * Opens a Crystal report for a date range. cmdok_Click gets the report from NewReport, logs every
 * table on to the company database, and sets the record selection from Selection and the header
 * formula from Heading. It then hands the report to the main form's viewer. The three virtual
 * hooks let a derived form reuse this screen for another report; Load and Paint only apply the
 * shared colour scheme.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Banquet.Report
{
    public partial class frmPendingBillReport : Form
    {
        public frmPendingBillReport()
        {
            InitializeComponent();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Paints one vertical gradient bitmap sized to cmdok and gives that same image to every
        /// button on the form. Both buttons here are 97×46, so the image fits each of them.
        /// </summary>
        private void ColorButton()
        {
            Bitmap image = new Bitmap(cmdok.Width, cmdok.Height);
            using (Graphics g = Graphics.FromImage(image))
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, image.Width, image.Height), global.objmain.Get_btnbackcolor1(), global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                g.FillRectangle(brush, 0, 0, image.Width, image.Height);
            foreach (Button btn in this.Controls.OfType<Button>())
            {
                btn.BackgroundImage = image;
                btn.ForeColor = global.objmain.Get_buttonforecolor();
            }
        }

        private void frmPendingBillReport_Load(object sender, EventArgs e)
        {
            global.setFormLabel(this);
            lblCaption.ForeColor = global.objmain.Get_captioncolor();
            // Both dates start as today, so pressing Show right away reports a single day.
            dateTimePicker1.Value = DateTime.Now;
            dateTimePicker2.Value = DateTime.Now;
            ColorButton();
        }

        private void frmPendingBillReport_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // A zero-width or zero-height client area makes the LinearGradientBrush
                // constructor throw; the empty catch then skips painting.
                using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, global.objmain.Get_bakcolor(), global.objmain.Get_forcolor(), 90))
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
            catch
            {
            }
        }

        /// <summary>The report, its selection for the dates (yyyy/MM/dd) and its heading; frmvenueaccessories gives its own.</summary>
        protected virtual ReportDocument NewReport() { return new RERP_PENDING_BILL(); }

        /// <summary>Bills (not cancelled) dated in the range; the report keeps those whose receipts add up to less than their Total.</summary>
        protected virtual string Selection(string from, string to)
        {
            // In this Crystal formula, cdate parses the yyyy/MM/dd strings. Both ends are
            // inclusive, so equal From and To dates select one day.
            return "{POS_BNQ_Tran.TRN_TYP}='B' and {POS_BNQ_Tran.STS}<>'C' and {POS_BNQ_Tran.DT}>=cdate('" + from + "') and {POS_BNQ_Tran.DT}<=cdate('" + to + "')";
        }

        protected virtual string Heading() { return "Pending Bill Report"; }

        protected void cmdok_Click(object sender, EventArgs e)
        {
            try
            {
                ReportDocument crp = NewReport();
                ConnectionInfo crdConnection = new ConnectionInfo();
                crdConnection.DatabaseName = global.objmain.getCompCode();
                crdConnection.UserID = global.objmain.getSqlUid();
                crdConnection.Password = global.objmain.getSqlpwd();
                crdConnection.ServerName = global.objmain.getServerName();
                // Every table gets the same server, company database and SQL login, replacing the
                // connection stored in the report.
                foreach (Table CrTable in crp.Database.Tables)
                {
                    TableLogOnInfo crdTableLogoninfo = CrTable.LogOnInfo;
                    crdTableLogoninfo.ConnectionInfo = crdConnection;
                    CrTable.ApplyLogOnInfo(crdTableLogoninfo);
                }
                // The invariant culture keeps '/' as the separator. Under a culture whose
                // separator is '-' or '.', the current-culture format would write that character
                // into the cdate text instead.
                crp.RecordSelectionFormula = Selection(dateTimePicker1.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture), dateTimePicker2.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture));
                // FormulaFields text is a formula, so the heading is wrapped in single quotes to
                // make it a string literal. The heading shows the dates as dd/MM/yyyy.
                crp.DataDefinition.FormulaFields["header"].Text = "'" + Heading() + " from " + dateTimePicker1.Value.ToString("dd/MM/yyyy") + " to " + dateTimePicker2.Value.ToString("dd/MM/yyyy") + "'";
                global.objmain.showReportViewer(crp);
            }
            catch (Exception ex)
            {
                // Logon failures, a missing header formula field and viewer errors all end up in
                // this message box.
                MessageBox.Show(ex.Message, "Error");
            }
        }
    }
}
