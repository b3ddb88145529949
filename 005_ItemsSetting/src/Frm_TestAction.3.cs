/*
 * Partial form logic for browsing and searching log entries held in Sql_Log and in log files under
 * global_Set.save_log_Path. Category counts come from the name between the first '<' and '>' of
 * each entry, and the same name drives the category filter in the combo box. The full-text search
 * matches "field:value" substrings. The locate feature either steps through the shown text with
 * RichTextBox.Find or turns a '*' wildcard pattern into a regex and shows the matching lines in
 * FrmD_TestActionLog.
 */
using DevComponents.DotNetBar;
using Frame;
using RightManage;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ItemsSetting
{
    public partial class Frm_TestAction : FrmBaseFrame
    {

        /// <summary>
        /// 初始化 窗口名称
        /// </summary>
        private void Init_cb_窗口名称()
        {
            // Entries whose extracted name is empty are counted here and listed as 绑定窗口. Entries
            // with a name outside the seven checked below fall into no bucket, so the per-category
            // counts can sum to less than the total.
            int a未知 = 0;//绑定窗口
            int a设置 = 0;//设置窗口
            int a视图 = 0;//视图
            int a查询 = 0;//查询
            int a工具 = 0;//工具栏
            int a文件 = 0;//文件
            int a系统 = 0;//系统级操作跟踪
            int a打印 = 0;//打印/导出

            cb_分类.Items.Clear();
            cb_分类.Text = "";
            for (int i = 0; i < Sql_Log.Count; i++)
            {
                if (Get_窗口名称(Sql_Log[i].ToString()) == "")
                {
                    a未知++;
                }
                else if (Get_窗口名称(Sql_Log[i].ToString()) == "设置窗口")
                {
                    a设置++;
                }
                else if (Get_窗口名称(Sql_Log[i].ToString()) == "视图")
                {
                    a视图++;
                }
                else if (Get_窗口名称(Sql_Log[i].ToString()) == "工具栏")
                {
                    a工具++;
                }
                else if (Get_窗口名称(Sql_Log[i].ToString()) == "查询")
                {
                    a查询++;
                }
                else if (Get_窗口名称(Sql_Log[i].ToString()) == "文件")
                {
                    a文件++;
                }
                else if (Get_窗口名称(Sql_Log[i].ToString()) == "系统级操作跟踪")
                {
                    a系统++;
                }
                else if (Get_窗口名称(Sql_Log[i].ToString()) == "打印/导出")
                {
                    a打印++;
                }
            }
            // The first item carries the total, and cb_分类_SelectedIndexChanged treats index 0
            // specially, so this order of Add calls must match that handler.
            cb_分类.Items.Add("窗口文件（" + Sql_Log.Count.ToString() + "条）");
            cb_分类.Items.Add("工具栏（" + a工具.ToString() + "条）");
            cb_分类.Items.Add("视图（" + a视图.ToString() + "条）");
            cb_分类.Items.Add("文件（" + a文件.ToString() + "条）");
            cb_分类.Items.Add("打印/导出（" + a打印.ToString() + "条）");
            cb_分类.Items.Add("设置窗口（" + a设置.ToString() + "条）");
            cb_分类.Items.Add("查询（" + a查询.ToString() + "条）");
            cb_分类.Items.Add("系统级操作跟踪（" + a系统.ToString() + "条）");
            cb_分类.Items.Add("绑定窗口（" + a未知.ToString() + "条）");
        }
        /// <summary>
        /// 获取日志的窗口名称
        /// </summary>
        /// <param name="log"></param>
        /// <returns></returns>
        private String Get_窗口名称(String log)
        {
            // Takes the text strictly between the first '<' and the first '>'. For "ab<视图>c", '<'
            // is at 2 and '>' at 5, giving Substring(3, 2) = "视图"; "<>" yields "".
            return log.Substring(log.IndexOf("<")+1, log.IndexOf(">") - log.IndexOf("<")-1);
        }

        /// <summary>
        /// 全部日志显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_读全部_Click(object sender, EventArgs e)
        {
            // The whole-log view has no category meaning, so category selection is turned off
            // until it is rebuilt elsewhere.
            show_日志(this.chk_写解密日志.Checked);
            this.cb_分类.Enabled = lb_分类.Enabled = false;
        }
        /// <summary>
        /// 分类查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_分类_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing to filter, and the box keeps its current text.
            if (Sql_Log.Count < 1)
                return;
            txt_显示日志.Text = "";
            // Index 0 is the total item added by Init_cb_窗口名称, handled by a separate display
            // routine instead of a name filter.
            if (this.cb_分类.SelectedIndex == 0)
            {
                Show_只列库存变化();
                return;
            }
            //执行分类查询
            int n = 0;
            string cur_name = "";
            while (n < Sql_Log.Count)
            {
                cur_name = Get_窗口名称(Sql_Log[n].ToString());
                if (cb_分类.Text.Contains("绑定窗口") && cur_name == "")
                {
                    txt_显示日志.AppendText(Sql_Log[n].ToString());
                }
                else if (Get_分类名称(cb_分类.Text).Contains(cur_name) && cur_name != "")
                {
                    txt_显示日志.AppendText(Sql_Log[n].ToString());
                }
                n++;
            }
        }


        /// <summary>
        /// 读取程序日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_读取程序日志_Click(object sender, EventArgs e)
        {
            show_程序日志();
        }
        /// <summary>
        /// 删除程序日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_删除程序日志_Click(object sender, EventArgs e)
        {
            string filePath = "";
            if (this.lst_显示程序日志列表.SelectedIndex >= 0)
            {
                // Button2 makes "No" the default so Enter does not delete; after any answer the
                // method returns without the "not selected" message.
                if (MessageBoxEx.Show("是否删除选定的日志文件？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The list item text is the file name appended directly to the configured log
                    // directory.
                    filePath = global_Set.save_log_Path + this.lst_显示程序日志列表.Items[this.lst_显示程序日志列表.SelectedIndex].ToString();
                    if (File.Exists(filePath))
                    {
                        txt_显示日志.Text = "";
                        // The list item is removed only when the file existed and was deleted, so
                        // a missing file leaves its entry in the list.
                        File.Delete(filePath);
                        this.lst_显示程序日志列表.Items.RemoveAt(this.lst_显示程序日志列表.SelectedIndex);
                    }
                }
                return;
            }
            MessageBox.Show("未选定需要删除的日志记录");
        }
        /// <summary>
        /// 全文搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (cb_条件.Text == "")
            {
                MessageBox.Show("日志记录未显示！!");
                return;
            }
            if (Sql_Log.Count < 1)
                return;
            txt_显示日志.Text = "";
            int i = 0;
            while (i < Sql_Log.Count)
            {
                // Matches the literal "condition:value" text, so an empty value matches every
                // entry that has "condition:".
                if (Sql_Log[i].ToString().Contains(cb_条件.Text + ":" + txt_条件值.Text))
                {
                    txt_显示日志.AppendText(Sql_Log[i].ToString());
                }
                i++;
            }
        }

        #region 详细信息
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btn_搜索_Click(object sender, EventArgs e)
        {
            int i_find = -1;
            if (cb_通配符搜索.Checked)
            {
                if (this.txt_定位条件.Text == "")
                { MessageBox.Show("请输入定位条件"); return; }
                // Regex construction can throw for a pattern that is still invalid after escaping,
                // and this reports that as a message.
                try
                {
                    filter(txt_显示日志.Text, this.txt_定位条件.Text);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message.ToString());
                }
            }
            else
            {
                if (txt_显示日志.Text == "")
                    return;
                // Focus first so the selection set below is visible. Starting after the current
                // selection makes repeated clicks advance to the next occurrence.
                txt_显示日志.Focus();
                //从光标选取后开始
                if (txt_显示日志.SelectionStart + txt_显示日志.SelectionLength > txt_显示日志.Text.Length)
                { MessageBox.Show("已抵文档末尾"); return; }
                int find_position = txt_显示日志.SelectionStart + txt_显示日志.SelectionLength;
                // Find also selects the hit; setting SelectionStart keeps the caret at the hit
                // start.
                i_find = txt_显示日志.Find(this.txt_定位条件.Text, find_position, RichTextBoxFinds.None);
                if (i_find != -1)
                {
                    txt_显示日志.SelectionStart = i_find;
                }
                else
                {
                    MessageBox.Show("已搜素到文档末尾");
                    return;
                }
            }
        }
        /// <summary>
        /// 过滤特殊字符
        /// </summary>
        /// <param name="partten"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private String filterPartten(String partten)
        {
            // Escapes these regex metacharacters so they match literally. '*' is left alone for
            // filter to turn into a wildcard. The result is lowercased because filter also
            // lowercases each line, making matching case-insensitive.
            partten = partten.Replace("]", "\\]");
            partten = partten.Replace("[", "\\[");
            partten = partten.Replace(")", "\\)");
            partten = partten.Replace("(", "\\(");
            partten = partten.Replace("^", "\\^");
            partten = partten.Replace("+", "\\+");
            partten = partten.Replace("?", "\\?");
            partten = partten.Replace("$", "\\$");
            partten = partten.ToLower();
            return partten;
        }

        /// <summary>
        /// 实现通配符功能
        /// </summary>
        /// <param name="log_Content"></param>
        /// <param name="partten"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void filter(String log_Content, String partten)
        {
            String str_result = "";
            //预处理字符串
            partten = filterPartten(partten);
            // Each '*' becomes a lazy any-characters group, so "保存*成功" becomes "保存(.*?)成功". The
            // pattern is unanchored and can match anywhere in a line.
            String str_partten = partten.Replace("*", "(.*?)");
            // Each match is a line-break character plus the rest of that line. Split gives the
            // text between matches, so arr行内容[i+1] follows match i, and arr行内容[0], the text before
            // the first break, is never tested.
            Regex reg = new Regex(@"[\r\n][^\r\n]*");
            String[] arr行内容 = reg.Split(log_Content);
            MatchCollection mc数据结果集 = reg.Matches(log_Content);
            //进度条
            Frm_进度条 frm = new Frm_进度条();
            frm.lb_Caption.Text = "正在智能搜索和过滤匹配项,请稍后……";
            frm.Show();
            frm.Refresh();
            int n总数 = 0;
            // For "A\r\nB", the matches are "\r" and "\nB", so the line "B" is tested as "\nB".
            for (int i行 = 0; i行 < mc数据结果集.Count; i行++)
            {
                frm.AddValue(mc数据结果集.Count, i行);
                String 行结果 = mc数据结果集[i行].Value + arr行内容[i行 + 1];
                // A new Regex is built for every line from the same pattern string.
                if (new Regex(str_partten).IsMatch(行结果.ToLower()))//该行找到想要的结果
                {
                    str_result += 行结果 + "\r\n";
                    n总数++;
                }
            }
            frm.Close();
            frm.Dispose();
            // An empty result means no line matched, so the progress form is already closed and
            // only a message is shown.
            if (str_result.ToString() == "")
            {
                MessageBox.Show("未找到匹配项");
                return;
            }
            FrmD_TestActionLog frmD_log = new FrmD_TestActionLog();
            // The dialog receives the escaped, lowercased pattern with '*' still present, not the
            // converted regex.
            frmD_log.str_partten = partten;
            frmD_log.str_搜索结果 = str_result;
            frmD_log.int_结果数 = n总数;
            frmD_log.ShowDialog();
            frmD_log.Dispose();
        }
        #endregion

    }
}
