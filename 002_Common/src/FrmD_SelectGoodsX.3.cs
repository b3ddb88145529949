/*
 * Lets the user search for goods, shows the stock batches of the chosen goods, and on OK returns
 * the chosen goods and batch. Search text or a category tree node becomes a query condition, the
 * matching goods fill dgv_Goods, and the current goods row drives a batch query that fills
 * dgv_NowLib. On OK the price rule is checked first, then the goods and batch are loaded into
 * _oGoods and _oNowLib for the caller. _rule, _strType and _oLib steer which batches are shown and
 * which checks apply, and _商品ID holds a goods ID to reselect once.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Parameters;
using Frame;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using RightManage;

namespace Common
{
    public partial class FrmD_SelectGoodsX : FrmBaseDialog
    {
        /// <summary>
        /// 刷新商品列表
        /// </summary>
        private void Refresh_商品资料列表()
        {
            // The grid is cleared before the early returns, so an empty code search in code mode,
            // or a disabled refresh, leaves it empty instead of showing old rows.
            this.dgv_Goods.DataSource = null;
            if (rb_按编码.Checked == true && txt_编码.Text.Trim() == "")
                return;

            // The uppercased, trimmed text is written back into the box, so the highlighting and
            // the query both use the same value.
            txt_编码.Text = txt_编码.Text.ToUpper();
            txt_编码.Text = txt_编码.Text.Trim();

            bool checkState = panel_Goods.Style.Border == DevComponents.DotNetBar.eBorderType.SingleLine;
            if (is_商品选择窗口启用红色匹配渲染 == true)
                CommonFunction.Search_KeyWords(txt_编码.Text, checkState);
            else
                CommonFunction.Search_KeyWords_取消(ref dgv_Goods);

            // Keyword highlighting has already run above, so highlighting still updates when data
            // refresh is disabled.
            if (!_Is_允许刷新Dgv数据)
                return;

            // The code/category condition of get_商品属性条件 is built from hidden strings; the goods are found
            // with the plain code, barcode, name and pinyin search the goods look-up (006) writes.
            string strWhere = CommonFunction.Get_商品查询条件(this.rb_按编码.Checked ? this.txt_编码.Text : "",
                this.rb_按分类树.Checked && this.Tree_Goods.SelectedNode != null ? this.Tree_Goods.SelectedNode.Tag as o_GoodsType : null);

            //详细显示虚拟库存所用的数量（格式如：1#2#）
            string strQtys = "";
            if ((cb_数量显示类型.SelectedItem != null) &&
               (cb_数量显示类型.SelectedItem.ToString() != "资料查询"))
            {
                strQtys = cb_数量显示类型.SelectedItem.ToString().Replace("数量", "");
            }

            int top;
            // Stopped goods (已停用 not null and not 0) are left out. The row limit comes from the
            // quantity display item: "前50名数量" loses "数量", then "前" and "名", leaving "50" as the
            // limit. "资料查询" leaves strQtys empty, TryParse fails, and the limit is 100000.
            DataSet ds = new db_Goods().SelectTopLimit_ByCond(" where (已停用 is null or 已停用 = 0)" + strWhere,
                int.TryParse(strQtys.Replace("前", "").Replace("名", ""), out top) ? top : 100000);

            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count >= 0)
            {
                this.dgv_Goods.DataSource = ds.Tables[0];
                // The row whose 商品ID equals _商品ID is reselected, and _商品ID is then reset to 0 so
                // that later refreshes do not jump back to it.
                CommonFunction.Set_DgvSelectedRow(dgv_Goods, "商品ID", _商品ID.ToString());
                _商品ID = 0;
            }

            setCurrentValue_Lib("商品库存-匹配不上仓库数据");
        }

        /// <summary>
        /// 商品当前库存及图片刷新
        /// </summary>
        private void refresh_当前库存列表及图片()
        {
            // The picture window is refreshed only while it is open and visible.
            if (_FrmD_商品图片 != null && _FrmD_商品图片.Visible)
            {
                Show_商品图片();
            }

            if (dgv_Goods.CurrentRow == null)
            {
                this.dgv_NowLib.DataSource = null;
                return;
            }

            // Batches are filtered by goods ID and narrowed to _oLib's warehouse unless the rule
            // type is "所有仓库".
            int goodsID = Convert.ToInt32(dgv_Goods.CurrentRow.Cells["商品ID"].Value);
            string filter = " where GoodsID=" + goodsID.ToString();
            if (_oLib != null && _rule._strType != "所有仓库")
                filter = filter + " AND LIBID=" + _oLib.仓库ID.ToString();

            DataSet ds = new db_NowLib().Select_批次库存(filter);
            if (ds == null)
            {
                this.dgv_NowLib.DataSource = null;
                return;
            }

            // The current batch's 库存ID is remembered before rebinding, so the selection can be
            // restored on the new data source.
            string strLibID = "";
            if (this.dgv_NowLib.CurrentRow != null)
                strLibID = this.dgv_NowLib.CurrentRow.Cells["库存ID"].Value.ToString();

            this.dgv_NowLib.DataSource = ds.Tables[0];
            dgv_NowLib.Visible = false;
            set_设置选中行(dgv_NowLib);
            dgv_NowLib.Visible = true;

            //销售出库时，选中第一个有库存的批次
            if (_rule != null && _rule.type_选择商品类型 == enum_选择商品类型.销售出库)
            {
                // In sales issue, the remembered batch is replaced by the first batch with a
                // positive quantity. If no batch has stock, the remembered one is kept.
                foreach (DataGridViewRow r in this.dgv_NowLib.Rows)
                {
                    if (Convert.ToDecimal(r.Cells["数量"].Value) > 0)
                    {
                        strLibID = r.Cells["库存ID"].Value.ToString();
                        break;
                    }
                }
            }

            if (strLibID != "")
            {
                // If no row matches strLibID, the selection made by set_设置选中行 stays.
                for (int i = 0; i < dgv_NowLib.Rows.Count; i++)
                {
                    if (dgv_NowLib.Rows[i].Cells["库存ID"].Value.ToString() == strLibID)
                        dgv_NowLib.CurrentCell = dgv_NowLib.Rows[i].Cells["数量"];
                }
            }
        }

        /// <summary>
        /// 设置选中行
        /// </summary>
        /// <param name="dgv_NowLib"></param>
        private void set_设置选中行(DataGridView dgv_NowLib)
        {
            bool is_Old = false;
            int oldIndex = 0;    //原来的下标
            if (dgv_NowLib.DataSource == null || dgv_NowLib.Rows.Count <= 0)
                return;

            // The first row with a quantity above 0 is selected. For quantities 0, 0, 5, row 2 is
            // chosen. If none qualifies, row 0 is selected and oldIndex stays 0, so the current
            // cell also lands on row 0.
            for (int i = 0; i < dgv_NowLib.Rows.Count; i++)
            {
                decimal qtyNow = Convert.ToInt32(dgv_NowLib.Rows[i].Cells["数量"].Value);

                if (qtyNow > 0)
                {
                    dgv_NowLib.Rows[i].Selected = true;
                    is_Old = true;
                    oldIndex = i;
                    break;
                }
            }

            if (is_Old == false)
            {
                dgv_NowLib.Rows[0].Selected = true;
            }
            this.dgv_NowLib.CurrentCell = this.dgv_NowLib.Rows[oldIndex].Cells["数量"];
        }
        #region 检查价格
        /// <summary>
        /// 检查价格
        /// </summary>
        /// <returns></returns>
        private bool check_检查价格()
        {
            decimal Price_售价 = 0, price_进价 = 0;
            // Only sales issue is checked. Every other type passes, while a missing current goods
            // row fails.
            if (_strType != "销售出库")
                return true;

            if (dgv_Goods.CurrentRow == null)
                return false;
            if (dgv_Goods.CurrentRow.Cells["商品ID"] == null)
                return false;

            // _oGoods is loaded here, and btn_Ok_Click loads it again after this check passes.
            _oGoods = biz_Goods.Query_oByID(this.dgv_Goods.CurrentRow.Cells["商品ID"].Value.ToString());
            if (_oGoods == null)
            {
                MessageBox.Show("请选择商品", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // Goods on special offer sell at their special price; any other goods at the retail price.
            Price_售价 = _oGoods.是否特价商品 == 1 ? _oGoods.特价 : _oGoods.零售价;

            // The purchase price is the value setCurrentValue_Lib returns for an empty label,
            // converted to decimal.
            price_进价 = Convert.ToDecimal(setCurrentValue_Lib(""));

            if (!check_修改销售价权(price_进价, Price_售价)) return false;

            return true;
        }
        #endregion

        #region 检查修改销售价权限
        /// <summary>
        /// Returns true without a message for non-sales types, for a sale price of 0 or more, or
        /// when _IsHave_修改销售价权 is set. Otherwise it shows a message and returns false.
        /// </summary>
        private bool check_修改销售价权(decimal Price_进价, decimal Price_销售价)
        {
            //非销售出库不检查
            if (_strType != "销售出库")
                return true;

            if (Price_销售价 >= 0)
                return true;

            //具备相关权则不检查
            if (_IsHave_修改销售价权)
                return true;

            MessageBox.Show("抱歉，当前销售价低于进价，你没有相应权限p");
            return false;
        }
        #endregion

        /// <summary>
        /// 关闭窗口时，传递值给变量_oGoods
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btn_Ok_Click(object sender, EventArgs e)
        {
            // Batch-add mode hands off to Begin_批量添加商品 and skips the single-goods checks and
            // closing.
            if (chk_批量添加商品.Checked)
            {
                Begin_批量添加商品();
                return;
            }
            if (dgv_Goods.CurrentRow == null)
            {
                MessageBox.Show("请选择商品", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (dgv_Goods.CurrentRow.Cells["商品ID"] == null)
            {
                MessageBox.Show("商品数据有误", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!check_检查价格())
            {
                return;
            }

            _oGoods = biz_Goods.Query_oByID(this.dgv_Goods.CurrentRow.Cells["商品ID"].Value.ToString());

            // A selected batch row becomes _oNowLib. With no batch row, the dialog continues only
            // if the rule allows no batch or the goods have a nonzero 不计算库存. Otherwise the user is
            // asked to pick a batch and the dialog stays open.
            if (dgv_NowLib.CurrentRow != null)
            {
                _oNowLib = biz_NowLib.Query_oByID(this.dgv_NowLib.CurrentRow.Cells["库存ID"].Value.ToString());
            }
            else if (_rule.is_允许无批次 || _oGoods.不计算库存 != 0)
            {
                _oNowLib = null;
            }
            else
            {
                MessageBox.Show("请选择商品的批次！");
                return;
            }

            // DialogResult OK is set before closing so the caller can read _oGoods and _oNowLib.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
