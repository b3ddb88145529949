/*
 * The dialog merges a quantity of the current goods, taken from one warehouse, into a parent
 * goods, using a ratio of current-goods units per parent unit. Load fills the current goods'
 * labels, warehouse and stock, and lists candidate parents. If a saved ratio already names this
 * goods as the child, Load preselects and locks that parent and ratio. Changing the ratio or
 * quantity recomputes the merged quantity, and choosing a parent refreshes its labels. On OK,
 * checks, an optional batch pick and a confirmation run in turn, then the parent and ratio are
 * saved and the stock merge runs; the dialog closes with OK only after every step succeeds.
 */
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
        /// Runs two OK/Cancel rounds and returns false only when the user cancels one. The first
        /// round compares the current goods' spec and unit labels with the parent labels. The
        /// second compares the parent that a saved ratio already links to this goods with those
        /// same parent labels. A round with no match shows no prompt, and when both rounds pass
        /// silently the method returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool is_通过单位规格检查()
        {
            o_Goods goods = null;
            // Finds the ratio in which the current goods is the child; its 上级ID names the saved
            // parent. When there is none, goods stays null and the second round is skipped.
            o_GoodsBili bili = biz_GoodsBili.Query_oByCond(" where 下级ID=" + this._oGoods_当前商品.商品ID.ToString());
            if (bili != null)
            {
                int num = bili.上级ID;
                goods = biz_Goods.Query_oByID(num.ToString());
            }
            string text = "";
            // Matching trims and ignores case on both labels, so " Box" and "box" match; an empty
            // parent label never counts as a match.
            if (this.lb_规格_当前商品.Text.Trim().ToLower() == this.lb_规格_上级商品.Text.Trim().ToLower() && this.lb_规格_上级商品.Text.Trim() != "")
            {
                text = text + StringCommon.GetString(44070);
            }
            if (this.lb_单位_当前商品.Text.Trim().ToLower() == this.lb_单位_上级商品.Text.Trim().ToLower() && this.lb_单位_上级商品.Text.Trim() != "")
            {
                text = text + StringCommon.GetString(44080);
            }
            if (text != "")
            {
                if (MessageBox.Show(StringCommon.GetString(51070) + text + "请确认是否继续?", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return false;
                }
            }
            // Reset so the second prompt lists only the matches found against the saved parent.
            text = "";
            if (goods == null)
            {
                return true;
            }
            // Only the label side is trimmed here; the stored spec and unit are compared as they
            // are, apart from lowercasing.
            if (goods.规格.ToLower() == this.lb_规格_上级商品.Text.Trim().ToLower() && this.lb_规格_上级商品.Text.Trim() != "")
            {
                text = text + StringCommon.GetString(44070);
            }
            if (goods.单位.ToLower() == this.lb_单位_上级商品.Text.Trim().ToLower() && this.lb_单位_上级商品.Text.Trim() != "")
            {
                text = text + StringCommon.GetString(44080);
            }
            if (text == "")
            {
                return true;
            }
            if (DialogResult.OK == MessageBox.Show(StringCommon.GetString(44148) + text + "请确认是否继续?", "提示", MessageBoxButtons.OKCancel))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first failing message or "" when all checks pass. The order is warehouse,
        /// ratio, quantity, stock, then the parent's series, and the offending control gets focus
        /// where one applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string check_转换条件()
        {
            int num = Convert.ToInt32(this.cb_仓库_当前商品.SelectedValue);
            decimal num2 = Convert.ToDecimal(this.txt_合并数量.Text);
            if (num < 1)
            {
                return StringCommon.GetString(44172);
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
            if (num3 == 0M)
            {
                return "库存数量不足";
            }
            // With stock 10 and quantity 12 the message offers "10" plus the unit; "0.####" prints
            // up to four decimals, e.g. 2.5 as "2.5".
            if (num3 < num2)
            {
                this.txt_合并数量.SelectAll();
                this.txt_合并数量.Focus();
                return "数量不足 可提供" + num3.ToString("0.####") + " " + this.lb_单位_当前商品.Text;
            }
            // A parent ID of 0 or below means a new parent will be created, so the series check is
            // skipped.
            int intParent = Convert.ToInt32(this.cb_选择上级商品.SelectedValue);
            if (intParent <= 0)
            {
                return "";
            }
            // Every ratio under the chosen parent must have the current goods as its child; a
            // parent already linked to any other child is rejected. When no ratio exists for the
            // parent, the check passes.
            os_GoodsBili _bili = biz_GoodsBili.Query_osByCond(" where 上级ID=" + intParent.ToString());
            if (_bili == null)
            {
                return "";
            }
            foreach (o_GoodsBili _bili2 in _bili.objs)
            {
                if (_bili2.下级ID != this._oGoods_当前商品.商品ID)
                {
                    this.cb_选择上级商品.Focus();
                    return "这二个商品不同系列，不可以合并";
                }
            }
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Despite the name, this holds the selected warehouse ID, not a parent product; it is
            // passed as the warehouse to the batch picker and to the merge.
            int intParent = Convert.ToInt32(this.cb_仓库_当前商品.SelectedValue);
            decimal num = Convert.ToDecimal(this.txt_合并数量.Text);
            string str = this.check_合并的商品是否启用了序列号管理();
            if (str != "")
            {
                MessageBox.Show(str);
                return;
            }
            string str2 = this.check_转换条件();
            if (str2 != "")
            {
                MessageBox.Show(str2);
                return;
            }
            if (!this.is_通过单位规格检查())
            {
                return;
            }
            // Stops with a message when the merged-quantity text contains the string from resource
            // 3094.
            if (this.txt_合并后数量.Text.Contains(StringCommon.GetString(3094)))
            {
                MessageBox.Show(StringCommon.GetString(51252));
                return;
            }
            int num2 = 0;
            if (this.chk_指定批次.Checked)
            {
                FrmD_选择批次 gOptions = new FrmD_选择批次();
                gOptions.goods = this._oGoods_当前商品;
                gOptions.int_仓库ID = intParent;
                gOptions.deci_拆分数量 = num;
                // The picker gets nowLib only when one is set; Load also ticks 指定批次 whenever
                // nowLib is set.
                if (this.nowLib != null)
                {
                    gOptions.nowLib = this.nowLib;
                }
                if (gOptions.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Stays 0 when no batch is chosen; that 0 is passed to the merge as the stock ID.
                num2 = gOptions.int_库存ID;
            }
            // Nothing is written before this confirmation; every earlier exit leaves the data
            // untouched.
            if (MessageBox.Show(StringCommon.GetString(51278), StringCommon.GetString(42888), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            // The parent and ratio are saved before the merge, and nothing here undoes them if
            // Do_商品合并 then returns a message.
            str2 = this.save_合并比例();
            if (str2 != "")
            {
                MessageBox.Show(str2);
                return;
            }
            // Passes the warehouse, the current goods ID, the quantity to merge and the batch
            // stock ID; a non-empty result is shown and keeps the dialog open.
            str2 = Parameters.KuCun.拆分合并加工.Do_商品合并(intParent, this._oGoods_当前商品.商品ID, num, num2);
            if (str2 != "")
            {
                MessageBox.Show(str2);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cb_仓库_当前商品_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-reads stock for the newly chosen warehouse; check_转换条件 later compares the
            // quantity to merge against this displayed figure.
            int intParent = Convert.ToInt32(this.cb_仓库_当前商品.SelectedValue);
            decimal num2 = GetStockQuantityById(new db_NowLib(), intParent, this._oGoods_当前商品.商品ID);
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
            // Builds the left side of the conversion line, e.g. unit 箱 gives "1 箱 = ", with the
            // current goods' unit written to the label next to it.
            this.lb_换算说明_上级商品.Text = "1 " + this.lb_单位_上级商品.Text + " = ";
            this.lb_当前商品_单位.Text = this._oGoods_当前商品.单位;
        }

        /// <summary>
        /// Reloads both goods by ID so the serial-number flag (启用序列号 == 1) comes from stored data.
        /// Merging is refused if either goods has that flag set, or if the current goods or a
        /// chosen parent cannot be found. When no parent is chosen, as for a new one, only the
        /// current goods is checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string check_合并的商品是否启用了序列号管理()
        {
            int intParent = this._oGoods_当前商品.商品ID;
            o_Goods goods = biz_Goods.Query_oByID(intParent.ToString());
            if (goods == null)
            {
                return "当前商品没有找到!请检查。";
            }
            if (goods.启用序列号 == 1)
            {
                return StringCommon.GetString(51326);
            }
            if (this._oGoods_上级商品 == null)
            {
                return "";
            }
            int num4 = this._oGoods_上级商品.商品ID;
            o_Goods goods2 = biz_Goods.Query_oByID(num4.ToString());
            if (goods2 == null)
            {
                return StringCommon.GetString(51376);
            }
            if (goods2.启用序列号 == 1)
            {
                return StringCommon.GetString(51404);
            }
            return "";
        }

        // The window's Load/Shown and the parent-goods handlers the designer wires (they were missing), written
        // as FrmD_拆分 does them for the sub-goods, with the helpers of FrmD___.6.cs.
        private void FrmD_合并数量_Load(object sender, EventArgs e)
        {
            if (this._oGoods_当前商品 == null)
                return;
            if (this.nowLib != null)
                this.chk_指定批次.Checked = true;
            this.lb_品名_当前商品.Text = this._oGoods_当前商品.品名;
            this.lb_规格_当前商品.Text = (string)GetGoodsSpecification(this._oGoods_当前商品);
            this.lb_单位_当前商品.Text = (string)GetGoodsUnit(this._oGoods_当前商品);
            this.lb_售价_当前商品.Text = GetGoodsRetailPrice(this._oGoods_当前商品).ToString("f3");
            // A nonzero limit warehouse takes precedence over _oLib; the combo stays editable only
            // when neither one fixes the warehouse.
            if (GetLimitLibraryId() != 0)
                SetListControlSelectedValue(this.cb_仓库_当前商品, GetLimitLibraryId());
            else if (this._oLib != null)
                SetListControlSelectedValue(this.cb_仓库_当前商品, GetWarehouseId(this._oLib));
            this.cb_仓库_当前商品.Enabled = GetLimitLibraryId() == 0 && this._oLib == null;
            this.txt_仓库_当前商品.Text = (string)GetControlText(this.cb_仓库_当前商品);
            int libID = ConvertObjectToInt(GetListControlSelectedValue(this.cb_仓库_当前商品));
            this.txt_数量_当前商品.Text = GetStockQuantityById(new db_NowLib(), libID, GetGoodsId(this._oGoods_当前商品)).ToString("0.####");
            SetComboBoxDataSource(this.cb_选择上级商品, FindSameNameGoods(this._oGoods_当前商品.品名, this._oGoods_当前商品.商品ID));
            this.cb_选择上级商品.DisplayMember = "品名";
            this.cb_选择上级商品.ValueMember = "商品ID";
            // Preselects the last candidate; with an empty list this is -1, which leaves nothing
            // selected.
            this.cb_选择上级商品.SelectedIndex = this.cb_选择上级商品.Items.Count - 1;
            // A saved ratio with the current goods as the smaller one names its parent and locks the choice.
            this._oGoodsBili = biz_GoodsBili.Query_oByCond(" where 下级ID=" + this._oGoods_当前商品.商品ID.ToString());
            if (this._oGoodsBili != null)
            {
                this.txt_拆分比例.Text = this._oGoodsBili.拆分比例.ToString("f3");
                SetListControlSelectedValue(this.cb_选择上级商品, this._oGoodsBili.上级ID);
                // The chained assignment disables both controls; btn_编辑上级商品_Click enables them
                // again.
                this.txt_拆分比例.Enabled = this.cb_选择上级商品.Enabled = false;
                this.btn_编辑上级商品.Enabled = true;
            }
            refresh_上级商品信息();
        }

        private void FrmD_合并_Shown(object sender, EventArgs e)
        {
            this.txt_合并数量.Focus();
        }

        private void btn_编辑上级商品_Click(object sender, EventArgs e)
        {
            this.txt_拆分比例.Enabled = this.cb_选择上级商品.Enabled = true;
            this.btn_编辑上级商品.Enabled = false;
        }

        private void cb_选择上级商品_SelectedIndexChanged(object sender, EventArgs e)
        {
            refresh_上级商品信息();
        }

        /// <summary>An existing parent (ID above 0) is shown; ID 0 opens the fields for a new parent goods.</summary>
        private void refresh_上级商品信息()
        {
            int id = ConvertObjectToInt(GetListControlSelectedValue(this.cb_选择上级商品));
            // An ID of 0 or below leaves _oGoods_上级商品 null, which later makes save_合并比例 create a
            // new parent and check_合并的商品是否启用了序列号管理 skip the parent checks.
            this._oGoods_上级商品 = id > 0 ? biz_Goods.Query_oByID(id.ToString()) : null;
            if (this._oGoods_上级商品 != null)
            {
                this.lb_规格_上级商品.Text = this._oGoods_上级商品.规格;
                this.lb_单位_上级商品.Text = this.cb_单位_上级商品.Text = this._oGoods_上级商品.单位;
                this.lb_售价_上级商品.Text = this._oGoods_上级商品.零售价.ToString("f3");
            }
            this.cb_单位_上级商品.Enabled = this.txt_规格_上级商品.Enabled = this.txt_售价_上级商品.Enabled = this.btn_编辑单位_下级商品.Enabled = id == 0;
        }

        private void txt_拆分比例_TextChanged(object sender, EventArgs e)
        {
            this.lb_拆分比例.Text = this.txt_拆分比例.Text;
            Do_计算合并后数量();
        }

        private void txt_合并数量_TextChanged(object sender, EventArgs e)
        {
            Do_计算合并后数量();
        }

        /// <summary>The merged quantity is the quantity divided by the ratio, e.g. 36 at ratio 12 gives 3.000.</summary>
        private void Do_计算合并后数量()
        {
            // Cleared first so that a zero ratio leaves the field empty instead of showing a stale
            // result.
            this.txt_合并后数量.Text = "";
            decimal ratio = Frame.DataType.strToDecimal(this.txt_拆分比例.Text);
            if (ratio != 0)
                this.txt_合并后数量.Text = (Frame.DataType.strToDecimal(this.txt_合并数量.Text) / ratio).ToString("f3");
        }

        /// <summary>Saves the parent goods (a new one when none is chosen) and the ratio; "" on success.</summary>
        private string save_合并比例()
        {
            o_Goods parent = this._oGoods_上级商品;
            if (parent == null)
            {
                // A new parent takes its name, category and pinyin from the current goods, and its
                // unit, spec and price from the form; biz_Goods.Add returns its new ID through the
                // ref argument.
                parent = new o_Goods();
                parent.品名 = this._oGoods_当前商品.品名;
                parent.单位 = this.cb_单位_上级商品.Text;
                parent.规格 = this.txt_规格_上级商品.Text;
                parent.零售价 = Frame.DataType.strToDecimal(this.txt_售价_上级商品.Text);
                parent.分类1ID = this._oGoods_当前商品.分类1ID;
                parent.分类编号 = this._oGoods_当前商品.分类编号;
                parent.拼音码 = this._oGoods_当前商品.拼音码;
                int id = 0;
                if (!biz_Goods.Add(parent, ref id))
                    return "添加上级商品失败!";
                parent.商品ID = id;
            }
            // If this parent–child pair already exists, nothing is written and "" is returned, so
            // the stored ratio is kept even when the ratio field was changed.
            if (biz_GoodsBili.Query_oByID(parent.商品ID.ToString(), this._oGoods_当前商品.商品ID.ToString()) != null)
                return "";
            o_GoodsBili bili = new o_GoodsBili();
            bili.上级ID = parent.商品ID;
            bili.下级ID = this._oGoods_当前商品.商品ID;
            bili.拆分比例 = Frame.DataType.strToDecimal(this.txt_拆分比例.Text);
            return biz_GoodsBili.Add(bili) ? "" : "添加母子级失败!!!";
        }
    }
}
