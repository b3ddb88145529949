/*
 * Checks the imported new-product grid, reports any problems, then turns each row into an
 * o_Zhang_InNew object and stores the array in _oZhangInNews before closing the form. Checking
 * runs in two stages. First, length limits checked through check_Cell长度 set one shared flag that
 * blocks the whole import. Second, a zero quantity, or an unknown category while category
 * management is enabled, adds a row to an error table that FrmD_整单提示 shows. Only when both stages
 * pass and the user confirms does the conversion loop run, updating a progress window for each
 * row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Parameters;
using Common;
using RightManage;
using Microsoft.Win32;

using Frame;

using DevComponents.Editors.DateTimeAdv;
using DevComponents.Editors;


namespace Stock
{
    public partial class Frm_LoadExcel_新商品入库 : FrmBaseFrame
    {
        private void btn_导入数据_Click(object sender, EventArgs e)
        {
            bool bo = false;
            DataTable dt_Excel = new DataTable();
            string str_错误信息 = "";
            DataRow newrow;
            FrmD_整单提示 frm = null;

            // An empty grid returns at once, so _oZhangInNews is left as it was and the form stays
            // open.
            if (this.dgv_Main.RowCount == 0)
            {
                return;
            }

            // The error table names each bad row only by its 规格, 品牌 and 单位, plus the joined
            // message.
            dt_Excel.Columns.Add("规格", typeof(string));
            dt_Excel.Columns.Add("品牌", typeof(string));
            dt_Excel.Columns.Add("单位", typeof(string));
            dt_Excel.Columns.Add("错误信息", typeof(string));

            //检查各列长度、数量及分类
            for (int r = 0; r < this.dgv_Main.RowCount; r++)
            {
                // bo is only ever set to true, so one over-long cell in any row blocks the whole
                // import.
                if (check_Cell长度(dgv_Main.Rows[r].Cells["规格"], 60, false))
                    bo = true;
                if (check_Cell长度(dgv_Main.Rows[r].Cells["品牌"], 100, false))
                    bo = true;
                if (check_Cell长度(dgv_Main.Rows[r].Cells["单位"], 12, false))
                    bo = true;
                if (check_Cell长度(dgv_Main.Rows[r].Cells["分类编号"], 20, false))
                    bo = true;
                if (check_Cell长度(dgv_Main.Rows[r].Cells["商家编码"], 30, true))
                    bo = true;
                if (check_Cell长度(dgv_Main.Rows[r].Cells["品名"], 40, false))
                    bo = true;

                // Each message starts with a comma and the leading comma is trimmed below; for
                // example ",数量不能为零,商品分类不存在" becomes "数量不能为零,商品分类不存在".
                str_错误信息 = "";
                if (Convert.ToDecimal(dgv_Main.Rows[r].Cells["数量"].Value.ToString()) == 0)
                {
                    str_错误信息 = ",数量不能为零";
                }
                // A negative result from sp_Get分类ID counts as a missing category, but it is an
                // error only while the 启用商品分类管理 checkbox is ticked.
                if (sp_Get分类ID(dgv_Main.Rows[r].Cells["分类编号"].Value.ToString()) < 0)
                {
                    if (chk_启用商品分类管理.Checked)
                        str_错误信息 += ",商品分类不存在";
                }
                str_错误信息 = str_错误信息.Trim(',');

                if (!string.IsNullOrEmpty(str_错误信息))
                {
                    newrow = dt_Excel.NewRow();
                    newrow["规格"] = Convert.ToString(dgv_Main.Rows[r].Cells["规格"].Value);
                    newrow["品牌"] = Convert.ToString(dgv_Main.Rows[r].Cells["品牌"].Value);
                    newrow["单位"] = Convert.ToString(dgv_Main.Rows[r].Cells["单位"].Value);
                    newrow["错误信息"] = str_错误信息;
                    dt_Excel.Rows.Add(newrow);
                }
            }

            // Length errors win: this message is shown and the method returns before any per-row
            // error table appears.
            if (bo)
            {
                MessageBox.Show("导入数据长度超出范围，请修改后再导入");
                return;
            }

            // The dialog is not a question (_is_询问 is false), and the method returns after it
            // closes, so the user must correct the rows and press the button again.
            if (dt_Excel.Rows.Count != 0)
            {
                frm = new FrmD_整单提示();
                frm._dt = dt_Excel;
                frm._str_提示 = "错误商品信息提示";
                frm._is_询问 = false;
                frm.ShowDialog();
                return;
            }

            if (MessageBox.Show("确定导入以上商品数据吗？", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }

            _frm_进度条 = new Frm_进度条();
            _frm_进度条.Show();
            _frm_进度条.Refresh();

            List<o_Zhang_InNew> gdList = new List<o_Zhang_InNew>();

            for (int r = 0; r < this.dgv_Main.RowCount; r++)
            {
                o_Zhang_InNew s = new o_Zhang_InNew();
                //规格
                if (dgv_Main.Rows[r].Cells["规格"].Value != null)
                {
                    // Single quotes are removed from text fields such as 规格, 单位, 品牌, 分类编号 and 商家编码
                    // before they are stored.
                    s.规格 = dgv_Main.Rows[r].Cells["规格"].Value.ToString().Replace("'", "");
                }
                // 条码 starts as an empty string and is overwritten only when the grid cell has a
                // value.
                s.条码 = "";
                //SN
                //产地
                //计量单位
                if (dgv_Main.Rows[r].Cells["单位"].Value != null)
                {
                    s.单位 = dgv_Main.Rows[r].Cells["单位"].Value.ToString().Replace("'", "");
                }
                //型号
                if (dgv_Main.Rows[r].Cells["品牌"].Value != null)
                {
                    s.品牌 = dgv_Main.Rows[r].Cells["品牌"].Value.ToString().Replace("'", "");
                }
                //含税
                //数量
                if (dgv_Main.Rows[r].Cells["数量"].Value != null)
                {
                    // Numeric cells are rounded to four decimal places; a null cell leaves the
                    // property at its default.
                    s.数量 = Math.Round(Convert.ToDecimal(dgv_Main.Rows[r].Cells["数量"].Value.ToString()), 4);
                }
                //进价
                if (dgv_Main.Rows[r].Cells["进价"].Value != null)
                {
                    s.进价 = Math.Round(Convert.ToDecimal(dgv_Main.Rows[r].Cells["进价"].Value.ToString()), 4);
                }
                //分类
                if (dgv_Main.Rows[r].Cells["分类编号"].Value != null)
                {
                    s.分类编号 = dgv_Main.Rows[r].Cells["分类编号"].Value.ToString().Replace("'", "");
                }
                //编号
                if (dgv_Main.Rows[r].Cells["商家编码"].Value != null)
                {
                    s.商家编码 = dgv_Main.Rows[r].Cells["商家编码"].Value.ToString().Replace("'", "");
                }
                //重量
                //体积
                //成本价
                if (dgv_Main.Rows[r].Cells["默认进价"].Value != null)
                {
                    s.默认进价 = Math.Round(Convert.ToDecimal(dgv_Main.Rows[r].Cells["默认进价"].Value.ToString()), 4);
                }
                //零售价
                if (dgv_Main.Rows[r].Cells["零售价"].Value != null)
                {
                    s.零售价 = Math.Round(Convert.ToDecimal(dgv_Main.Rows[r].Cells["零售价"].Value.ToString()), 4);
                }
                //批发价
                if (dgv_Main.Rows[r].Cells["参考售价1"].Value != null)
                {
                    s.参考售价1 = Math.Round(Convert.ToDecimal(dgv_Main.Rows[r].Cells["参考售价1"].Value.ToString()), 4);
                }
                //出价
                //备注
                if (dgv_Main.Rows[r].Cells["备注"].Value != null)
                {
                    s.备注 = Convert.ToString(dgv_Main.Rows[r].Cells["备注"].Value);
                }
                //名称
                if (dgv_Main.Rows[r].Cells["品名"].Value != null)
                {
                    s.品名 = Convert.ToString(dgv_Main.Rows[r].Cells["品名"].Value);
                }
                //条码
                if (dgv_Main.Rows[r].Cells["条码"].Value != null)
                {
                    s.条码 = Convert.ToString(dgv_Main.Rows[r].Cells["条码"].Value);
                }
                // The name is read again here with single quotes removed; Convert.ToString turns a
                // null cell into an empty string, and this value replaces the one set above.
                s.品名 = Convert.ToString(dgv_Main.Rows[r].Cells["品名"].Value).Replace("'", "");
                //入库日期
                try
                {
                    // A date that cannot be parsed is silently ignored, so 有效期 keeps its default.
                    if (dgv_Main.Rows[r].Cells["有效期"].Value != null)
                    {
                        s.有效期 = Convert.ToDateTime(dgv_Main.Rows[r].Cells["有效期"].Value.ToString());
                    }
                }
                catch
                {
                }
                //金额
                s.金额 = Math.Round(s.数量 * s.进价, 2);

                if (_frm_进度条 != null)
                {
                    // The progress window receives the total row count and the current index so it
                    // can advance per row.
                    _frm_进度条.AddValue(this.dgv_Main.RowCount, r);
                }
                gdList.Add(s);
            }

            if (gdList.Count > 0)
            {
                // The array is published through _oZhangInNews so it can be read after the form
                // closes.
                _oZhangInNews = gdList.ToArray();
            }

            if (_frm_进度条 != null)
            {
                _frm_进度条.Close();
                _frm_进度条 = null;
            }
            // The form closes only after the progress window has been closed and cleared.
            Close();
        }
    }
}
