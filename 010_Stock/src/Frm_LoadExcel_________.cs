/*
 * Matches each row of the table loaded from an Excel sheet (_dt) against goods records and fills
 * dgv_Main with the outcome. The user first picks a matching mode, which is a comma-separated list
 * of column names shown in txt_匹配方式. btn_开始匹配_Click then resets the counters, checks the sheet's
 * columns and calls AddData. For each row, AddData builds a LIKE condition from the columns named
 * in the mode, queries goods, and tags the row as no match, one-to-one or multiple. The three
 * counters are shared between the handler and AddData and are shown in the labels afterwards.
 */
using System;
using System.Windows.Forms;
using Common;
using DevComponents.DotNetBar;
using Finance;
using Frame;
using Parameters;

namespace Stock
{
    public partial class Frm_LoadExcel_销售订单商品导入 : FrmBaseFrame
    {
        private void btn_查看模板_Click(object sender, EventArgs e)
        {
            try
            {
                // The template path is relative to the application's startup folder.
                string str_文件名 = Application.StartupPath + @"\ExcelTemplates\商品.xls";
                if (global::System.IO.File.Exists(str_文件名))
                {
                    // The file opens with whatever program is associated with .xls, so any failure
                    // lands in the catch and is reported as missing Office.
                    System.Diagnostics.Process.Start(str_文件名);
                }
                else
                {
                    MessageBox.Show("模板文件不存在!");
                }
            }
            catch (Exception)
            {
                MessageBox.Show("打开失败,可能系统未安装上Microsoft Office软件");
            }
        }

        private void btn_修改_Click(object sender, EventArgs e)
        {
            FrmD_选择商品匹配方式 f = new FrmD_选择商品匹配方式();
            f.is使用批号 = false;
            // The text box is refreshed from the stored setting only when the dialog is not
            // cancelled.
            if(f.ShowDialog() != DialogResult.Cancel)
            {
                txt_匹配方式.Text = CommonX.LoadReg("Sales", "采购入库", "采购入库", "");
            }
        }

        private void btn_开始匹配_Click(object sender, EventArgs e)
        {
            dgv_Main.Rows.Clear();
            _匹配方式 = txt_匹配方式.Text.Trim();
            if (_匹配方式 == "")
            {
                MessageBox.Show("请先指定商品的匹配方式!");
                return;
            }
            // The counters must be reset on every run because AddData only ever increments them.
            _int_多匹配数 = _int_匹配数 = _int_无匹配数 = 0;

            //检查excel中是否含有必填字段
            string str1 = Check_Excel文件中的字段();
            // A non-empty result becomes the start of the error message, and matching stops.
            if (str1 != "")
            {
                MessageBox.Show(str1 + " 缺少用于匹配的列!");
                return;
            }

            //对导入的数据进行遍历,以便找到最大匹配数
            AddData();
            this.lb_提示1.Text = "最大匹配数: " + _int_匹配数 +" 个";
            this.lb_提示2.Text = "多匹配数: " + _int_多匹配数 + "   无匹配数: " + _int_无匹配数 + " 个";
        }

