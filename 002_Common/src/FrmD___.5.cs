namespace Common
{
    using Frame;
    using Parameters;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class FrmD_合并 : FrmBaseDialog
    {
        /// <summary>
        /// Returns true to continue. Warns when the current product, or the product linked by the
        /// current product's ratio, shares a spec or unit with the parent; comparison is trimmed
        /// and case-insensitive, and an empty parent value never matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool is_通过单位规格检查()
        {
            o_Goods goods = null;
            o_GoodsBili bili = GetGoodsBili("GoodsBili" + this._oGoods_当前商品.int_商品ID.ToString());
            if (bili != null)
            {
                int num = GetBiliGoodsId(bili);
                goods = GetGoods(num.ToString());
            }
            string text = "";
            if (this.lb_规格_当前商品.Text.Trim().ToLower() == this.lb_规格_上级商品.Text.Trim().ToLower() && this.lb_规格_上级商品.Text.Trim() != "")
            {
                text = text + GetString(44070);
            }
            if (this.lb_单位_当前商品.Text.Trim().ToLower() == this.lb_单位_上级商品.Text.Trim().ToLower() && this.lb_单位_上级商品.Text.Trim() != "")
            {
                text = text + GetString(44080);
            }
            if (text != "")
            {
                if (MessageBox.Show(GetString(51070) + text + "请确认是否继续?", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return false;
                }
            }
            // The second check starts a fresh message so the first warning is not repeated.
            text = "";
            // Without a ratio record for the current product there is no linked product to
            // compare, so the first check alone decides.
            if (goods == null)
            {
                return true;
            }
            if (goods.str_规格.ToLower() == this.lb_规格_上级商品.Text.Trim().ToLower() && this.lb_规格_上级商品.Text.Trim() != "")
            {
                text = text + GetString(44070);
            }
            if (goods.str_单位.ToLower() == this.lb_单位_上级商品.Text.Trim().ToLower() && this.lb_单位_上级商品.Text.Trim() != "")
            {
                text = text + GetString(44080);
            }
            if (text == "")
            {
                return true;
            }
            if (DialogResult.OK == MessageBox.Show(GetString(44148) + text + "请确认是否继续?", "提示", MessageBoxButtons.OKCancel))
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string check_转换条件()
        {
            int num = Convert.ToInt32(this.cb_仓库_当前商品.SelectedValue);
            // Parsed before the empty-text check below, so an empty or non-numeric quantity throws
            // a FormatException here instead of returning the message.
            decimal num2 = Convert.ToDecimal(this.txt_合并数量.Text);
            if (num < 1)
            {
                return GetString(44172);
            }
            if (this.txt_拆分比例.Text.Trim() == "" || Convert.ToDecimal(this.txt_拆分比例.Text) <= 0M)
            {
                this.txt_拆分比例.Focus();
                return "合并比例不能为空";
            }
            if (this.txt_合并数量.Text.Trim() == "" || Convert.ToDecimal(this.txt_合并数量.Text) <= 0M)
            {
                this.txt_合并数量.SelectAll();
                this.txt_合并数量.Focus();
                return "合并数量不能为空";
            }
            decimal num3 = Convert.ToDecimal(this.txt_数量_当前商品.Text);
            // Zero stock is reported separately from the shortfall case below, which would
            // otherwise show "0 available".
            if (num3 == 0M)
            {
                return "库存数量不足";
            }
            if (num3 < num2)
            {
                this.txt_合并数量.SelectAll();
                this.txt_合并数量.Focus();
                return "数量不足 可提供" + num3.ToString("0.####") + " " + this.lb_单位_当前商品.Text;
            }
            // No parent chosen (0 or less) passes the check; the series rule only applies once a
            // parent is selected.
            int intParent = Convert.ToInt32(this.cb_选择上级商品.SelectedValue);
            if (intParent <= 0)
            {
                return "";
            }
            os_GoodsBili _bili = GetGoodsBiliList("GoodsBili" + intParent.ToString());
            if (_bili == null)
            {
                return "";
            }
            // Every ratio entry of the chosen parent must have the current product as its source;
            // a single entry from another product rejects the merge.
            foreach (o_GoodsBili _bili2 in _bili.objs)
            {
                if (_bili2.int_源商品ID != this._oGoods_当前商品.int_商品ID)
                {
                    this.cb_选择上级商品.Focus();
                    return "这二个商品不同系列，不可以合并";
                }
            }
            return "";
        }

        /// <summary>
        /// Order matters: serial-number check, then merge conditions, then unit/spec confirmation,
        /// then batch pick, then final confirm, then ratio save before the merge save. Any failure
        /// or cancel returns without saving and leaves the dialog open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Despite the name, this holds the selected warehouse ID, not a parent product; it is
            // passed as the warehouse to the batch picker and to save_合并单.
            int intParent = Convert.ToInt32(this.cb_仓库_当前商品.SelectedValue);
            decimal num = Convert.ToDecimal(this.txt_合并数量.Text);
            string str = this.check_合并的商品是否启用了序列号管理();
            if (str != "")
            {
                MsgHelpr.ShowMessage(str);
                return;
            }
            string str2 = this.check_转换条件();
            if (str2 != "")
            {
                MsgHelpr.ShowMessage(str2);
                return;
            }
            if (!this.is_通过单位规格检查())
            {
                return;
            }
            // The merged-quantity box holds a marker text when the result cannot be computed;
            // merging is refused in that case.
            if (this.txt_合并后数量.Text.Contains(GetString(3094)))
            {
                MsgHelpr.ShowMessage(GetString(51252));
                return;
            }
            int num2 = 0;
            if (this.chk_指定批次.Checked)
            {
                FrmD_选择批次 gOptions = new FrmD_选择批次();
                gOptions.goods = this._oGoods_当前商品;
                gOptions.int_仓库ID = intParent;
                gOptions.deci_拆分数量 = num;
                if (this.nowLib != null)
                {
                    gOptions.nowLib = this.nowLib;
                }
                if (gOptions.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Stays 0 when no batch is chosen; that 0 is passed to save_合并单 as the stock ID.
                num2 = gOptions.int_库存ID;
            }
            if (MessageBox.Show(GetString(51278), GetString(42888), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            // The ratio is saved first; if the merge save then fails, the saved ratio stays and
            // the dialog stays open.
            str2 = this.save_合并比例();
            if (str2 != "")
            {
                MsgHelpr.ShowMessage(str2);
                return;
            }
            str2 = save_合并单(intParent, this._oGoods_当前商品.int_商品ID, num, num2);
            if (str2 != "")
            {
                MsgHelpr.ShowMessage(str2);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cb_仓库_当前商品_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intParent = Convert.ToInt32(this.cb_仓库_当前商品.SelectedValue);
            // A new db_NowLib is made for each lookup; the quantity shown here is what check_转换条件
            // compares the merge quantity against.
            decimal num2 = GetNowLibQuantity(new db_NowLib(), this._oGoods_当前商品.int_商品ID, intParent);
            this.txt_数量_当前商品.Text = num2.ToString("0.####");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txt_规格_上级商品_TextChanged(object sender, EventArgs e)
        {
            this.lb_规格_上级商品.Text = this.txt_规格_上级商品.Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cb_单位_上级商品_TextChanged(object sender, EventArgs e)
        {
            this.lb_单位_上级商品.Text = this.cb_单位_上级商品.Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cb_单位_上级商品_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lb_单位_上级商品.Text = this.cb_单位_上级商品.Text;
            // Starts the conversion line "1 <parent unit> = "; the current product's unit label is
            // filled in to finish it.
            this.lb_换算说明_上级商品.Text = "1 " + this.lb_单位_上级商品.Text + " = ";
            this.lb_当前商品_单位.Text = this._oGoods_当前商品.str_单位;
        }

        /// <summary>
        /// Serial-numbered products cannot be merged; the current product is checked first. A
        /// missing parent selection passes, but a selected parent that cannot be loaded is
        /// rejected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string check_合并的商品是否启用了序列号管理()
        {
            int intParent = this._oGoods_当前商品.int_商品ID;
            o_Goods goods = GetGoods(intParent.ToString());
            if (goods == null)
            {
                return "当前商品没有找到!请检查。";
            }
            if (goods.int_序列号启用 == 1)
            {
                return GetString(51326);
            }
            if (this._oGoods_上级商品 == null)
            {
                return "";
            }
            int num4 = this._oGoods_上级商品.int_商品ID;
            o_Goods goods2 = GetGoods(num4.ToString());
            if (goods2 == null)
            {
                return GetString(51376);
            }
            if (goods2.int_序列号启用 == 1)
            {
                return GetString(51404);
            }
            return "";
        }
    }
}
