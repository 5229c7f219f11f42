// Crystal Reports stand-in: the members the program calls, and a viewer control that shows a report
// plainly (its name, its formula fields' values and its data tables as grids). A typed report names
// its tables, formula fields and subreports; a report given no data source runs its query instead,
// with the RecordSelectionFormula as its WHERE clause, over the connection ApplyLogOnInfo gave.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
    }
    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class Table
    {
        public string Name { get; set; }
        public TableLogOnInfo LogOnInfo { get; set; } = new TableLogOnInfo();
        public void ApplyLogOnInfo(TableLogOnInfo info) { LogOnInfo = info; }
    }
    public class Tables : List<Table> { }
    public class Database { public Tables Tables { get; } = new Tables(); }
    public class FormulaFieldDefinition
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }
    public class FormulaFieldDefinitions : List<FormulaFieldDefinition>
    {
        /// <summary>A name the report does not declare throws, as Crystal does.</summary>
        public FormulaFieldDefinition this[string name]
        {
            get
            {
                FormulaFieldDefinition f = this.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                if (f == null) throw new ArgumentException("Invalid field name: " + name);
                return f;
            }
        }
    }
    public class DataDefinition { public FormulaFieldDefinitions FormulaFields { get; } = new FormulaFieldDefinitions(); }

    public class ReportDocument
    {
        public Database Database { get; } = new Database();
        public DataDefinition DataDefinition { get; } = new DataDefinition();
        public List<ReportDocument> Subreports { get; } = new List<ReportDocument>();
        public string Name { get; set; }
        public string RecordSelectionFormula { get; set; }
        /// <summary>The query of a report bound to the database; "{where}" marks where the selection goes.</summary>
        public string Query { get; protected set; }
        private readonly List<DataTable> data = new List<DataTable>();

        public void SetDataSource(DataSet ds) { data.AddRange(ds.Tables.Cast<DataTable>()); }
        public void SetDataSource(DataTable dt) { data.Add(dt); }

        /// <summary>A formula field's value: the text of its string literal ('abc' gives abc, 'O''Neil' gives O'Neil); text that is no such literal comes back as it is.</summary>
        public string FormulaValue(string name)
        {
            string t = DataDefinition.FormulaFields[name].Text ?? "";
            return Regex.IsMatch(t, "^'([^']|'')*'$") ? t.Substring(1, t.Length - 2).Replace("''", "'") : t;
        }

        /// <summary>The tables the report shows: those given to it, or else the rows its query selects.</summary>
        public List<DataTable> GetData()
        {
            if (Query == null || data.Count > 0) return data;
            string f = Regex.Replace(RecordSelectionFormula ?? "", @"\{([^}]*)\}", "$1");
            f = Regex.Replace(f, @"cdate\(('[^']*')\)", "$1", RegexOptions.IgnoreCase);
            ConnectionInfo c = Database.Tables[0].LogOnInfo.ConnectionInfo;
            using (SqlConnection conn = new SqlConnection("Data Source=" + c.ServerName + ";Initial Catalog=" + c.DatabaseName + ";User ID=" + c.UserID + ";Password=" + c.Password))
            {
                DataTable dt = new DataTable(Name);
                new SqlDataAdapter(Query.Replace("{where}", f.Trim() == "" ? "" : " where " + f), conn).Fill(dt);
                return new List<DataTable> { dt };
            }
        }
    }

    /// <summary>A typed report: its tables, formula fields and subreports (comma separated, in the order the code indexes them) and, when bound to the database, its query.</summary>
    public class ReportClass : ReportDocument
    {
        public ReportClass() { Name = GetType().Name; }
        protected ReportClass(string tables, string fields, string subreports, string query = null) : this()
        {
            foreach (string t in Names(tables)) Database.Tables.Add(new Table { Name = t });
            foreach (string f in Names(fields)) DataDefinition.FormulaFields.Add(new FormulaFieldDefinition { Name = f, Text = "''" });
            foreach (string s in Names(subreports)) Subreports.Add(new ReportDocument { Name = s });
            Query = query;
        }
        static string[] Names(string list) { return list.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries); }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    /// <summary>Shows a report plainly: its name, each formula field's value, and each table of it and its subreports as a grid.</summary>
    public class CrystalReportViewer : FlowLayoutPanel
    {
        private object source;
        public CrystalReportViewer()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
            BackColor = Color.White;
        }

        public object ReportSource
        {
            get { return source; }
            set
            {
                source = value;
                Controls.Clear();
                ReportDocument r = value as ReportDocument;
                if (r == null) return;
                Add(new Label { Text = r.Name, Font = new Font(Font.FontFamily, 14, FontStyle.Bold), AutoSize = true });
                foreach (FormulaFieldDefinition f in r.DataDefinition.FormulaFields)
                    Add(new Label { Text = f.Name + ": " + r.FormulaValue(f.Name), AutoSize = true });
                foreach (ReportDocument d in new[] { r }.Concat(r.Subreports))
                    foreach (DataTable t in d.GetData())
                    {
                        Add(new Label { Text = d == r ? t.TableName : d.Name, Font = new Font(Font, FontStyle.Bold), AutoSize = true });
                        DataGridView g = new DataGridView { DataSource = t, ReadOnly = true, AllowUserToAddRows = false, Width = 820, Height = Math.Min(400, 26 + 22 * Math.Max(1, t.Rows.Count)) };
                        g.DataBindingComplete += (s, e) => g.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                        Add(g);
                    }
            }
        }

        void Add(Control c) { c.Margin = new Padding(8, 4, 8, 4); Controls.Add(c); }
    }
}