        private void AddData()
        {
            if (_匹配方式 == "")
            {
                return;
            }
            Frm_进度条 frm = new Frm_进度条();
            frm.Show();
            frm.Refresh();
            try
            {
                //添加数据
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    // Rows with an empty 品名 or 数量 are skipped entirely: they add no grid row, no
                    // counter and no progress update.
                    if (_dt.Rows[i]["品名"] != null && _dt.Rows[i]["品名"].ToString() != "" &&
                        _dt.Rows[i]["数量"] != null &&
                        _dt.Rows[i]["数量"].ToString() != "")    //商品名称 数量不能为空
                    {
                        string sql = "";
                        for (int j = 0; j < _dt.Columns.Count; j++)
                        {
                            string _dtColumnsname = _dt.Columns[j].ToString();
                            // 品牌 never becomes part of the condition, even when the mode lists it.
                            if (_dtColumnsname != "品牌" && is_字段符合匹配条件(_匹配方式, _dtColumnsname))
                            {
                                // Single quotes in the cell value are doubled to keep it inside
                                // the SQL literal, and each clause ends with " and ".
                                sql = sql + _dtColumnsname + " like '%" + _dt.Rows[i][j].ToString().Replace("'", "''") + "%' and ";
                            }
                        }

                        // The trailing conjunction is stripped. For example, "品名 like '%abc%' and
                        // " is trimmed to "...and", and then 'd', 'n' and 'a' are removed, leaving
                        // "品名 like '%abc%'".
                        sql = sql.Trim().TrimEnd('d').TrimEnd('n').TrimEnd('a');
                        // When no column in the sheet is named in the mode, no query is run and
                        // the row counts as no match.
                        Parameters.os_Goods obj_os_goods = sql == "" ? null : (Parameters.os_Goods)biz_Goods.Query_osByCond(" where " + sql);

                        dgv_Main.Rows.Add();
                        DataGridViewRow row = dgv_Main.Rows[dgv_Main.Rows.Count - 1];

                        // A null result and an empty result array are both treated as no match.
                        if (obj_os_goods == null || obj_os_goods.objs == null || obj_os_goods.objs.Length < 1)
                        {
                            row.Cells["匹配"].Value = "无匹配";
                            _int_无匹配数++;
                        }
                        else if (obj_os_goods.objs.Length == 1)
                        {
                            row.Cells["匹配"].Value = "一对一";
                            // Only one-to-one rows get a 商品ID. Multi-match rows leave it empty.
                            row.Cells["商品ID"].Value = obj_os_goods.objs[0].商品ID;
                            _int_匹配数++;
                        }
                        else if (obj_os_goods.objs.Length > 1)
                        {
                            row.Cells["匹配"].Value = "多匹配";
                            _int_多匹配数++;
                        }


                        // Optional columns are copied only when the sheet has them.
                        if (_dt.Columns.Contains("条码"))
                        {
                            row.Cells["条码"].Value = _dt.Rows[i]["条码"];
                        }

                        if (_dt.Columns.Contains("品名"))
                        {
                            row.Cells["品名"].Value = _dt.Rows[i]["品名"];
                        }
                        if (_dt.Columns.Contains("品牌"))
                        {
                            row.Cells["品牌"].Value = _dt.Rows[i]["品牌"];
                        }

                        if (_dt.Columns.Contains("规格"))
                        {
                            row.Cells["规格"].Value = _dt.Rows[i]["规格"];
                        }

                        if (_dt.Columns.Contains("批号"))
                        {
                            row.Cells["批号"].Value = _dt.Rows[i]["批号"];
                        }

                        // 数量 and 品名 are copied without a column check because the row filter above
                        // already required them.
                        row.Cells["数量"].Value = _dt.Rows[i]["数量"];

                        row.Cells["品名"].Value = _dt.Rows[i]["品名"];


                        if (frm != null)
                        {
                            // Progress is measured against the total row count, including skipped
                            // rows.
                            frm.AddValue(_dt.Rows.Count, i);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // On any exception the grid is cleared, but the counters keep the partial counts
                // reached so far.
                dgv_Main.Rows.Clear();
                if (frm != null)
                {
                    frm.Close();
                }
            }
            finally
            {
                if (frm != null)
                {
                    // The finally block closes the progress form whether or not an exception
                    // occurred.
                    frm.Close();
                    frm = null;
                }
            }
        }

        //判断字段是否符合匹配条件
        private bool is_字段符合匹配条件(string str_匹配条件s, string str_字段名称)
        {
            // The mode is split on commas and each entry is compared to the column name by exact,
            // case-sensitive equality. An empty mode always yields false.
            string[] ary_匹配条件s = str_匹配条件s.Split(',');
            if (str_匹配条件s == "")
            {
                return false;
            }
            bool is_匹配结果 = false;
         
            foreach (string str1 in ary_匹配条件s)
            {
                if (str1 == str_字段名称)
                {
                    is_匹配结果 = true;
                
                }
            }
            return is_匹配结果;
        }

        private void btn_导入说明_Click(object sender, EventArgs e)
        {
            FrmD_导入说明 f = new FrmD_导入说明();
            f.ShowDialog();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components before the base form disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
