using System.Windows.Forms;

namespace RightManage
{
    /// <summary>
    /// Grid helpers Frm_OperatorRight calls: bind a data source, and turn editing on double-click
    /// on or off.
    /// </summary>
    internal static class WinFromDataGridView
    {
        public static void BindingDataSource(DataGridView grid, object dataSource)
        {
            grid.DataSource = dataSource;
        }

        public static void is_双击转为编辑状态(DataGridView grid, bool on)
        {
            grid.EditMode = on ? DataGridViewEditMode.EditOnKeystrokeOrF2 : DataGridViewEditMode.EditProgrammatically;
        }
    }
}
