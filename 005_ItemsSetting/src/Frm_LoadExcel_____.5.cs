/*
 * Checks imported goods data before it is accepted: text-field lengths on a goods object, and the
 * category of each row in dgv_Main against the full category list from biz_GoodsType. AutoSet_商品分类
 * reloads that list into _osGoodsType. For each row it tries the category number first, then the
 * category name, accepting a name only if it matches exactly one category. Rows that still have no
 * category are marked red and given category ID -1. CheckGoodType runs that pass and then counts
 * rows that have a number or name but no positive ID, and blocks the import if any exist. The
 * select-all buttons and Set_设置分类 let the user set the 状态 column and assign a category to the
 * selected rows by hand.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Parameters;
using Common;
using DevComponents.DotNetBar;
using Frame;

namespace ItemsSetting
{
    public partial class Frm_LoadExcel_商品资料 : Frame.FrmBaseFrame
    {
        /// <summary>
        /// Fields are checked in a fixed order, and the method stops at the first one that is too
        /// long, so at most one message is shown per call. Null or empty fields always pass. For
        /// example, a 13-character 商家编码 fails against its limit of 12.
        /// </summary>
        private bool Check_字段长度(o_Goods oGoods)
        {
            //单位60
            if (!string.IsNullOrEmpty(oGoods.单位) && oGoods.单位.Length > 60)
            {
                return check_字段长度_提示("[单位]", oGoods.单位, 60); ;
            }
            //品名100
            if (!string.IsNullOrEmpty(oGoods.品名) && oGoods.品名.Length > 100)
            {
                return check_字段长度_提示("[品名]", oGoods.品名, 100); ;
            }
            //商家编码12
            if (!string.IsNullOrEmpty(oGoods.商家编码) && oGoods.商家编码.Length > 12)
            {
                return check_字段长度_提示("[商家编码]", oGoods.商家编码, 12); ;
            }
            //品牌60
            if (!string.IsNullOrEmpty(oGoods.品牌) && oGoods.品牌.Length > 60)
            {
                return check_字段长度_提示("[品牌]", oGoods.品牌, 60); ;
            }
            //条码30
            if (!string.IsNullOrEmpty(oGoods.条码) && oGoods.条码.Length > 30)
            {
                return check_字段长度_提示("[条码]", oGoods.条码, 30); ;
            }
            //规格50
            if (!string.IsNullOrEmpty(oGoods.规格) && oGoods.规格.Length > 50)
            {
                return check_字段长度_提示("[规格]", oGoods.规格, 50); ;
            }
            //商品备注200
            if (!string.IsNullOrEmpty(oGoods.商品备注) && oGoods.商品备注.Length > 200)
            {
                return check_字段长度_提示("[商品备注]", oGoods.商品备注, 200); ;
            }
            return true;
        }

        /// <summary>
        /// Always returns false, so the caller can return this result directly after the message is
        /// shown.
        /// </summary>
        private bool check_字段长度_提示(string str_字段名, string str_字段值, int max)
        {
            string str_string = string.Concat(new object[] { str_字段名, "【", str_字段值, "】，字符长度不能大于【", max, "】，请修改导入文件！" });
            MessageBoxEx.Show(str_string);
            return false;

        }
        /// <summary>
        /// The category pass must run first, because the count reads the category IDs it writes.
        /// Returns true only when no unresolved rows remain.
        /// </summary>
        private bool CheckGoodType()
        {
            string str = string.Empty;
            // 自动设置商品分类
            AutoSet_商品分类();

            // 从dgv中读取分类提示信息描述
            str = Get_未设置分类提示信息();

            if (string.IsNullOrEmpty(str))
            {
                return true;
            }

            MessageBoxEx.Show(str);
            return false;
        }

        /// <summary>
        /// Only rows that have a category number or name are counted. For example, three rows
        /// resolved to ID 5, resolved to -1, and fully blank give "1个商品未设置分类。".
        /// </summary>
        private string Get_未设置分类提示信息()
        {
            int count = 0;
            for (int i = 0; i < dgv_Main.RowCount; i++)
            {
                if (!is必填分类(i))
                {
                    continue;
                }
                // 统计未设置分类的错误数量
                int n = DataType.strToInt(dgv_Main[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_编号, i].Value.ToString());
                if (n <= 0)
                {
                    count++;
                }
            }

            if (count > 0)
            {
                return string.Format("{0}个商品未设置分类。", count, "");
            }

            return string.Empty;
        }

        private void AutoSet_商品分类()
        {
            // The category list is reloaded on every call, so each lookup below uses current data.
            _osGoodsType = (Parameters.os_GoodsType)biz_GoodsType.QueryAll();

            Parameters.o_GoodsType o_GoodsType = null;
            List<Parameters.o_GoodsType> goodsType = null;

            // 更新dgv
            for (int i = 0; i < dgv_Main.RowCount; i++)
            {
                // dgv-行上的单元格
                DataGridViewCellCollection dgvCell = dgv_Main.Rows[i].Cells;
                // Clears any red mark from an earlier pass before the row is checked again.
                dgvCell[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_商品编号].Style.BackColor = Color.Empty;

                // 先通过编号查
                if (dgvCell[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_商品编号].Value != null)
                {
                    // Matches the category number as an exact string. On a hit, the row's name and
                    // ID are filled in and the name lookup is skipped.
                    o_GoodsType = get_oGoodsType_分类编号(dgvCell[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_商品编号].Value.ToString());
                    if (o_GoodsType != null)
                    {
                        dgvCell[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_名称].Value = o_GoodsType.名称;
                        dgvCell[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_编号].Value = o_GoodsType.分类ID;
                        continue;
                    }
                }

                // 按照名称查
                if (dgvCell[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_名称].Value != null)
                {
                    goodsType = get_oGoodsType_分类名称(dgvCell[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_名称].Value.ToString());

                    // Duplicate names and unknown names both fall through to the unresolved
                    // branch. Only a unique match writes back the ID and the number.
                    if (goodsType != null && goodsType.Count == 1)
                    {
                        // 更新编号
                        dgvCell[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_编号].Value = goodsType[0].分类ID;
                        dgvCell[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_商品编号].Value = goodsType[0].分类编号;
                        continue;
                    }
                }

                // 编号和名称都有值却未找到分类时，清空编号
                if (Convert.ToString(dgvCell[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_商品编号].Value).Trim() != ""
                    && Convert.ToString(dgvCell[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_名称].Value).Trim() != "")
                {
                    // The name cell is still filled here, so is必填分类 below stays true and the row
                    // is still marked red and counted.
                    dgvCell[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_商品编号].Value = DBNull.Value;
                }

                // A row with neither a number nor a name is not marked red, but it still gets ID
                // -1.
                if (is必填分类(i))
                {
                    dgvCell[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_商品编号].Style.BackColor = Color.Red;
                }
                // -1 marks the row as unresolved. Get_未设置分类提示信息 counts it because the value is <=
                // 0.
                dgvCell[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_编号].Value = -1;
            }

            // The label shows the same message that CheckGoodType would show.
            lb_商品分类提示.Text = Get_未设置分类提示信息();
        }

        /// <summary>
        /// Convert.ToString turns null and DBNull into an empty string, so blank and cleared cells
        /// both count as missing.
        /// </summary>
        private bool is必填分类(int RowIndex)
        {
            if (RowIndex < 0)
            {
                return false;
            }

            // 分类编号
            if (Convert.ToString(dgv_Main[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_商品编号, RowIndex].Value).Trim() != "")
            {
                return true;
            }

            // 分类名称
            if (Convert.ToString(dgv_Main[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_名称, RowIndex].Value).Trim() != "")
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// Returns the first category whose number matches. Returns null when the list is missing,
        /// empty, or has no match.
        /// </summary>
        private Parameters.o_GoodsType get_oGoodsType_分类编号(string TypeNumber)
        {
            if (_osGoodsType == null)
            {
                return null;
            }
            if (_osGoodsType.objs == null || _osGoodsType.objs.Length == 0)
            {
                return null;
            }
            for (int i = 0; i < _osGoodsType.objs.Length; i++)
            {
                if (_osGoodsType.objs[i].分类编号 == TypeNumber)
                {
                    return _osGoodsType.objs[i];
                }


            }
            return null;
        }

        /// <summary>
        /// Returns null when the list is missing or empty, and an empty list when nothing matches.
        /// The caller treats both as unresolved.
        /// </summary>
        private List<Parameters.o_GoodsType> get_oGoodsType_分类名称(string TypeName)
        {
            if (_osGoodsType == null)
            {
                return null;
            }
            if (_osGoodsType.objs == null || _osGoodsType.objs.Length == 0)
            {
                return null;
            }
            List<Parameters.o_GoodsType> li_goodsType = new List<o_GoodsType>();
            for (int i = 0; i < _osGoodsType.objs.Length; i++)
            {
                if (_osGoodsType.objs[i].名称 == TypeName)
                {
                    li_goodsType.Add(_osGoodsType.objs[i]);
                }

            }
            return li_goodsType;
        }

        private void btn_全选_Click(object sender, EventArgs e)
        {
            setDgv_全选或全不选(true);
        }

        private void btn_全不选_Click(object sender, EventArgs e)
        {
            setDgv_全选或全不选(false);
        }

        /// <summary>
        /// Sets the 状态 column on every row, not just the selected ones.
        /// </summary>
        private void setDgv_全选或全不选(bool selectAll)
        {
            for (int i = 0; i < dgv_Main.RowCount; i++)
            {
                dgv_Main[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.状态, i].Value = selectAll;
            }
        }

        /// <summary>
        /// Shows a prompt if no category was chosen. Does nothing if no row is selected.
        /// </summary>
        private void Set_设置分类(Parameters.o_GoodsType oGoodsType)
        {
            if (oGoodsType == null)
            {
                MessageBoxEx.Show("请先选择商品分类！");
                return;
            }

            if (dgv_Main.SelectedRows.Count <= 0)
            {
                return;
            }

            for (int i = 0; i < dgv_Main.SelectedRows.Count; i++)
            {
                // Writes the name, ID and number together and clears the red mark, so the row
                // passes the next count.
                DataGridViewRow row = dgv_Main.Rows[dgv_Main.SelectedRows[i].Index];
                row.Cells[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_名称].Value = oGoodsType.名称;
                row.Cells[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_编号].Value = oGoodsType.分类ID;
                row.Cells[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_商品编号].Value = oGoodsType.分类编号;
                row.Cells[Parameters.BusinessTableColumnNames.os_商品设置之商品资料.商品分类_D_商品编号].Style.BackColor = Color.Empty;
            }

        }
    }
}
