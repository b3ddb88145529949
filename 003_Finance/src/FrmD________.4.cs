/*
 * Recalculates the dialog's remaining balance as the selected party's outstanding amount minus the
 * entered payment, zeroing both fields when no party is selected.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using Parameters;

namespace Finance
{
    public partial class FrmD_公共付款对话框 : Frame.FrmBaseDialog
    {
        #region <<自定义方法>>
        /// <summary>
        /// 更新剩余款
        /// </summary>
        void 更新剩余款()
        {
            if (s_Supplier == null && s_Customer == null)
            {
                dIT_剩余款.Value = 0;
                dIT_付款.Value = 0;
            }
            else
            {
                // Supplier wins when both are set; e.g. payable 500 minus payment 200 leaves 300.
                if (s_Supplier != null)
                    dIT_剩余款.Value = s_Supplier.应付额 - dIT_付款.Value;
                else
                    dIT_剩余款.Value = s_Customer.应收额 - dIT_付款.Value;
            }
        }
        #endregion

    }
}
