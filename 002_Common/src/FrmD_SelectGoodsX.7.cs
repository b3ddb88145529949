/*
 * Handlers for a product-selection dialog: merging a product, showing its quantity with draft
 * stock added, refreshing the category tree and product list, changing the query mode, and
 * dispatching the Enter key. It also colours stock rows by date and exposes an event whose
 * subscriber list is updated without locks. The handlers share dialog state: the selected product
 * ID, the current warehouse object _oLib, the query style and the pending Enter action. Most paths
 * finish by calling Refresh_商品资料列表 so the grid reflects the change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Frame;
using Parameters;

namespace Common
{
    public partial class FrmD_SelectGoodsX : Frame.FrmBaseDialog
    {
        #region 公开 委托 事件

        /// <summary>
        /// Custom accessors keep _boiledHandler consistent when several threads subscribe or
        /// unsubscribe at once, without taking a lock.
        /// </summary>
        public event BoiledEventHandler do_销售出库_对赠品标记为红色字体
        {
            add
            {
                BoiledEventHandler _当前 = _boiledHandler;
                BoiledEventHandler _原值;
                do
                {
                    _原值 = _当前;
                    // Delegate.Combine returns a new delegate, so the stored list is replaced
                    // rather than changed in place; combining onto null yields just value.
                    BoiledEventHandler _新值 = (BoiledEventHandler)Delegate.Combine(_原值, value);
                    // CompareExchange stores the new list only if the field still equals the value
                    // read; otherwise it returns the newer value and the loop retries on it.
                    _当前 = System.Threading.Interlocked.CompareExchange(ref _boiledHandler, _新值, _原值);
                }
                while (_当前 != _原值);
            }
            remove
            {
                BoiledEventHandler _当前 = _boiledHandler;
                BoiledEventHandler _原值;
                do
                {
                    _原值 = _当前;
                    // Removing a handler that was never added returns the list unchanged, so the
                    // loop still ends after one successful exchange.
                    BoiledEventHandler _新值 = (BoiledEventHandler)Delegate.Remove(_原值, value);
                    _当前 = System.Threading.Interlocked.CompareExchange(ref _boiledHandler, _新值, _原值);
                }
                while (_当前 != _原值);
            }
        }

        #endregion

        #region 私有 方法

        /// <summary>
        /// 合并商品
        /// </summary>
        private void MenuItem_合并商品_Click(object sender, EventArgs e)
        {
            int _商品ID = -1;
            if (this.dgv_Goods.RowCount < 1)
            {
                return;
            }
            if (this.dgv_Goods.SelectedRows.Count < 1)
            {
                return;
            }
            // The 商品ID cell of the selected row holds the product ID; IDs below 1 are treated as no
            // usable product.
            _商品ID = Convert.ToInt32(this.dgv_Goods.SelectedRows[0].Cells["商品ID"].Value);
            if (_商品ID < 1)
            {
                return;
            }
            // The ID is kept on the dialog before lookup, so it stays set even when the product is
            // not found.
            this._商品ID = _商品ID;
            Parameters.o_Goods _oGoods;
            _oGoods = biz_Goods.Query_oByID(_商品ID.ToString());
            if (_oGoods == null)
            {
                MessageBox.Show("未找到商品：" + _商品ID.ToString());
                return;
            }
            FrmD_合并 _frmDlg = new FrmD_合并();
            _frmDlg._oGoods_当前商品 = _oGoods;
            _frmDlg._oLib = _oLib;
            // The merge dialog gets a stock record only when a stock row is current; with no
            // current row it opens without one.
            if (this.dgv_NowLib.CurrentRow != null)
            {
                // A failed lookup of the 库存ID aborts the whole merge, not just the stock part.
                Parameters.o_NowLib nowLib = Parameters.biz_NowLib.Query_oByID(this.dgv_NowLib.CurrentRow.Cells["库存ID"].Value.ToString());
                if (nowLib == null)
                {
                    MessageBox.Show("查询失败。");
                    return;
                }

                _frmDlg.nowLib = nowLib;
            }

            if (_frmDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            //合并完成后的相关处理
            this.Refresh_商品资料列表();

        }
        private void MenuItem_查看数量_Click(object sender, EventArgs e)
        {
            if (this.dgv_Goods.RowCount < 1)
            {
                return;
            }
            if (this.dgv_Goods.SelectedRows.Count < 1)
            {
                return;
            }
            string _str商品ID = Convert.ToString(
                    this.dgv_Goods.SelectedRows[0].Cells["商品ID"].Value);
            // The grid total and the draft quantity are added, so a total of 10 and a draft of 2.5
            // show as "12.50".
            decimal _数量总计 = Convert.ToDecimal(this.dgv_Goods.SelectedRows[0].Cells["总数量"].Value);

            string _str仓库 = "";
            string _sql = "";
            // The warehouse filter is applied only for order-type rules with a warehouse set;
            // otherwise both filter strings stay empty and the draft query is unfiltered.
            if (_oLib != null && this._rule.RuleType == R_RuleType.订单型规则接口对象)
            {
                _str仓库 = "lib_id=" + _oLib.仓库ID.ToString();

                _sql = " and " + _str仓库;
            }
            decimal _数量 = new Parameters.db_Piao_In().Get_草稿数量(
                        _str商品ID,
                        _str仓库,
                        _sql);
            _数量总计 = _数量总计 + _数量;
            MessageBox.Show(_数量总计.ToString("F2"));
        }
        private void 刷新商品分类树ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _Refresh_商品树();
        }

        private void txt_编码_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key pressed in the code box reloads the product list, not only Enter.
            Refresh_商品资料列表();
        }

        private void btn_设置_Click(object sender, EventArgs e)
        {
            FrmD_设置查询方式 _frmDlg = new FrmD_设置查询方式();
            if (_frmDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // Applying new settings also switches the search to code mode and labels that option
            // with the chosen mode text.
            this.rb_按编码.Checked = true;
            this.rb_按编码.Text = _frmDlg._str_查询模式;
            _queryStyle = _frmDlg._queryStyle;
            is_商品选择窗口启用红色匹配渲染 = "true" == _frmDlg._str_查询模式  ;
            if (is_商品选择窗口启用红色匹配渲染)
            {
                // The keyword renderer is attached to the product grid before the reload, so the
                // rows loaded next are drawn with it.
                CommonFunction.Search_KeyWords(ref this.dgv_Goods, this.Font);
            }
            Refresh_商品资料列表();

        }

        private void Click_KeyEnter(KeyEnterNumber Number)
        {
            // In query style 1 the first Enter only runs the search and arms the next Enter to
            // select; the second Enter then adds the goods.
            if (Number == KeyEnterNumber.Refresh && this._queryStyle == 1)
            {
                this.Refresh_商品资料列表();
                this._KeyEnter_Num = KeyEnterNumber.SelectGoods;
                return;
            }
            if (this.chk_批量添加商品.Checked)
            {
                //批量添加商品
                Begin_批量添加商品();
            }
            else
            {
                // PerformClick runs the OK button's own handler, so single selection follows the
                // same path as clicking it.
                this.btn_Ok.PerformClick();
            }
        }

        private void dgv_NowLib_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (dgv_NowLib.Rows[e.RowIndex] == null)
            {
                return;
            }
            // Column 10 holds a date; rows with no value or DateTime.MinValue keep their default
            // colour.
            if (this.dgv_NowLib[10, e.RowIndex].Value == null)
            {
                return;
            }
            DateTime _dt;
            _dt = Convert.ToDateTime(this.dgv_NowLib[10, e.RowIndex].Value.ToString());
            if (_dt == DateTime.MinValue)
            {                
                return;
            }
            //红色更醒目，为了视觉需求，应该用红色表示醒目
            if (_dt <= DateTime.Now.Date)
            {
                // Dates on or before today turn red and return early, so they never fall through
                // to orange.
                dgv_NowLib.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
                dgv_NowLib.Rows[e.RowIndex].DefaultCellStyle.SelectionForeColor = Color.Red;
                return;
            }
            // Rows expiring within global_Set.i商品近效期天数 days of today turn orange; with an
            // interval of 30 and today the 1st, anything up to the 31st qualifies.
            if (_dt <= DateTime.Now.Date.AddDays(Frame.global_Set.i商品近效期天数))
            {
                // The selection colour is set too, so a selected row keeps its warning colour.
                dgv_NowLib.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.FromArgb(255, 128, 0);
                dgv_NowLib.Rows[e.RowIndex].DefaultCellStyle.SelectionForeColor = Color.FromArgb(255, 128, 0);
            }
        }
        private void dgv_Goods_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.SmallDecrement)
            {
                // Only a one-step scroll upward clears the selection; other scroll types keep it.
                this.dgv_Goods.ClearSelection(); 
            }
        }

        private void cb_数量显示类型_SelectedIndexChanged(object sender, EventArgs e)
        {          
            // Both branches reload the list; any option other than the total first shows a notice
            // that the figures are partial.
            if (this.cb_数量显示类型.Text == "显示合计数量")
            {
                this.Refresh_商品资料列表();
                return;
            }
            MessageBox.Show("请注意，当前显示仅为手续类型有效;\n如需看全部数量，请选择显示合计数量。");
            this.Refresh_商品资料列表();
            return;
        }
        #endregion

        #region 自动生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is null when the designer created no components, so it is checked
                // before disposal.
                if (components != null)
                {
                    this.components.Dispose();
                }
                
            }
            base.Dispose(disposing);
        }
        
        #endregion
    }
}
