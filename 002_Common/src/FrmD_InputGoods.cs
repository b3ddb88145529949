// The goods entry dialog the goods list, the goods picker and the look-up open as Common.FrmD_InputGoods (nothing
// defined it), in the way of Common's other input dialogs: _strOperatorType says new ("新增"), copy ("复制…"),
// change ("修改…") or view ("查询…"/"查看"); OK saves 商品档案 through biz_Goods and leaves the saved goods in _oGoods.
// With chk_设置下级商品 / chk_设置上级商品 ticked the split / merge dialog follows for the saved goods.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Frame;
using Parameters;

namespace Common
{
    /// <summary>
    /// Load fills the boxes from _oGoods when one is given; OK copies them back into an o_Goods,
    /// checks it with Check_商品 and saves it. A view-type operator disables the panel and hides OK.
    /// </summary>
    public class FrmD_InputGoods : FrmBaseDialog
    {
        public o_Goods _oGoods;
        /// <summary>
        /// Tested by substring through Is, so any text containing 修改, 复制, 查询 or 查看 picks that mode;
        /// it is also put before 商品 to form the caption.
        /// </summary>
        public string _strOperatorType = "新增";
        /// <summary>
        /// Written into 分类编号 on OK; when it is empty no goods type is looked up and 分类1ID keeps its
        /// value.
        /// </summary>
        public string _GoodsTypeNumber = "";
        public string _GoodsTypeName = "";
        public CheckBox chk_设置下级商品;
        public CheckBox chk_设置上级商品;

        private System.ComponentModel.IContainer components = null;
        private Label lb_Msg;
        private Frame.MyControls.LableLine txt_分类;
        private DevComponents.DotNetBar.ButtonX btn_分类;
        private MyComboBox cb_单位;
        private MyComboBox cb_品牌;
        private CheckBox chk_是否特价商品;
        private CheckBox chk_不计算库存;
        private CheckBox chk_启用序列号;
        private CheckBox chk_已停用;
        /// <summary>
        /// Keyed by field name and filled by AddBox; the keys double as o_Goods property names,
        /// which Load and OK use by reflection.
        /// </summary>
        private readonly Dictionary<string, TextNumBox> txt = new Dictionary<string, TextNumBox>();

        /// <summary>
        /// Each name must match an o_Goods property exactly, or GetProperty returns null and the
        /// reflection calls throw.
        /// </summary>
        static readonly string[] TextFields = { "品名", "规格", "条码", "商家编码", "拼音码", "商品备注", "副单位" };
        static readonly string[] NumberFields = { "零售价", "参考售价", "默认进价", "特价", "普通限价", "最低限价", "参考价2", "参考价3", "副单位比率", "商品折扣", "积分金额", "预警下限" };

        public FrmD_InputGoods()
        {
            InitializeComponent();
        }

        bool Is(string kind) { return _strOperatorType.Contains(kind); }

        private void FrmD_InputGoods_Load(object sender, EventArgs e)
        {
            lb_Caption.Text = _strOperatorType + "商品";
            txt_分类.Text = _GoodsTypeName;
            if (_oGoods != null)
            {
                foreach (string f in TextFields)
                    txt[f].Text = Convert.ToString(typeof(o_Goods).GetProperty(f).GetValue(_oGoods, null));
                foreach (string f in NumberFields)
                    txt[f].Text = Convert.ToDecimal(typeof(o_Goods).GetProperty(f).GetValue(_oGoods, null)).ToString("0.####");
                cb_单位.Text = _oGoods.单位;
                cb_品牌.Text = _oGoods.品牌;
                chk_是否特价商品.Checked = _oGoods.是否特价商品 == 1;
                chk_不计算库存.Checked = _oGoods.不计算库存 == 1;
                chk_启用序列号.Checked = _oGoods.启用序列号 == 1;
                chk_已停用.Checked = _oGoods.已停用 == 1;
                // A type number given by the caller wins over the goods' own.
                if (_GoodsTypeNumber == "")
                    _GoodsTypeNumber = _oGoods.分类编号;
                if (Is("复制"))
                {
                    // A copy must not reuse the barcode or shop code, which Check_商品 would reject
                    // as already taken.
                    txt["条码"].Text = "";
                    txt["商家编码"].Text = "";
                }
            }
            if (Is("查询") || Is("查看"))
            {
                panel_Main.Enabled = false;
                btn_Ok.Visible = false;
            }
            txt["品名"].Focus();
        }

