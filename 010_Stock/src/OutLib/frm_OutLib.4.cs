/*
 * Reverses the audit of the sales outbound slip selected in the form: a pre-check returns a
 * result_反审核检查, whose result decides whether to stop with a message, stop with an optional list
 * refresh, or run the reversal, after which the audited list reloads.
 */
using System.Windows.Forms;
using Common;
using DevComponents.DotNetBar;
using System.Data.SqlClient;
using Frame;
using Parameters;

namespace Stock.OutLib
{
    public partial class Frm_OutLib : FrmBaseFrame
    {
        #region 反审核
        /// <summary>
        /// 反审核
        /// </summary>
        private void Obj_反审核()
        {
            result_反审核检查 k = check_反审核(选中票ID());
            if (k.result == result_反审核检查结果.检查失败)
            {
                MessageBox.Show(k.err, "提示");
                return;
            }
            // A cancelled check ends here, and the audited list reloads only if the check set
            // is_需刷新票列表.
            if (k.result == result_反审核检查结果.取消检查)
            {
                if (k.is_需刷新票列表)
                {
                    refresh_List已入库();
                }
                return;
            }
            // Reverses the chosen audited slip; on failure only message l is shown, with no refresh.
            string l = Parameters.XiaoShou.销售出库.Auditing_Trans_销售反审核(选中票ID().ToString());
            if (l != "")
            {
                MessageBox.Show(l, "提示");
                return;
            }
            refresh_List已入库();
        }
        public class result_反审核检查
        {
            public string err;
            public result_反审核检查结果 result;
            public bool is_需刷新票列表;
            /// <summary>
            /// Defaults to 检查失败 with an empty err, so a check that never sets result counts as
            /// failed.
            /// </summary>
            public result_反审核检查()
            {
                this.err = "";
                this.result = Frm_OutLib.result_反审核检查结果.检查失败;
            }
        }
        public enum result_反审核检查结果
        {
            /// <summary>
            /// 通过检查
            /// </summary>
            通过检查=2,
            /// <summary>
            /// 检查失败
            /// </summary>
            检查失败=1,
            /// <summary>
            /// 取消检查
            /// </summary>
            取消检查=0,
            用户取消=3,
            无需反审核=4
        }
        #endregion
    }
}
