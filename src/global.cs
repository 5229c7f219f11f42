/*
 * Shared static helpers for the rest of the program, built around the single SqlConnection in
 * conn. ConnectionOpen opens it from the string objmain supplies, and the query helpers, lookups,
 * audit writers, message queueing and mail settings all run their commands on that same
 * connection, so it has to be open first and each reader is disposed before the next command runs.
 * Single-value lookups return "", 0 or null when no row matches. Error handling differs per
 * method: some return null or false, some show a message box, and others let the exception reach
 * the caller. The resize methods rescale a form and a fixed depth of nested controls from
 * objmain's Mdi size, setFormLabel recolours controls with objmain's theme colours, and
 * GenNextNumber and FindNextRefNo split a reference into a text prefix and a zero-padded number.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Globalization;

namespace Banquet
{
    /// <summary>
    /// Every member is static, so callers reach them through the class name and all share the same
    /// conn, objmain and returnval.
    /// </summary>
    public class global
    {
        /// <summary>
        /// The connection string, Mdi width and height, theme colours, system date, IP address and
        /// user id that the members below read all come from this object's Get_ methods.
        /// </summary>
        public static Main.objmain objmain = new Main.objmain();
        /// <summary>
        /// Every database helper here uses this one connection. It starts without a connection
        /// string, which ConnectionOpen assigns. Helpers that run a SqlCommand need it open, while
        /// the adapter-based ones open and close it themselves if it is closed.
        /// </summary>
        public static SqlConnection conn = new SqlConnection();
        public static mdibanquet MDIBNQ;
        public static Main.globalclass glc = new Main.globalclass();
        public static string commandArg = "";
        public static bool  g_strstwmandatory = false;
        public static bool ReportDateLock = false;
        /// <summary>
        /// GenNextNumber clears this at the start of each call and leaves the last generated number
        /// in it, so a second call overwrites the first result.
        /// </summary>
        public static string returnval = "";
        /// <summary>
        /// Opens conn only when objmain returns a non-null, non-empty connection string and conn is
        /// Closed. When the string is missing, or the connection is in any other state such as
        /// Open, the call has no effect, so calling it again is harmless.
        /// </summary>
        public static void ConnectionOpen()
        {
            if (objmain.Get_ConnectionString() != null)
            {
                if (objmain.Get_ConnectionString() != "")
                {
                    if (conn.State == ConnectionState.Closed)
                    {
                        // The string is assigned only while the connection is closed, because
                        // SqlConnection refuses a new ConnectionString on an open connection. It
                        // is re-read from objmain on each reopen, so a changed string takes effect
                        // after ConnectionClose.
                        conn.ConnectionString = objmain.Get_ConnectionString();
                        conn.Open();
                    }
                }
            }
        }
        /// <summary>
        /// Closes conn whatever its state; closing an already closed SqlConnection does nothing.
        /// Afterwards the SqlCommand-based helpers fail until ConnectionOpen runs again.
        /// </summary>
        public static void ConnectionClose()
        {
            conn.Close();
        }
        /// <summary>
        /// Returns GuestName for a guest id among rows with Flag 'B', or "" when no row matches.
        /// The id is written into the SQL text rather than passed as a parameter, so its quotes are
        /// escaped by hand first.
        /// </summary>
        public static string findguestname(string guestid)
        {
            string strguestname = "";
            // Doubling single quotes keeps the value inside the SQL literal: the id G'1 becomes
            // 'G''1'. A null id is searched as an empty string.
            DataSet dsguestdet = GetDataset("select GuestName from POS_Guest where GuestID='" + (guestid ?? "").Replace("'", "''") + "' and Flag='B'", "tbl");
            // Each row overwrites the result, so when several rows match, the last one read is
            // returned.
            foreach (DataRow drguestname in dsguestdet.Tables[0].Rows)
            {
                strguestname = drguestname["GuestName"].ToString();
            }
            return strguestname;
        }
        /// <summary>
        /// Same lookup as findguestname but over rows with Flag 'C'. It still returns the GuestName
        /// column, and "" when no row matches.
        /// </summary>
        public static string findcompanyname(string guestid)
        {
            string strguestname = "";
            DataSet dsguestdet = GetDataset("select GuestName from POS_Guest where GuestID='" + (guestid ?? "").Replace("'", "''") + "' and Flag='C'", "tbl");
            foreach (DataRow drguestname in dsguestdet.Tables[0].Rows)
            {
                strguestname = drguestname["GuestName"].ToString();
            }
            return strguestname;
        }
        /// <summary>
        /// Runs strsql on conn and returns the first column of the first row as text. Any exception
        /// gives null. That includes a query that returns no rows, because the null result's
        /// ToString throws inside the try. A database NULL in that cell gives "" instead, since
        /// DBNull converts to an empty string, so callers have to tell null apart from "".
        /// </summary>
        public static string ExecuteScalar(string strsql)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = strsql;
                cmd.Connection = conn;
                object result = cmd.ExecuteScalar();
                return result.ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Fills a new DataTable named tbl from strsql. Any error, such as bad SQL or an
        /// unreachable server, yields null rather than an exception, so callers must check for null
        /// before reading Rows.
        /// </summary>
        public static DataTable GetDataTable(string strsql, string tbl)
        {
            try
            {
                SqlDataAdapter da = new SqlDataAdapter(strsql, conn);
                DataTable dt = new DataTable(tbl);
                // Fill opens conn itself if it is closed and closes it again afterwards, so unlike
                // the SqlCommand helpers this one works without ConnectionOpen.
                da.Fill(dt);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Like GetDataTable, but returns a new DataSet whose only table is named tbl, so Tables[0]
        /// and Tables[tbl] are the same table. Errors yield null.
        /// </summary>
        public static DataSet GetDataset(string strsql, string tbl)
        {
            try
            {
                SqlDataAdapter da = new SqlDataAdapter(strsql, conn);
                DataSet ds = new DataSet();
                da.Fill(ds, tbl);
                return ds;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// An error is shown in a message and not passed on, so callers cannot tell whether the
        /// statement ran or how many rows it touched.
        /// </summary>
        public static void ExecuteNonQuery(string strsql)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = strsql;
                cmd.Connection = conn;
                // Requires conn to be open. A closed connection raises an exception here, which
                // ends up in the message box like any SQL error.
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Splits refno into a text prefix and a trailing number, adds one to the number and keeps
        /// its width. For INV0099 the first digit is at index 3, so the prefix is INV, and 99
        /// becomes 100, padded to four digits as 0100, giving INV0100. A number that outgrows its
        /// width is not cut: A99 gives A100. There is no try, so a null or empty refno, one without
        /// digits, or one with letters after the first digit throws to the caller.
        /// </summary>
        public static string GenNextNumber(string refno)
        {
            returnval = "";
            int intpos = 0;
            // Finds the index of the first character that parses as a digit. intpos stays 0 both
            // when the first character is a digit and when there is no digit at all; in the second
            // case the conversion below fails.
            for (int j = 0; j <= refno.Length - 1; j++)
            {
                if (Int32.TryParse(refno.Substring(j, 1), out _))
                {
                    intpos = j;
                    break;
                }
            }
            // Only a non-zero intpos yields a prefix, so a refno that starts with a digit, such as
            // 0099, has an empty prefix and gives 0100.
            if (intpos > 0)
            {
               returnval = refno.Substring(0, intpos);
            }
            string strnum="";
            // Runs from intpos to Length inclusive, one more time than there are digits, so strnum
            // is one zero longer than the numeric part; that is why the padding below uses Length
            // - 1. For INV0099, j runs from 3 to 7 and strnum gets five zeros.
            for (int j = intpos; j <= refno.Length; j++)
            {
                strnum = strnum + "0";
            }
            // Converting to int drops the leading zeros (0099 becomes 99), and the padding below
            // puts them back.
            string strtrnnum = (Convert.ToInt32(refno.Substring(intpos)) + 1).ToString();
            // Pads only when the incremented number is shorter than the original digit count. 100
            // against four digits pads to 0100, while 100 against three digits, as for A99, stays
            // 100.
            if (strnum.Length > strtrnnum.Length)
            {
                strtrnnum = strtrnnum.PadLeft(strnum.Length - 1, '0');
            }
            returnval = returnval + strtrnnum;
            return returnval;
        }
        /// <summary>
        /// Returns the rate before inclusive taxes for itemrate under tax structure taxstru.
        /// Through incextra it reports whether the structure has inclusive lines ("I"), only other
        /// lines ("E"), or no lines at all (""). The factors of all inclusive lines are added
        /// together and removed in one step, not one after another.
        /// </summary>
        public static double FindRate(double itemrate, string taxstru, out string incextra)
        {
            double incid = 0;
            double baserate = 0;
            incextra = "";
            // Reads every line of the structure. Fill opens conn itself if needed, and a null
            // taxstru is searched as an empty code.
            SqlDataAdapter strstru = new SqlDataAdapter("select * from POS_TaxstruTrn where taxstrucode=@taxstrucode", conn);
            strstru.SelectCommand.Parameters.AddWithValue("@taxstrucode", taxstru ?? "");
            DataSet dsstru = new DataSet();
            strstru.Fill(dsstru);
            // One inclusive row makes incextra "I", whatever the order of the rows.
            foreach (DataRow drowstru in dsstru.Tables[0].Rows)
            {
                if (drowstru["CalcType"].ToString() == "I")
                {
                    incid = incid + Convert.ToDouble(drowstru["factor"]);
                    incextra = "I";
                }
                else if (incextra != "I")
                {
                    incextra = "E";
                }
            }
            // Removes the summed inclusive percentage from a gross rate. itemrate 118 with one
            // inclusive line of factor 18 gives 118 × 100 / 118 = 100; inclusive lines of 5 and 12
            // turn 117 into 117 × 100 / 117 = 100. With "E" or "" the rate comes back unchanged.
            if (incextra == "I")
                baserate = (itemrate * 100) / (100 + incid);
            else
                baserate = itemrate;
            return baserate;
        }
        /// <summary>
        /// Maps a party type to a one-letter flag: Buyer and Guest both give G, Company gives C,
        /// Vendor V and Store S. Matching is exact and case-sensitive, and any other text,
        /// including null, gives an empty string.
        /// </summary>
        public static string findrerunflag(string str)
        {
            string strretval = "";
            if (str == "Buyer")
            {
                strretval = "G";
            }
            if (str == "Guest")
            {
                strretval = "G";
            }
            if (str == "Company")
            {
                strretval = "C";
            }
            if (str == "Vendor")
            {
                strretval = "V";
            }
            if (str == "Store")
            {
                strretval = "S";
            }
            return strretval;
        }
        /// <summary>
        /// Stretches a form by objmain's Mdi width and height, moves it, then scales its child
        /// controls by how much the form itself grew. Direct children, the children of a Panel, and
        /// the pages of a TabControl together with the controls on them are resized; anything
        /// nested deeper keeps its size and position. DataGridView column widths follow the width
        /// ratio at each of those levels. Sizes are read from the controls' current values, so
        /// calling this twice on the same form scales it twice.
        /// </summary>
        public static void ResizeAll(Form frm)
        {
            double intval = 0.0;
            // The form's size before scaling. Every child is scaled by the new size over this
            // size, so children keep their place relative to the form.
            int intcwidth = frm.Width;
            int intcheight = frm.Height;
            // Width is scaled by the Mdi width over 1024: a form 800 wide with an Mdi width of
            // 1280 becomes 800 × 1280 / 1024 = 1000.
            frm.Width = Convert.ToInt32((Convert.ToDouble(frm.Width) * objmain.Get_Mdi_width()) / 1024);
            
            // Height is scaled the same way by the Mdi height over 746: 500 with an Mdi height of
            // 1119 gives 750. Convert.ToInt32 rounds to the nearest integer, and halves go to the
            // even neighbour.
            intval = Convert.ToInt32((Convert.ToDouble((Convert.ToDouble(frm.Height )* objmain.Get_Mdi_Height()) / 746)));
            frm.Height = Convert.ToInt32(intval);
            // Shifts the form left by half the amount the Mdi width exceeds 1014, using integer
            // division. An Mdi width of 1280 gives (1280 − 1014) / 2 = 133 pixels, and a smaller
            // Mdi width moves the form right.
            frm.Left = frm.Left - Convert.ToInt32(objmain.Get_Mdi_width() - 1014)/2;
            // Only Top is scaled in proportion; Left got the fixed shift above instead.
            frm.Top = Convert.ToInt32((Convert.ToDouble(frm.Top) * objmain.Get_Mdi_Height()) / 746);
            // Each ratio below reads frm.Width and frm.Height back after they were set, so the
            // children follow the size the form actually took. With the form grown from 800 to
            // 1000, a child 200 wide becomes 250, and one at Left 201 moves to 251.
            foreach (Control c in frm.Controls)
            {
                if (c is Panel)
                {
                    intval = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                    c.Width = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                    c.Left = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / intcheight);
                    c.Height = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / intcheight);
                    c.Top = Convert.ToInt32(intval);
                    // Only one level inside a Panel is handled. A container inside the panel is
                    // itself resized, but its own children are not.
                    foreach (Control c1 in c.Controls)
                    {
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                        c1.Width = Convert.ToInt32(intval);
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                        c1.Left = Convert.ToInt32(intval);
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Height) * Convert.ToDouble(frm.Height) / intcheight);
                        c1.Height = Convert.ToInt32(intval);
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Top) * Convert.ToDouble(frm.Height) / intcheight);
                        c1.Top = Convert.ToInt32(intval);
                        // Columns are scaled by the same width ratio as the grid, so each column
                        // keeps its share of the grid's width.
                        if (c1 is DataGridView)
                        {
                            DataGridView dgvd = (DataGridView)c1;
                            for (int i = 0; i <= dgvd.Columns.Count - 1; i++)
                            {
                                intval = Convert.ToInt32(Convert.ToDouble(dgvd.Columns[i].Width) * Convert.ToDouble(frm.Width) / intcwidth);
                                dgvd.Columns[i].Width = Convert.ToInt32(intval);
                            }
                        }
                    }
                }
                else if (c is TabControl)
                {
                    // A TabControl is handled one level deeper than a Panel: its pages and the
                    // controls on each page are scaled.
                    intval = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                    c.Width = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                    c.Left = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / intcheight);
                    c.Height = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / intcheight);
                    c.Top = Convert.ToInt32(intval);
                    // The children of a TabControl are its TabPages, which is why the check below
                    // finds them.
                    foreach (Control c1 in c.Controls)
                    {
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                        c1.Width = Convert.ToInt32(intval);
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                        c1.Left = Convert.ToInt32(intval);
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Height) * Convert.ToDouble(frm.Height) / intcheight);
                        c1.Height = Convert.ToInt32(intval);
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Top) * Convert.ToDouble(frm.Height) / intcheight);
                        c1.Top = Convert.ToInt32(intval);
                        if (c1 is TabPage)
                        {
                            // Controls placed on a page are the deepest level this method reaches.
                            // Grids among them also get their columns scaled.
                            foreach (Control c2 in c1.Controls)
                            {
                                intval = Convert.ToInt32(Convert.ToDouble(c2.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                                c2.Width = Convert.ToInt32(intval);
                                intval = Convert.ToInt32(Convert.ToDouble(c2.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                                c2.Left = Convert.ToInt32(intval);
                                intval = Convert.ToInt32(Convert.ToDouble(c2.Height) * Convert.ToDouble(frm.Height) / intcheight);
                                c2.Height = Convert.ToInt32(intval);
                                intval = Convert.ToInt32(Convert.ToDouble(c2.Top) * Convert.ToDouble(frm.Height) / intcheight);
                                c2.Top = Convert.ToInt32(intval);
                                if (c2 is DataGridView)
                                {
                                    DataGridView dgvd = (DataGridView)c2;
                                    for (int i = 0; i <= dgvd.Columns.Count - 1; i++)
                                    {
                                        intval = Convert.ToInt32(Convert.ToDouble(dgvd.Columns[i].Width) * Convert.ToDouble(frm.Width) / intcwidth);
                                        dgvd.Columns[i].Width = Convert.ToInt32(intval);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Any other direct child, including a DataGridView or a GroupBox, is only
                    // moved and resized; a GroupBox's contents are not touched.
                    intval = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                    c.Width = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                    c.Left = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / intcheight);
                    c.Height = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / intcheight);
                    c.Top = Convert.ToInt32(intval);

                }
                // Runs after the branches above, so a grid placed directly on the form gets its
                // columns scaled once the else branch has resized it.
                if (c is DataGridView)
                {
                    DataGridView dgvd = (DataGridView)c;
                    for (int i = 0; i <= dgvd.Columns.Count - 1; i++)
                    {
                        intval = Convert.ToInt32(Convert.ToDouble(dgvd.Columns[i].Width) * Convert.ToDouble(frm.Width) / intcwidth);
                        dgvd.Columns[i].Width = Convert.ToInt32(intval);
                    }
                }
            }
        }
        /// <summary>
        /// Builds the path pn + ".next.dat" in the process's current working directory, which is
        /// not necessarily the program folder. For pn 123 that is 123.next.dat in that directory.
        /// </summary>
        private static string getDatFileName(string pn)
        {
            string file = string.Format("{0}.next.dat", pn);

            return System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(),
                file);
        }
        /// <summary>
        /// Stores data as Base64 text in the file named after phoneNumber, replacing any earlier
        /// content. Any file error is swallowed, so the caller is not told whether the write
        /// happened.
        /// </summary>
        private static void wa_OnLoginSuccess(string phoneNumber, byte[] data)
        {
            string base64Data = Convert.ToBase64String(data);
            try
            {
                System.IO.File.WriteAllText(getDatFileName(phoneNumber), base64Data);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Queues a billing message by writing rows to POS_WHATSAPPSMS_LOG rather than sending
        /// anything itself. An 'S' pass handles SMS and a 'W' pass handles WhatsApp, each enabled
        /// by its own POS_Config switch. Each row gets Process 'U' and an empty RESPONSE, and is
        /// addressed either to Mobile or to every number listed in POS_Online_Mst under Flag 'B'.
        /// The inserts are separate statements with no transaction, so an error part way through
        /// leaves the rows already written and shows the message instead of throwing.
        /// </summary>
        public static void SMSWHATSAPPEMAIL(string Mobile, string items, string guestname, string BillNo, string Amount)
        {
            SqlDataReader dr = null;
            try
            {
                string smsMsg = "";
                SqlCommand cmd = new SqlCommand();

                bool smsbillingguest = false;
                bool smsbillingmanagement = false;

                // The SMS pass reads its switch, the message template and the guest and management
                // switches from POS_Config. A NULL in a switch column makes Convert.ToBoolean
                // throw, which ends the whole method at the message box.
                cmd.CommandText = "Select ACT_SMS,ACT_SMSBillingGuest,ACT_SMSBillingManagement,SMS_PORT,msg_billingGuest from POS_Config";
                cmd.Connection = conn;
                dr = cmd.ExecuteReader();
                // Only the first POS_Config row is read; with no row, both passes are skipped
                // without error.
                if (dr.Read())
                {
                    if (Convert.ToBoolean(dr["ACT_SMS"]) == true)
                    {
                        // Fills in the placeholders, which must match exactly, case included. The
                        // template Dear <<Guest>>, bill <<Bill No>> for <<Amount>> with guest A,
                        // bill B12 and amount 500 becomes Dear A, bill B12 for 500. A null
                        // argument removes its placeholder.
                        smsMsg = dr["msg_billingGuest"].ToString();
                        smsMsg = smsMsg.Replace("<<Guest>>", guestname);
                        smsMsg = smsMsg.Replace("<<Amount>>", Amount);
                        smsMsg = smsMsg.Replace("<<Bill No>>", BillNo);
                        smsMsg = smsMsg.Replace("<<Items>>", items);
                        smsbillingguest = Convert.ToBoolean(dr["ACT_SMSBillingGuest"]);
                        smsbillingmanagement = Convert.ToBoolean(dr["ACT_SMSBillingManagement"]);
                        
                        // The reader must be closed before the inserts below run on the same
                        // connection. The Dispose at the end of this pass then repeats it, which
                        // disposing allows.
                        dr.Dispose();
                        cmd.Dispose();

                        if (smsbillingguest == true)
                        {
                            // One row for the guest's own number; a null Mobile is stored as an
                            // empty string. DT holds only objmain's system date, formatted
                            // yyyy/MM/dd with the invariant culture.
                            cmd.CommandText = "Insert into POS_WHATSAPPSMS_LOG(Flag,MSG,DT,Process,RESPONSE,NUM) values('S',@MSG,@DT,'U','',@NUM)";
                            cmd.Connection = conn;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@MSG", smsMsg);
                            cmd.Parameters.AddWithValue("@DT", objmain.Get_SYSDATE().ToString("yyyy/MM/dd", CultureInfo.InvariantCulture));
                            cmd.Parameters.AddWithValue("@NUM", Mobile ?? "");
                            cmd.ExecuteNonQuery();
                        }
                        if (smsbillingmanagement == true)
                        {
                            // One row per management number: every POS_Online_Mst row with Flag
                            // 'B' contributes its Description as the number, and an empty table
                            // adds nothing.
                            SqlDataAdapter dar = new SqlDataAdapter("Select * from POS_Online_Mst where Flag='B'", conn);
                            DataSet dsr = new DataSet();
                            dar.Fill(dsr);
                            foreach (DataRow drr in dsr.Tables[0].Rows)
                            {
                                cmd.CommandText = "Insert into POS_WHATSAPPSMS_LOG(Flag,MSG,DT,Process,RESPONSE,NUM) values('S',@MSG,@DT,'U','',@NUM)";
                                cmd.Connection = conn;
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@MSG", smsMsg);
                                cmd.Parameters.AddWithValue("@DT", objmain.Get_SYSDATE().ToString("yyyy/MM/dd", CultureInfo.InvariantCulture));
                                cmd.Parameters.AddWithValue("@NUM", drr["Description"].ToString());
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                }
                // When no config row was read or the SMS switch is off, the reader is still open
                // at this point, so this Dispose is what frees the connection for the next pass.
                dr.Dispose();
                cmd.Dispose();
                cmd.Parameters.Clear();
                // The WhatsApp pass repeats the SMS pass with its own switch, ACT_WHATS. It reads
                // the same template and the same guest and management switches, so those two
                // switches govern both channels.
                cmd.CommandText = "Select ACT_WHATS,ACT_SMSBillingGuest,ACT_SMSBillingManagement,WHATS_UID,WHATS_PWD,msg_billingGuest from POS_Config";
                cmd.Connection = conn;
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    if (Convert.ToBoolean(dr["ACT_WHATS"]) == true)
                    {
                        smsMsg = dr["msg_billingGuest"].ToString();
                        smsMsg = smsMsg.Replace("<<Guest>>", guestname);
                        smsMsg = smsMsg.Replace("<<Amount>>", Amount);
                        smsMsg = smsMsg.Replace("<<Bill No>>", BillNo);
                        smsMsg = smsMsg.Replace("<<Items>>", items);
                        smsbillingguest = Convert.ToBoolean(dr["ACT_SMSBillingGuest"]);
                        smsbillingmanagement = Convert.ToBoolean(dr["ACT_SMSBillingManagement"]);
                        dr.Dispose();
                        cmd.Dispose();

                        if (smsbillingguest == true)
                        {
                            // Rows from this pass differ from the SMS ones only in their Flag: 'W'
                            // instead of 'S'.
                            cmd.CommandText = "Insert into POS_WHATSAPPSMS_LOG(Flag,MSG,DT,Process,RESPONSE,NUM) values('W',@MSG,@DT,'U','',@NUM)";
                            cmd.Connection = conn;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@MSG", smsMsg);
                            cmd.Parameters.AddWithValue("@DT", objmain.Get_SYSDATE().ToString("yyyy/MM/dd", CultureInfo.InvariantCulture));
                            cmd.Parameters.AddWithValue("@NUM", Mobile ?? "");
                            cmd.ExecuteNonQuery();
                        }
                        if (smsbillingmanagement == true)
                        {
                            SqlDataAdapter dar = new SqlDataAdapter("Select * from POS_Online_Mst where Flag='B'", conn);
                            DataSet dsr = new DataSet();
                            dar.Fill(dsr);
                            foreach (DataRow drr in dsr.Tables[0].Rows)
                            {
                                cmd.CommandText = "Insert into POS_WHATSAPPSMS_LOG(Flag,MSG,DT,Process,RESPONSE,NUM) values('W',@MSG,@DT,'U','',@NUM)";
                                cmd.Connection = conn;
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@MSG", smsMsg);
                                cmd.Parameters.AddWithValue("@DT", objmain.Get_SYSDATE().ToString("yyyy/MM/dd", CultureInfo.InvariantCulture));
                                cmd.Parameters.AddWithValue("@NUM", drr["Description"].ToString());
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                }
                dr.Dispose();
                cmd.Dispose();

                cmd.Parameters.Clear();
                cmd.CommandText = "Select ACT_Email,ACT_EmailGuest,ACT_EmailManagement,Email_Subject,Email_BillHeader from POS_Config";
                cmd.Connection = conn;
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    if (Convert.ToBoolean(dr["ACT_Email"]) == true)
                    {
                        
                    }
                }
                dr.Dispose();
                cmd.Dispose();
            }
            catch(Exception ex)
            {
                // A reader left open by the error would block every later command on conn.
                if (dr != null) dr.Dispose();
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Scales the form exactly as ResizeAll does, but scales the children against a fixed 1024
        /// × 768 reference instead of the form's own starting size. A form grown from 800 to 1000
        /// wide therefore turns a child 200 wide into 200 × 1000 / 1024 ≈ 195, not 250. It covers
        /// the same nesting levels and grid columns as ResizeAll.
        /// </summary>
        public static void ResizeAllTouch(Form frm)
        {
            double intval = 0.0;
            // Reference width and height used as the divisor for every child below; the form's
            // starting size plays no part.
            int intcwidth = 1024;
            int intcheight = 768;
            frm.Width = Convert.ToInt32((Convert.ToDouble(frm.Width) * objmain.Get_Mdi_width()) / 1024);

            intval = Convert.ToInt32((Convert.ToDouble((Convert.ToDouble(frm.Height) * objmain.Get_Mdi_Height()) / 746)));
            frm.Height = Convert.ToInt32(intval);
            // Same fixed left shift as ResizeAll: half the Mdi width above 1014, using integer
            // division.
            frm.Left = frm.Left - Convert.ToInt32(objmain.Get_Mdi_width() - 1014) / 2;
            frm.Top = Convert.ToInt32((Convert.ToDouble(frm.Top) * objmain.Get_Mdi_Height()) / 746);
            foreach (Control c in frm.Controls)
            {
                if (c is Panel)
                {
                    intval = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                    c.Width = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                    c.Left = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / intcheight);
                    c.Height = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / intcheight);
                    c.Top = Convert.ToInt32(intval);
                    foreach (Control c1 in c.Controls)
                    {
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                        c1.Width = Convert.ToInt32(intval);
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                        c1.Left = Convert.ToInt32(intval);
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Height) * Convert.ToDouble(frm.Height) / intcheight);
                        c1.Height = Convert.ToInt32(intval);
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Top) * Convert.ToDouble(frm.Height) / intcheight);
                        c1.Top = Convert.ToInt32(intval);
                        if (c1 is DataGridView)
                        {
                            DataGridView dgvd = (DataGridView)c1;
                            for (int i = 0; i <= dgvd.Columns.Count - 1; i++)
                            {
                                intval = Convert.ToInt32(Convert.ToDouble(dgvd.Columns[i].Width) * Convert.ToDouble(frm.Width) / intcwidth);
                                dgvd.Columns[i].Width = Convert.ToInt32(intval);
                            }
                        }
                    }
                }
                else if (c is TabControl)
                {
                    intval = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                    c.Width = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                    c.Left = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / intcheight);
                    c.Height = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / intcheight);
                    c.Top = Convert.ToInt32(intval);
                    foreach (Control c1 in c.Controls)
                    {
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                        c1.Width = Convert.ToInt32(intval);
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                        c1.Left = Convert.ToInt32(intval);
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Height) * Convert.ToDouble(frm.Height) / intcheight);
                        c1.Height = Convert.ToInt32(intval);
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Top) * Convert.ToDouble(frm.Height) / intcheight);
                        c1.Top = Convert.ToInt32(intval);
                        if (c1 is TabPage)
                        {
                            foreach (Control c2 in c1.Controls)
                            {
                                intval = Convert.ToInt32(Convert.ToDouble(c2.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                                c2.Width = Convert.ToInt32(intval);
                                intval = Convert.ToInt32(Convert.ToDouble(c2.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                                c2.Left = Convert.ToInt32(intval);
                                intval = Convert.ToInt32(Convert.ToDouble(c2.Height) * Convert.ToDouble(frm.Height) / intcheight);
                                c2.Height = Convert.ToInt32(intval);
                                intval = Convert.ToInt32(Convert.ToDouble(c2.Top) * Convert.ToDouble(frm.Height) / intcheight);
                                c2.Top = Convert.ToInt32(intval);
                                if (c2 is DataGridView)
                                {
                                    DataGridView dgvd = (DataGridView)c2;
                                    for (int i = 0; i <= dgvd.Columns.Count - 1; i++)
                                    {
                                        intval = Convert.ToInt32(Convert.ToDouble(dgvd.Columns[i].Width) * Convert.ToDouble(frm.Width) / intcwidth);
                                        dgvd.Columns[i].Width = Convert.ToInt32(intval);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    intval = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                    c.Width = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                    c.Left = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / intcheight);
                    c.Height = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / intcheight);
                    c.Top = Convert.ToInt32(intval);

                }
                if (c is DataGridView)
                {
                    DataGridView dgvd = (DataGridView)c;
                    for (int i = 0; i <= dgvd.Columns.Count - 1; i++)
                    {
                        intval = Convert.ToInt32(Convert.ToDouble(dgvd.Columns[i].Width) * Convert.ToDouble(frm.Width) / intcwidth);
                        dgvd.Columns[i].Width = Convert.ToInt32(intval);
                    }
                }
            }
        }
        /// <summary>
        /// Rescales the direct children of a panel, and their fonts, by the size of the panel's
        /// parent over 1024 × 768. The panel itself keeps its size, and controls nested deeper are
        /// not touched. With a parent of 1280 × 960 both ratios are 1.25, so a child 100 wide
        /// becomes 125. Because current values are read, calling it again scales again.
        /// </summary>
        public static void ResizeAllPanel(Panel frm)
        {
            double intval = 0.0;
            int intcwidth = 1024;
            int intcheight = 768;
            
            intval = Convert.ToInt32((Convert.ToDouble((Convert.ToDouble(frm.Parent.Height) * objmain.Get_Mdi_Height()) / 746)));
            if (frm != null)
            {
                foreach (Control c in frm.Controls)
                {
                    // Both ratios come from the parent of frm, not from frm itself, so the
                    // parent's size at the time of the call decides the result.
                    intval = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Parent.Width) / intcwidth);
                    c.Width = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Parent.Width) / intcwidth);
                    c.Left = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Parent.Height) / intcheight);
                    c.Height = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Parent.Height) / intcheight);
                    c.Top = Convert.ToInt32(intval);
                    // The font size is multiplied by the product of both ratios, so it grows with
                    // the area: 10 points under a 1280 × 960 parent becomes 10 × 1.25 × 1.25 =
                    // 15.625 points. The new Font keeps only the family name and that size.
                    c.Font = new Font(c.Font.Name.ToString(), (float)(c.Font.SizeInPoints * (Convert.ToDouble(frm.Parent.Width) / intcwidth) * (Convert.ToDouble(frm.Parent.Height) / intcheight)));
                    // Grid columns use the width ratio alone, like the grid itself.
                    if (c is DataGridView)
                    {
                        DataGridView dgvd = (DataGridView)c;
                        for (int i = 0; i <= dgvd.Columns.Count - 1; i++)
                        {
                            intval = Convert.ToInt32(Convert.ToDouble(dgvd.Columns[i].Width) * Convert.ToDouble(frm.Parent.Width) / intcwidth);
                            dgvd.Columns[i].Width = Convert.ToInt32(intval);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Scales a form's width and height like ResizeAll but leaves Left and Top alone, and
        /// scales children against a fixed 1028 × 671 reference. A form 1028 wide with an Mdi width
        /// of 1280 becomes 1028 × 1280 / 1024 = 1285, so a child 100 wide becomes 100 × 1285 / 1028
        /// = 125. It reaches one level deeper than ResizeAll: panels inside a panel, and panels on
        /// a tab page, have their own children scaled too.
        /// </summary>
        public static void ResizeAllMdi(Form frm)
        {
            double intval = 0.0;
            int intcwidth = 1028;
            int intcheight = 671;
            frm.Width = Convert.ToInt32((Convert.ToDouble(frm.Width) * objmain.Get_Mdi_width()) / 1024);

            intval = Convert.ToInt32((Convert.ToDouble((Convert.ToDouble(frm.Height) * objmain.Get_Mdi_Height()) / 746)));
            frm.Height = Convert.ToInt32(intval);
            foreach (Control c in frm.Controls)
            {
                if (c is Panel )
                {
                    intval = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                    c.Width = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                    c.Left = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / intcheight);
                    c.Height = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / intcheight);
                    c.Top = Convert.ToInt32(intval);
                    foreach (Control c1 in c.Controls)
                    {
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                        c1.Width = Convert.ToInt32(intval);
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                        c1.Left = Convert.ToInt32(intval);
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Height) * Convert.ToDouble(frm.Height) / intcheight);
                        c1.Height = Convert.ToInt32(intval);
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Top) * Convert.ToDouble(frm.Height) / intcheight);
                        c1.Top = Convert.ToInt32(intval);
                        if (c1 is DataGridView)
                        {
                            DataGridView dgvd = (DataGridView)c1;
                            for (int i = 0; i <= dgvd.Columns.Count - 1; i++)
                            {
                                intval = Convert.ToInt32(Convert.ToDouble(dgvd.Columns[i].Width) * Convert.ToDouble(frm.Width) / intcwidth);
                                dgvd.Columns[i].Width = Convert.ToInt32(intval);
                            }
                        }
                        // Children of a panel nested in a panel are moved and resized, but grids
                        // at this depth do not get their columns scaled.
                        if (c1 is Panel)
                        {
                            foreach (Control c2 in c1.Controls)
                            {
                                intval = Convert.ToInt32(Convert.ToDouble(c2.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                                c2.Width = Convert.ToInt32(intval);
                                intval = Convert.ToInt32(Convert.ToDouble(c2.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                                c2.Left = Convert.ToInt32(intval);
                                intval = Convert.ToInt32(Convert.ToDouble(c2.Height) * Convert.ToDouble(frm.Height) / intcheight);
                                c2.Height = Convert.ToInt32(intval);
                                intval = Convert.ToInt32(Convert.ToDouble(c2.Top) * Convert.ToDouble(frm.Height) / intcheight);
                                c2.Top = Convert.ToInt32(intval);
                            }
                        }
                    }
                }
                else if (c is TabControl)
                {
                    intval = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                    c.Width = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                    c.Left = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / intcheight);
                    c.Height = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / intcheight);
                    c.Top = Convert.ToInt32(intval);
                    foreach (Control c1 in c.Controls)
                    {
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                        c1.Width = Convert.ToInt32(intval);
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                        c1.Left = Convert.ToInt32(intval);
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Height) * Convert.ToDouble(frm.Height) / intcheight);
                        c1.Height = Convert.ToInt32(intval);
                        intval = Convert.ToInt32(Convert.ToDouble(c1.Top) * Convert.ToDouble(frm.Height) / intcheight);
                        c1.Top = Convert.ToInt32(intval);
                        if (c1 is TabPage)
                        {
                            foreach (Control c2 in c1.Controls)
                            {
                                intval = Convert.ToInt32(Convert.ToDouble(c2.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                                c2.Width = Convert.ToInt32(intval);
                                intval = Convert.ToInt32(Convert.ToDouble(c2.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                                c2.Left = Convert.ToInt32(intval);
                                intval = Convert.ToInt32(Convert.ToDouble(c2.Height) * Convert.ToDouble(frm.Height) / intcheight);
                                c2.Height = Convert.ToInt32(intval);
                                intval = Convert.ToInt32(Convert.ToDouble(c2.Top) * Convert.ToDouble(frm.Height) / intcheight);
                                c2.Top = Convert.ToInt32(intval);
                                if (c2 is DataGridView)
                                {
                                    DataGridView dgvd = (DataGridView)c2;
                                    for (int i = 0; i <= dgvd.Columns.Count - 1; i++)
                                    {
                                        intval = Convert.ToInt32(Convert.ToDouble(dgvd.Columns[i].Width) * Convert.ToDouble(frm.Width) / intcwidth);
                                        dgvd.Columns[i].Width = Convert.ToInt32(intval);
                                    }
                                }
                                // Panels placed on a tab page have their children scaled, and grid
                                // columns are scaled at this level too.
                                if (c2 is Panel)
                                {
                                    foreach (Control c3 in c2.Controls)
                                    {
                                        intval = Convert.ToInt32(Convert.ToDouble(c3.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                                        c3.Width = Convert.ToInt32(intval);
                                        intval = Convert.ToInt32(Convert.ToDouble(c3.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                                        c3.Left = Convert.ToInt32(intval);
                                        intval = Convert.ToInt32(Convert.ToDouble(c3.Height) * Convert.ToDouble(frm.Height) / intcheight);
                                        c3.Height = Convert.ToInt32(intval);
                                        intval = Convert.ToInt32(Convert.ToDouble(c3.Top) * Convert.ToDouble(frm.Height) / intcheight);
                                        c3.Top = Convert.ToInt32(intval);
                                        if (c3 is DataGridView)
                                        {
                                            DataGridView dgvd = (DataGridView)c3;
                                            for (int i = 0; i <= dgvd.Columns.Count - 1; i++)
                                            {
                                                intval = Convert.ToInt32(Convert.ToDouble(dgvd.Columns[i].Width) * Convert.ToDouble(frm.Width) / intcwidth);
                                                dgvd.Columns[i].Width = Convert.ToInt32(intval);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    intval = Convert.ToInt32(Convert.ToDouble(c.Width) * Convert.ToDouble(frm.Width) / intcwidth);
                    c.Width = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Left) * Convert.ToDouble(frm.Width) / intcwidth);
                    c.Left = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Height) * Convert.ToDouble(frm.Height) / intcheight);
                    c.Height = Convert.ToInt32(intval);
                    intval = Convert.ToInt32(Convert.ToDouble(c.Top) * Convert.ToDouble(frm.Height) / intcheight);
                    c.Top = Convert.ToInt32(intval);

                }
                // As in ResizeAll, a grid placed directly on the form has its columns scaled after
                // the else branch has resized it.
                if (c is DataGridView)
                {
                    DataGridView dgvd = (DataGridView)c;
                    for (int i = 0; i <= dgvd.Columns.Count - 1; i++)
                    {
                        intval = Convert.ToInt32(Convert.ToDouble(dgvd.Columns[i].Width) * Convert.ToDouble(frm.Width) / intcwidth);
                        dgvd.Columns[i].Width = Convert.ToInt32(intval);
                    }
                }
            }
        }
        /// <summary>
        /// Draws a red outline 2 pixels wide at x, y with size w × h straight onto the panel's
        /// surface. Because it is drawn outside a Paint handler, it disappears the next time the
        /// panel repaints and has to be drawn again after that. The pen and the graphics object are
        /// released at once.
        /// </summary>
        public static void drawrectanglePanel(Panel pnl, int x, int y, int w, int h)
        {
            Graphics g1 = pnl.CreateGraphics();
            Pen redPen = new Pen(Color.Red, 2);
            g1.DrawRectangle(redPen, x, y, w, h);
            redPen.Dispose();
            g1.Dispose();
        }
        /// <summary>
        /// Writes one audit row for a master-data change. The row holds the IP address and user id
        /// from objmain, the local time as text in yyyy/MM/dd HH:mm:ss with the invariant culture,
        /// and mst and data, with null stored as an empty string. It needs conn open and has no
        /// try, so any database error reaches the caller.
        /// </summary>
        public static void InsertMasterLog(string mst, string data)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "Insert into POS_Master_log(IPADD,DT,UID,MST,DAT) values(@IPADD,@DT,@UID,@MST,@DAT)";
            cmd.Parameters.AddWithValue("@IPADD", objmain.Get_IPADD());
            cmd.Parameters.AddWithValue("@DT", System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
            cmd.Parameters.AddWithValue("@UID", objmain.GetUID());
            cmd.Parameters.AddWithValue("@MST", mst ?? "");
            cmd.Parameters.AddWithValue("@DAT", data ?? "");
            cmd.Connection = conn;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Writes one transaction audit row with the same IP, time and user fields as
        /// InsertMasterLog, plus the six arguments, each null stored as an empty string. Like
        /// InsertMasterLog, it needs conn open and passes database errors to the caller.
        /// </summary>
        public static void InsertTransactionLog(string Trn, string remark, string reason, string refno, string mod, string transtype)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "Insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MOD,Trans_Type) values(@IPADD,@DT,@UID,@TRN,@Remark,@Reason,@Ref_No,@MOD,@Trans_Type)";
            cmd.Parameters.AddWithValue("@IPADD", objmain.Get_IPADD());
            cmd.Parameters.AddWithValue("@DT", System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
            cmd.Parameters.AddWithValue("@UID", objmain.GetUID());
            cmd.Parameters.AddWithValue("@TRN", Trn ?? "");
            cmd.Parameters.AddWithValue("@Remark", remark ?? "");
            cmd.Parameters.AddWithValue("@Reason", reason ?? "");
            cmd.Parameters.AddWithValue("@Ref_No", refno ?? "");
            cmd.Parameters.AddWithValue("@MOD", mod ?? "");
            cmd.Parameters.AddWithValue("@Trans_Type", transtype ?? "");
            cmd.Connection = conn;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Sends one HTML mail from the account in POS_Config to tomail, optionally copied to
        /// ccmail and carrying the file at attpath, and returns true only after SmtpClient.Send
        /// completes. Every failure returns false with no detail, from missing settings to a bad
        /// address, failed authentication or a missing attachment file. An empty ccmail or attpath
        /// skips that part, but a null one does not count as empty and makes the call fail.
        /// </summary>
        public static bool sendEmail(string subject, string mailtext, string tomail, string ccmail, string attpath)
        {
            try
            {
                string server = "";
                string username = "";
                string port = "";
                string pwd = "";
                SqlCommand cmd = new SqlCommand();
                // Only the first config row is read. With no row the port stays "", its conversion
                // below throws, and the method returns false.
                cmd.CommandText = "Select * from POS_Config";
                cmd.Connection = conn;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    server = dr["Smtp_Server"].ToString();
                    username = dr["Email"].ToString();
                    port = dr["port"].ToString();
                    pwd = dr["password"].ToString();
                }
                dr.Dispose();
                cmd.Dispose();
                System.Net.Mail.SmtpClient MClient = new System.Net.Mail.SmtpClient();
                // The port must be a whole number in text form, such as 587; anything else throws
                // here and gives false.
                MClient.Port = Convert.ToInt32(port);
                MClient.Host = server;
                // SSL is always requested. Timeout is in milliseconds, so a send that takes longer
                // than 10 seconds fails.
                MClient.EnableSsl = true;
                MClient.Timeout = 10000;
                MClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                MClient.UseDefaultCredentials = false;
                MClient.Credentials = new System.Net.NetworkCredential(username, pwd);
                // The configured login name also serves as the sender address, so it has to be a
                // valid mail address. tomail must hold a single address, since MailAddress parses
                // only one.
                System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage(new System.Net.Mail.MailAddress(username), new System.Net.Mail.MailAddress(tomail));
                // ccmail is parsed as one MailAddress too, so a list of several addresses fails.
                if(ccmail!="")
                message.CC.Add(new System.Net.Mail.MailAddress(ccmail));
                if (attpath != "")
                {
                    System.Net.Mail.Attachment att = new System.Net.Mail.Attachment(attpath);
                    message.Attachments.Add(att);
                }
                message.BodyEncoding = System.Text.Encoding.UTF8;
                message.DeliveryNotificationOptions = System.Net.Mail.DeliveryNotificationOptions.OnFailure;
                message.Subject = subject;
                message.Body = mailtext;
                // mailtext is sent as HTML, so plain line breaks in it do not show as separate
                // lines.
                message.IsBodyHtml = true;
                MClient.Send(message);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static DateTime GetServerDate()
        {
            SqlCommand cmd = new SqlCommand("FetchServerDate", conn);
            cmd.CommandType = CommandType.StoredProcedure;
            SqlParameter ServerDate = new SqlParameter("@ServerDate", SqlDbType.DateTime);
            ServerDate.Size = 10;
            ServerDate.Direction = ParameterDirection.Output;
            cmd.Parameters.Add(ServerDate);
            cmd.ExecuteNonQuery();
            // The output value is filled in only once ExecuteNonQuery has run, which is why it is
            // read after that call.
            return Convert.ToDateTime(ServerDate.Value);
        }
        /// <summary>
        /// Returns the QOH of an item in a store from the first matching row, or 0 when there is
        /// none. A NULL QOH cannot be converted and throws, and there is no try.
        /// </summary>
        public static double findQOH(string itemcode, string store)
        {
            double dblqoh = 0;
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "Select QOH from POS_inv_item_Qoh where code=@code and S_Code=@S_Code";
            cmd.Parameters.AddWithValue("@code", itemcode ?? "");
            cmd.Parameters.AddWithValue("@S_Code", store ?? "");
            cmd.Connection = conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                // The reader looks the column up case-sensitively first and then
                // case-insensitively, so "qoh" finds the QOH column.
                dblqoh = Convert.ToDouble(dr["qoh"]);
            }
            dr.Dispose();
            cmd.Dispose();
            return dblqoh;
        }
        /// <summary>
        /// Returns the Name of the inventory item with this code, or "" when no row matches; a null
        /// code is searched as an empty string.
        /// </summary>
        public static string FindInventoryItemName(string stritemcode)
        {
            string itemname="";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "select Name from POS_INV_ITEM_MST where Code=@Code";
            cmd.Parameters.AddWithValue("@Code", stritemcode ?? "");
            cmd.Connection = conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                itemname = dr["Name"].ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            return itemname;
        }
        /// <summary>
        /// Computes the tax amount of line strTaxNo in tax structure strTaxStruCode. TaxOn Val
        /// takes factor percent of the item amount, Disc takes it of the amount after discount, and
        /// any other value takes factor percent of the tax on the line named in taxNo, found by
        /// calling itself. For an item of 1000, a Val line of 10 gives 100, and a line of 5
        /// depending on it gives 5. It is an instance method, so an instance of global is needed to
        /// call it.
        /// </summary>
        private double dblRecTax_onDepend(string strTaxNo, string strTaxStruCode, double dblItemAmt, double dblDiscAmt, string strTaxCode)
        {
            SqlDataAdapter daRcpRecTaxo = new SqlDataAdapter("select * from POS_taxstrutrn where TaxSrNo=@TaxSrNo and taxstrucode=@taxstrucode", conn);
            daRcpRecTaxo.SelectCommand.Parameters.AddWithValue("@TaxSrNo", strTaxNo ?? "");
            daRcpRecTaxo.SelectCommand.Parameters.AddWithValue("@taxstrucode", strTaxStruCode ?? "");
            double dblTaxAmt = 0;
            DataSet dsRcpRecTaxo = new DataSet();
            // Fill reads every row and releases the connection before the loop starts, so the
            // recursive call can run its own query on conn.
            daRcpRecTaxo.Fill(dsRcpRecTaxo, "TaxStru");
            // When several rows match, each overwrites dblTaxAmt, so the last row decides; with no
            // rows the result is 0.
            foreach (DataRow drRcpRecTaxo in dsRcpRecTaxo.Tables[0].Rows)
            {
                if (drRcpRecTaxo["TaxOn"].ToString() == "Val")
                {
                    dblTaxAmt = dblItemAmt * Convert.ToDouble(drRcpRecTaxo["factor"].ToString()) / 100;
                }
                else if (drRcpRecTaxo["TaxOn"].ToString() == "Disc")
                {
                    dblTaxAmt = (dblItemAmt - dblDiscAmt) * Convert.ToDouble(drRcpRecTaxo["factor"].ToString()) / 100;
                }
                else
                {
                    // The recursion ends when the chain of taxNo references reaches a Val or Disc
                    // line, or a line number with no rows, which contributes 0.
                    dblTaxAmt = dblRecTax_onDepend(drRcpRecTaxo["taxNo"].ToString(), strTaxStruCode, dblItemAmt, dblDiscAmt, strTaxCode) * Convert.ToDouble(drRcpRecTaxo["factor"].ToString()) / 100;
                }
            }
            dsRcpRecTaxo.Dispose();
            daRcpRecTaxo.Dispose();
            return dblTaxAmt;
        }
        /// <summary>
        /// Returns true as soon as any open form of the application has the given Name, compared
        /// exactly and case-sensitively.
        /// </summary>
        public static bool CheckOpened(string name)
        {
            FormCollection fc = Application.OpenForms;
            foreach (Form frm in fc)
            {
                // Form.Name is the control name set in code or in the designer, not the caption
                // held in Text.
                if (frm.Name == name)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the UOM_Code whose description is UOMDesc, taken from the first matching row, or
        /// "" when none matches.
        /// </summary>
        public static string GetUOMCode(string UOMDesc)
        {
            string UOMCode="";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "select UOM_Code from POS_UOM_MST where UOM_DESC=@UOM_DESC";
            cmd.Parameters.AddWithValue("@UOM_DESC", UOMDesc ?? "");
            cmd.Connection = conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                 UOMCode= dr["UOM_Code"].ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            return UOMCode;
        }
        /// <summary>
        /// The argument is matched against taxstrucode, and the structure's TaxStruName is returned
        /// from the first row, or "" when none matches; getTaxStruCode does the reverse.
        /// </summary>
        public static string getTaxStruDesc(string TaxDesc)
        {
            string strtaxstru="";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "Select TaxStruName from POS_Taxstru where taxstrucode=@taxstrucode";
            cmd.Parameters.AddWithValue("@taxstrucode", TaxDesc ?? "");
            cmd.Connection = conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                strtaxstru = dr[0].ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            return strtaxstru;
        }
        /// <summary>
        /// Looks a structure up by its TaxStruName and returns its taxstrucode, or "" when none
        /// matches.
        /// </summary>
        public static string getTaxStruCode(string TaxCode)
        {
            string strtaxstru = "";
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "Select taxstrucode from POS_Taxstru where TaxStruName=@TaxStruName";
            cmd.Parameters.AddWithValue("@TaxStruName", TaxCode ?? "");
            cmd.Connection = conn;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                strtaxstru = dr[0].ToString();
            }
            dr.Dispose();
            cmd.Dispose();
            return strtaxstru;
        }
        /// <summary>
        /// Converts qty between two units using the From_R and To_R factors of the
        /// POS_CUR_Conversion row for that exact pair with flag 'U'. When From_R ≤ To_R the
        /// quantity is multiplied by To_R; otherwise it is divided by From_R. With From_R 1 and
        /// To_R 1000, 2 becomes 2000; with From_R 12 and To_R 1, 24 becomes 2. Only the row for the
        /// given direction is read, and without one the result is 0.
        /// </summary>
        public static double UOM_Conversion(string FromUOM, string ToUOM, double qty)
        {
            double ConvertQty = 0;
            double fromUomVal = 0;
            double toUomVal = 0;
            // Units that are equal apart from case return qty unchanged without a query. A null
            // unit throws here.
            if (FromUOM.ToUpper() == ToUOM.ToUpper())
            {
                ConvertQty = qty;
            }
            else
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "select From_R,To_R from POS_CUR_Conversion where From_CUR=@From_CUR and TO_CUR=@TO_CUR and flag='U'";
                cmd.Parameters.AddWithValue("@From_CUR", FromUOM);
                cmd.Parameters.AddWithValue("@TO_CUR", ToUOM);
                cmd.Connection = conn;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    fromUomVal = Convert.ToDouble(dr["From_R"]);
                    // "to_R" finds the To_R column through the reader's case-insensitive fallback
                    // in its name lookup.
                    toUomVal = Convert.ToDouble(dr["to_R"]);
                    // The comparison picks which single factor is applied, and the two are never
                    // combined as a ratio: a row with From_R 2 and To_R 3 gives qty × 3.
                    if (fromUomVal <= toUomVal)
                    {
                        ConvertQty = qty * toUomVal;
                    }
                    else
                    {
                        ConvertQty = qty / fromUomVal;
                    }
                }
                dr.Dispose();
                cmd.Dispose();
            }
            return ConvertQty;
        }
        /// <summary>
        /// Applies the same lookup and the same multiply-or-divide rule as UOM_Conversion to the
        /// value passed in. For any pair of units, a rate and a quantity are therefore converted by
        /// the same factor in the same way.
        /// </summary>
        public static double Rate_Conversion(string FromUOM, string ToUOM, double qty)
        {
            double ConvertRate = 0;
            double fromUomVal = 0;
            double toUomVal = 0;
            if (FromUOM.ToUpper() == ToUOM.ToUpper())
            {
                ConvertRate = qty;
            }
            else
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "select From_R,To_R from POS_CUR_Conversion where From_CUR=@From_CUR and TO_CUR=@TO_CUR and flag='U'";
                cmd.Parameters.AddWithValue("@From_CUR", FromUOM);
                cmd.Parameters.AddWithValue("@TO_CUR", ToUOM);
                cmd.Connection = conn;
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    fromUomVal = Convert.ToDouble(dr["From_R"]);
                    toUomVal = Convert.ToDouble(dr["to_R"]);
                    if (fromUomVal <= toUomVal)
                    {
                        ConvertRate = qty * toUomVal;
                    }
                    else
                    {
                        ConvertRate = qty / fromUomVal;
                    }
                }
                dr.Dispose();
                cmd.Dispose();
            }
            return ConvertRate;
        }
        /// <summary>
        /// Recolours a form's labels and input controls with objmain's theme colours. A label is
        /// recoloured only when its ForeColor is exactly Brown, which becomes the mandatory colour,
        /// or Black, which becomes the label colour; labels in any other colour keep it. Text boxes
        /// and combo boxes always get the text colours. It visits the form's direct children, the
        /// children of GroupBox and Panel controls, and the controls on each TabPage, including the
        /// contents of GroupBox controls there; deeper controls are left as they are.
        /// </summary>
        public static void setFormLabel(Form frm)
        {
            foreach (Control c in frm.Controls)
            {
                if (c is Label)
                {
                    // Color equality also compares whether a colour is a named one, so a label
                    // whose colour was built from the same ARGB values as Brown does not match.
                    if (c.ForeColor == Color.Brown)
                    {
                        c.ForeColor = objmain.Get_mandatorycolor();
                    }
                    // The two checks run in turn, so if objmain's mandatory colour is Black, a
                    // Brown label passes both and ends up with the label colour.
                    if (c.ForeColor == Color.Black)
                    {
                        c.ForeColor = objmain.Get_labelforecolor();
                    }
                }
                if (c is TextBox)
                {
                    c.BackColor = objmain.Get_txtbackcolor();
                    c.ForeColor = objmain.Get_txtforecolor();
                }
                if (c is ComboBox)
                {
                    c.BackColor = objmain.Get_txtbackcolor();
                    c.ForeColor = objmain.Get_txtforecolor();
                }
                if (c is RadioButton)
                {
                    // At this level a RadioButton is recoloured only when it is Black, while
                    // inside GroupBox and Panel controls every RadioButton is.
                    if (c.ForeColor == Color.Black)
                        c.ForeColor = objmain.Get_labelforecolor();
                }
                // Here CheckBox controls get the label colour whatever their current colour;
                // inside GroupBox and Panel controls they are not visited.
                if (c is CheckBox)
                {
                    c.ForeColor = objmain.Get_labelforecolor();
                }
                // Only one level inside a GroupBox is visited, and CheckBox controls there keep
                // their colour.
                if (c is GroupBox)
                {
                    foreach (Control c1 in c.Controls)
                    {
                        if (c1 is Label)
                        {
                            if (c1.ForeColor == Color.Brown)
                            {
                                c1.ForeColor = objmain.Get_mandatorycolor();
                            }
                            if (c1.ForeColor == Color.Black)
                            {
                                c1.ForeColor = objmain.Get_labelforecolor();
                            }
                        }
                        if (c1 is TextBox)
                        {
                            c1.BackColor = objmain.Get_txtbackcolor();
                            c1.ForeColor = objmain.Get_txtforecolor();
                        }
                        if (c1 is RadioButton)
                        {
                            c1.ForeColor = objmain.Get_labelforecolor();
                        }
                        if (c1 is ComboBox)
                        {
                            c1.BackColor = objmain.Get_txtbackcolor();
                            c1.ForeColor = objmain.Get_txtforecolor();
                        }
                    }
                }
                // A Panel's direct children get the same treatment as a GroupBox's. A GroupBox
                // inside a Panel, and its contents, keep their colours.
                if (c is Panel)
                {
                    foreach (Control c1 in c.Controls)
                    {
                        if (c1 is Label)
                        {
                            if (c1.ForeColor == Color.Brown)
                            {
                                c1.ForeColor = objmain.Get_mandatorycolor();
                            }
                            if (c1.ForeColor == Color.Black)
                            {
                                c1.ForeColor = objmain.Get_labelforecolor();
                            }
                        }
                        if (c1 is TextBox)
                        {
                            c1.BackColor = objmain.Get_txtbackcolor();
                            c1.ForeColor = objmain.Get_txtforecolor();
                        }
                        if (c1 is RadioButton)
                        {
                            c1.ForeColor = objmain.Get_labelforecolor();
                        }
                        if (c1 is ComboBox)
                        {
                            c1.BackColor = objmain.Get_txtbackcolor();
                            c1.ForeColor = objmain.Get_txtforecolor();
                        }
                    }
                }
                // Goes through the control's TabPages and then the controls on each page.
                // RadioButton controls placed directly on a page are not recoloured, though those
                // inside a GroupBox on the page are.
                if (c is TabControl)
                {
                    foreach (Control tabpg in c.Controls)
                    {
                        foreach (Control c1 in tabpg.Controls)
                        {
                            if (c1 is GroupBox)
                            {
                                foreach (Control cgb in c1.Controls)
                                {
                                    if (cgb is Label)
                                    {
                                        if (cgb.ForeColor == Color.Brown)
                                        {
                                            cgb.ForeColor = objmain.Get_mandatorycolor();
                                        }
                                        if (cgb.ForeColor == Color.Black)
                                        {
                                            cgb.ForeColor = objmain.Get_labelforecolor();
                                        }
                                    }
                                    if (cgb is TextBox)
                                    {
                                        cgb.BackColor = objmain.Get_txtbackcolor();
                                        cgb.ForeColor = objmain.Get_txtforecolor();
                                    }
                                    if (cgb is RadioButton)
                                    {
                                        cgb.ForeColor = objmain.Get_labelforecolor();
                                    }
                                    if (cgb is ComboBox)
                                    {
                                        cgb.BackColor = objmain.Get_txtbackcolor();
                                        cgb.ForeColor = objmain.Get_txtforecolor();
                                    }
                                }
                            }
                            if (c1 is Label)
                            {
                                if (c1.ForeColor == Color.Brown)
                                {
                                    c1.ForeColor = objmain.Get_mandatorycolor();
                                }
                                if (c1.ForeColor == Color.Black)
                                {
                                    c1.ForeColor = objmain.Get_labelforecolor();
                                }
                            }
                            if (c1 is TextBox)
                            {
                                c1.BackColor = objmain.Get_txtbackcolor();
                                c1.ForeColor = objmain.Get_txtforecolor();
                            }
                            if (c1 is ComboBox)
                            {
                                c1.BackColor = objmain.Get_txtbackcolor();
                                c1.ForeColor = objmain.Get_txtforecolor();
                            }
                            if (c1 is CheckBox)
                            {
                                c1.ForeColor = objmain.Get_labelforecolor();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads the stored reference from the POS_BNQ_Config column named by trntype, then splits
        /// and rebuilds it as GenNextNumber does, but without adding one. A stored BNQ007 gives
        /// prefix BNQ and number 7, padded back to three digits, so the result is BNQ007. Any
        /// error, including a missing config row or a value without digits, shows a message box and
        /// returns "".
        /// </summary>
        public static string FindNextRefNo(string trntype)
        {
            try
            {
                string strrefno = "";

                SqlCommand cmd = new SqlCommand();
                string strstoredref = "";

                // trntype becomes part of the SQL text as a column name, so it must be the exact
                // name of a column in POS_BNQ_Config. Only the first column of the first row is
                // used.
                cmd.CommandText = "Select " + trntype + " from POS_BNQ_Config";
                cmd.Connection = conn;
                SqlDataReader dr = cmd.ExecuteReader();
                // With no row the stored value stays "", which fails the number conversion below
                // and lands in the catch.
                if (dr.Read())
                {
                    strstoredref = dr[0].ToString();
                }
                dr.Dispose();
                cmd.Dispose();

                int intpos = 0;
                for (int j = 0; j <= strstoredref.Length - 1; j++)
                {
                    if (Int32.TryParse(strstoredref.Substring(j, 1), out _))
                    {
                        intpos = j;
                        break;
                    }
                }
                if (intpos > 0)
                {
                    strrefno = strstoredref.Substring(0, intpos);
                }

                string strnum = "";
                for (int j = intpos; j <= strstoredref.Length; j++)
                {
                    strnum = strnum + "0";
                }

                // The number is parsed only to drop its leading zeros before re-padding, so its
                // value is never changed here.
                string strrefnum = Convert.ToInt32(strstoredref.Substring(intpos)).ToString();
                if (strnum.Length > strrefnum.Length)
                {
                    strrefnum = strrefnum.PadLeft(strnum.Length - 1, '0');
                }
                strrefno = strrefno + strrefnum;
                return strrefno;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                return "";
            }
        }
    }
}
