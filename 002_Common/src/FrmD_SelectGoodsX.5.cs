/*
 * Handles arrow-key movement and focus among three panes of the goods picker: the category tree,
 * the goods grid dgv_Goods and the grid dgv_NowLib. It also switches between lookup by code and
 * lookup by tree, and shows a customer's past price for the selected goods. The string
 * _sNowControl records the active pane. set_窗体焦点控件 is the one place that writes it; the same call
 * updates panel borders and grid highlighting. The Click_Key* handlers return true only when they
 * moved the row or the pane. They return false when focus is outside the tree, the code box and
 * both grids, or when there is nothing to do.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Frame;
using Frame.MyControls;
using Parameters;
using RightManage;

namespace Common
{
    public partial class FrmD_SelectGoodsX : FrmBaseDialog
    {
        #region 方向键操作

        /// <summary>
        /// 向上
        /// </summary>
        bool Click_KeyUp()
        {
            // If focus is on none of the tree, the code box or the two grids, the key is not
            // handled here.
            if (Is_焦点在批量添加输入框())
            {
                return false;
            }

            if (Tree_Goods.Focused)
            {
                return false;
            }

            // A goods-grid press at the top row falls through to the dgv_NowLib test below, which
            // cannot match, so it ends with false.
            if (_sNowControl == Dictionary_主控件.商品资料.ToString())
            {
                //商品资料表格向上按键
                this._Dgv_当前选中 = dgv_Goods;
                // The row moves only if the selected row is below the first. With the selection at
                // index 0 this returns false.
                if (this._Dgv_当前选中.Rows.Count > 0 && this._Dgv_当前选中.SelectedRows[0].Index > 0)
                {
                    // Setting CurrentCell on the row above, in the check column, moves the
                    // selection. The column stays fixed wherever the cursor was.
                    this._Dgv_当前选中.CurrentCell = _Dgv_当前选中.Rows[this._Dgv_当前选中.CurrentRow.Index - 1].Cells[(int)EnumgdvProcurePsDetail.check];
                    return true;
                }
            }

            if (_sNowControl == Dictionary_主控件.dgv_NowLib.ToString())
            {
                //dgv_NowLib向上按键
                this._Dgv_当前选中 = dgv_NowLib;
                if (this._Dgv_当前选中.Rows.Count <= 0)
                {
                    return false;
                }

                // Top row already selected: nothing to move, so the key is left unhandled.
                if (this._Dgv_当前选中.SelectedRows[0].Index <= 0)
                {
                    return false;
                }

                this._Dgv_当前选中.CurrentCell = this._Dgv_当前选中.Rows[this._Dgv_当前选中.CurrentRow.Index - 1].Cells[(int)EnumgdvProcurePsDetail.check];
                return true;
            }

            return false;
        }

        /// <summary>
        /// 向下
        /// </summary>
        bool Click_KeyDown()
        {
            if (Is_焦点在批量添加输入框())
            {
                return false;
            }

            if (this.Tree_Goods.Focused)
            {
                return false;
            }

            if (_sNowControl == Dictionary_主控件.商品资料.ToString())
            {
                //商品资料表格向下按键
                this._Dgv_当前选中 = dgv_Goods;
                // The bound is Rows.Count - 1. With 5 rows and index 4 selected the condition
                // fails and false is returned.
                if (this._Dgv_当前选中.Rows.Count > 0 && this._Dgv_当前选中.SelectedRows[0].Index < this._Dgv_当前选中.Rows.Count - 1)
                {
                    this._Dgv_当前选中.CurrentCell = _Dgv_当前选中.Rows[this._Dgv_当前选中.CurrentRow.Index + 1].Cells[(int)EnumgdvProcurePsDetail.check];
                    return true;
                }
            }

            if (_sNowControl == Dictionary_主控件.dgv_NowLib.ToString())
            {
                //dgv_NowLib向下按键
                this._Dgv_当前选中 = dgv_NowLib;
                if (this._Dgv_当前选中.Rows.Count <= 0)
                {
                    return false;
                }

                // Last row already selected: the key is left unhandled.
                if (this._Dgv_当前选中.SelectedRows[0].Index >= this._Dgv_当前选中.Rows.Count - 1)
                {
                    return false;
                }

                this._Dgv_当前选中.CurrentCell = _Dgv_当前选中.Rows[this._Dgv_当前选中.CurrentRow.Index + 1].Cells[(int)EnumgdvProcurePsDetail.check];
                return true;
            }

            return false;
        }

        /// <summary>
        /// 向右
        /// </summary>
        /// <returns></returns>
        bool Click_KeyRight()
        {
            if (Is_焦点在批量添加输入框())
            {
                return false;
            }

            //1.商品资料表格有焦点    将焦点移到dgv_NowLib
            if (_sNowControl == Dictionary_主控件.商品资料.ToString())
            {
                set_窗体焦点控件(Dictionary_主控件.dgv_NowLib.ToString());
                return true;
            }

            // The tree is only a pane in tree mode, so every later move that involves the tree
            // needs rb_按分类树 checked.
            if (rb_按分类树.Checked == false)
            {
                return false;
            }

            //2.分类树有焦点    将焦点移到商品资料表格
            if (_sNowControl == Dictionary_主控件.分类树.ToString())
            {
                set_窗体焦点控件(Dictionary_主控件.商品资料.ToString());
                return true;
            }
            return false;
        }

        /// <summary>
        /// 向左
        /// </summary>
        bool Click_KeyLeft()
        {
            if (Is_焦点在批量添加输入框())
            {
                return false;
            }

            // From dgv_NowLib, Left always returns to the goods grid, whatever the lookup mode.
            if (_sNowControl == Dictionary_主控件.dgv_NowLib.ToString())
            {
                set_窗体焦点控件(Dictionary_主控件.商品资料.ToString());
                return true;
            }

            if (rb_按分类树.Checked == false)
            {
                return false;
            }

            if (_sNowControl == Dictionary_主控件.商品资料.ToString())
            {
                set_窗体焦点控件(Dictionary_主控件.分类树.ToString());
                return true;
            }

            // The tree is the leftmost pane, so Left there is reported as handled without any
            // move.
            if (_sNowControl == Dictionary_主控件.分类树.ToString())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断焦点是否在批量添加所输入框上
        /// </summary>
        bool Is_焦点在批量添加输入框()
        {
            // Returns true only when none of these four controls has focus.
            if (this.Tree_Goods.Focused) return false;
            if (txt_编码.Focused) return false;
            if (this.dgv_Goods.Focused) return false;
            if (this.dgv_NowLib.Focused) return false;

            return true;
        }

        /// <summary>
        /// 返回上级焦点
        /// </summary>
        void reset_返回上级焦点()
        {
            // In code mode, focus always goes back to the code box, whatever _sNowControl says.
            if (this.rb_按编码.Checked)
            {
                this.txt_编码.Focus();
                return;
            }

            if (_sNowControl == Dictionary_主控件.商品资料.ToString())
            {
                this.dgv_Goods.Focus();
                return;
            }

            if (_sNowControl == Dictionary_主控件.dgv_NowLib.ToString())
            {
                this.dgv_NowLib.Focus();
                return;
            }

            if (_sNowControl == Dictionary_主控件.分类树.ToString())
            {
                this.Tree_Goods.Focus();
                return;
            }

        }

        #endregion

        public void _Refresh_商品树()
        {
            this.Tree_Goods.Refresh_Tree();
            // Nodes[0] is selected right after the rebuild, so the tree must have at least one
            // root node.
            this.Tree_Goods.SelectedNode = this.Tree_Goods.Nodes[0];

            if (this.Tree_Goods.SelectedNode != null)
            {
                this.Tree_Goods.SelectedNode.Collapse();//重新打开树的时候，折叠起来
            }
        }
        void set_分类树或编码查询(Type_商品选择方式 type_商品选择方式)
        {
            // The refresh menu item starts hidden and is shown again only in the tree branch.
            this.MenuItem_刷新商品分类树.Visible = false;

            if (type_商品选择方式 == Type_商品选择方式.按编码)
            {
                this.panel_Tree.Visible = false;
                // The radio button is set before set_窗体焦点控件, because that method reads
                // rb_按分类树.Checked to decide whether to focus a grid.
                this.rb_按编码.Checked = true;

                set_窗体焦点控件(Dictionary_主控件.商品资料.ToString());
                this.txt_编码.Enabled = true;
                // In code mode the code box is cleared and enabled so a fresh code can be typed.
                // In tree mode it is disabled.
                txt_编码.Text = "";
                this.txt_编码.Focus();
            }
            else if (type_商品选择方式 == Type_商品选择方式.按商品树)
            {
                this.MenuItem_刷新商品分类树.Visible = true;
                this.panel_Tree.Visible = true;
                this.rb_按分类树.Checked = true;

                set_窗体焦点控件(Dictionary_主控件.分类树.ToString());
                this.txt_编码.Enabled = false;
                this.Tree_Goods.Focus();
            }
            // Clearing _oGoods before Refresh_商品资料列表 means the list is rebuilt for the new mode,
            // not the last picked goods.
            _oGoods = null;

            Refresh_商品资料列表();
        }

        /// <summary>
        /// Stores the target grid and the type string in fields for later use. Only the reference
        /// is kept, so the grid itself is shared with the caller.
        /// </summary>
        public void set_批量添加(ref DataGridView Dgv, string strType)
        {
            _dgv_Main = Dgv;
            _strType = strType;
        }

        void set_窗体焦点控件(string NowControl)
        {
            // The field is set before the branches, so an unknown name is still stored even though
            // no border or focus changes.
            this._sNowControl = NowControl;

            if (NowControl == Dictionary_主控件.商品资料.ToString())
            {
                // The active pane gets the single-line border and the other two get none. The
                // border is also read back below as the sign that the goods grid is active.
                this.panel_Tree.Style.Border = DevComponents.DotNetBar.eBorderType.None;
                this.panel_Goods.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.panel_NowLib.Style.Border = DevComponents.DotNetBar.eBorderType.None;

                this.dgv_NowLib.PaintEnhancedSelection = false;
                this.dgv_Goods.PaintEnhancedSelection = true;

                // The grids take focus only in tree mode. In code mode focus stays in the code
                // box.
                if (this.rb_按分类树.Checked)
                {
                    this.dgv_Goods.Focus();
                }
            }
            else if (NowControl == Dictionary_主控件.dgv_NowLib.ToString())
            {
                this.panel_Tree.Style.Border = DevComponents.DotNetBar.eBorderType.None;
                this.panel_NowLib.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.panel_Goods.Style.Border = DevComponents.DotNetBar.eBorderType.None;

                this.dgv_NowLib.PaintEnhancedSelection = true;
                this.dgv_Goods.PaintEnhancedSelection = false;

                if (this.rb_按分类树.Checked)
                {
                    this.dgv_NowLib.Focus();
                }
            }
            else if (NowControl == Dictionary_主控件.分类树.ToString())
            {
                this.panel_Tree.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                this.panel_Goods.Style.Border = DevComponents.DotNetBar.eBorderType.None;
                this.panel_NowLib.Style.Border = DevComponents.DotNetBar.eBorderType.None;

                this.dgv_NowLib.PaintEnhancedSelection = false;
                this.dgv_Goods.PaintEnhancedSelection = false;

                // The tree is focused in every case, since it exists only in tree mode.
                this.Tree_Goods.Focus();
            }

            // Derived from the border set above, so it is true only after the goods-grid branch
            // ran.
            bool b商品表格选中 = this.panel_Goods.Style.Border == DevComponents.DotNetBar.eBorderType.SingleLine;

            if (is_商品选择窗口启用红色匹配渲染)
            {
                // With red match highlighting on, the code box's custom button shows only while
                // the goods grid is the active pane.
                this.txt_编码.ButtonCustom.Visible = b商品表格选中;
            }
            else
            {
                //取消匹配渲染
                CommonFunction.Search_KeyWords_取消(ref this.dgv_Goods);
            }
        }


        #region 显示历史价

        void ShowHistoryPrice()
        {
            o_HistoryPrice ohp = null;
            // The "-99" start value is always overwritten before use, because the query is reached
            // only after a row has been read.
            string goodsid = "-99";

            // When there is no row, no selection or no customer (id below 1), the price box is
            // blanked and hidden and nothing is queried.
            if (dgv_Goods.RowCount < 1)
            {
                this.txt_历史价.Text = "";
                this.txt_历史价.Visible = false;
                return;
            }

            if (dgv_Goods.SelectedRows.Count < 1)
            {
                this.txt_历史价.Text = "";
                this.txt_历史价.Visible = false;
                return;
            }

            // A customer ID below 1 is treated as no customer, so no history is looked up.
            if (_rule.int_顾客ID < 1)
            {
                this.txt_历史价.Text = "";
                this.txt_历史价.Visible = false;
                return;
            }

            // The early returns above hide only the text box. panel_History is never hidden in
            // this method.
            this.panel_History.Visible = true;
            // The 商品ID cell is read as the goods id. A null value in that cell would throw here.
            goodsid = this.dgv_Goods.SelectedRows[0].Cells["商品ID"].Value.ToString();

            // The query takes the goods ID and the customer ID, both as strings.
            ohp = biz_HistoryPrice.Query_oByID(goodsid, _rule.int_顾客ID.ToString());

            // A null history record shows an empty text. Otherwise the unit price uses four
            // decimals, e.g. 单价:12.5000.
            this.txt_历史价.Text = ohp == null
            ? ""
            : "单价:" + ohp.购买价格.ToString("f4");

            // The text box is shown even when no history is found, in which case its text is
            // empty.
            this.txt_历史价.Visible = true;
        }
        #endregion

    }
}
