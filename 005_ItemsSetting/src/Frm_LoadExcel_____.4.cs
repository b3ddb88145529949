using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Parameters;
using DevComponents.DotNetBar;
using Frame;
using System.Drawing;
using Common;

namespace ItemsSetting
{
    public partial class Frm_LoadExcel_商品资料 : Frame.FrmBaseFrame
    {
        /// <summary>
        /// Imports the grid rows as products: rows that match another row on the chosen key fields,
        /// or that share a non-empty barcode, are painted red and skipped; the rest are saved in
        /// one batch call.
        /// </summary>
        private void btn_导入数据_Click(object sender, EventArgs e)
        {
            if (_ds == null && _dt_XmlDataTable == null)
                return;
            if (!CheckGoodType())
                return;
            FrmD_LoadExcel_防重复字段 frm = new FrmD_LoadExcel_防重复字段();
            if (frm.ShowDialog() != DialogResult.OK)
                return;
            var 拼音码 = frm._Is_自动生成拼音码;
            var 列名字段String = frm._str_字段列表;
            //..开始加载
            if (dgv_Main.Rows.Count > 100)
            {
                _frm_进度条 = new Frame.Frm_进度条();
                _frm_进度条.Show();
                _frm_进度条.Refresh();
            }
            int 重复数_字段 = 0;
            int 重复数_条码 = 0;
            List<o_Goods> ls = new List<o_Goods>();
            DataTable dt_表格数据 = GetDataTable(dgv_Main, true);
            // The field list from the dialog is comma separated; 条码 is taken out here because
            // barcodes get their own check that ignores empty values.
            IList<string> 列集合 = new List<string>(列名字段String.Split(','));
            bool 检查条码 = false;
            if (列集合.Contains("条码"))
            {
                检查条码 = true;
                列集合.Remove("条码");
            }
            for (int i = 0; i < dgv_Main.Rows.Count; i++)
            {
                DataGridViewRow row = dgv_Main.Rows[i];
                o_Goods info = new o_Goods();
                if (row.Cells["商品代码"].Value != null)
                    info.商品编码 = Convert.ToString(row.Cells["商品代码"].Value);
                if (row.Cells["商品名称"].Value != null)
                    info.商品名称 = row.Cells["商品名称"].Value.ToString();
                if (row.Cells["类型"].Value != null)
                    info.类型 = row.Cells["类型"].Value.ToString();
                if (row.Cells["等级"].Value != null)
                    info.等级 = row.Cells["等级"].Value.ToString();
                if (row.Cells["数据类型"].Value != null)
                    info.数据类型 = row.Cells["数据类型"].Value.ToString();
                if (row.Cells["制造商"].Value != null)
                    info.制造商 = row.Cells["制造商"].Value.ToString();
                if (row.Cells["进价"].Value != null)
                    info.进价 = Convert.ToDouble(row.Cells["进价"].Value.ToString());
                if (row.Cells["规格"].Value != null)
                    info.规格 = row.Cells["规格"].Value.ToString();
                if (row.Cells["售价"].Value != null)
                    info.售价 = Convert.ToDouble(row.Cells["售价"].Value.ToString());
                if (row.Cells["会员价"].Value != null)
                    info.会员价 = Convert.ToDouble(row.Cells["会员价"].Value.ToString());
                if (row.Cells["批发价"].Value != null)
                    info.批发价 = Convert.ToDouble(row.Cells["批发价"].Value.ToString());
                if (row.Cells["最低售价"].Value != null)
                    info.最低售价 = Convert.ToDouble(row.Cells["最低售价"].Value.ToString());
                if (row.Cells["合格证数量"].Value != null)
                    info.合格证数量 = Convert.ToDouble(row.Cells["合格证数量"].Value.ToString());
                if (row.Cells["条码"].Value != null)
                    info.条码 = row.Cells["条码"].Value.ToString();
                info.备货数量 = Convert.ToDouble(row.Cells["备货数量"].Value);
                info.栏目编号 = 0;
                info.服务 = 0;
                info.货柜编号 = 0;
                info.销售税率 = Convert.ToDouble(row.Cells["销售税率"].Value);
                info.进价 = Convert.ToDouble(row.Cells["进价"].Value);
                info.采购税率 = Convert.ToDouble(row.Cells["采购税率"].Value);
                info.默认配送费 = Convert.ToDouble(row.Cells["默认配送费"].Value);
                if (row.Cells["服务"].Value != null)
                    info.服务 = row.Cells["服务"].Value.ToString() == "是" ? 1 : 0;
                if (row.Cells["状态"].Value != null)
                    info.状态 = row.Cells["状态"].Value.ToString() == "停用" ? 1 : 0;
                if (拼音码)
                {
                    if (row.Cells["商品名称"].Value != null)
                        info.助记符 = PinYinHelper.GetFirstLetter(row.Cells["商品名称"].Value.ToString());
                }
                else if (row.Cells["助记符"].Value != null)
                {
                    info.助记符 = row.Cells["助记符"].Value.ToString();
                }
                if (_frm_进度条 != null)
                    _frm_进度条.SetValue(dgv_Main.Rows.Count, i);
                if (列名字段String != "")
                {
                    bool 重复 = false;
                    if (检查条码)
                    {
                        string 条码 = Convert.ToString(row.Cells["条码"].Value);
                        if (!string.IsNullOrEmpty(条码))
                        {
                            // RowIndex <> i keeps the row from matching itself, so a row counts as
                            // a duplicate only when some other row has the same barcode. With two
                            // rows sharing a barcode, both are marked, and neither is imported.
                            string str_条码条件 = "条码 = '" + 条码.Replace("'", "''") + "' and RowIndex <> " + i;
                            if (IsExist(dt_表格数据, str_条码条件))
                            {
                                重复数_条码++;
                                重复 = true;
                            }
                        }
                    }
                    // A row that fails both checks is counted in both totals, so the two counts in
                    // the message can add up to more than the number of red rows.
                    if (列集合.Count != 0)
                    {
                        string str_条件 = "1=1";
                        foreach (string 列名 in 列集合)
                        {
                            string 列 = 列名;
                            // The key field list uses 商品编码, but the grid column is named 商品代码, so
                            // the name is mapped before the column is read.
                            if (列 == "商品编码")
                                列 = "商品代码";
                            // Every chosen field must be equal for a match. Empty cells compare as
                            // empty strings, so two rows that are both blank on all chosen fields
                            // are treated as duplicates.
                            str_条件 = str_条件 + " and [" + 列 + "] = '" + Convert.ToString(row.Cells[列].Value).Replace("'", "''") + "'";
                        }
                        str_条件 = str_条件 + " and RowIndex <> " + i;
                        if (IsExist(dt_表格数据, str_条件))
                        {
                            重复数_字段++;
                            重复 = true;
                        }
                    }
                    if (重复)
                    {
                        for (int j = 0; j < dgv_Main.Columns.Count; j++)
                            row.Cells[j].Style.BackColor = Color.Red;
                        // Duplicate rows skip the length check and are never added to the list.
                        continue;
                    }
                }
                // A single row failing the length check ends the whole import with nothing saved,
                // and the progress window stays open.
                if (!Check_字段长度(info))
                    return;
                ls.Add(info);
            }
            if (重复数_字段 != 0 || 重复数_条码 != 0)
            {
                MessageBoxEx.Show("发现 " + 重复数_字段 + " 条防重复字段相同的数据，" + 重复数_条码 + " 条条码相同的数据，已标记，不会导入！");
            }
            if (ls.Count == 0)
            {
                MessageBoxEx.Show("没有找到可以导入的数据！");
                return;
            }
            string str_Msg = "";
            // The save receives the full field list, including 条码, and may replace the progress
            // window through the ref argument, which is why the window is closed only afterwards.
            string str_ERR = Parameters.ShangPin.资料.Load_商品信息(ls, 列名字段String, out str_Msg, ref _frm_进度条, true);
            if (_frm_进度条 != null)
            {
                _frm_进度条.Close();
                _frm_进度条 = null;
            }
            if (str_ERR != "")
            {
                MessageBoxEx.Show(str_ERR);
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            // The product cache is refreshed only when refresh mode 1 is set.
            if (Get_刷新模式() == 1)
                Refresh_商品缓存();
            MessageBoxEx.Show(str_Msg);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
