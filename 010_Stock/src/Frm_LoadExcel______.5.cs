/*
 * Part of a form that loads new stock items from a spreadsheet into the grid dgv_Main, where the
 * user checks and edits the rows. Cell values can be checked against a length limit, and rows that
 * break it are coloured. A reusable goods-type dialog raises its Boiled event, which copies the
 * chosen category into every row. Buttons open the template workbook and select or deselect all
 * rows, and closing the form also closes the dialog.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Stock
{
    public partial class Frm_LoadExcel_新商品入库 : Frame.FrmBaseFrame
    {
        #region 设置分类

        /// <summary>
        /// 检查某个单元格的内容长度是否超过支持的长度，超过时标记颜色
        /// </summary>
        /// <param name="dgvc"></param>
        /// <param name="len">支持长度</param>
        /// <param name="is_varchar">是否按varchar方式计算长度</param>
        /// <returns></returns>
        private bool check_Cell长度(DataGridViewCell dgvc, int len, bool is_varchar)
        {
            // A null value counts as within the limit, so the cell is not coloured.
            if (dgvc.Value == null)
            {
                //为空
                return false;
            }
            else
            {
                int text_length = dgvc.Value.ToString().Length;

                //不为空 - 如果是varchar按字节计算长度
                if (is_varchar)
                {
                    // Byte length in the system default encoding, so a character that encodes to
                    // two bytes counts twice; three such characters give 6, which fails a limit of
                    // 5.
                    text_length = Encoding.Default.GetBytes(dgvc.Value.ToString()).Length;
                }

                // A length exactly equal to len still passes.
                if (text_length <= len)
                {
                    return false;
                }

                dgvc.Style.BackColor = Color.Red;

                int c = 0;
                // Every other cell in the row turns yellow, but cells already red stay red, so
                // several failing cells on one row all remain visible.
                while (c < dgv_Main.Columns.Count)
                {
                    if (dgv_Main.Rows[dgvc.RowIndex].Cells[c].Style.BackColor != Color.Red)
                    {
                        dgv_Main.Rows[dgvc.RowIndex].Cells[c].Style.BackColor = Color.Yellow;
                    }
                    c++;
                }
            }
            // True means the value was too long and the row has been highlighted.
            return true;
        }

        #endregion

        private void btn_查看模板_Click(object sender, EventArgs e)
        {
            try
            {
                // The template workbook is expected in the same folder as the executable.
                string path = System.IO.Path.Combine(Application.StartupPath, "入库表格.xls");

                if (System.IO.File.Exists(path))
                {
                    // Opens the file with whatever application the system associates with .xls.
                    System.Diagnostics.Process.Start(path);
                    return;
                }
                else
                {
                    MessageBox.Show("没有找到对应的文件"
                       );
                    return;
                }
            }
            catch (Exception ee)
            {
                // Any failure, including a missing associated application, shows the same
                // not-found message.
                MessageBox.Show("没有找到对应的文件"
                    );
            }
        }

        private void Set_设置分类(Parameters.o_GoodsType oGoodsType)
        {
            if (oGoodsType == null)
            {
                MessageBox.Show("请先选择商品分类"
                    );
                return;
            }
            // Every row gets the same category and overwrites its previous values; the three named
            // columns must exist in the grid.
            for (int i = 0; i < dgv_Main.Rows.Count; i++)
            {
                dgv_Main.Rows[i].Cells["分类名称"].Value =
                    oGoodsType.名称;
                dgv_Main.Rows[i].Cells["分类Id"].Value =
                    oGoodsType.分类ID;
                dgv_Main.Rows[i].Cells["分类编码"].Value =
                    oGoodsType.分类编号;
            }
        }

        #region 选择 商品分类

        /// <summary>
        /// 选择 商品分类 按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_选择分类_Click(object sender, EventArgs e)
        {
            // The dialog is created once and reused, and only rebuilt after it has been disposed,
            // so the Boiled handler is attached only once per instance.
            if (_FrmD_SelectType == null || _FrmD_SelectType.IsDisposed)
            {
                _FrmD_SelectType = new Common.FrmD_SelectGoodsType();
                _FrmD_SelectType._CheckBoxes = false;
                _FrmD_SelectType._CanEditTree = true;
                _FrmD_SelectType.TopMost = true;
                //标记需要注册事件
                _FrmD_SelectType._is注册事件 = true;

                //注册事件
                _FrmD_SelectType.Boiled += _FrmD_SelectType_Boiled;

                // Owning the dialog keeps it tied to this form while it stays open.
                this.AddOwnedForm(_FrmD_SelectType);
            }

            _FrmD_SelectType.Show();
        }

        /// <summary>
        /// 选择 商品分类 时的事件
        /// </summary>
        /// <param name="sender"></param>
        private void _FrmD_SelectType_Boiled(object sender)
        {
            if (_FrmD_SelectType != null)
            {
                // Uses the dialog's current selection, and Set_设置分类 reports it if none is chosen.
                Set_设置分类(_FrmD_SelectType._oGoodsType);
            }
        }

        /// <summary>
        /// 窗体关闭时的动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_LoadExcel_新商品入库_FormClosed(
            object sender, 
            FormClosedEventArgs e)
        {
            if (_FrmD_SelectType != null)
            {
                // A hidden dialog is left as it is; only a visible one is closed.
                if (_FrmD_SelectType.Visible)
                {
                    //关闭窗口
                    _FrmD_SelectType.Close();
                }                
            }
        }
        #endregion

        /// <summary>
        /// 全选按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_全选_Click(object sender, EventArgs e)
        {
            setDgv_全选或全不选(true);
        }

        /// <summary>
        /// 全不选按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_全不选_Click(object sender, EventArgs e)
        {
            setDgv_全选或全不选(false);
        }

        private void setDgv_全选或全不选(bool selectAll)
        {
            for (int i = 0; i < dgv_Main.Rows.Count; i++)
            {
                // Changes row selection only, not any checkbox column in the grid.
                dgv_Main.Rows[i].Selected = selectAll;
            }
        }
    }
}
