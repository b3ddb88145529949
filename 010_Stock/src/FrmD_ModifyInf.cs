using System;
using System.Drawing;
using System.Windows.Forms;

namespace Stock
{
    /// <summary>
    /// Changing one value of a POS line, a quantity or a price (written from the POS window's calls; no part defined it):
    /// shows _strTitle, _strInfName / _strInfValue and an input named _strName holding _sReturnText; OK returns the
    /// typed value in _sReturnText (a number when _IsInputDecimal). A price below the purchase price or the ordinary
    /// limit needs the right to sell under it (_IsHave_低于进价销售权 / _IsHave_低于普通限价销售权).
    /// </summary>
    public class FrmD_ModifyInf : Form
    {
        public bool _IsInputDecimal;
        public string _strInfName = "", _strInfValue = "", _strName = "", _strTitle = "", _str_ModifyType = "", _sReturnText = "", _状态 = "";
        public bool _is_赠品, _is_不计算库存, _IsHave_低于进价销售权, _IsHave_低于普通限价销售权;
        public decimal _str_零售价, _d_进价, _d_普通限价, _d_最低限价;

        private readonly Label lb_信息 = new Label(), lb_名称 = new Label();
        private readonly TextBox txt_值 = new TextBox();

        public FrmD_ModifyInf()
        {
            this.ClientSize = new Size(380, 150);
            this.StartPosition = FormStartPosition.CenterParent;
            lb_信息.SetBounds(10, 10, 360, 40);
            lb_名称.SetBounds(10, 60, 100, 24);
            txt_值.SetBounds(110, 58, 260, 24);
            Button ok = new Button { Text = "确定" };
            ok.SetBounds(190, 110, 85, 28);
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(285, 110, 85, 28);
            this.Controls.AddRange(new Control[] { lb_信息, lb_名称, txt_值, ok, cancel });
            this.AcceptButton = ok;
            this.CancelButton = cancel;
            this.Load += delegate
            {
                this.Text = _strTitle;
                lb_信息.Text = _strInfName + "\r\n" + _strInfValue;
                lb_名称.Text = _strName;
                txt_值.Text = _sReturnText;
                txt_值.SelectAll();
            };
            ok.Click += delegate
            {
                decimal d = 0;
                if (_IsInputDecimal && !decimal.TryParse(txt_值.Text, out d)) { MessageBox.Show("请输入数字", "提示"); return; }
                if (_IsInputDecimal && _d_进价 > 0 && d < _d_进价 && !_is_赠品 && !_IsHave_低于进价销售权) { MessageBox.Show("没有低于进价销售的权限", "提示"); return; }
                if (_IsInputDecimal && _d_普通限价 > 0 && d < _d_普通限价 && !_is_赠品 && !_IsHave_低于普通限价销售权 && _str_ModifyType != "dgvc_销售数量") { MessageBox.Show("没有低于普通限价销售的权限", "提示"); return; }
                _sReturnText = txt_值.Text.Trim();
                DialogResult = DialogResult.OK;
            };
        }
    }
}