        private void btn_分类_Click(object sender, EventArgs e)
        {
            FrmD_SelectGoodsType f = new FrmD_SelectGoodsType();
            if (f.ShowDialog() != DialogResult.OK || f._oGoodsType == null)
                return;
            _GoodsTypeNumber = f._oGoodsType.分类编号;
            _GoodsTypeName = f._GoodsTypeName;
            txt_分类.Text = _GoodsTypeName;
        }

        /// <summary>
        /// "" when the entry can be saved: a name is needed, and a barcode or shop code may belong to no other goods.
        /// </summary>
        public static string Check_商品(o_Goods goods)
        {
            if ((goods.品名 ?? "").Trim() == "")
                return "请输入品名";
            foreach (string field in new[] { "条码", "商家编码" })
            {
                string value = Convert.ToString(typeof(o_Goods).GetProperty(field).GetValue(goods, null)).Trim();
                if (value == "")
                    continue;
                // 商品ID <> the goods' own ID keeps a changed goods from clashing with its own
                // barcode or code.
                o_Goods same = biz_Goods.Query_oByCond(" where " + field + " = '" + value.Replace("'", "''") + "' and 商品ID <> " + goods.商品ID);
                if (same != null)
                    return field + "已被商品“" + same.品名 + "”使用";
            }
            return "";
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Only a change edits the loaded object in place, so its existing ID above zero takes
            // the Modify path below; new and copy start from a fresh o_Goods.
            o_Goods goods = Is("修改") && _oGoods != null ? _oGoods : new o_Goods();
            foreach (string f in TextFields)
                typeof(o_Goods).GetProperty(f).SetValue(goods, txt[f].Text.Trim(), null);
            foreach (string f in NumberFields)
                typeof(o_Goods).GetProperty(f).SetValue(goods, DataType.strToDecimal(txt[f].Text), null);
            goods.单位 = cb_单位.Text;
            goods.品牌 = cb_品牌.Text;
            goods.是否特价商品 = chk_是否特价商品.Checked ? 1 : 0;
            goods.不计算库存 = chk_不计算库存.Checked ? 1 : 0;
            goods.启用序列号 = chk_启用序列号.Checked ? 1 : 0;
            goods.已停用 = chk_已停用.Checked ? 1 : 0;
            goods.分类编号 = _GoodsTypeNumber;
            o_GoodsType type = _GoodsTypeNumber == "" ? null : biz_GoodsType.Query_oByCond("分类编号 = '" + _GoodsTypeNumber.Replace("'", "''") + "'");
            if (type != null)
                goods.分类1ID = type.分类ID;
            // Runs after the text fields are copied and trimmed, so a blank pinyin box is filled
            // from the name, upper-cased.
            if (goods.拼音码 == "")
                goods.拼音码 = My_数据转换.ShuRuMa(goods.品名).ToUpper();

            // The message label doubles as the check result: any text stops the save and stays
            // shown.
            lb_Msg.Text = Check_商品(goods);
            if (lb_Msg.Text != "")
                return;
            bool saved;
            if (goods.商品ID > 0)
                saved = biz_Goods.Modify(goods);
            else
            {
                int id = 0;
                saved = biz_Goods.Add(goods, ref id);
                // Add hands back the new ID by ref; storing it lets the caller and the split and
                // merge dialogs see the saved goods.
                goods.商品ID = id;
            }
            if (!saved)
            {
                lb_Msg.Text = "保存商品失败";
                return;
            }
            _oGoods = goods;
            // The split and merge dialogs open only after a successful save, each on the saved
            // goods, before this window closes with OK.
            if (chk_设置下级商品.Checked)
                new FrmD_拆分 { _oGoods_当前商品 = goods }.ShowDialog();
            if (chk_设置上级商品.Checked)
                new FrmD_合并 { _oGoods_当前商品 = goods }.ShowDialog();
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Checkboxes start on the row after the last field and take their captions from their
        /// names without the chk_ prefix.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_Msg = new Label();
            this.txt_分类 = new Frame.MyControls.LableLine();
            this.btn_分类 = new DevComponents.DotNetBar.ButtonX();
            this.cb_单位 = new MyComboBox();
            this.cb_品牌 = new MyComboBox();
            this.chk_是否特价商品 = new CheckBox();
            this.chk_不计算库存 = new CheckBox();
            this.chk_启用序列号 = new CheckBox();
            this.chk_已停用 = new CheckBox();
            this.chk_设置下级商品 = new CheckBox();
            this.chk_设置上级商品 = new CheckBox();
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(600, 470);
            int i = 0;
            foreach (string f in TextFields)
                AddBox(f, i++);
            LayoutHelper.Caption(this.panel_Main, new Label(), "lb_单位", "单位", 4 + (i % 2) * 290, 10 + (i / 2) * 30);
            LayoutHelper.Add(this.panel_Main, this.cb_单位, "cb_单位", 88 + (i % 2) * 290, 10 + (i / 2) * 30, 180);
            i++;
            LayoutHelper.Caption(this.panel_Main, new Label(), "lb_品牌", "品牌", 4 + (i % 2) * 290, 10 + (i / 2) * 30);
            LayoutHelper.Add(this.panel_Main, this.cb_品牌, "cb_品牌", 88 + (i % 2) * 290, 10 + (i / 2) * 30, 180);
            i++;
            this.cb_单位.ContentType = EnumContentType.SmallDoc;
            this.cb_单位.option = "计量单位";
            this.cb_品牌.ContentType = EnumContentType.SmallDoc;
            this.cb_品牌.option = "商品品牌";
            foreach (string f in NumberFields)
            {
                TextNumBox t = AddBox(f, i++);
                t.InputType = TextNumBox.enumInputType.小数;
            }
            int y = 10 + ((i + 1) / 2) * 30;
            LayoutHelper.Caption(this.panel_Main, new Label(), "lb_分类", "分类", 4, y);
            LayoutHelper.Add(this.panel_Main, this.txt_分类, "txt_分类", 88, y, 150);
            LayoutHelper.Add(this.panel_Main, this.btn_分类, "btn_分类", 242, y, 30, 23).Text = "…";
            int x = 290;
            foreach (CheckBox c in new[] { this.chk_是否特价商品, this.chk_不计算库存, this.chk_启用序列号, this.chk_已停用, this.chk_设置下级商品, this.chk_设置上级商品 })
            {
                LayoutHelper.Add(this.panel_Main, c, c == this.chk_是否特价商品 ? "chk_是否特价商品" : c == this.chk_不计算库存 ? "chk_不计算库存" : c == this.chk_启用序列号 ? "chk_启用序列号" : c == this.chk_已停用 ? "chk_已停用" : c == this.chk_设置下级商品 ? "chk_设置下级商品" : "chk_设置上级商品", x, y, 96);
                c.Text = c.Name.Substring(4);
                x += 100;
                if (x > 500) { x = 4; y += 28; }
            }
            LayoutHelper.Add(this.panel_Main, this.lb_Msg, "lb_Msg", 4, y + 30, 560).ForeColor = System.Drawing.Color.Red;
            this.btn_Ok.DialogResult = DialogResult.None;
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            this.btn_分类.Click += new EventHandler(this.btn_分类_Click);
            this.Load += new EventHandler(this.FrmD_InputGoods_Load);
            this.Name = "FrmD_InputGoods";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Two columns 290 px apart, rows 30 px apart: index 5 puts its caption at (294, 70) and
        /// its box at (378, 70).
        /// </summary>
        TextNumBox AddBox(string field, int i)
        {
            LayoutHelper.Caption(this.panel_Main, new Label(), "lb_" + field, field, 4 + (i % 2) * 290, 10 + (i / 2) * 30);
            txt[field] = LayoutHelper.Add(this.panel_Main, new TextNumBox(), "txt_" + field, 88 + (i % 2) * 290, 10 + (i / 2) * 30, 180);
            return txt[field];
        }
    }
}
