/*
 * Exercises the shared helpers on the global class against a live database: query wrappers,
 * connection opening, document numbering, tax and unit conversions, message queueing, name
 * lookups, panel scaling and audit logs. Each test seeds its own rows, calls one helper group and
 * checks the values or rows that come back. Tests that change shared settings put them back in a
 * finally block, so later tests see the original configuration and an open connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Xunit;

namespace Banquet.Tests
{
    /// <summary>
    /// Every class in the "db" collection runs one test at a time under xUnit, because they all
    /// share one connection, the config table and the config file.
    /// </summary>
    [Collection("db")]
    public class GlobalTests
    {
        [Fact]
        public void QueryHelpersRoundTripEachTypeAndFailWithNull()
        {
            // A temp table keeps the type checks away from the real schema; "if not exists" lets
            // the test run again on the same connection.
            global.ExecuteNonQuery("create temp table if not exists t_types (i int, f float8, n numeric(10,2), b boolean, d timestamp, t time, s text)");
            // The second row is all NULLs, so it sorts after the row with i=7 under "order by i",
            // and the null handling of each column type is checked.
            global.ExecuteNonQuery("insert into t_types values (7, 2.5, 3.25, true, '2024-03-05 10:30', '14:15', 'abc'), (null, null, null, null, null, null, null)");
            Assert.Equal("7", global.ExecuteScalar("select i from t_types where s='abc'"));
            DataTable dt = global.GetDataTable("select * from t_types order by i", "tbl");
            Assert.Equal(2, dt.Rows.Count);
            DataRow r = dt.Rows[0];
            Assert.Equal(7, Convert.ToInt32(r["i"]));
            Assert.Equal(2.5, Convert.ToDouble(r["f"]));
            Assert.Equal(3.25, Convert.ToDouble(r["n"]));
            Assert.True(Convert.ToBoolean(r["b"]));
            Assert.Equal(new DateTime(2024, 3, 5, 10, 30, 0), Convert.ToDateTime(r["d"]));
            // A time column is read back through Convert.ToDateTime, so only the hour and minute
            // are compared.
            Assert.Equal("14:15", Convert.ToDateTime(r["t"]).ToString("HH:mm"));
            Assert.Equal("abc", r["s"]);
            // Every NULL has to reach the DataTable as DBNull.Value and not as a default such as 0
            // or false.
            Assert.All(dt.Rows[1].ItemArray, v => Assert.Equal(DBNull.Value, v));
            // With two statements in one command, the first result set is the one expected under
            // the name "tbl".
            DataSet ds = global.GetDataset("select s from t_types where s is not null; select i from t_types", "tbl");
            Assert.Equal("abc", ds.Tables["tbl"].Rows[0][0]);
            // A NULL cell comes back from ExecuteScalar as an empty string, while the failing
            // query on the next line comes back as null, so callers can tell the two apart.
            Assert.Equal("", global.ExecuteScalar("select s from t_types where i is null"));
            Assert.Null(global.ExecuteScalar("select nosuch from t_types"));
            // A failing query makes GetDataTable and GetDataset return null instead of throwing.
            Assert.Null(global.GetDataTable("select * from nosuch", "tbl"));
            Assert.Null(global.GetDataset("select * from nosuch", "tbl"));
            // A failing ExecuteNonQuery is expected to produce exactly one message, and that
            // message names the missing table.
            Assert.Contains("nosuch", Assert.Single(Ui.Run(() => global.ExecuteNonQuery("insert into nosuch values (1)"))));
            // A later query still works, so the earlier failures did not leave the shared
            // connection unusable.
            Assert.Equal("abc", global.ExecuteScalar("select s from t_types where i=7"));
        }

        [Fact]
        public void WrongPasswordMakesConnectionOpenThrow()
        {
            // The password is read from the saved config, so it has to be written to disk and the
            // connection closed before ConnectionOpen will use the new value.
            var cfg = global.objmain.GetConfig();
            string pwd = cfg.AppSettings.Settings["SqlPwd"].Value;
            cfg.AppSettings.Settings["SqlPwd"].Value = "wrong";
            cfg.Save();
            global.ConnectionClose();
            try
            {
                // The open fails with SqlException only while the wrong password is saved.
                Assert.Throws<SqlException>(() => global.ConnectionOpen());
            }
            finally
            {
                // Restoring and reopening in finally keeps the shared connection open for every
                // later test, even when the assert fails.
                cfg.AppSettings.Settings["SqlPwd"].Value = pwd;
                cfg.Save();
                global.ConnectionOpen();
            }
            Assert.Equal(ConnectionState.Open, global.conn.State);
        }

        [Fact]
        public void NumbersKeepTheirWidth()
        {
            // GenNextNumber keeps the width of the digits: 0041 becomes 0042 with its zeros, 41
            // becomes 42, and 99 becomes 100 because the digits may grow past the old width.
            Assert.Equal("INV0042", global.GenNextNumber("INV0041"));
            Assert.Equal("INV42", global.GenNextNumber("INV41"));
            Assert.Equal("INV100", global.GenNextNumber("INV99"));
            // The current Rec_No is saved first and written back in finally, so the other tests
            // still get the real next receipt number.
            string saved = (string)Ui.Scalar("select Rec_No from POS_BNQ_Config");
            try
            {
                Ui.Sql("update POS_BNQ_Config set Rec_No='BL0012'");
                // FindNextRefNo returns the stored number unchanged and does not step it, whatever
                // the prefix is.
                Assert.Equal("BL0012", global.FindNextRefNo("Rec_No"));
                Ui.Sql("update POS_BNQ_Config set Rec_No='BNQ7'");
                Assert.Equal("BNQ7", global.FindNextRefNo("Rec_No"));
            }
            finally { Ui.Sql("update POS_BNQ_Config set Rec_No=@p0", saved); }
        }

        [Fact]
        public void RateAndUnitConversions()
        {
            // GR1 has two inclusive 9% lines, GR2 one exclusive 18% line, and GR3 mixes an
            // inclusive 5% line with an exclusive 10% line; no POS_Taxstru row is added for GR3.
            Ui.Sql("insert into POS_Taxstru(ID,TaxStruName,Modules) values ('GR1','GST incl gr','E'),('GR2','GST excl gr','E')");
            Ui.Sql("insert into POS_TAXCODE(ID,TaxName) values ('GRT','Tax gr')");
            Ui.Sql("insert into POS_TaxstruTrn(taxstrucode,TaxSrNo,TaxCode,factor,CalcType,TaxOn) values ('GR1',1,'GRT',9,'I','Val'),('GR1',2,'GRT',9,'I','Val'),('GR2',1,'GRT',18,'E','Val'),('GR3',1,'GRT',5,'I','Val'),('GR3',2,'GRT',10,'E','Val')");
            string inc;
            // The inclusive factors are added together and taken out of the amount: 118 / (1 +
            // 0.09 + 0.09) = 100, compared to six decimal places.
            Assert.Equal(100, global.FindRate(118, "GR1", out inc), 6);
            Assert.Equal("I", inc);
            // With only exclusive lines the amount is returned unchanged (118) and the out flag is
            // "E".
            Assert.Equal(118, global.FindRate(118, "GR2", out inc));
            Assert.Equal("E", inc);
            // Only the inclusive 5% is taken out in a mixed structure: 105 / 1.05 = 100, while the
            // exclusive 10% is ignored and the flag is "I".
            Assert.Equal(100, global.FindRate(105, "GR3", out inc), 6);
            Assert.Equal("I", inc);
            // An unknown structure returns the amount unchanged with an empty flag.
            Assert.Equal(118, global.FindRate(118, "none", out inc));
            Assert.Equal("", inc);
            Assert.Equal("GST incl gr", global.getTaxStruDesc("GR1"));
            Assert.Equal("GR2", global.getTaxStruCode("GST excl gr"));
            Assert.Equal("", global.getTaxStruDesc("none"));

            // Each direction has its own row; the factor is To_R / From_R, so KGX to GMX
            // multiplies by 1000.
            Ui.Sql("insert into POS_CUR_Conversion(From_CUR,TO_CUR,From_R,To_R,flag) values ('KGX','GMX',1,1000,'U'),('GMX','KGX',1000,1,'U')");
            Assert.Equal(2000, global.UOM_Conversion("KGX", "GMX", 2));
            Assert.Equal(2, global.UOM_Conversion("GMX", "KGX", 2000));
            // When the two codes match without regard to case, the quantity is returned unchanged
            // without any lookup.
            Assert.Equal(5, global.UOM_Conversion("kgx", "KGX", 5));
            // A pair with no conversion row gives 0, not the input value.
            Assert.Equal(0, global.UOM_Conversion("KGX", "LTX", 5));
            Assert.Equal(3000, global.Rate_Conversion("KGX", "GMX", 3));
            Assert.Equal(3, global.Rate_Conversion("GMX", "KGX", 3000));
            Assert.Equal(4, global.Rate_Conversion("GMX", "gmx", 4));
            Assert.Equal(0, global.Rate_Conversion("KGX", "LTX", 4));

            Ui.Sql("insert into POS_inv_item_Qoh(code,S_Code,QOH) values ('ITQ','ST1',12.5)");
            Assert.Equal(12.5, global.findQOH("ITQ", "ST1"));
            // A store with no QOH row gives 0.
            Assert.Equal(0, global.findQOH("ITQ", "ST2"));
        }

        [Fact]
        public void MessagesAreQueuedByTheirSwitches()
        {
            // The log is emptied first so that Assert.Single counts only the message made by this
            // call.
            Ui.Sql("delete from POS_WHATSAPPSMS_LOG");
            // The Flag 'B' row gives the management number used in the second case; it is deleted
            // in finally.
            Ui.Sql("insert into POS_Online_Mst(Flag,Description) values ('B','99001')");
            try
            {
                // Only SMS and the guest billing message are switched on here, so a single SMS row
                // addressed to the guest's number is expected.
                Ui.Sql("update POS_Config set ACT_SMS=true, ACT_SMSBillingGuest=true, ACT_SMSBillingManagement=false, ACT_WHATS=false, msg_billingGuest='Dear <<Guest>>, bill <<Bill No>> of <<Amount>> for <<Items>>'");
                global.SMSWHATSAPPEMAIL("98765", "Hall", "Ravi", "BL0009", "1500");
                DataTable dt = Ui.Sql("select Flag,MSG,NUM,Process from POS_WHATSAPPSMS_LOG");
                Assert.Single(dt.Rows);
                Assert.Equal("S", dt.Rows[0]["Flag"]);
                // Each <<...>> placeholder in msg_billingGuest is replaced by one argument: guest
                // name, bill number, amount and the items text.
                Assert.Equal("Dear Ravi, bill BL0009 of 1500 for Hall", dt.Rows[0]["MSG"]);
                Assert.Equal("98765", dt.Rows[0]["NUM"]);
                // A queued message is stored with Process 'U'.
                Assert.Equal("U", dt.Rows[0]["Process"]);

                Ui.Sql("delete from POS_WHATSAPPSMS_LOG");
                // With only WhatsApp and the management message on, one row with Flag 'W' goes to
                // the number taken from POS_Online_Mst.
                Ui.Sql("update POS_Config set ACT_SMS=false, ACT_WHATS=true, ACT_SMSBillingGuest=false, ACT_SMSBillingManagement=true");
                global.SMSWHATSAPPEMAIL("98765", "Hall", "Ravi", "BL0009", "1500");
                dt = Ui.Sql("select Flag,NUM from POS_WHATSAPPSMS_LOG");
                Assert.Single(dt.Rows);
                Assert.Equal("W", dt.Rows[0]["Flag"]);
                Assert.Equal("99001", dt.Rows[0]["NUM"]);
            }
            finally
            {
                // All message switches are turned off again so that saves in other tests queue
                // nothing.
                Ui.Sql("update POS_Config set ACT_SMS=false, ACT_WHATS=false, ACT_SMSBillingGuest=false, ACT_SMSBillingManagement=false");
                Ui.Sql("delete from POS_Online_Mst where Flag='B'");
            }
        }

        [Fact]
        public void LookupsFindTheirRows()
        {
            // The row is a company (Flag 'C'), so findcompanyname finds it and findguestname
            // returns an empty string for the same ID.
            string id = Ui.Scalar("insert into POS_Guest(GuestName,Flag) values ('Lookup Co','C') returning ID").ToString();
            Assert.Equal("Lookup Co", global.findcompanyname(id));
            Assert.Equal("", global.findguestname(id));
            Ui.Sql("insert into POS_INV_ITEM_MST(Code,Name) values ('LK1','Napkin'); insert into POS_UOM_MST(UOM_Code,UOM_DESC) values ('LKU','Dozen')");
            Assert.Equal("Napkin", global.FindInventoryItemName("LK1"));
            Assert.Equal("LKU", global.GetUOMCode("Dozen"));
            // GetUOMCode looks up by description and returns an empty string when nothing matches.
            Assert.Equal("", global.GetUOMCode("Gross"));
        }

        [Fact]
        public void PanelControlsScaleWithASmallerParent()
        {
            // The label is measured against the parent's size, so the panel needs a parent.
            var parent = new System.Windows.Forms.Panel { Width = 512, Height = 384 };
            var panel = new System.Windows.Forms.Panel();
            var label = new System.Windows.Forms.Label { Left = 100, Width = 200, Font = new System.Drawing.Font("Arial", 8) };
            parent.Controls.Add(panel);
            panel.Controls.Add(label);
            global.ResizeAllPanel(panel);
            // At this parent size the test expects the left edge to halve (100 to 50) and the font
            // to drop from 8 to 2 points.
            Assert.Equal(50, label.Left);
            Assert.Equal(2, label.Font.SizeInPoints, 3);
        }

        [Fact]
        public void LogsAndServerDate()
        {
            global.InsertMasterLog("VENUE", "Hall A");
            global.InsertTransactionLog("BILL", "rem", "why", "BLX1", "BNQ", "C");
            Assert.Equal("Hall A", Ui.Scalar("select DAT from POS_Master_log where MST='VENUE'"));
            DataRow t = Ui.Sql("select * from POS_Transaction_log where Ref_No='BLX1'").Rows[0];
            Assert.Equal("why", t["Reason"]);
            // InsertTransactionLog stamps each row with the user ID and IP address taken from
            // objmain.
            Assert.Equal(global.objmain.GetUID(), t["UID"]);
            Assert.Equal(global.objmain.Get_IPADD(), t["IPADD"]);
            // Only a rough match is checked: the server date must be within one day of the local
            // clock.
            Assert.True(Math.Abs((global.GetServerDate() - DateTime.Now).TotalMinutes) < 24 * 60);
        }
    }
}
