/*
 * Adds log viewing and ad hoc SQL tools to Frm_TestAction. A log file is found by joining
 * global_Set.save_log_Path with the name selected in a list. Each line is decrypted with an RC2
 * SymmetryCrypt and then shown in txt_显示日志, or, for show_日志(true), written to a companion file
 * ending in _解密.txt. The SQL-log readers also refill the shared Sql_Log list and use the shared
 * _frm_进度条 field, which they create only for logs over 100 lines and dispose and null once reading
 * ends. Two buttons run the SQL typed or selected in txt_SQL, one as a query into dgv_sql_result
 * and one as a command.
 */
using Frame;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ItemsSetting
{
    public partial class Frm_TestAction : FrmBaseFrame
    {
        #region 窗口显示历史日志
        // 显示日志,isWriteNewLog为true时把解密后的日志写入新文件
        private void show_日志(bool isWriteNewLog)
        {
            // Each line of the log file is passed to DecryptString on its own with this RC2
            // instance.
            SymmetryCrypt mc = new SymmetryCrypt(SymmetryCrypt.SymmetryProvEnum.RC2);
            // With no selection the viewer is cleared and the method returns; a selected name
            // whose file is missing returns without touching the viewer.
            if (this.lst_显示日志列表.SelectedIndex < 0)
            {
                this.txt_显示日志.Clear();
                return;
            }

            string path = this.lst_显示日志列表.SelectedItem.ToString();
            string pathLog = global_Set.save_log_Path + path;
            if (!File.Exists(pathLog))
                return;

            // Stays null when only displaying; every later use of myWrite is guarded by
            // isWriteNewLog.
            MyFile_Write myWrite = null;
            if (isWriteNewLog)
                myWrite = new MyFile_Write(pathLog + "_解密.txt", false);
            else
                this.txt_显示日志.Clear();

            try
            {
                // The text box is hidden while it is filled; both the normal path and the catch
                // make it visible again.
                this.txt_显示日志.Visible = false;
                this.Cursor = Cursors.WaitCursor;// 等待
                // The whole file is read at once with the system default encoding before any line
                // is decrypted.
                string[] lines = File.ReadAllLines(pathLog, Encoding.Default);
                this.Cursor = Cursors.Default;

                string str = "";
                int 序号;
                for (序号 = 0; 序号 < lines.Length; 序号++)
                {
                    str += mc.DecryptString(lines[序号]);
                    if (序号 % 100 == 0)// 每100行写入一次
                    {
                        if (isWriteNewLog)
                            myWrite.Write(str);
                        else
                            this.txt_显示日志.AppendText(str);//写日志
                        str = "";
                        // 显示进度
                        this.lb_进度.Text = (序号.ToString() + " / " + lines.Length.ToString());
                        this.lb_进度.Refresh();
                        // Lets the label repaint and the window handle pending messages during a
                        // long decrypt, so other UI events may run before the loop continues.
                        Application.DoEvents();
                    }
                }
                //写余下的部分
                if (isWriteNewLog)
                {
                    myWrite.Write(str);
                    // The output file is closed only after the last partial chunk is written, and
                    // before the confirmation message.
                    myWrite.Close();
                    MessageBox.Show("解密日志已保存");
                }
                else
                    this.txt_显示日志.AppendText(str);//写日志
                this.txt_显示日志.Visible = true;
                // Shows total / total at the end, because the last in-loop update reports only the
                // last multiple of 100.
                this.lb_进度.Text = (lines.Length.ToString() + " / " + lines.Length.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Restores the cursor and the text box so a failed read does not leave the viewer
                // hidden behind a wait cursor.
                this.Cursor = Cursors.Default;
                this.txt_显示日志.Visible = true;
            }
        }
        #endregion

        #region 窗口读取/删除SQL日志
        // 初始化后调用该方法进行显示日志
        private void show_日志()
        {
            SymmetryCrypt mc = new SymmetryCrypt(SymmetryCrypt.SymmetryProvEnum.RC2);
            if (this.lst_显示日志列表.SelectedIndex < 0)
            {
                this.txt_显示日志.Clear();
                return;
            }
            string path = this.lst_显示日志列表.SelectedItem.ToString();
            string pathLog = global_Set.save_log_Path + path;

            // 读日志
            if (File.Exists(pathLog))
            {
                this.txt_显示日志.Clear();
                // Sql_Log is emptied so it holds only the decrypted lines of the file now being
                // shown.
                Sql_Log.Clear();
                MyFile_Read myRead = new MyFile_Read(pathLog);
                // 显示日志的进度条区别与保存进度条,需要重新判断
                if (myRead.linesCount > 100)// 显示日志中超过100行
                {
                    // 初始化进度条
                    _frm_进度条 = new Frm_进度条();
                    _frm_进度条.Show();
                    _frm_进度条.Refresh();
                }

                int 序号 = 0;
                string str = (string)myRead.ReadLine();
                // Reading stops at end of file or at the first empty line, so lines after a blank
                // one are not shown.
                while (str != null && str != "")
                {
                    Sql_Log.Add(mc.DecryptString(str));
                    this.txt_显示日志.AppendText(mc.DecryptString(str));//写日志
                    str = (string)myRead.ReadLine();
                    序号++;
                    // AddValue gets the total line count and the number read so far, e.g. 37 of
                    // 500.
                    if (_frm_进度条 != null)
                        _frm_进度条.AddValue(myRead.linesCount, 序号);
                }
                // 关闭文件流
                myRead.Close();
                // 释放进度条
                if (this._frm_进度条 != null)
                {
                    this._frm_进度条.Dispose();
                    // Nulling the field matters because the next read tests it for null to decide
                    // whether to report progress.
                    this._frm_进度条 = null;
                }
            }

        }
        #endregion
        #region 窗口读取/删除程序日志
        /// <summary>
        /// Uses the same read loop as show_日志(), but for the program-log list, without filling
        /// Sql_Log and without a progress window.
        /// </summary>
        private void show_程序日志()
        {
            SymmetryCrypt mc = new SymmetryCrypt(SymmetryCrypt.SymmetryProvEnum.RC2);
            if (this.lst_显示程序日志列表.SelectedIndex < 0)
            {
                this.txt_显示日志.Clear();
                return;
            }
            string path = this.lst_显示程序日志列表.SelectedItem.ToString();
            string pathLog = global_Set.save_log_Path + path;

            #region 窗口显示程序日志
            if (File.Exists(pathLog))
            {
                this.txt_显示日志.Clear();
                MyFile_Read myRead = new MyFile_Read(pathLog);
                string str = (string)myRead.ReadLine();
                while (str != null && str != "")
                {
                    this.txt_显示日志.AppendText(mc.DecryptString(str));//写日志
                    str = (string)myRead.ReadLine();
                }
                // 关闭文件流
                myRead.Close();
            }
            #endregion

        }
        #endregion
        #region 窗口 SQL日志选择框被选中时调用
        private void radio_SQL日志_CheckedChanged(object sender, EventArgs e)
        {
        }

        #region 窗口删除日志
        private void btn_删除日志_Click(object sender, EventArgs e)
        {
            if (this.lst_显示日志列表.SelectedIndex < 0)
            {
                MessageBox.Show("请先选择日志");
                return;
            }

            // Button2 makes No the default answer, so pressing Enter does not delete.
            if (MessageBox.Show("确定删除日志?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                string path = this.lst_显示日志列表.SelectedItem.ToString();
                string pathLog = global_Set.save_log_Path + path;
                // The list entry is removed only when the file existed and was deleted; a name
                // whose file is missing stays in the list.
                if (File.Exists(pathLog))//文件是否存在
                {
                    this.txt_显示日志.Clear();
                    File.Delete(pathLog);
                    this.lst_显示日志列表.Items.RemoveAt(this.lst_显示日志列表.SelectedIndex);
                }
            }
        }
        #endregion
        #endregion

        #region 窗口 SQL查询
        private void btn_执行SQL_Click(object sender, EventArgs e)
        {
            string strSql = this.txt_SQL.Text;
            // A non-blank selection wins over the full text, so part of a script can be run on its
            // own.
            if (this.txt_SQL.SelectedText.Trim() != "")
                strSql = this.txt_SQL.SelectedText;
            try
            {
                DataSet ds = Frame.Database.base_db.dbFunction.GetDataSet(strSql);
                // Only the first table of the result set is bound; a null DataSet clears the grid.
                if (ds != null)
                    this.dgv_sql_result.DataSource = ds.Tables[0];
                else
                    this.dgv_sql_result.DataSource = null;
            }
            catch (Exception ex)
            {
                this.dgv_sql_result.DataSource = null;
                MessageBox.Show(ex.Message);
            }
        }
        private void txt_SQL_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 reuses the query button's handler through PerformClick, so keyboard and mouse
            // runs behave alike.
            if (e.KeyData == Keys.F5)
            {
                this.btn_执行SQL.PerformClick();
            }
        }
        #endregion
        #region 窗口 SQL命令
        private void btn_执行Execute_Click(object sender, EventArgs e)
        {
            // The grid is cleared first because a command returns no rows to show.
            this.dgv_sql_result.DataSource = null;
            string strSql = this.txt_SQL.Text;
            if (this.txt_SQL.SelectedText.Trim() != "")
                strSql = this.txt_SQL.SelectedText;
            try
            {
                // Uses the same selection rule as the query button; success is reported only when
                // ExecuteSQL returns without throwing.
                Frame.Database.base_db.dbFunction.ExecuteSQL(strSql);
                MessageBox.Show("操作数据库完成!");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 窗口只列库存变化
        private void Show_只列库存变化()
        {
            SymmetryCrypt mc = new SymmetryCrypt(SymmetryCrypt.SymmetryProvEnum.RC2);
            if (this.lst_显示日志列表.SelectedIndex < 0)
            {
                this.txt_显示日志.Clear();
                return;
            }
            string path = this.lst_显示日志列表.SelectedItem.ToString();
            string pathLog = global_Set.save_log_Path + path;

            // 读日志
            if (File.Exists(pathLog))
            {
                this.txt_显示日志.Clear();
                Sql_Log.Clear();
                MyFile_Read myRead = new MyFile_Read(pathLog);
                // 显示日志的进度条区别与保存进度条,需要重新判断
                if (myRead.linesCount > 100)// 显示日志中超过100行
                {
                    // 初始化进度条
                    _frm_进度条 = new Frm_进度条();
                    _frm_进度条.Show();
                    _frm_进度条.Refresh();
                }

                int 序号 = 0;
                string str = (string)myRead.ReadLine();
                string str日志;
                while (str != null && str != "")
                {
                    // The trimmed decrypted text is used only for the prefix test; the untrimmed
                    // decrypted line is what gets shown and stored.
                    str日志 = mc.DecryptString(str).Trim();
                    // Keeps lines starting with one of three stock-change prefixes; other lines
                    // are skipped but still counted for progress.
                    if (str日志.StartsWith("只列库存变化") || str日志.StartsWith("库存增加") || str日志.StartsWith("库存减少"))
                    {
                        this.txt_显示日志.AppendText(mc.DecryptString(str));//写日志
                        Sql_Log.Add(mc.DecryptString(str));
                    }
                    str = (string)myRead.ReadLine();
                    序号++;
                    if (_frm_进度条 != null)
                        _frm_进度条.AddValue(myRead.linesCount, 序号);
                }
                // 关闭文件流
                myRead.Close();
                // 释放进度条
                if (this._frm_进度条 != null)
                {
                    this._frm_进度条.Dispose();
                    this._frm_进度条 = null;
                }
            }
        }
        #endregion

        private void btn_只列库存变化_Click(object sender, EventArgs e)
        {
            Show_只列库存变化();
            // After filtering, refreshes the window-name box and makes the category label and
            // combo box visible.
            this.Init_cb_窗口名称();
            this.lb_分类.Visible = this.cb_分类.Visible = true;
        }
    }

}
