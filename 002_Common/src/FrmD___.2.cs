/*
 * Runs a dialog that splits a quantity of the current item in a chosen warehouse, optionally into
 * a chosen lower-level item. btn_Ok_Click drives the flow: it runs the serial-number check, then
 * the input and stock conditions, then the unit/spec warnings, then an optional batch pick and a
 * final confirmation, and only then saves the ratio and calls Do_商品拆分. The checks return an empty
 * string (or true) to pass, and any message stops the flow with the dialog left open. The change
 * handlers copy combo and textbox values into the labels and quantity box that these checks read.
 */
namespace Common
{
    using Frame;
    using Frame.MyControls;
    using Parameters;
    using System;
    using System.Windows.Forms;

    public partial class FrmD_拆分 : FrmBaseDialog
    {
        /// <summary>
        /// Warns when the split would not change the unit or spec, in two stages, and returns false
        /// only when the user cancels a prompt. Comparisons are trimmed and case-insensitive, and
        /// an empty lower-level label never counts as a match. For example, current unit "Box"
        /// against lower unit "box " matches and adds a bullet line. The second stage compares the
        /// parent item, if any, with the lower-level item; the parent's values are lowercased but
        /// not trimmed.
        /// </summary>
        private bool is_通过单位规格检查()
        {
            o_Goods goods = null;
            // A ratio row whose 下级ID is the current item means the current item is the smaller
            // side of an existing split; its 上级ID names the parent item.
            o_GoodsBili bili = biz_GoodsBili.Query_oByCond(" where SmaillID=" + this._oGoods_当前商品.商品ID.ToString());
            if (bili != null)
            {
                int bigID = bili.上级ID;
                goods = biz_Goods.Query_oByID(bigID.ToString());
            }
            string errMsg = "";
            if ((this.lb_规格_当前商品.Text.Trim().ToLower() == this.lb_规格_下级商品.Text.Trim().ToLower()) && (this.lb_规格_下级商品.Text.Trim() != ""))
            {
                errMsg = errMsg + "\r\n·" + Convert.ToString(0x56e8);
            }
            if ((this.lb_单位_当前商品.Text.Trim().ToLower() == this.lb_单位_下级商品.Text.Trim().ToLower()) && (this.lb_单位_下级商品.Text.Trim() != ""))
            {
                errMsg = errMsg + "\r\n·" + Convert.ToString(0x56f5);
            }
            if ((errMsg != "") && (MessageBox.Show(("需要转换的条件不成立：" + errMsg) + "\r\n您确认要继续吗？", "提示信息", MessageBoxButtons.OKCancel) != DialogResult.OK))
            {
                return false;
            }
            // Cleared so the second prompt lists only the parent-side matches.
            errMsg = "";
            // With no parent ratio row, the first stage is the whole check.
            if (goods == null)
            {
                return true;
            }
            if ((goods.规格.ToLower() == this.lb_规格_下级商品.Text.Trim().ToLower()) && (this.lb_规格_下级商品.Text.Trim() != ""))
            {
                errMsg = errMsg + "\r\n·" + Convert.ToString(0x56e8);
            }
            if ((goods.单位.ToLower() == this.lb_单位_下级商品.Text.Trim().ToLower()) && (this.lb_单位_下级商品.Text.Trim() != ""))
            {
                errMsg = errMsg + "\r\n·" + Convert.ToString(0x56f5);
            }
            if (errMsg == "")
            {
                return true;
            }
            return (MessageBox.Show((Convert.ToString(0xac74) + errMsg) + "\r\n您确认要继续吗？", "提示信息", MessageBoxButtons.OKCancel) == DialogResult.OK);
        }

        /// <summary>
        /// Returns the first message met, in this order: current item not found, current item uses
        /// serial numbers, lower item not found, lower item uses serial numbers. With no
        /// lower-level item chosen, only the current item is checked.
        /// </summary>
        private string check_拆分的商品是否启用了序列号管理()
        {
            o_Goods mode = biz_Goods.Query_oByID(this._oGoods_当前商品.商品ID.ToString());
            if (mode == null)
            {
                return Convert.ToString(0x56ca);
            }
            if (mode.启用序列号 == 1)
            {
                return Convert.ToString(0x56ac);
            }
            if (this._oGoods_下级商品 == null)
            {
                return "";
            }
            o_Goods goods2 = biz_Goods.Query_oByID(this._oGoods_下级商品.商品ID.ToString());
            if (goods2 == null)
            {
                return Convert.ToString(0xadc8);
            }
            if (goods2.启用序列号 == 1)
            {
                return Convert.ToString(0x56dc);
            }
            return "";
        }

