/*
 * Serial-number management form: refresh builds a SQL condition from the name, spec and brand
 * boxes, the selected goods-tree category and the Query_采购单 clause, then fills dgv_Main through
 * db_NowLib_serial with an optional row limit. Every filter, tree and combo change leads back to
 * refresh, which clears the grid and total first. Editing and force-disabling act on dgv_Main's
 * current row and call refresh again after success. A separate lookup takes one serial number to
 * its posted inbound record, then to its goods record, and then loads its circulation history into
 * dgv_序列号流通.
 */
using System;
using System.Windows.Forms;
using Frame;
using Frame.MyControls;
using Parameters;
using Common;
using System.Data;
using System.Data.OleDb;

namespace Query
{
    public partial class FrmQ_序列号管理 : FrmBaseFrame
    {
        public FrmQ_序列号管理()
        {
            this.InitializeComponent();        //初始化窗体方法
        }

        private void FrmQ_序列号管理_Load(object sender, EventArgs e)
        {
            // Single selection keeps CurrentRow as the one row that the edit and disable buttons
            // act on.
            this.dgv_Main.MultiSelect = this.dgv_序列号流通.MultiSelect = false;
            // Index 0 is the default option. refresh compares SelectedItem with ci_前100名 and
            // ci_前1000名 only, so any other item means no row limit.
            cb_数量显示类型.SelectedIndex = 0;
            this.Query_采购单.refresh_Dgv所有列();                              //初始化采购单查询控件

            // Operators without the 进价利润查看 right under 业务权限 have the 进价 column removed from
            // dgv_Main.
            _IsHave_进价利润查看权 =
                biz_Right.os_NowOperatorRights.HaveRight("业务权限", "进价利润查看");

            if (!_IsHave_进价利润查看权)
            {
                this.dgv_Main.Columns.Remove("进价");
            }

            // The tree is loaded before the first refresh because refresh reads
            // Tree_Goods.SelectedNode.
            this.Tree_Goods.Refresh_Tree();                            //装载商品树
            this.refresh();                                            //采购单查询显示
        }

        void refresh()
        {
            string str_Query;
            o_GoodsType o_GoodsType;
            string str_前N名;

            this.txt_合计.Text = "";
            this.dgv_Main.DataSource = null;

            // "1 = 1" is a seed so each filter can be appended with " AND " whichever ones apply.
            // With every box empty and no node selected, only the 采购单 clause narrows the result.
            str_Query = "1 = 1";

            // Single quotes are doubled for the SQL literal, so O'Neil becomes 'O''Neil'. The text
            // otherwise goes to like unchanged, so any wildcards the user types take effect.
            if (txt_品名.Text.Trim() != "")
                str_Query += " AND 商品ID IN (SELECT 商品ID FROM 商品档案 WHERE 品名 like '" + txt_品名.Text.Trim().Replace("'", "''") + "')";
            if (txt_规格.Text.Trim() != "")
                str_Query += " AND 商品ID IN (SELECT 商品ID FROM 商品档案 WHERE 规格 like '" + txt_规格.Text.Trim().Replace("'", "''") + "')";
            if (txt_品牌.Text != "")
                str_Query += " AND 商品ID IN (SELECT 商品ID FROM 商品档案 WHERE 品牌 like '" + txt_品牌.Text.Trim().Replace("'", "''") + "')";
            // The level-0 root and nodes without a Tag add no category filter. A 分类ID of 0 or less
            // is also skipped.
            if (Tree_Goods.SelectedNode != null
                && Tree_Goods.SelectedNode.Level != 0
                && Tree_Goods.SelectedNode.Tag != null) //当有商品选中时
            {
                o_GoodsType = (o_GoodsType)Tree_Goods.SelectedNode.Tag;
                if (o_GoodsType.分类ID > 0)
                    str_Query += " AND 商品ID IN (SELECT 商品ID FROM 商品档案 WHERE 分类1ID = " + o_GoodsType.分类ID + ")";
            }
            //如果采购单选项不为空
                str_Query += " AND " + this.Query_采购单.getWhere();

            // An empty string means no limit. Otherwise "top 100" or "top 1000" is passed as a
            // prefix to the query.
            str_前N名 = "";
            if (cb_数量显示类型.SelectedItem == ci_前100名)
                str_前N名 = "top 100";
            if (cb_数量显示类型.SelectedItem == ci_前1000名)
                str_前N名 = "top 1000";

            //查询并显示
            DataSet ds_;
            ds_ =
                new db_NowLib_serial().query_序列号管理(
                                                          str_前N名,
                                                          str_Query
                                                          );

            // On a null result the grid stays unbound and the total stays blank, because both were
            // cleared at the top.
            if (ds_ == null)
                return;

            dgv_Main.DataSource = ds_.Tables[0];
            // The total counts only the rows returned, so under the top 100 option it reports at
            // most 100.
            txt_合计.Text = "合计: " + ds_.Tables[0].Rows.Count + " 条";
        }

