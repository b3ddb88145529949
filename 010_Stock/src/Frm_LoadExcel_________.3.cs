/*
 * Handles the buttons of a form that imports goods from an Excel sheet as stock-in entries.
 * Starting a match clears the grid, resets the counters, checks the sheet's fields and fills the
 * grid through AddData. Importing then checks unit prices in _dt, asks for confirmation, and turns
 * matched grid rows into o_Zhang_In items kept in _oZhangIns before closing. The match method is
 * read from txt_匹配方式, which the change button reloads after its dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;

using Frame;
using Parameters;

namespace Stock
{
    public partial class Frm_LoadExcel_采购入库商品导入 : FrmBaseFrame
    {
        private void btn_导入数据_Click(object sender, EventArgs e)
        {
            // _int_匹配数 is set by the match step, so importing before a successful match stops
            // here.
            if (_int_匹配数 <= 0)
            {
                MessageBox.Show("没有匹配成功的数据！");
                return;
            }

            DataTable dt_excel = _dt;
            DataView dv_excel = dt_excel.DefaultView;

            if (_PiaoType == "销售出库" && dt_excel.Columns.Contains("单价"))
            {
                // For sales out, only rows whose price is missing are caught.
                dv_excel.RowFilter = "单价 IS NULL";
            }
            if (_PiaoType == "采购入库" && dt_excel.Columns.Contains("单价"))
            {
                // ISNULL maps a missing price to '' before comparing, so both missing and empty
                // prices are caught.
                dv_excel.RowFilter = "ISNULL(单价, '') = ''";
            }

            DataTable dt_错误 = dv_excel.ToTable();
            // Any row the filter keeps blocks the whole import.
            if (dt_错误 != null && dt_错误.Rows.Count != 0)
            {
                MessageBox.Show("存在[" + dt_错误.Rows.Count + "]项数据不符合要求，请修改后再导入！");
                return;
            }

            string str_返回 = string.Format("确认导入数据？累计匹配成功数据[{0}]项.", _int_匹配数);
            if (MessageBox.Show(str_返回, "导入数据", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
            {
                _frm_进度条 = new Frm_进度条();
                _frm_进度条.Show();
                _frm_进度条.Refresh();
            }
            else
            {
                // Cancelling returns before any row is read, so no progress window appears.
                return;
            }

            List<o_Zhang_In> list_商品 = new List<o_Zhang_In>();
            for (int i = 0; i < dgv_Main.RowCount; i++)
            {
                // Only rows the match step marked as matched are imported.
                if (dgv_Main.Rows[i].Cells["匹配结果"].Value.ToString() != "匹配成功")
                {
                    continue;
                }

                o_Zhang_In oZhanIn = new o_Zhang_In();

                Parameters.o_Goods goodInfo = (Parameters.o_Goods)biz_Goods.Query_oByID(dgv_Main.Rows[i].Cells["商品ID"].Value.ToString());
                // A row whose goods ID finds no record is skipped silently, so the list can hold
                // fewer items than _int_匹配数.
                if (goodInfo == null)
                {
                    continue;
                }
                oZhanIn.商品ID = goodInfo.商品ID;

                #region 单价

                // Without a price cell, 进价 keeps its default value and the amount below is
                // computed from it.
                if (dgv_Main.Rows[i].Cells["单价"].Value != null)
                {
                    oZhanIn.进价 = CommFun.To_四舍五入(Convert.ToDecimal(dgv_Main.Rows[i].Cells["单价"].Value), 4);
                }

                #endregion

                #region 数量

                oZhanIn.数量 = CommFun.To_四舍五入(Convert.ToDecimal(dgv_Main.Rows[i].Cells["数量"].Value), 4);
                // Both inputs were rounded to 4 places first. For example, a price of 1.23456 and
                // a quantity of 3 give 进价 1.2346 and 金额 3.7038, which is rounded to 3.70.
                oZhanIn.金额 = CommFun.To_四舍五入(oZhanIn.进价 * oZhanIn.数量, 2);

                #endregion

                oZhanIn.帐备注 = dgv_Main.Rows[i].Cells["商品信息"].Value == null ? "" : dgv_Main.Rows[i].Cells["商品信息"].Value.ToString();

                #region 有效期

                // DateTime.MinValue is treated as no expiry date. Text that does not parse makes
                // Convert.ToDateTime throw.
                if (dgv_Main.Rows[i].Cells["有效期"].Value != null && Convert.ToDateTime(dgv_Main.Rows[i].Cells["有效期"].Value.ToString()) != DateTime.MinValue)
                {
                    oZhanIn.有效期 = Convert.ToDateTime(dgv_Main.Rows[i].Cells["有效期"].Value.ToString());
                }

                #endregion

                #region 生产批号

                if (dgv_Main.Rows[i].Cells["生产批号"].Value != null && dgv_Main.Rows[i].Cells["生产批号"].Value.ToString() != "")
                {
                    oZhanIn.批号 = dgv_Main.Rows[i].Cells["生产批号"].Value.ToString();
                }

                #endregion

                // Progress moves only for rows that reach this point.
                if (_frm_进度条 != null) { _frm_进度条.AddValue(dgv_Main.RowCount, i); }
                list_商品.Add(oZhanIn);
            }

            // When no item was built, _oZhangIns keeps its earlier value.
            if (list_商品.Count > 0)
            {
                _oZhangIns = list_商品.ToArray();
            }

            if (_frm_进度条 != null)
            {
                _frm_进度条.Close();
                _frm_进度条 = null;
            }
            this.Close();
        }
        private void btn_查看模板_Click(object sender, EventArgs e)
        {
            try
            {
                string str_文件路径 = Application.StartupPath + "//单位模板.xlsx";
                if (!File.Exists(str_文件路径))
                {
                    MessageBox.Show("模板文件不存在！");
                    return;
                }
                // Opens the file with its associated program. Any failure falls to the catch
                // below.
                System.Diagnostics.Process.Start(str_文件路径);
            }
            catch (Exception)
            {
                MessageBox.Show("启动Excel失败！");
            }
        }
        private void btn_修改_Click(object sender, EventArgs e)
        {
            FrmD_选择商品匹配方式 frmD = new FrmD_选择商品匹配方式();
            
            if (_PiaoType == "销售出库")
            {
                frmD.is使用批号 = false;
            }

            // The text box changes only when the dialog returns OK. The keys passed below are the
            // same for every _PiaoType.
            if (frmD.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            txt_匹配方式.Text = CommonX.LoadReg("Sales", "采购入库", "采购入库", "");
        }
        private void btn_开始匹配_Click(object sender, EventArgs e)
        {
            // The grid is cleared before validation, so a failed check leaves it empty.
            dgv_Main.Rows.Clear();
            this._str_匹配方式s = txt_匹配方式.Text.ToUpper();
            if (_str_匹配方式s == "")
            {
                MessageBox.Show("请先选择匹配方式！");
                return;
            }

            // The counters are reset before the field check, so after a failed check the import
            // button refuses to run.
            _int_多匹配数 = _int_匹配数 = _int_无匹配数 = 0;
            string str_返回 = this.Check_Excel文件中的字段();
            if (str_返回 != "")
            {
                MessageBox.Show(str_返回 + "，请检查Excel文件！");
                return;
            }

            AddData();
            lb_提示1.Text = string.Format("累计匹配成功数据[{0}]项.", _int_匹配数);
            lb_提示2.Text = string.Format("正在匹配:多匹配数据[{0}]项,未匹配数据[{1}]项.", _int_多匹配数, _int_无匹配数);
        }
    }
}
