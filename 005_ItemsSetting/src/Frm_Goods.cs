/*
 * Lists goods in the dgv_Main grid for the node selected in GoodsTypeTree, and lets the user add,
 * copy-add, modify and delete goods. Load creates and owns the FrmD_商品图片 window and trims menu
 * items by rights and software version. Shown sets the starting filter state, then runs the first
 * RefreshData. Add, copy-add and modify each open FrmD_InputGoods modally with an operation string
 * and reload the grid unless the dialog is cancelled, while delete asks biz_Goods for permission
 * and confirmation before removing a product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Parameters;
using Common;
using DevComponents.DotNetBar.Controls;
using Frame;

namespace ItemsSetting
{
    public partial class Frm_Goods : Frame.FrmBaseFrame
    {
        public Frm_Goods()
        {
            InitializeComponent();
            // Right-clicking the grid opens Menu_功能, so the menu items removed or hidden in Load
            // also disappear from the grid's context menu.
            this.dgv_Main.ContextMenuStrip = this.Menu_功能;
        }

        private void FrmQ_Goods_Load(object sender, EventArgs e)
        {
            // The picture window is registered as an owned form of this one and tagged with this
            // form's full type name, but it starts disabled.
            this._FrmD_商品图片 = new FrmD_商品图片();
            this.AddOwnedForm(this._FrmD_商品图片);
            this._FrmD_商品图片._groupName = this.GetType().FullName;
            this._FrmD_商品图片.Enabled = false;
            this.Query_商品.ResetBackColor();
            // The 零售版 version hides MenuItem_显示图片 whichever way the 销售功能 right check turns out.
            if (!Parameters.biz_Right.os_NowOperatorRights.HaveRight("业务权限", "销售功能"))
            {
                if (Frame.global_Set.en_版本名称 == Frame.en_软件版本.零售版)
                    this.MenuItem_显示图片.Visible = false;
            }
            else if (Frame.global_Set.en_版本名称 == Frame.en_软件版本.零售版)
            {
                this.MenuItem_显示图片.Visible = false;
            }
            this.setControl();
            // Only a 用户_is营业员 user keeps the 批量条码生成 item; for everyone else it is removed from the
            // menu.
            if (this.用户_is营业员)
                return;
            this.Menu_功能.Items.Remove(this.批量条码生成ToolStripMenuItem);
        }

        /// <summary>
        /// When dgvToolButton1.is_保存 is true, no columns are hidden. Otherwise a user with 商品资料修改
        /// loses only 隐藏列4 and a user without it loses 隐藏列1 to 隐藏列3. This method only hides columns
        /// and never shows them again.
        /// </summary>
        public void setControl()
        {
            if (Parameters.biz_Right.os_NowOperatorRights.HaveRight("业务权限", "商品资料修改"))
            {
                if (!this.dgvToolButton1.is_保存)
                    this.dgv_Main.Columns["隐藏列4"].Visible = false;
            }
            else if (!this.dgvToolButton1.is_保存)
            {
                this.dgv_Main.Columns["隐藏列1"].Visible = false;
                this.dgv_Main.Columns["隐藏列2"].Visible = false;
                this.dgv_Main.Columns["隐藏列3"].Visible = false;
            }
        }

        private void Frm_Goods_Shown(object sender, EventArgs e)
        {
            this.VisibleColumnButtonColumn(this.dgv_Main, false);
            this.GoodsTypeTree.Refresh_Tree();

            // The quantity display type, isloaded and the 非停用 filter are all set before
            // RefreshData, so the first load already uses them.
            this.cb_数量显示类型.SelectedIndex = 0;
            this.isloaded = true;
            this._enum_特定商品类型 = Frm_Goods.enum_特定商品.非停用;
            this.btn_特定商品.Text = "非停用";
            this.RefreshData();
        }

        /// <summary>
        /// Every change of tree selection re-queries the grid.
        /// </summary>
        private void GoodsTypeTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.RefreshData();
        }

        private void btn_新增_Click(object sender, EventArgs e)
        {
            this.Add(false);
        }

        private void btn_复制新增_Click(object sender, EventArgs e)
        {
            this.Add(true);
        }

        /// <summary>
        /// IsCopyNew true seeds the dialog from the current row's product, and false opens an empty
        /// dialog.
        /// </summary>
        private void Add(bool IsCopyNew)
        {
            if (IsCopyNew)
            {
                if (this.dgv_Main.RowCount < 1)
                    return;
                if (this.dgv_Main.CurrentRow == null)
                    return;
                // The row's 商品编号 text is used for the lookup as a string and is also stored in
                // _商品ID as an integer.
                string str = this.dgv_Main.CurrentRow.Cells["商品编号"].Value.ToString();
                this._商品ID = Frame.DataType.strToInt(str);
                Parameters.o_Goods ofinalGoods = biz_Goods.Query_oByID(str);
                if (ofinalGoods == null)
                {
                    MessageBox.Show("请先选中商品", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The copy starts with zero stock, so the dialog's new product does not inherit
                // the source product's stock value.
                ofinalGoods.库存总金额 = 0m;
                FrmD_InputGoods FrmD_InputGoods = new FrmD_InputGoods();
                FrmD_InputGoods._strOperatorType = "复制新增";
                FrmD_InputGoods._oGoods = ofinalGoods;
                // The category name and number come from the grid row, not from the tree
                // selection.
                FrmD_InputGoods._GoodsTypeName = this.dgv_Main.CurrentRow.Cells["商品类别"].Value.ToString();
                FrmD_InputGoods._GoodsTypeNumber = this.dgv_Main.CurrentRow.Cells["商品类别编号"].Value.ToString();
                // Only a Cancel result skips the reload, so any other dialog result refreshes the
                // grid.
                if (FrmD_InputGoods.ShowDialog() == DialogResult.Cancel)
                    return;
                this.RefreshData();
            }
            else
            {
                FrmD_InputGoods FrmD_InputGoods = new FrmD_InputGoods();
                FrmD_InputGoods._strOperatorType = "新增";
                FrmD_InputGoods._oGoods = null;
                TreeNode selectNode = this.GoodsTypeTree.SelectedNode;
                // Level 0 is the tree root, so the category is only prefilled for a deeper node,
                // and its Tag is cast to o_GoodsType.
                if (selectNode != null && selectNode.Level >= 1)
                {
                    FrmD_InputGoods._GoodsTypeNumber = ((Parameters.o_GoodsType)selectNode.Tag).分类编号;
                    FrmD_InputGoods._GoodsTypeName = selectNode.Text;
                }
                if (FrmD_InputGoods.ShowDialog() == DialogResult.Cancel)
                    return;
                this.RefreshData();
            }
        }

        private void btn_修改_Click(object sender, EventArgs e)
        {
            this.Modification();
        }

        /// <summary>
        /// Follows the same steps as the copy path, but passes the loaded product unchanged and
        /// uses the 修改 operation.
        /// </summary>
        private void Modification()
        {
            if (this.dgv_Main.RowCount < 1)
                return;
            if (this.dgv_Main.CurrentRow == null)
                return;
            string str = this.dgv_Main.CurrentRow.Cells["商品编号"].Value.ToString();
            this._商品ID = Frame.DataType.strToInt(str);
            Parameters.o_Goods o_Goods = biz_Goods.Query_oByID(str);
            if (o_Goods == null)
            {
                MessageBox.Show("请先选中商品", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                FrmD_InputGoods FrmD_InputGoods = new FrmD_InputGoods();
                FrmD_InputGoods._oGoods = o_Goods;
                FrmD_InputGoods._strOperatorType = "修改";
                FrmD_InputGoods._GoodsTypeName = this.dgv_Main.CurrentRow.Cells["商品类别"].Value.ToString();
                FrmD_InputGoods._GoodsTypeNumber = this.dgv_Main.CurrentRow.Cells["商品类别编号"].Value.ToString();
                if (FrmD_InputGoods.ShowDialog() == DialogResult.Cancel)
                    return;
                this.RefreshData();
            }
        }

        private void btn_删除_Click(object sender, EventArgs e)
        {
            if (this.dgv_Main.RowCount < 1)
                return;
            if (this.dgv_Main.SelectedRows.Count < 1)
                return;
            // Delete reads the first entry of SelectedRows rather than CurrentRow, so nothing
            // happens if no row is selected.
            string strName = this.dgv_Main.SelectedRows[0].Cells["商品编号"].Value.ToString();
            Parameters.o_Goods y = biz_Goods.Query_oByID(strName);
            if (y == null)
                return;
            // An empty string means the product may be deleted, and any other text is shown as the
            // reason it cannot be.
            string strCheck = biz_Goods.is允许删除商品(y.商品ID);
            if (strCheck != "")
            {
                MessageBox.Show(strCheck, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("确认删除商品" + y.品名 + "吗?", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;
            // A false result from Delete becomes the failure message, and the grid is only
            // reloaded after a successful delete.
            string strResult = (biz_Goods.Delete(strName) ? "" : "删除商品失败");
            if (strResult != "")
            {
                MessageBox.Show(strResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.RefreshData();
        }
    }
}
