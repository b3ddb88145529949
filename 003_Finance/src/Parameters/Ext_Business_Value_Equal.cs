/*
 * Maps a finance record type to fixed settings for a payment window: four strings and four flags.
 * The constructor picks one branch per enum value and passes all eight values to setAll, which
 * copies them into public fields for callers to read.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
namespace Parameters
{
    #region 公共付款
    public class Rule_公共付款
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]  public Rule_公共付款(enumFinanceRec IniPayType)
        {
            
            // Any type not matched by these six branches leaves every string null and every flag
            // false.
            if (IniPayType == enumFinanceRec.纯现金支出)      setAll(C运营参数.cParSystem.供应商, C运营参数.cParSystem.应付款增加, C运营参数.cParSystem.已付款金额, false, C运营参数.cParSystem.仅正数时输入正负限制, false, false, true);

            else if (IniPayType == enumFinanceRec.实购实释采购) setAll(C运营参数.cParSystem.供应商, "采购商品", "应付款", false, "仅正数", false, false, false);

            else if (IniPayType == enumFinanceRec.纯现金收入) setAll(C运营参数.cParSystem.客户, C运营参数.cParSystem.应收款增加, C运营参数.cParSystem.已收款金额, true, C运营参数.cParSystem.仅正数时输入正负限制, true, true, false);

            else if (IniPayType == enumFinanceRec.顾客短款)   setAll(C运营参数.cParSystem.客户, C运营参数.cParSystem.应收款增加, C运营参数.cParSystem.已收款金额, true, "任意", false, true, false);

            else if (IniPayType == enumFinanceRec.顾客长款)   setAll(C运营参数.cParSystem.客户, "客户多付你的款", C运营参数.cParSystem.已收款金额, false, C运营参数.cParSystem.仅正数时输入正负限制, false, false, true);

            else if (IniPayType == enumFinanceRec.实购实释退货) setAll(C运营参数.cParSystem.客户, "退货", "退货时付款", false, "仅正数", false, false, false);

            // Assigned after the branches, so the type is recorded even when no branch matched.
            thisPayType = IniPayType;
        }
        /// <summary>
        /// Argument order is string, string, string, bool, string, bool, bool, bool; the fifth
        /// argument goes to 输入正负限制, not next to the other flags.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]  private void setAll(string 顾客或供应商_, string 付款窗口标题_, string 应收付额显示文字_, bool is允许欠款_, string 输入正负限制_ , bool is允许优惠_, bool is允许0付款_, bool Is_优惠手输入_)
        {

            顾客或供应商   = 顾客或供应商_;
            付款窗口标题   = 付款窗口标题_;
            应收付额显示文字 = 应收付额显示文字_;
            is允许欠款    = is允许欠款_;
            输入正负限制 = 输入正负限制_;
            is允许优惠    = is允许优惠_;
            is允许0付款   = is允许0付款_;
            Is优惠手输入  = Is_优惠手输入_;

        }
        public enumFinanceRec thisPayType;
        public string  顾客或供应商;
        public string  付款窗口标题;
        public string  应收付额显示文字;
        public bool    is允许欠款;
        public bool    is允许优惠;
        /// <summary>
        /// Holds either a cParSystem value or a literal such as "仅正数" or "任意".
        /// </summary>
        public string  输入正负限制;
        public bool    is允许0付款;
        public bool    Is优惠手输入;
    }
    #endregion    
}
