using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Main
{
    /// <summary>
    /// One column of a master: kind "text", "number", "date", "combo" (Source = SQL of value, name)
    /// or "code" (the key, shown read-only).
    /// </summary>
    public class MasterColumn
    {
        public string Name, Heading, Kind, Source;
        public int Width;

        public MasterColumn(string name, string heading, string kind = "text", string source = null, int width = 150)
        {
            Name = name; Heading = heading; Kind = kind; Source = source; Width = width;
        }
    }

    /// <summary>
    /// The grid editor of the masters: the rows of one table under a fixed filter (FilterColumn =
    /// FilterValue, also written into new rows). The first column that is not a code is the row's
    /// name and must be filled. Combo lists are read again on each load. New rows are inserted without the key columns that are not edited, so the table's
    /// default gives them; changed rows are updated by their original key.
    /// </summary>
    public class MasterGrid : DataGridView
    {
        public const string Status = "select 'A' as v,'Active' as n union all select 'I','Inactive'";
        public const string TaxStructures = "select ID,TaxStruName from POS_Taxstru where Modules='E'";
        public string Title, Table, FilterColumn, FilterValue;
        public string[] Keys;
        public MasterColumn[] Cols;
        private DataTable data;
        private MasterColumn name;

        public MasterGrid(string title, string table, string keys, string filterColumn, string filterValue, params MasterColumn[] cols)
        {
            Title = title; Table = table; Keys = keys.Split(','); FilterColumn = filterColumn; FilterValue = filterValue; Cols = cols;
            name = cols.First(c => c.Kind != "code");
            Dock = DockStyle.Fill;
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            BackgroundColor = Banquet.global.objmain.Get_grdbackcolor();
            AlternatingRowsDefaultCellStyle.BackColor = Banquet.global.objmain.Get_grdforecolor();
            foreach (MasterColumn c in cols)
            {
                DataGridViewColumn col = c.Kind == "combo" ? new DataGridViewComboBoxColumn { CellTemplate = new ComboCell(), DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing } : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                col.ReadOnly = c.Kind == "code";
                col.Name = col.DataPropertyName = c.Name;
                col.HeaderText = c.Heading;
                col.Width = c.Width;
                if (c.Kind == "number") col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                if (c.Kind == "date") col.DefaultCellStyle.Format = "dd/MM/yyyy";
                Columns.Add(col);
            }
            DataError += (s, e) => e.ThrowException = false;
            CellFormatting += (s, e) =>
            {
                DataGridViewComboBoxColumn col = Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
                if (col == null || col.DataSource == null) return;
                DataRow item = ((DataTable)col.DataSource).Rows.Cast<DataRow>().FirstOrDefault(r => r[0].Equals(e.Value));
                e.Value = item == null ? "" : item[1];
                e.FormattingApplied = true;
            };
        }

        private SqlCommand Command(string sql)
        {
            SqlCommand cmd = new SqlCommand(sql, Banquet.global.conn);
            if (FilterColumn != null) cmd.Parameters.AddWithValue("@filter", (object)FilterValue ?? DBNull.Value);
            return cmd;
        }

        private string Where { get { return FilterColumn == null ? "" : " where " + FilterColumn + "=@filter"; } }

        /// <summary>Loads the rows and keeps the current row on the same key.</summary>
        public void LoadRows()
        {
            foreach (MasterColumn c in Cols.Where(c => c.Kind == "combo"))
            {
                DataTable list = Banquet.global.GetDataTable(c.Source, "list");
                DataGridViewComboBoxColumn col = (DataGridViewComboBoxColumn)Columns[c.Name];
                col.ValueMember = list.Columns[0].ColumnName;
                col.DisplayMember = list.Columns[1].ColumnName;
                col.DataSource = list;
            }
            object current = CurrentRow == null || CurrentRow.DataBoundItem == null ? null : ((DataRowView)CurrentRow.DataBoundItem)[Keys[0]];
            IEnumerable<string> names = Keys.Concat(Cols.Select(c => c.Name)).Distinct();
            data = new DataTable(Table);
            new SqlDataAdapter(Command("select " + string.Join(",", names) + " from " + Table + Where + " order by " + name.Name)).Fill(data);
            DataSource = data;
            for (int i = 0; current != null && i < data.Rows.Count; i++)
                if (data.Rows[i][0].Equals(current)) CurrentCell = Rows[i].Cells[0];
        }

        /// <summary>A new row at the end (none while the grid is read-only), the cursor on its name cell.</summary>
        public void AddRow()
        {
            if (ReadOnly) return;
            data.Rows.Add(data.NewRow());
            Focus();
            CurrentCell = Rows[Rows.Count - 1].Cells[name.Name];
        }

        /// <summary>Saves new and changed rows (a new row left empty is skipped); refuses them all with a message when one has no name.</summary>
        public bool SaveRows()
        {
            EndEdit();
            BindingContext[data].EndCurrentEdit();
            List<DataRow> rows = data.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Modified
                || r.RowState == DataRowState.Added && Cols.Any(c => r[c.Name] != DBNull.Value)).ToList();
            if (rows.Any(r => r[name.Name].ToString().Trim() == ""))
            {
                MessageBox.Show("Enter " + name.Heading, Title);
                return false;
            }
            foreach (DataRow r in rows)
            {
                // A blank text is saved as "", a blank date as NULL; other blanks keep the table's value.
                List<MasterColumn> set = Cols.Where(c => c.Kind != "code" && (r[c.Name] != DBNull.Value || c.Kind == "text" || c.Kind == "date")).ToList();
                SqlCommand cmd;
                if (r.RowState == DataRowState.Added)
                {
                    List<string> names = set.Select(c => c.Name).ToList(), values = set.Select((c, i) => "@v" + i).ToList();
                    if (FilterColumn != null) { names.Add(FilterColumn); values.Add("@filter"); }
                    cmd = Command("insert into " + Table + "(" + string.Join(",", names) + ") values(" + string.Join(",", values) + ")");
                }
                else
                {
                    cmd = Command("update " + Table + " set " + string.Join(",", set.Select((c, i) => c.Name + "=@v" + i)) + Where
                        + (Where == "" ? " where " : " and ") + string.Join(" and ", Keys.Select((k, i) => k + "=@k" + i)));
                    for (int i = 0; i < Keys.Length; i++) cmd.Parameters.AddWithValue("@k" + i, r[Keys[i], DataRowVersion.Original]);
                }
                for (int i = 0; i < set.Count; i++) cmd.Parameters.AddWithValue("@v" + i, set[i].Kind == "text" && r[set[i].Name] == DBNull.Value ? "" : r[set[i].Name]);
                cmd.ExecuteNonQuery();
                Banquet.global.InsertMasterLog(Title, r[name.Name].ToString());
            }
            LoadRows();
            return true;
        }
    }

    /// <summary>A list cell that stores the value of the item picked by its shown name (Mono keeps the name).</summary>
    public class ComboCell : DataGridViewComboBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            DataTable list = (DataTable)((DataGridViewComboBoxColumn)OwningColumn).DataSource;
            DataRow item = list.Rows.Cast<DataRow>().FirstOrDefault(r => r[1].ToString() == Convert.ToString(formattedValue));
            return item == null ? DBNull.Value : item[0];
        }
    }
}
