/*
 * Imports supplier records from the rows of dgv_Main into the supplier store. The import click
 * handler stops early when no data has been loaded, the grid is empty or Check_名称重复 finds name
 * conflicts. It then turns each grid row into an o_Supplier and hands the whole list to Load_供应商信息
 * in one call. That call's returned string decides whether the dialog ends with Cancel or with OK
 * and closes. The optional progress form is shared through the _frm_进度条 field between this handler
 * and the load call.
 */
using System;
using System.Collections.Generic;


using System.Data.OleDb;
using System.Windows.Forms;

using Frame;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using Parameters;

namespace ItemsSetting
{
    /// <summary>
    /// 从Excel表中导入供应商资料
    /// </summary>
    public partial class Frm_LoadExcel_供应商资料 : FrmBaseFrame
    {
        /// <summary>
        /// 加载Excel数据
        /// </summary>
        private void btn_导入数据_Click(object sender, EventArgs e)
        {
            // Returns with no message when neither the dataset nor the XML data table has been
            // loaded.
            if (_ds == null && _dt_XmlDataTable == null)
            {
                return;
            }
            if (dgv_Main.Rows.Count < 1)
            {
                MessageBox.Show("没有可导入的数据！");
                return;
            }
            // Check_名称重复 shows its own message box on failure, so the handler only stops here.
            if (!Check_名称重复())
            {
                return;
            }
            // A progress window is created only for more than 100 rows; the null checks below skip
            // progress updates when no window is open.
            if (dgv_Main.Rows.Count > 100)
            {
                _frm_进度条 = new Frm_进度条();
                _frm_进度条.Show();
                _frm_进度条.Refresh();
            }
            List<o_Supplier> list = new List<o_Supplier>();

            o_Supplier ob;
            for (int k = 0; k < dgv_Main.Rows.Count; k++)
            {
                ob = new o_Supplier();

                ob.名称 = dgv_Main["名称", k].Value.ToString().Trim();
                ob.供应商分类 = dgv_Main["供应商分类", k].Value.ToString().Trim();
                ob.税号 = dgv_Main["税号", k].Value.ToString().Trim();
                ob.联系人 = dgv_Main["联系人", k].Value.ToString().Trim();
                ob.账号 = dgv_Main["账号", k].Value.ToString().Trim();
                ob.联系电话2 = dgv_Main["联系电话2", k].Value.ToString().Trim();
                ob.地址 = dgv_Main["地址", k].Value.ToString().Trim();
                ob.联系电话 = dgv_Main["联系电话", k].Value.ToString().Trim();
                ob.供应商备注 = dgv_Main["供应商备注", k].Value.ToString().Trim();

                // Only the exact text "是" marks a supplier as disabled (1); any other value,
                // including an empty cell, gives 0.
                ob.已停用 = dgv_Main["已停用", k].Value.ToString() == "是" ? 1 : 0;

                // A non-empty pinyin cell is kept as given; otherwise the code is generated from
                // the trimmed name with My_数据转换.ShuRuMa.
                if (dgv_Main["拼音码", k].Value != null && dgv_Main["拼音码", k].Value.ToString() != "")
                {
                    ob.拼音码 = dgv_Main["拼音码", k].Value.ToString();
                }
                else if (dgv_Main["名称", k].Value != null)
                {
                    ob.拼音码 = My_数据转换.ShuRuMa(dgv_Main["名称", k].Value.ToString().Trim());
                }

                // The opening payable amount fills three fields at once, so the current payable
                // starts equal to the opening payable and opening debt.
                ob.应付额 = ob.期初应付额 = ob.期初欠款额 = DataType.decimal_from_obj(dgv_Main["期初应付额", k].Value);
                // The opening prepayment likewise sets both the current and the opening prepaid
                // amount.
                ob.预付款 = ob.期初预付额 = DataType.decimal_from_obj(dgv_Main["期初预付额", k].Value);

                if (_frm_进度条 != null)
                {
                    _frm_进度条.AddValue(dgv_Main.Rows.Count, k);
                }
                list.Add(ob);
            }

            // The progress form is passed by ref; a non-empty returned string is treated as an
            // error message.
            string ys = Parameters.ZiLiao.供应商.Load_供应商信息(list, ref _frm_进度条);

            if (_frm_进度条 != null)
            {
                // Closed and set to null before any result message, so a later import starts with
                // no progress window.
                _frm_进度条.Close();
                _frm_进度条 = null;
            }

            if (ys != "")
            {
                MessageBox.Show(ys);
                // On failure the result is Cancel but the form stays open.
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            MessageBox.Show("导入成功！");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 检查数据
        /// </summary>
        /// <returns></returns>
        bool Check_名称重复()
        {
            int il;
            string c = "";
            string s1 = "";
            string s2 = "";
            o_Supplier ob;
            for (int i = 0; i < dgv_Main.Rows.Count; i++)
            {
                c = dgv_Main["名称", i].Value.ToString().Trim();

                // Single quotes are doubled so the name fits inside the quoted condition; a
                // non-null result means a supplier with this name already exists.
                ob = biz_Supplier.Query_oByCond("供应商名称='" + c.Replace("'", "''") + "'");
                if (ob != null)
                {
                    string[] b = new string[6];
                    b[0] = s2;
                    b[1] = "第";
                    b[2] = (i + 1).ToString();
                    b[3] = "行的供应商“";
                    b[4] = c;
                    b[5] = "”已存在；";
                    s2 = string.Concat(b);
                }

                // Row i is compared only with later rows, so each duplicate pair is reported once;
                // later rows with empty names are skipped.
                for (il = i + 1; il < dgv_Main.Rows.Count; il++)
                {
                    if (dgv_Main["名称", il].Value.ToString() == "")
                    {
                        continue;
                    }
                    if (c == dgv_Main["名称", il].Value.ToString())
                    {
                        string[] a = new string[6];
                        a[0] = s1;
                        a[1] = "第";
                        a[2] = (i + 2).ToString();
                        a[3] = "行与第";
                        a[4] = (il + 2).ToString();
                        a[5] = "行的供应商名称重复；";
                        s1 = string.Concat(a);
                    }
                }
            }

            // Messages about existing suppliers come first, then in-grid duplicates, each group
            // ending with "请检查！"; an empty result means every check passed.
            string s = "";
            if (s2 != "")
            {
                s = s2 + "请检查！";
            }
            if (s1 != "")
            {
                s = s + s1 + "请检查！";
            }

            if (s == "")
            {
                return true;
            }
            MessageBox.Show(s, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }
    }
}
