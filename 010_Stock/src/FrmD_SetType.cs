using System;
using System.Drawing;
using System.Windows.Forms;
using Parameters;

namespace Stock
{
    /// <summary>
    /// Choosing which price of the goods the whole slip sells at (written from its callers in the sales-slip windows; no
    /// part defined it): OK returns the choice in _type_销售价格; Get单价 gives that price of one goods.
    /// </summary>
    public class FrmD_SetType : Form
    {
        public enum Type_销售价格 { 零售价, 参考售价, 参考价2, 参考价3, 普通限价, 最低限价, 特价 }

        public Type_销售价格 _type_销售价格 = Type_销售价格.零售价;
        private readonly ListBox lst_价格 = new ListBox();

        public FrmD_SetType()
        {
            this.Text = "选择销售价格";
            this.ClientSize = new Size(220, 230);
            this.StartPosition = FormStartPosition.CenterParent;
            lst_价格.SetBounds(10, 10, 200, 170);
            foreach (string n in Enum.GetNames(typeof(Type_销售价格))) lst_价格.Items.Add(n);
            lst_价格.SelectedIndex = 0;
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            ok.SetBounds(30, 190, 80, 28);
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(120, 190, 80, 28);
            this.Controls.AddRange(new Control[] { lst_价格, ok, cancel });
            this.AcceptButton = ok;
            this.CancelButton = cancel;
            this.FormClosing += delegate { _type_销售价格 = (Type_销售价格)lst_价格.SelectedIndex; };
        }

        public decimal Get单价(Type_销售价格 type, o_Goods o)
        {
            switch (type)
            {
                case Type_销售价格.参考售价: return o.参考售价;
                case Type_销售价格.参考价2: return o.参考价2;
                case Type_销售价格.参考价3: return o.参考价3;
                case Type_销售价格.普通限价: return o.普通限价;
                case Type_销售价格.最低限价: return o.最低限价;
                case Type_销售价格.特价: return o.特价;
                default: return o.零售价;
            }
        }
    }
}
