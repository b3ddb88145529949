/*
 * Sets up the simple stock-count form. On load, the in/out bill button is shown only if the
 * current operator holds the named right. Once the form is shown, it refreshes the goods tree and
 * runs three biz_Table initialisers in order, closing the form at the first one that returns
 * false. Closing the form disposes a table held by biz_Table, and the checkbox flips a shared
 * stock parameter.
 */
using System;
using System.Windows.Forms;
using Frame;
using RightManage;
using Common;

namespace Stock
{
    /// <summary>
    /// 显示当前库存信息
    /// </summary>
    public partial class Frm_简易盘点 : FrmBaseFrame
    {
        /// <summary>
        /// 载入时运行
        /// </summary>
        private void Frm_简易盘点_Load(object sender, EventArgs e)
        {
            this.SetAll_双缓存();
            #region 2012-07-25加，权限设置
            if (Parameters.biz_Right.os_NowOperatorRights.HaveRight("ToMenusToolStripMenuItem13", "进销存功能"))
            {
                btn_GoFinancePort.Visible = true;
            }
            else
            {
                btn_GoFinancePort.Visible = false;
            }
            #endregion
        }

        /// <summary>
        /// 显示后运行
        /// </summary>
        private void Frm_简易盘点_Shown(object sender, EventArgs e)
        {
            this.tree_商品.Refresh_Tree();
            // Each failure returns before the next step, so a failed goods-info load keeps the
            // current and history counts from loading at all.
            if (!biz_Table.Init_当前盘点用商品信息())
            {
                this.Close();
                return;
            }
            if (!biz_Table.Init_当前盘点())
            {
                this.Close();
                return;
            }
            if (!biz_Table.Init_历史盘点())
            {
                this.Close();
                return;
            }
        }

        #region tree初始化
        /// <summary>
        /// 刷新货物tree
        /// </summary>
        public void Refresh_Tree()
        {
            tree_商品.Refresh_Tree();
        }

        #endregion

        private void Frm_简易盘点_FormClosed(object sender, FormClosedEventArgs e)
        {
            biz_Table.用于金蝶同步表.Dispose();
        }

        /// <summary>
        /// The checkbox's Checked state is not read; each change just inverts the parameter. For
        /// example, false becomes true.
        /// </summary>
        private void ckb_checkbookingstyle_CheckedChanged(object sender, EventArgs e)
        {
            bool rest = ModSystem.M库存参数.盘点数据进账式;
            if (!ModSystem.M库存参数.盘点数据进账式)
            { //进账式，直接在库存中显示出来
                rest = true;
            }
            else
            {//保存到草稿中，通过单据，进入一级库存
                rest = false;
            }
            ModSystem.M库存参数.盘点数据进账式 = rest;
            // True means counts post straight into stock, so the label offers switching to draft
            // mode.
            if (rest)
            {
                ckb_checkbookingstyle.Text = "切换保存模式为【录入到草稿】";

            }
            else
            {
                ckb_checkbookingstyle.Text = "切换保存模式为【直接录入到库存】";

            }
        }
    }
}
