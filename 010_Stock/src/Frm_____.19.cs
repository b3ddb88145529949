/*
 * Button handlers for the process-template form act on the current template row of whichever grid
 * is showing. When panel_down is visible, the dual-window grid dgv_双窗口 is read; otherwise dgv_main
 * is read. Edit passes the row's ID to the template editor and refreshes the matching grid
 * afterwards. Delete sends each ID through Delete_工艺, which wraps the database work in a
 * transaction and returns an error message or an empty string. Processing rejects draft rows
 * before opening the processing dialog, and print copies one grid row into a DataTable for the
 * print dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Frame;
using DevComponents.DotNetBar;

namespace Stock
{
    public partial class Frm_工艺管理 : Frame.FrmBaseFrame
    {
        #region "模板操作"

        private void btn_修改模板_Click(object sender, EventArgs e)
        {
            // Visibility of panel_down selects the mode: visible means dual-window, where the ID
            // comes from column col_GongyiId of dgv_双窗口 instead of GongyiId of dgv_main.
            bool _bl_单窗口 = true;

            if (panel_down.Visible)
            {
                _bl_单窗口 = false;
            }

            string _Id = "";

            if (_bl_单窗口)
            {
                // With no current row there is no ID to edit, so the handler returns before
                // creating the dialog.
                if (dgv_main.CurrentRow == null)
                {
                    return;
                }

                _Id = dgv_main.CurrentRow.Cells["GongyiId"].Value.ToString();
            }
            else
            {
                if (dgv_双窗口.CurrentRow == null)
                {
                    return;
                }

                _Id = dgv_双窗口.CurrentRow.Cells["col_GongyiId"].Value.ToString();
            }

            FrmD_工艺模板编辑 _frmD_Edit = new FrmD_工艺模板编辑();
            // Convert.ToInt32 throws FormatException if the cell text is not an integer.
            _frmD_Edit._Int_工艺ID = Convert.ToInt32(_Id);
            _frmD_Edit._str_新增或修改 = "0";
            // The grid is also refreshed when the editor sets _bl_删除, so a template deleted from
            // inside the editor leaves the list even if the dialog did not return OK.
            if (_frmD_Edit.ShowDialog() == DialogResult.OK || _frmD_Edit._bl_删除)
            {
                if (_bl_单窗口)
                {
                    refreshDgv_工艺模板();
                }
                else
                {
                    refreshDgv_工艺模板_双窗口();
                }
            }
        }

        private void bnt_删除模板_Click(object sender, EventArgs e)
        {
            //初始化 
            bool _bl_isselect = false;

            if (panel_down.Visible)
            {
                _bl_isselect = true;
            }

            if (_bl_isselect)
            {
                if (dgv_双窗口.CurrentRow == null)
                {
                    return;
                }
            }
            else if (dgv_main.CurrentRow == null)
            {
                return;
            }

            string _Id = "";
            string sResult = "";
            string sResultTmp = "";

            // In batch mode one confirmation covers every selected row. Each row then gets its own
            // Delete_工艺 call and transaction, so a later failure does not undo rows already
            // deleted.
            if (chk_批量删除.Checked)
            {
                if (MessageBox.Show("此操作不可被撤销，请确认是否为需要删除的 <工艺模板> ?", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }

                //开始循环删除
                int iii = 0;
                while (iii < dgv_main.RowCount)
                {
                   
                    // Selection is tested on dgv_main rows, by index.
                    if (dgv_main.Rows[iii].Selected)
                    {
                        if (_bl_isselect)
                        {
                            _Id = dgv_双窗口.Rows[iii].Cells["col_GongyiId"].Value.ToString();
                        }
                        else
                        {
                            _Id = dgv_main.Rows[iii].Cells["GongyiId"].Value.ToString();
                        }

                        // An empty result means the delete committed. Any other text is the
                        // message of the exception that caused the rollback.
                        sResultTmp = Delete_工艺(_Id);

                        if (sResultTmp != "")
                        {
                            // Failures accumulate as previous text, ID, "编号：", message and "\r\r".
                            // For example, failures on IDs 5 and 8 give "5编号：A\r\r8编号：B\r\r".
                            string[] tmp = new string[5];
                            tmp[0] = sResult;
                            tmp[1] = dgv_main.Rows[iii].Cells["GongyiId"].Value.ToString();
                            tmp[2] = "编号：";
                            tmp[3] = sResultTmp;
                            tmp[4] = "\r\r";
                            sResult = System.String.Concat(tmp);
                        }
                    }

                    iii = iii + 1;
                    
                }

                // The log is written and the grid refreshed only when no row failed. Otherwise
                // only the collected messages are shown.
                if (sResult != "")
                {
                    MessageBox.Show(sResult);
                }
                else
                {
                    Frame.SaveLog.Write_App("删除工艺模板");

                    if (_bl_isselect)
                    {
                        refreshDgv_工艺模板_双窗口();
                    }
                    else
                    {
                        refreshDgv_工艺模板();
                    }
                }
            }
            else
            {
                // In single mode the ID is read before the confirmation, so Cancel returns with
                // nothing deleted.
                if (_bl_isselect)
                {
                    _Id = dgv_双窗口.CurrentRow.Cells["col_GongyiId"].Value.ToString();
                }
                else
                {
                    _Id = dgv_main.CurrentRow.Cells["GongyiId"].Value.ToString();
                }

                if (MessageBox.Show("此操作不可被撤销，请确认是否为需要删除的 <工艺模板> ?", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }

                sResultTmp = Delete_工艺(_Id);

                if (sResultTmp != "")
                {
                    // The failure message is shown as returned, and the grid is left unrefreshed.
                    MessageBox.Show(sResultTmp);
                }
                else
                {
                    Frame.SaveLog.Write_App("删除工艺模板");

                    if (_bl_isselect)
                    {
                        refreshDgv_工艺模板_双窗口();
                    }
                    else
                    {
                        refreshDgv_工艺模板();
                    }
                }
            }
   
        }      

        /// <summary>
        /// Two delete steps run in one transaction: first DeleteBy工艺 on db_GongYi_Detail, then
        /// Delete_工艺详细, which runs only if the first step succeeded. A false result from either
        /// step throws, which rolls back both, so a partial delete is never committed. The return
        /// value is "" on commit, or otherwise the exception message for the caller to display.
        /// </summary>
        string Delete_工艺(string _工艺ID)
        {
            //开始一个事物
            Frame.Database.base_db.dbFunction.BeginTransaction();
            try
            {
                if (new db_GongYi_Detail().DeleteBy工艺(_工艺ID))
                {
                    if (!Delete_工艺详细(_工艺ID))
                    {
                        throw new Exception("详细工艺 删除失败！原因不明...");
                    }
                }
                else
                {
                    throw new Exception("工艺主记录 删除失败！原因不明...");
                }

                //提交事物
                Frame.Database.base_db.dbFunction.Commit();

                //返回_状态
                return "";
            }
            catch (Exception e)
            {
                // The exception is passed to RollBack and its message is returned instead of
                // rethrown, so callers branch on the string.
                Frame.Database.base_db.dbFunction.RollBack(e);
                return e.Message;
            }
        }

        #endregion

        private void btn_加工_Click(object sender, EventArgs e)
        {
            bool isSelected = false;

            if (panel_down.Visible)
            {
                isSelected = true;
            }
            
            if (isSelected)
            {
                if (dgv_双窗口.CurrentRow == null)
                {
                    return;
                }

                //验证草稿
                if (dgv_双窗口.CurrentRow.Cells["MingXi_双窗口"].Value.ToString() == "草稿")
                {
                    MessageBox.Show("草稿状态不能加工！");
                    return;
                }

                // In dual mode dgv_main is refreshed before the ID is read from dgv_双窗口.
                refreshDgv_工艺模板();

                string _ID = dgv_双窗口.CurrentRow.Cells["col_GongyiId"].Value.ToString();

                FrmD_加工 _FrmD_加工 = new FrmD_加工();
                _FrmD_加工._int_工艺ID = Convert.ToInt32(_ID);
                // The dialog result is ignored, and no grid is refreshed after processing.
                _FrmD_加工.ShowDialog();
            }
            else
            {
                if (dgv_main.CurrentRow == null)
                {
                    return;
                }

                //验证草稿
                if (dgv_main.CurrentRow.Cells["MingXi"].Value.ToString() == "草稿")
                {
                    MessageBox.Show("草稿状态不能加工！");
                    return;
                }

                string _ID = dgv_main.CurrentRow.Cells["GongyiId"].Value.ToString();
                FrmD_加工 _FrmD_加工 = new FrmD_加工();
                _FrmD_加工._int_工艺ID = Convert.ToInt32(_ID);
                _FrmD_加工.ShowDialog();
            }
        }

        private void btn_打印_Click(object sender, EventArgs e)
        {
            bool b双窗口 = false;
            int _index = 0;

            if (panel_down.Visible)
            {
                b双窗口 = true;
            }

            if (b双窗口)
            {
                // An empty grid returns early. Otherwise the current row's index picks the row to
                // print.
                if (dgv_双窗口.Rows.Count < 1)
                {
                    return;
                }

                _index = dgv_双窗口.CurrentRow.Index;
            }
            else
            {
                if (dgv_main.Rows.Count < 1)
                {
                    return;
                }

                _index = dgv_main.CurrentRow.Index;
            }

            //创建数据表
            System.Data.DataTable _DataTable = new System.Data.DataTable();

            //添加表列头
            foreach (DataGridViewColumn _colunm in dgv_main.Columns)
            {
                // Each dgv_main column becomes a string DataColumn named by its header text.
                // Duplicate header texts make Columns.Add throw DuplicateNameException.
                _DataTable.Columns.Add(new DataColumn(_colunm.HeaderText, typeof(string)));
            }

            //添加表数据
            DataRow _row = _DataTable.NewRow();

            for (int j = 0; j < dgv_main.Columns.Count; j++)
            {
                // Values are copied cell by cell from dgv_main at _index, matched to the new
                // columns by header text.
                _row[dgv_main.Columns[j].HeaderText] = dgv_main.Rows[_index].Cells[j].Value.ToString();
            }
            _DataTable.Rows.Add(_row);

            //获取打印描述
            Common.Frm_PrintBase _print = new Common.Frm_PrintBase("打印工艺模板", "", Common.printType._打印_原型);

            //此为打印页面所需参数
            _print.fill_From_DataTable(_DataTable);
            _print._IsShowButton = true;

            // The one-row table is handed to the print dialog, which is shown modally.
            _print.ShowDialog();
        }
    }
}