        /// <summary>
        /// 当商品树选项被改变时触发
        /// </summary>
        private void Tree_Goods_AfterCheck(object sender, TreeViewEventArgs e)
        {
            this.refresh();
        }

        /// <summary>
        /// 当采购单查询被改变时触发
        /// </summary>
        private void Query_采购单_MagicQuery查询事件()
        {
            this.refresh();
        }

        /// <summary>
        /// 任意选择序列号查询时
        /// </summary>
        private void Tree_Goods_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.refresh();
        }

        private void btn_修改序列号_Click(object sender, EventArgs e)
        {
            if (this.dgv_Main.CurrentRow == null)
                return;

            FrmD_rec_NowLib_serial frm;

            // An empty serial cell aborts without opening the dialog. Otherwise the dialog is
            // prefilled with the serial and then its 备注.
            switch (this.dgv_Main.CurrentRow.Cells["序列号"].Value.ToString())
            {
                case "":
                    return;
                default:
                    frm = new FrmD_rec_NowLib_serial();
                    frm.str_序列号 = this.dgv_Main.CurrentRow.Cells["序列号"].Value.ToString();
                    break;
            }
            frm.str_备注 = this.dgv_Main.CurrentRow.Cells["备注"].Value.ToString();

            // Only an OK result reloads the grid. Cancelling leaves it as it was.
            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            this.refresh();
        }

        private void dgv_Main_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click reuses the button handler, so the same current-row and empty-serial
            // checks apply.
            btn_修改序列号.PerformClick();
        }

        private void cb_数量显示类型_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.refresh();
        }

        private void btn_强制停用序列号_Click(object sender, EventArgs e)
        {
            if (this.dgv_Main.CurrentRow == null)
                return;

            if (
                    MessageBox.Show("该功能会导致该库商品数量无法正确计算，请确保该商品确实已经不存在，\r\n如果继续请点击“确定”;若放弃请点击取消。", "提示", MessageBoxButtons.OKCancel)
                    == DialogResult.Cancel)
            {
                return;
            }
            // This is the second of two confirmations. Button2 is the default here, so pressing
            // Enter chooses Cancel and aborts.
            if (
                    MessageBox.Show("提醒:会使得库内商品数量产生异常，请慎重！！\r\n如果继续请点击“确定”;若放弃请点击取消。", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2)
                    == DialogResult.Cancel)
            {
                return;
            }

            // The object carries just the current row's 序列号 and an empty 状态, with "状态" as the
            // second argument. A false return shows the failure and skips the refresh.
            if (!biz_NowLib_serial.Modify(new o_NowLib_serial { 序列号 = this.dgv_Main.CurrentRow.Cells["序列号"].Value.ToString(), 状态 = "" }, "状态"))
            {
                MessageBox.Show("停用失败.");
                return;
            }

            refresh();
            MessageBox.Show("停用成功.");
        }

        private void btn_序列号查询_Click(object sender, EventArgs e)
        {
            string str_Query;
            o_Zhang_In o_Zhang_In;
            o_Goods o_Goods;
            DataSet ds_ = null; //库内序列号查询
            int int_goodsID;

            // Outputs are cleared first so a failed lookup never leaves the previous serial's
            // goods or history on screen.
            this.txt_商品规格.Text = "";
            this.txt_商品名称.Text = "";
            this.txt_商品品牌.Text = "";
            this.dgv_序列号流通.DataSource = null;

            if (this.txt_序列号.Text.Trim() == "") //无查询内容
                return;

            // Input containing '*' is rejected before any query is built.
            if (this.txt_序列号.Text.Contains("*"))
            {
                MessageBox.Show("序列号中含有非法字符");
                this.txt_序列号.Focus();
                return;
            }

            //商品编码进货过账查询
            str_Query = " 序列号 like '" + this.txt_序列号.Text.Replace("'", "''") + "'";
            // A null result means the serial has no posted inbound record, so the lookup stops
            // there.
            o_Zhang_In = biz_Zhang_In.Query_oByCond(str_Query);

            if (o_Zhang_In == null)
            {
                MessageBox.Show("查询不到该序列号对应的商品过账信息.");
                this.txt_序列号.Focus();
                return;
            }

            int_goodsID = o_Zhang_In.商品ID;

            //商品信息查询
            o_Goods = biz_Goods.Query_oByID(int_goodsID.ToString());

            // A goods ID whose goods record is missing is reported by number, and the history
            // stays empty.
            if (o_Goods == null)
            {
                MessageBox.Show("查询不到该商品信息,商品编码:" + int_goodsID.ToString());
                return;
            }

            this.txt_商品规格.Text = o_Goods.规格;
            this.txt_商品名称.Text = o_Goods.品名;
            this.txt_商品品牌.Text = o_Goods.品牌;

            //查询并显示
            ds_ = new db_Zhang_In().Select_序列号流通(this.txt_序列号.Text.Trim());

            if (ds_ != null)
                this.dgv_序列号流通.DataSource = ds_.Tables[0];
        }

        private void txt_序列号_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same path as the query button.
            if (e.KeyData == Keys.Enter)
                this.btn_序列号查询.PerformClick();
        }
    }
}