        /// <summary>
        /// Checks run in a fixed order, and the first failure wins: warehouse, then ratio, then
        /// split quantity, then stock. Where the failure is in a textbox, focus moves to that box.
        /// </summary>
        private string check_转换条件()
        {
            int int_仓库ID = Convert.ToInt32(this.cb_仓库_当前商品.SelectedValue);
            decimal deci_库存数量 = Convert.ToDecimal(this.txt_数量_当前商品.Text);
            decimal deci_拆分数量 = Convert.ToDecimal(this.txt_拆分数量.Text);
            if (int_仓库ID < 1)
            {
                return Convert.ToString(0x56a6);
            }
            if ((this.txt_拆分比例.Text.Trim() == "") || (Convert.ToDecimal(this.txt_拆分比例.Text) <= 0M))
            {
                this.txt_拆分比例.Focus();
                return Convert.ToString(0x56f6);
            }
            if ((this.txt_拆分数量.Text.Trim() == "") || (Convert.ToDecimal(this.txt_拆分数量.Text) <= 0M))
            {
                this.txt_拆分数量.SelectAll();
                this.txt_拆分数量.Focus();
                return Convert.ToString(0x56c8);
            }
            // Both stock checks are skipped when negative stock is allowed globally.
            if (!global_Set.Allow产生负库存 && (deci_库存数量 == 0M))
            {
                return Convert.ToString(0x56e6);
            }
            if (!global_Set.Allow产生负库存 && (deci_库存数量 < deci_拆分数量))
            {
                this.txt_拆分数量.SelectAll();
                this.txt_拆分数量.Focus();
                // The shown stock is formatted with "0.##", so 5.00 becomes "5" and 2.50 becomes
                // "2.5". With stock 5 and a split of 8, the message ends with "5" and the current
                // unit.
                return (Convert.ToString(0x56d2) + deci_库存数量.ToString("0.##") + " " + this.lb_单位_当前商品.Text);
            }
            int selectValue = Convert.ToInt32(this.cb_选择下级商品.SelectedValue);
            // No lower-level item selected means no parent conflict is possible.
            if (selectValue <= 0)
            {
                return "";
            }
            os_GoodsBili bilis = biz_GoodsBili.Query_osByCond(" where SmaillID=" + selectValue.ToString());
            if (bilis == null)
            {
                return "";
            }
            // The chosen lower-level item must not already be split from a different parent; any
            // ratio row naming another 上级ID rejects it.
            foreach (o_GoodsBili bili in bilis.objs)
            {
                if (bili.上级ID != this._oGoods_当前商品.商品ID)
                {
                    this.cb_选择下级商品.Focus();
                    return Convert.ToString(0x56c0);
                }
            }
            return "";
        }

        /// <summary>
        /// Each step that fails shows its message and returns, so the dialog stays open and nothing
        /// later runs. The ratio is saved before Do_商品拆分 is called, so a save error stops the split
        /// call.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            int int_仓库ID = Convert.ToInt32(this.cb_仓库_当前商品.SelectedValue);
            decimal deci_拆分数量 = Convert.ToDecimal(this.txt_拆分数量.Text);
            string str3 = this.check_拆分的商品是否启用了序列号管理();
            if (str3 != "")
            {
                MessageBox.Show(str3);
                return;
            }
            string str4 = this.check_转换条件();
            if (str4 != "")
            {
                MessageBox.Show(str4);
                return;
            }
            if (!this.is_通过单位规格检查())
            {
                return;
            }
            // Text prepended to the final confirmation prompt, and only when the
            // resulting-quantity text contains the tested substring.
            string info = "";
            if (this.txt_拆后数量.Text.Contains(Convert.ToString(0xc16)))
            {
                info = Convert.ToString(0xad56) + this.txt_拆后数量.Text + " ";
            }
            // Stays 0 unless a batch is picked; it then holds the stock ID chosen in the batch
            // dialog and is passed to the split.
            int iD = 0;
            if (this.chk_指定批次.Checked)
            {
                FrmD_选择批次 dbatch = new FrmD_选择批次();
                if (this.nowLib == null)
                {
                    dbatch.nowLib = this.nowLib;
                }
                dbatch.goods = this._oGoods_当前商品;
                dbatch.int_仓库ID = int_仓库ID;
                dbatch.deci_拆分数量 = deci_拆分数量;
                if (dbatch.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                iD = dbatch.int_库存ID;
            }
            if (MessageBox.Show(info + Convert.ToString(0xad64), Convert.ToString(0xa75e), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            string str5 = this.save_拆分比例();
            if (str5 != "")
            {
                MessageBox.Show(str5);
                return;
            }
            str5 = Parameters.KuCun.拆分合并加工.Do_商品拆分(int_仓库ID, this._oGoods_当前商品.商品ID, deci_拆分数量, iD);
            if (str5 != "")
            {
                MessageBox.Show(str5);
            }
            else
            {
                // The OK result is set only after the split returns no message, so the caller can
                // tell a completed split from a cancel.
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        /// <summary>
        /// Copies the chosen unit into both the explanation label and the lower-unit label that
        /// is_通过单位规格检查 compares.
        /// </summary>
        private void cb_单位_下级商品_SelectedIndexChanged(object sender, EventArgs e)
        {
            Label lb_ = this.lb_换算说明_下级单位;
            LableLine gd_换算说明 = this.lb_单位_下级商品;
            object obj2 = this.cb_单位_下级商品.Text;
            string str = (string) obj2;
            lb_.Text = str;
            gd_换算说明.Text = (string) obj2;
        }

        /// <summary>
        /// Reloads the stock of the current item for the selected warehouse into the quantity box,
        /// which check_转换条件 reads as the available stock.
        /// </summary>
        private void cb_仓库_当前商品_SelectedIndexChanged(object sender, EventArgs e)
        {
            int int_仓库ID = Convert.ToInt32(this.cb_仓库_当前商品.SelectedValue);
            decimal cPU库存 = new db_NowLib().SelectByID_库存数量(this._oGoods_当前商品.商品ID, int_仓库ID);
            this.txt_数量_当前商品.Text = cPU库存.ToString("0.##");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Mirrors the typed spec into the label used by the spec comparison.
        /// </summary>
        private void txt_规格_下级商品_TextChanged(object sender, EventArgs e)
        {
            this.lb_规格_下级商品.Text = this.txt_规格_下级商品.Text;
        }
    }
}
