using System;
using System.Windows.Forms;
using Parameters;

namespace Stock.OutLib
{
    // Members of the sales-slip list that its pieces and Frm_OutLib_EditX call and no piece defined (written from their callers).
    public partial class Frm_OutLib
    {
        /// <summary>Whether the slip may be taken back to unaudited: only an audited slip, and the user confirms.</summary>
        public static result_反审核检查 check_反审核(int 销售票ID)
        {
            result_反审核检查 r = new result_反审核检查();
            o_Piao_Out o = biz_Piao_Out.Query_oByID(销售票ID.ToString());
            if (o == null) { r.err = "单据不存在"; r.is_需刷新票列表 = true; return r; }
            if (o.票状态 != "销售出库") { r.result = result_反审核检查结果.无需反审核; return r; }
            if (MessageBox.Show("确定要反审核单据 " + o.票号 + " 吗？", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                r.result = result_反审核检查结果.用户取消;
                return r;
            }
            r.result = result_反审核检查结果.通过检查;
            return r;
        }

        /// <summary>"" when the audited slip can be taken back (it still exists and is audited), else why not.</summary>
        public static string get_不能反审核的原因(string 销售票ID)
        {
            o_Piao_Out o = biz_Piao_Out.Query_oByID(销售票ID);
            if (o == null) return "单据不存在";
            return o.票状态 == "销售出库" ? "" : "单据未审核";
        }

        /// <summary>Deletes an unaudited slip with its lines; "" = deleted.</summary>
        public static string do_删除票(string 销售票ID)
        {
            return Parameters.XiaoShou.销售出库.Delete_PiaoZhang_销售出库(销售票ID);
        }
    }
}
