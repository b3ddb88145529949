using System;
using System.Windows.Forms;
using Parameters;

namespace Stock
{
    /// <summary>
    /// Picking serials of one goods in one warehouse from stock (table 序列号管理), at most _deci_商品数量 of them; the ones in
    /// _str_不显示序列号 (already on other lines) are left out. OK returns them in _str_序列号s.
    /// </summary>
    public class FrmD_SelectSerial : FrmD_SerialBase
    {
        public string _str_序列号s = "";
        public string _str_不显示序列号 = "";
        public int _int_商品ID;
        public int _int_仓库ID;
        public decimal _deci_商品数量;
        public decimal _deci_进价;

        public FrmD_SelectSerial()
        {
            txt_输入.Visible = false;
            this.Load += delegate
            {
                lb_提示.Text = "请选择 " + _deci_商品数量.ToString("0.##") + " 个序列号";
                string cond = "商品ID=" + _int_商品ID + (_int_仓库ID > 0 ? " and 仓库ID=" + _int_仓库ID : "");
                os_NowLib_serial os = biz_NowLib_serial.Query_osByCond(cond);
                string 不显示 = "," + string.Join(",", Split(_str_不显示序列号)) + ",";
                string 已选 = "," + string.Join(",", Split(_str_序列号s)) + ",";
                if (os != null)
                    foreach (o_NowLib_serial o in os.objs)
                        if (!不显示.Contains("," + o.序列号 + ",")) lst_序列号.Items.Add(o.序列号, 已选.Contains("," + o.序列号 + ","));
            };
            btn_Ok.Click += delegate
            {
                if (lst_序列号.CheckedItems.Count > Math.Abs(_deci_商品数量))
                {
                    MessageBox.Show("选择的序列号多于商品数量", "提示");
                    return;
                }
                _str_序列号s = Join(lst_序列号.CheckedItems);
                DialogResult = DialogResult.OK;
            };
        }
    }
}
