/*
 * Builds the Banquet Menu Master entirely through frmMaster.SetGrids. It passes four MasterGrid
 * definitions, each naming a table, its key columns and the columns to edit, and has no other code
 * of its own.
 */
using Main;

namespace Banquet
{
    /// <summary>
    /// Master > Banquet Menu Master: menu groups, categories and items, each with its order, and
    /// the menus: a menu is a name with the items it holds, one POS_BNQ_MENU_MST row per item.
    /// </summary>
    public partial class frmMenuType : frmMaster
    {
        public frmMenuType()
        {
            // The grids chain through combo columns: a category's C_Group lists groups, an item's
            // Category lists categories, and a menu row's Itemcode lists items. Each combo shows
            // code and name and offers only rows with status 'A'. Menus is keyed on the pair
            // Name,Itemcode, while the other grids use a single code column.
            SetGrids("Banquet Menu Master", false,
                new MasterGrid("Groups", "POS_BNQ_GROUP_MST", "G_Code", null, null, new MasterColumn("G_Code", "Code", "code", null, 60),
                    new MasterColumn("G_Name", "Group", "text", null, 250), new MasterColumn("G_Order", "Order", "number", null, 70), new MasterColumn("Status", "Status", "combo", MasterGrid.Status, 90)),
                new MasterGrid("Categories", "POS_BNQ_CATEGORY_MST", "C_Code", null, null, new MasterColumn("C_Code", "Code", "code", null, 60),
                    new MasterColumn("C_Name", "Category", "text", null, 250), new MasterColumn("C_Group", "Group", "combo", "select G_Code,G_Name from POS_BNQ_GROUP_MST where status='A'", 180),
                    new MasterColumn("C_Order", "Order", "number", null, 70), new MasterColumn("Status", "Status", "combo", MasterGrid.Status, 90)),
                new MasterGrid("Items", "POS_BNQ_ITEM_MST", "I_Code", null, null, new MasterColumn("I_Code", "Code", "code", null, 60),
                    new MasterColumn("I_Name", "Item", "text", null, 250), new MasterColumn("Category", "Category", "combo", "select C_Code,C_Name from POS_BNQ_CATEGORY_MST where status='A'", 180),
                    new MasterColumn("I_Order", "Order", "number", null, 70), new MasterColumn("Status", "Status", "combo", MasterGrid.Status, 90)),
                new MasterGrid("Menus", "POS_BNQ_MENU_MST", "Name,Itemcode", null, null, new MasterColumn("Name", "Menu", "text", null, 250),
                    new MasterColumn("Itemcode", "Item", "combo", "select I_Code,I_Name from POS_BNQ_ITEM_MST where status='A'", 250), new MasterColumn("Status", "Status", "combo", MasterGrid.Status, 90)));
        }
    }
}
