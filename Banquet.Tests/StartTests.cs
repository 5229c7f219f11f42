/*
 * Checks three behaviours of the banquet program. The first is the party-type-to-flag mapping in
 * global.findrerunflag. The second is that showing the MDI main window opens the shared connection
 * and a start screen, and that the exit menu closes the connection again. The third is that the
 * calculator menu item leaves a line in a tools log.
 */
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace Banquet.Tests
{
    public class GlobalRuleTests
    {
        [Fact]
        public void FindRerunFlagMapsEachPartyType()
        {
            Assert.Equal("G", global.findrerunflag("Buyer"));
            Assert.Equal("G", global.findrerunflag("Guest"));
            Assert.Equal("C", global.findrerunflag("Company"));
            Assert.Equal("V", global.findrerunflag("Vendor"));
            Assert.Equal("S", global.findrerunflag("Store"));
            // Matching is case-sensitive: lower-case "guest" gets no flag and returns an empty
            // string.
            Assert.Equal("", global.findrerunflag("guest"));
        }
    }

    [Collection("db")]
    public class StartTests
    {
        [Fact]
        public void StartOpensTheConnectionAndTheStartScreen()
        {
            // Closing first proves that Show itself opens the connection. The "db" collection
            // keeps the tests that share global.conn from running in parallel.
            global.ConnectionClose();
            var mdi = new mdibanquet();
            global.objmain.Set_MdiBNQ(mdi);
            Assert.Empty(Ui.Run(mdi.Show));
            Assert.Equal(System.Data.ConnectionState.Open, global.conn.State);
            Assert.Contains(mdi.MdiChildren, f => f is frmstart);
            Ui.Call(mdi, "exitToolStripMenuItem_Click");
            Assert.Equal(System.Data.ConnectionState.Closed, global.conn.State);
            // Reopens the shared connection so that later tests find it open, as they expect.
            global.ConnectionOpen();
        }
    }

    public class ToolsTests
    {
        [Fact]
        public void CalculatorStartsTheStandIn()
        {
            var mdi = new mdibanquet();
            System.IO.File.Delete("/tmp/banquet-run/tools.log");
            Ui.Call(mdi, "calculatorToolStripMenuItem_Click");
            // Polls up to 50 times, 100 ms apart (about five seconds), because the log need not
            // exist yet when the click handler returns.
            for (int i = 0; i < 50 && !System.IO.File.Exists("/tmp/banquet-run/tools.log"); i++) System.Threading.Thread.Sleep(100);
            Assert.True(System.IO.File.Exists("/tmp/banquet-run/tools.log"));
            Assert.Contains("calc.exe started", System.IO.File.ReadAllText("/tmp/banquet-run/tools.log"));
        }
    }
}
