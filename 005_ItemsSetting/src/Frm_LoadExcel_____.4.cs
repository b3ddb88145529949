/*
 * Imports the goods rows shown in the grid into the product catalogue. The click handler needs
 * loaded data and a passing goods-type check. It then asks in a dialog which fields must not
 * repeat and whether to generate pinyin codes, and builds one goods object per grid row. Rows that
 * IsExist matches against the grid's table copy on barcode or on the chosen fields are painted red
 * and skipped, while a field-length failure stops the whole import. The remaining objects go to
 * the catalogue loader with the field list, and the progress window shared with that loader is
 * closed before the result is shown.
 */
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
        private void btn_导入数据_Click(object sender, EventArgs e)
        {
            // Nothing happens unless either the data set or the XML table has been loaded.
            if (_ds == null && _dt_XmlDataTable == null)
                return;
            if (!CheckGoodType())
                return;
            FrmD_LoadExcel_防重复字段 frm = new FrmD_LoadExcel_防重复字段();
            // Cancelling the duplicate-field dialog ends the handler before any row is read.
            if (frm.ShowDialog() != DialogResult.OK)
                return;
            var 拼音码 = frm._Is_自动生成拼音码;
            var 列名字段String = frm._str_字段列表;
            //..开始加载
            if (dgv_Main.Rows.Count > 100)
            {
                // The progress window is only created for more than 100 rows; the later null
                // checks skip progress updates and closing otherwise.
                _frm_进度条 = new Frame.Frm_进度条();
                _frm_进度条.Show();
                _frm_进度条.Refresh();
            }
            int 重复数_字段 = 0;
            int 重复数_条码 = 0;
            List<o_Goods> ls = new List<o_Goods>();
            // The grid is converted to a table once, before the loop, so every duplicate filter
            // below runs against the same snapshot.
            DataTable dt_表格数据 = GetDataTable(dgv_Main, true);
            IList<string> 列集合 = new List<string>(列名字段String.Split(','));
            bool 检查条码 = false;
            // The barcode is taken out of the column list so it gets its own check; for example
            // "条码,品名" gives a barcode check plus a combined check on 品名 alone.
            if (列集合.Contains("条码"))
            {
                检查条码 = true;
                列集合.Remove("条码");
            }
            for (int i = 0; i < dgv_Main.Rows.Count; i++)
            {
                DataGridViewRow row = dgv_Main.Rows[i];
                o_Goods info = new o_Goods();
                if (row.Cells["商家编码"].Value != null)
                    info.商家编码 = Convert.ToString(row.Cells["商家编码"].Value);
                if (row.Cells["品名"].Value != null)
                    info.品名 = row.Cells["品名"].Value.ToString();
                if (row.Cells["分类编号"].Value != null)
                    info.分类编号 = row.Cells["分类编号"].Value.ToString();
                // The category ID is only set when it converts to a positive number, so 0 or an
                // empty cell leaves the default.
                if (DataType.int_from_obj(row.Cells["分类ID"].Value) > 0)
                    info.分类1ID = DataType.int_from_obj(row.Cells["分类ID"].Value);
                if (row.Cells["单位"].Value != null)
                    info.单位 = row.Cells["单位"].Value.ToString();
                if (row.Cells["品牌"].Value != null)
                    info.品牌 = row.Cells["品牌"].Value.ToString();
                if (row.Cells["默认进价"].Value != null)
                    info.默认进价 = DataType.decimal_from_obj(row.Cells["默认进价"].Value);
                if (row.Cells["规格"].Value != null)
                    info.规格 = row.Cells["规格"].Value.ToString();
                if (row.Cells["售价"].Value != null)
                    info.零售价 = DataType.decimal_from_obj(row.Cells["售价"].Value);
                if (row.Cells["参考售价1"].Value != null)
                    info.参考售价 = DataType.decimal_from_obj(row.Cells["参考售价1"].Value);
                if (row.Cells["参考售价2"].Value != null)
                    info.参考价2 = DataType.decimal_from_obj(row.Cells["参考售价2"].Value);
                if (row.Cells["最低限价"].Value != null)
                    info.最低限价 = DataType.decimal_from_obj(row.Cells["最低限价"].Value);
                if (row.Cells["预警下限"].Value != null)
                    info.预警下限 = DataType.decimal_from_obj(row.Cells["预警下限"].Value);
                if (row.Cells["条码"].Value != null)
                    info.条码 = row.Cells["条码"].Value.ToString();
                // Unlike the fields above, these are converted even when the cell is null.
                info.参考价3 = DataType.decimal_from_obj(row.Cells["参考售价3"].Value);
                info.普通限价 = DataType.decimal_from_obj(row.Cells["普通限价"].Value);
                info.商品折扣 = DataType.decimal_from_obj(row.Cells["商品折扣"].Value);
                info.特价 = DataType.decimal_from_obj(row.Cells["特价"].Value);
                info.商品备注 = DataType.string_from_obj(row.Cells["商品备注"].Value);
                info.不计算库存 = DataType.int_from_obj(row.Cells["不计算库存"].Value);
                info.启用序列号 = DataType.int_from_obj(row.Cells["开启序列号"].Value);
                // With auto-generation, the code is built from the product name; otherwise the
                // grid's own pinyin column is copied.
                if (拼音码)
                {
                    if (row.Cells["品名"].Value != null)
                        info.拼音码 = My_数据转换.ShuRuMa(row.Cells["品名"].Value.ToString());
                }
                else if (row.Cells["拼音码"].Value != null)
                {
                    info.拼音码 = row.Cells["拼音码"].Value.ToString();
                }
                if (_frm_进度条 != null)
                    _frm_进度条.AddValue(dgv_Main.Rows.Count, i);
                // An empty field list turns off all duplicate checking.
                if (列名字段String != "")
                {
                    bool 重复 = false;
                    if (检查条码)
                    {
                        string 条码 = Convert.ToString(row.Cells["条码"].Value);
                        if (!string.IsNullOrEmpty(条码))
                        {
                            // Single quotes are doubled so a barcode like O'K becomes 'O''K' in
                            // the filter, and RowIndex <> i stops the row from matching itself.
                            string str_条码条件 = "条码 = '" + 条码.Replace("'", "''") + "' and RowIndex <> " + i;
                            if (IsExist(dt_表格数据, str_条码条件))
                            {
                                重复数_条码++;
                                重复 = true;
                            }
                        }
                    }
                    if (列集合.Count != 0)
                    {
                        string str_条件 = "1=1";
                        foreach (string 列名 in 列集合)
                        {
                            string 列 = 列名;
                            // The dialog's 商品编码 is read from the grid column named 商品代码.
                            if (列 == "商品编码")
                                列 = "商品代码";
                            // Every selected column adds an equality, so a duplicate needs all of
                            // them to match at once, for example both 品名 and 规格.
                            str_条件 = str_条件 + " and [" + 列 + "] = '" + Convert.ToString(row.Cells[列].Value).Replace("'", "''") + "'";
                        }
                        str_条件 = str_条件 + " and RowIndex <> " + i;
                        if (IsExist(dt_表格数据, str_条件))
                        {
                            重复数_字段++;
                            重复 = true;
                        }
                    }
                    // A row can add to both counters but is marked and skipped only once.
                    if (重复)
                    {
                        for (int j = 0; j < dgv_Main.Columns.Count; j++)
                            row.Cells[j].Style.BackColor = Color.Red;
                        continue;
                    }
                }
                // One row that fails the length check returns at once, so none of the collected
                // rows is imported.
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
            // The progress window is passed by reference so the loader can update it, then it is
            // closed here whatever the outcome.
            string str_ERR = Parameters.ShangPin.资料.Load_商品信息(ls, 列名字段String, out str_Msg, ref _frm_进度条, true);
            if (_frm_进度条 != null)
            {
                _frm_进度条.Close();
                _frm_进度条 = null;
            }
            // On error the form stays open with a Cancel result; on success it reports the
            // message, sets OK and closes.
            if (str_ERR != "")
            {
                MessageBoxEx.Show(str_ERR);
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            MessageBoxEx.Show(str_Msg);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
