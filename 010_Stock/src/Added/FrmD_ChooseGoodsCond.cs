// FrmD_ChooseGoodsCond: the goods condition of a stocktaking batch, opened by FrmI_NewPanDian's 设定商品 button
// (no part defined it). Written from its caller: _sLibID/_sPanDianID in, _sCond (the text shown) and _sSQL (the
// condition on 商品档案 the batch is built with) out when OK.
using System;
using System.Drawing;
using System.Windows.Forms;
using Frame;

namespace Stock
{
    public class FrmD_ChooseGoodsCond : FrmBaseDialog
    {
        public string _sLibID = "";
        public string _sPanDianID = "";
        public string _sCond = "";
        public string _sSQL = "";
        private readonly TextBox txt_品名 = new TextBox();
        private readonly TextBox txt_品牌 = new TextBox();

        public FrmD_ChooseGoodsCond()
        {
            Text = lb_Caption.Text = "设定盘点商品";
            ClientSize = new Size(360, 200);
            txt_品名.Name = "txt_品名";
            txt_品牌.Name = "txt_品牌";
            Label l1 = LayoutC.At(new Label(), "label1", "品名包含:", 20, 63, 80, 20);
            Label l2 = LayoutC.At(new Label(), "label2", "品牌:", 20, 98, 80, 20);
            txt_品名.SetBounds(100, 60, 220, 23);
            txt_品牌.SetBounds(100, 95, 220, 23);
            Controls.AddRange(new Control[] { l1, txt_品名, l2, txt_品牌 });
            btn_Ok.Click += btn_Ok_Click;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            string name = txt_品名.Text.Trim(), brand = txt_品牌.Text.Trim();
            _sCond = (name == "" ? "" : "品名包含 " + name + " ") + (brand == "" ? "" : "品牌 " + brand);
            _sSQL = (name == "" ? "" : " and 品名 like '%" + name.Replace("'", "''") + "%'")
                  + (brand == "" ? "" : " and 品牌 = '" + brand.Replace("'", "''") + "'");
        }
    }
}
