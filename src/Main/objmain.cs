using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Main
{
    /// <summary>
    /// The program's support library: settings, theme colours, tax and round-off, pick lists,
    /// master screens and the report viewer. Settings live in the program's config file
    /// (Banquet.exe.config) and are edited by ShowConfig.
    /// </summary>
    public partial class objmain
    {
        private Form mdiBNQ;
        private string subModule = "";
        private string ipadd;

        /// <summary>The program's own config file, found beside the assembly.</summary>
        public Configuration GetConfig()
        {
            return ConfigurationManager.OpenExeConfiguration(typeof(objmain).Assembly.Location);
        }

        public string GetSetting(string key)
        {
            KeyValueConfigurationElement el = GetConfig().AppSettings.Settings[key];
            return el == null ? "" : el.Value;
        }

        public string Get_ConnectionString()
        {
            return "Data Source=" + getServerName() + ";Initial Catalog=" + getCompCode() + ";User ID=" + getSqlUid() + ";Password=" + getSqlpwd();
        }
        public string getServerName() { return GetSetting("Server"); }
        /// <summary>The company's database name.</summary>
        public string getCompCode() { return GetSetting("Database"); }
        public string getSqlUid() { return GetSetting("SqlUid"); }
        public string getSqlpwd() { return GetSetting("SqlPwd"); }
        public int getPropertyID() { return Convert.ToInt32(GetSetting("PropertyID")); }
        public string GetUID() { return GetSetting("UID"); }

        public void Set_SubModule(string module) { subModule = module; }
        public void Set_MdiBNQ(Form frm) { mdiBNQ = frm; }
        public Form Get_MdiBNQ() { return mdiBNQ; }

        /// <summary>This workstation's IPv4 address, or the loopback address when it has none.</summary>
        public string Get_IPADD()
        {
            if (ipadd == null)
            {
                IPAddress ip = null;
                try { ip = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork); }
                catch (Exception) { }
                ipadd = (ip ?? IPAddress.Loopback).ToString();
            }
            return ipadd;
        }

        /// <summary>The database server's date (FetchServerDate), without the time.</summary>
        public DateTime Get_SYSDATE()
        {
            return Banquet.global.GetServerDate().Date;
        }

        private Size MdiArea()
        {
            MdiClient client = mdiBNQ == null ? null : mdiBNQ.Controls.OfType<MdiClient>().FirstOrDefault();
            return client == null ? new Size(1024, 746) : client.ClientSize;
        }
        public int Get_Mdi_width() { return MdiArea().Width; }
        public int Get_Mdi_Height() { return MdiArea().Height; }

        private Color Colour(string key) { return Color.FromName(GetSetting(key)); }
        public Color Get_bakcolor() { return Colour("bakcolor"); }
        public Color Get_forcolor() { return Colour("forcolor"); }
        public Color Get_btnbackcolor1() { return Colour("btnbackcolor1"); }
        public Color Get_btnbackcolor2() { return Colour("btnbackcolor2"); }
        public Color Get_buttonforecolor() { return Colour("buttonforecolor"); }
        public Color Get_captioncolor() { return Colour("captioncolor"); }
        public Color Get_grdbackcolor() { return Colour("grdbackcolor"); }
        public Color Get_grdforecolor() { return Colour("grdforecolor"); }
        public Color Get_labelforecolor() { return Colour("labelforecolor"); }
        public Color Get_mandatorycolor() { return Colour("mandatorycolor"); }
        public Color Get_txtbackcolor() { return Colour("txtbackcolor"); }
        public Color Get_txtforecolor() { return Colour("txtforecolor"); }

        /// <summary>
        /// One record per line of the tax structure, records separated by char 2 and fields by
        /// char 1: tax name, amount added to the total (0 for an inclusive tax), tax amount. The
        /// rules live in the database function bnq_tax_lines, which INSBILL and UPDATEBILL use too.
        /// </summary>
        public string CalculateTax(string taxstru, string amount, string disc, SqlTransaction trn)
        {
            SqlCommand cmd = new SqlCommand("select taxname,added,tax from bnq_tax_lines(@stru,@amount,@disc)", Banquet.global.conn, trn);
            cmd.Parameters.AddWithValue("@stru", taxstru ?? "");
            cmd.Parameters.AddWithValue("@amount", Convert.ToDouble(amount));
            cmd.Parameters.AddWithValue("@disc", Convert.ToDouble(disc));
            DataTable dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);
            return string.Join(Convert.ToChar(2).ToString(), dt.Rows.Cast<DataRow>().Select(r =>
                r[0] + Convert.ToChar(1).ToString() + r[1] + Convert.ToChar(1).ToString() + r[2]));
        }

        /// <summary>Rounds to the whole unit, halves away from zero.</summary>
        public double GetRoundOff(double amount)
        {
            return Math.Round(amount, 0, MidpointRounding.AwayFromZero);
        }
    }
}
