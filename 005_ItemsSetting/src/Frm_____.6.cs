/*
 * Scans the main grid for a row whose cell, in a column named by a looked-up string, is non-null
 * and fails a comparison against a second looked-up string.
 */
namespace ItemsSetting
{
    using System.Windows.Forms;
    using Common;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using Frame;
    using Frame.MyControls;

    public partial class Frm_提成设置 : FrmBaseFrame
    {
        #region Methods

        private static object GetString(int id)
        {
            // Resolves a string by numeric id; callers cast the result to string.
            return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
        }

        private bool is选择记录()
        {
            foreach (DataGridViewRow row in this.dgv_Main.Rows)
            {
                object value = row.Cells[(string)GetString(88456)].Value;
                if (value == null)
                {
                    continue;
                }

                if (CompareCellText(value.ToString(), GetString(2466)))
                {
                    continue;
                }

                // Stops at the first qualifying row; false means the grid is empty or every cell
                // was null or matched.
                return true;
            }

            return false;
        }
        #endregion
    }
}
