/*
 * Maps each finance record type to a fixed set of options: party (顾客 or 供应商), 收入 or 支出, a remark
 * text, whether the asset amount is negated, an input sign setting and a record source. The
 * constructor picks the preset by comparing the type against each enum value in turn, and setAll
 * writes all six fields at once. The fields are public and can be changed after construction.
 */
namespace Parameters
{
    /// <summary>
    /// 付款记录规则
    /// </summary>
    public class FinanceRecordRule
    {
        #region 各选项

        /// <summary>
        /// 财务记录类型
        /// </summary>
        public enumFinanceRec thisPayType;
        /// <summary>
        /// 付款记录单描述 或 收款记录单描述
        /// </summary>
        public string 顾客或供应商;
        /// <summary>
        /// 资产增或减增"收入" 或 "支出" 或 "" (非资产)
        /// </summary>
        public string 收入或支出;
        /// <summary>
        /// 备注内容 或 说明
        /// </summary>
        public string 备注内容;
        /// <summary>
        /// 资产金额是否取反
        /// </summary>
        public bool is资产金额取反;
        /// <summary>
        /// 输入正负限制
        /// </summary>
        public string 输入正负限制;

        /// <summary>
        /// 付款记录来源
        /// </summary>
        public string 付款记录来源;
        #endregion

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="IniPayType">类型</param>
        public FinanceRecordRule(enumFinanceRec IniPayType)
        {
            // The type is stored before the preset is chosen, so it is kept even when no branch
            // matches.
            thisPayType = IniPayType;

            // Every supplier type sets is资产金额取反 to true, and every customer type sets it to false.
            if (IniPayType == enumFinanceRec.供应商_采购)
            {//增
                // Purchase, sale and both opening types pass "Pt"; the return, settlement and
                // prepayment types pass "Nt".
                setAll("供应商", "支出", "采购，增加应付", true, "Pt", "销售");
            }
            else if (IniPayType == enumFinanceRec.供应商_退货)
            {//减
                setAll("供应商", "支出", "退货，减少应付", true, "Nt", "销售");
            }
            else if (IniPayType == enumFinanceRec.供应商_应付)
            {
                setAll("供应商", "支出", "付款，减少应付", true, "Nt", "应收款");
            }
            else if (IniPayType == enumFinanceRec.供应商_预付)
            {
                // Supplier prepayment is the only supplier type given 收入 rather than 支出.
                setAll("供应商", "收入", "预付款，减少应付", true, "Nt", "预收款");
            }
            //--------------
            else if (IniPayType == enumFinanceRec.顾客_销售)
            {//增
                setAll("顾客", "收入", "销售，增加应收", false, "Pt", "销售");
            }
            else if (IniPayType == enumFinanceRec.顾客_退货)
            {//减
                // The customer return remark reads 增加应收 while the input sign is "Nt".
                setAll("顾客", "收入", "退货，增加应收", false, "Nt", "销售");
            }
            else if (IniPayType == enumFinanceRec.顾客_应收)
            {
                setAll("顾客", "收入", "收款，减少应收", false, "Nt", "应收款");
            }
            else if (IniPayType == enumFinanceRec.顾客_预收)
            {
                // Both prepayment types share the source 预收款, both settlement types share 应收款, and
                // purchase, sale and return share 销售.
                setAll("顾客", "收入", "预收款，增加预收", false, "Nt", "预收款");
            }
            //--------------
            else if (IniPayType == enumFinanceRec.供应商_期初)
            {
                setAll("供应商", "支出", "供应商期初应付款", true, "Pt", "期初");
            }
            else if (IniPayType == enumFinanceRec.顾客_期初)
            {
                // An enum value that matches no branch leaves the string fields null and is资产金额取反
                // false.
                setAll("顾客", "收入", "客户期初应收款", false, "Pt", "期初");
            }

        }

        /// <summary>
        /// 选项变量赋值
        /// </summary>
        private void setAll(string 顾客或供应商_, string 收入或支出_, string 备注内容_, bool is资产金额取反_, string 输入正负限制_,string 付款记录来源_)
        {
            // All six option fields are always assigned together, so a preset never carries over
            // values from another.
            this.顾客或供应商 = 顾客或供应商_;
            this.收入或支出 = 收入或支出_;
            this.备注内容 = 备注内容_;
            this.is资产金额取反 = is资产金额取反_;
            this.输入正负限制 = 输入正负限制_;
            this.付款记录来源 = 付款记录来源_;
        }
    }

}
