using System;
using System.Collections;
using System.Windows.Forms;

namespace Main
{
    public partial class objmain
    {
        public string Help_TwoColumn(string table, string keyColumn, string nameColumn, string heading1, string heading2, string title, int x, int y, string where) { return ""; }
        public string Help_MultiColumn(string sql, ArrayList searchColumns, ArrayList headings, string title, int x, int y, ArrayList widths) { return ""; }
        public void ShowConfig(Form owner) { }
        public void ShowTaxCodeMaster() { }
        public void ShowTaxStructureMaster(string module) { }
        public void showGeography() { }
        public void showSettlementMaster() { }
        public void showOnlineMaster(string type) { }
        public void showProgressBar(int max) { }
        public void incProgressBar() { }
        public void CancelProgressBar() { }
    }
}
