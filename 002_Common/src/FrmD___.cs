/*
 * Dialog that splits a stock product into a lower-level product of the same name at a saved or
 * entered ratio. On load, it shows the current product, its warehouse and its stock quantity, and
 * lists same-name products as split targets. An existing parent-to-child ratio preselects the
 * target and locks the ratio fields until the edit button is pressed. Changing the target product
 * reloads its spec, unit and price, and editing the quantity or the ratio recomputes the resulting
 * amount. save_拆分比例 creates the target product if it does not exist yet, then stores the ratio
 * row, and returns an empty string on success or a message otherwise.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Parameters;
using Frame;

namespace Common
{
    public partial class FrmD_拆分 : Frame.FrmBaseDialog
    {
        /// <summary>
        /// The caller must set this before showing the dialog; if it is null, Load shows a message
        /// and fills nothing.
        /// </summary>
        public o_Goods _oGoods_当前商品;
        /// <summary>
        /// Fixes the warehouse at load, but only when global_Set.LimitLibID is 0.
        /// </summary>
        public o_Lib _oLib;

        private o_GoodsBili _oGoodsBili_下级;
        private o_Goods _oGoods_下级商品;

        private bool _IsHave_进价利润查看权;
        /// <summary>
        /// When the caller sets this, Load ticks the batch checkbox.
        /// </summary>
        public o_NowLib nowLib;

        private System.ComponentModel.IContainer components;

        public FrmD_拆分()
        {
            InitializeComponent();
        }

        private void FrmD_拆分数量_Load(object sender, EventArgs e)
        {
            if (_oGoods_当前商品 == null)
            {
                MessageBox.Show("缺少 品名+规格(1|同品名规格多单位|2) 超前搜索条件");
                return;
            }

            if (nowLib != null)
                chk_指定批次.Checked = true;

            // Stores the result of the operator permission check made at load.
            _IsHave_进价利润查看权 = biz_Right.os_NowOperatorRights.HaveRight("dc5119318dbb8c9c4bac0f42ec84cb30", "0d71530c241985dbfb557cc22b52cdfa");

            #region 数据显示

            lb_品名_当前商品.Text = _oGoods_当前商品.品名;

            lb_规格_当前商品.Text = _oGoods_当前商品.规格;

            lb_单位_当前商品.Text = _oGoods_当前商品.单位;

            lb_售价_当前商品.Text = _oGoods_当前商品.零售价.ToString((string)"f3");

            lb_换算说明_下级商品.Text = string.Concat("以您输入的数量\"库存量\"为比较基数,一个库存量相当于", _oGoods_当前商品.单位, "个\"规格\"的下级商品,拆分请求的完成转换量请以下级");

            // The global warehouse limit takes precedence over _oLib; either way the combo is
            // locked and its display text is copied to the text box.
            if (global_Set.LimitLibID != 0)
            {
                cb_仓库_当前商品.SelectedValue = (object)global_Set.LimitLibID;
                txt_仓库_当前商品.Text = cb_仓库_当前商品.Text;
                cb_仓库_当前商品.Enabled = false;
            }
            else if (_oLib != null)
            {
                cb_仓库_当前商品.SelectedValue = (object)_oLib.仓库ID;
                txt_仓库_当前商品.Text = cb_仓库_当前商品.Text;
                cb_仓库_当前商品.Enabled = false;
            }

            // The selected warehouse id, together with the product id, picks the stock quantity
            // that is shown.
            int b数据库Goods_Tag_仓库 = Convert.ToInt32(cb_仓库_当前商品.SelectedValue);

            decimal 当前总数 = new db_NowLib().SelectByID_库存数量(_oGoods_当前商品.商品ID, b数据库Goods_Tag_仓库);

            txt_数量_当前商品.Text = 当前总数.ToString((string)"f3");
            #endregion

            o_Goods[] goods = CommonBiz.Get_同名商品(_oGoods_当前商品.品名, _oGoods_当前商品.商品ID);

            cb_选择下级商品.DataSource = goods;
            cb_选择下级商品.DisplayMember = "品名";
            cb_选择下级商品.ValueMember = "商品ID";

            // The last same-name product is selected by default; a saved ratio below can replace
            // this choice.
            cb_选择下级商品.SelectedIndex = cb_选择下级商品.Items.Count - 1;

            if (cb_单位_下级商品.Items.Count > 0)
                cb_单位_下级商品.SelectedIndex = cb_单位_下级商品.Items.Count - 1;

            // A saved ratio is looked up by the current product id as the parent. When
            // one exists, it overrides the default selection and locks the ratio and sub-product
            // fields until the edit button is pressed.
            _oGoodsBili_下级 = biz_GoodsBili.Query_oByCond(" where 上级ID = " + _oGoods_当前商品.商品ID.ToString());

            if (_oGoodsBili_下级 != null)
            {
                txt_拆分比例.Text = _oGoodsBili_下级.拆分比例.ToString((string)"f3");

                cb_选择下级商品.SelectedValue = (object)_oGoodsBili_下级.下级ID;

                txt_拆分比例.Enabled = cb_选择下级商品.Enabled = lb_说明_选择下级商品.Enabled = false;

                btn_编辑下级商品.Enabled = true;
            }

            refresh_下级商品信息();
        }

        private void btn_编辑下级商品_Click(object sender, EventArgs e)
        {
            txt_拆分比例.Enabled = cb_选择下级商品.Enabled = lb_说明_选择下级商品.Enabled = true;

            btn_编辑下级商品.Enabled = false;
        }

        private void FrmD_拆分_Shown(object sender, EventArgs e)
        {
            txt_拆分数量.Focus();
        }

        void refresh_下级商品信息()
        {
            // When the selected value converts to 0, there is no existing target product, so the
            // manual unit, spec and price inputs are enabled instead.
            bool 可编辑 = Convert.ToInt32(cb_选择下级商品.SelectedValue) == 0;

            if (!可编辑)
            {
                int goodsid = Convert.ToInt32(cb_选择下级商品.SelectedValue);

                _oGoods_下级商品 = biz_Goods.Query_oByID(goodsid.ToString());

                if (_oGoods_下级商品 != null)
                {
                    #region   规格

                    lb_规格_下级商品.Text = _oGoods_下级商品.规格;

                    lb_单位_下级商品.Text = lb_换算说明_下级单位.Text = _oGoods_下级商品.单位;

                    lb_售价_下级商品.Text = _oGoods_下级商品.零售价.ToString((string)"f3");
                    #endregion

                    cb_选择下级商品.SelectedValue = (object)_oGoods_下级商品.商品ID;

                    cb_单位_下级商品.Text = _oGoods_下级商品.单位;
                }
            }

            // The manual-entry controls are enabled only when 可编辑 is true, which keeps them from
            // mixing with a product loaded from the database.
            cb_单位_下级商品.Enabled = txt_规格_下级商品.Enabled = txt_售价_下级商品.Enabled = btn_编辑单位_下级商品.Enabled = 可编辑;
        }

        private void cb_选择下级商品_SelectedIndexChanged(object sender, EventArgs e)
        {
            refresh_下级商品信息();
        }

        private void txt_拆分数量_TextChanged(object sender, EventArgs e)
        {
            Do_计算拆后数量();
        }

        private void txt_拆分比例_TextChanged(object sender, EventArgs e)
        {
            // The ratio label mirrors the raw text before any parsing.
            lb_换算比例.Text = txt_拆分比例.Text;

            Do_计算拆后数量();
        }

        private void Do_计算拆后数量()
        {
            // The result is cleared first, so an empty or zero ratio leaves it blank instead of
            // showing a stale value.
            txt_拆后数量.Text = "";

            if (txt_拆分比例.Text.Trim() == "")
            {
                return;
            }

            decimal 拆分比例 = Convert.ToDecimal(txt_拆分比例.Text);

            if (拆分比例 == 0)
            {
                return;
            }

            decimal 库存比 = Convert.ToDecimal(txt_拆分数量.Text.Trim());

            // For example, a split quantity of 2 at a ratio of 12 gives 24, shown as "24.000".
            decimal e = 库存比 * 拆分比例;

            txt_拆后数量.Text = e.ToString((string)"f3");
        }

        private string save_拆分比例()
        {
            // A value that matches no product goes down the create path below, which builds the
            // target from the current product's name, category and notes plus the manually entered
            // unit, spec and price.
            int j = Convert.ToInt32(cb_选择下级商品.SelectedValue);

            o_Goods obj_dt = biz_Goods.Query_oByID(j.ToString());

            if (obj_dt == null)
            {
                obj_dt = new o_Goods();

                obj_dt.品名 = _oGoods_当前商品.品名;

                obj_dt.单位 = cb_单位_下级商品.Text;

                obj_dt.规格 = txt_规格_下级商品.Text;

                obj_dt.零售价 = Convert.ToDecimal(txt_售价_下级商品.Text);

                obj_dt.分类1ID = _oGoods_当前商品.分类1ID;

                obj_dt.商品备注 = _oGoods_当前商品.商品备注;

                string 拼音 = My_数据转换.ShuRuMa(_oGoods_当前商品.品名);

                obj_dt.拼音码 = 拼音.ToUpper();

                int r拆分比例表 = 0;

                // On success, Add returns the new product id through the ref argument, and that id
                // becomes the 下级ID of the ratio row.
                if (Parameters.biz_Goods.Add(obj_dt, ref r拆分比例表))
                {
                    obj_dt.商品ID = r拆分比例表;
                }
                else
                {
                    return (string)"添加拆分比例成功";
                }
            }

            var goodsbili = biz_GoodsBili.Query_osByCond(" where 上级ID = " + _oGoods_当前商品.商品ID.ToString());

            if (goodsbili != null)
            {
                o_GoodsBili[] bilis = goodsbili.objs;

                for (int i = 0; i < bilis.Length; i++)
                {
                    o_GoodsBili bili = bilis[i];

                    if (bili.拆分比例.ToString() != bili.下级ID.ToString())
                    {
                        return "目前拆分数量会存在小数，请手动修改拆分比例！！！";
                    }
                }
            }

            // The ratio row links the current product as the parent to the target product as the
            // child, using the ratio from the text box.
            o_GoodsBili dt_Goodsb = new o_GoodsBili();

            dt_Goodsb.上级ID = _oGoods_当前商品.商品ID;

            dt_Goodsb.下级ID = obj_dt.商品ID;

            dt_Goodsb.拆分比例 = Convert.ToDecimal(txt_拆分比例.Text);

            if (biz_GoodsBili.Add(dt_Goodsb))
            {
                // An empty string means success; any other return value is a message meant for the
                // user.
                return "";
            }
            else
            {
                return "添加母子级失败!!!";
            }
        }
    }
}
