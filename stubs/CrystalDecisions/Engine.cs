// Crystal Reports stand-in (placeholder surface; completed later).
using System.Collections.Generic;
using System.Data;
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
        public ConnectionInfo ConnectionInfo { get; set; }
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class Table
    {
        public TableLogOnInfo LogOnInfo { get; set; } = new TableLogOnInfo();
        public void ApplyLogOnInfo(TableLogOnInfo info) { LogOnInfo = info; }
    }
    public class Tables : List<Table> { }
    public class Database { public Tables Tables { get; } = new Tables(); }
    public class FormulaFieldDefinition { public string Text { get; set; } }
    public class FormulaFieldDefinitions
    {
        public FormulaFieldDefinition this[string name] { get { return new FormulaFieldDefinition(); } }
    }
    public class DataDefinition { public FormulaFieldDefinitions FormulaFields { get; } = new FormulaFieldDefinitions(); }
    public class ReportDocument
    {
        public Database Database { get; } = new Database();
        public DataDefinition DataDefinition { get; } = new DataDefinition();
        public List<ReportDocument> Subreports { get; } = new List<ReportDocument>();
        public string Name { get; set; }
        public string RecordSelectionFormula { get; set; }
        public void SetDataSource(DataSet ds) { }
        public void SetDataSource(DataTable dt) { }
    }
    public class ReportClass : ReportDocument { }
}
