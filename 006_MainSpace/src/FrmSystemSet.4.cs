/*
 * Static helpers for the system-settings form: they wrap control properties, string, date and
 * boolean conversions, message boxes, a few database and business calls, and reads and writes of
 * settings held on global_Set. Each helper is a single pass-through statement with no checks of
 * its own, so any error comes from the wrapped member. Every getter in the read region has a
 * matching setter in the write region; the barcode-rule setter is the only setter without a
 * getter. The setters only assign values, and SaveAllServerSetting is a separate call that returns
 * its own bool.
 */
using System;
using System.Windows.Forms;
using Frame.Database;
using Frame;
using Parameters;

namespace MainSpace
{
 public partial class FrmSystemSet : FrmBaseFrame   // 系统参数设置窗口
 {
  #region 控件操作

        /// <summary>
        /// Setting true on a control whose parent is hidden still leaves it off screen, and reading
        /// Visible then returns false.
        /// </summary>
        internal static void SetControlVisible(Control control, bool visible)
        {
            control.Visible = visible;
        }

        /// <summary>
        /// Disabling a container also disables its child controls, whatever their own Enabled
        /// value.
        /// </summary>
        internal static void SetControlEnabled(Control control, bool enabled)
        {
            control.Enabled = enabled;
        }

        /// <summary>
        /// WinForms raises TextChanged only when the new text differs, so handlers on this control
        /// may run while settings are being loaded.
        /// </summary>
        internal static void SetControlText(Control control, string text)
        {
            control.Text = text;
        }

        internal static string GetControlText(Control control)
        {
            return control.Text;
        }

        internal static void SetIntegerInputValue(DevComponents.Editors.IntegerInput input, int value)
        {
            input.Value = value;
        }

        internal static int GetIntegerInputValue(DevComponents.Editors.IntegerInput input)
        {
            return input.Value;
        }

        /// <summary>
        /// -1 clears the selection; any other value outside 0..count-1 throws
        /// ArgumentOutOfRangeException. A change fires SelectedIndexChanged.
        /// </summary>
        internal static void SetSelectedIndex(ListControl list, int index)
        {
            list.SelectedIndex = index;
        }

        /// <summary>
        /// Returns -1 when nothing is selected, so check for it before using the value as an index.
        /// </summary>
        internal static int GetSelectedIndex(ListControl list)
        {
            return list.SelectedIndex;
        }

        internal static void SetSelectedValue(ListControl list, object value)
        {
            list.SelectedValue = value;
        }

        internal static object GetSelectedValue(ListControl list)
        {
            return list.SelectedValue;
        }

        internal static void SetSelectedItem(ComboBox comboBox, object item)
        {
            comboBox.SelectedItem = item;
        }

        internal static object GetSelectedItem(ComboBox comboBox)
        {
            return comboBox.SelectedItem;
        }

        /// <summary>
        /// CheckedChanged fires only when the value actually flips, so setting a box to its current
        /// state runs no handlers.
        /// </summary>
        internal static void SetChecked(CheckBox checkBox, bool isChecked)
        {
            checkBox.Checked = isChecked;
        }

        internal static bool IsChecked(CheckBox checkBox)
        {
            return checkBox.Checked;
        }

        /// <summary>
        /// Returns the control's own live Items collection, so items added through AddItem appear
        /// in the drop-down at once.
        /// </summary>
        internal static ComboBox.ObjectCollection GetComboBoxExItems(DevComponents.DotNetBar.Controls.ComboBoxEx comboBox)
        {
            return comboBox.Items;
        }

        /// <summary>
        /// Returns the new item's position. For example, the first add to an empty list returns 0
        /// and the count becomes 1. On a sorted combo box the position follows the sort order, not
        /// the order of insertion.
        /// </summary>
        internal static int AddItem(ComboBox.ObjectCollection items, object item)
        {
            return items.Add(item);
        }

        /// <summary>
        /// The index must be in 0..count-1; passing the count itself throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetItem(ComboBox.ObjectCollection items, int index)
        {
            return items[index];
        }

        internal static int GetItemCount(ComboBox.ObjectCollection items)
        {
            return items.Count;
        }

  #endregion

  #region 字符串与转换

        /// <summary>
        /// Uses the string == operator, which compares ordinally and is case-sensitive: ("A","a")
        /// is false and (null,null) is true.
        /// </summary>
        internal static bool StringEquals(string left, string right)
        {
            return left == right;
        }

        internal static bool StringNotEquals(string left, string right)
        {
            return left != right;
        }

        /// <summary>
        /// Removes whitespace at both ends; a null argument throws NullReferenceException.
        /// </summary>
        internal static string TrimText(string text)
        {
            return text.Trim();
        }

        /// <summary>
        /// Replaces every match, so ("1,000", ",", "") gives "1000". An empty oldValue throws
        /// ArgumentException and a null one throws ArgumentNullException.
        /// </summary>
        internal static string ReplaceText(string text, string oldValue, string newValue)
        {
            return text.Replace(oldValue, newValue);
        }

        /// <summary>
        /// string.Concat treats a null argument as empty, so (null, 5) gives "5".
        /// </summary>
        internal static string ConcatObjects(object first, object second)
        {
            return string.Concat(first, second);
        }

        internal static string ConcatStrings(string first, string second)
        {
            return string.Concat(first, second);
        }

        /// <summary>
        /// Null entries in the array add nothing: {"a", null, "b"} gives "ab".
        /// </summary>
        internal static string ConcatAll(string[] parts)
        {
            return string.Concat(parts);
        }

        /// <summary>
        /// Local time, not UTC, so values taken from it depend on the machine's time zone.
        /// </summary>
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Parses with the current culture and throws FormatException on text it cannot read.
        /// </summary>
        internal static DateTime ParseDate(string text)
        {
            return DateTime.Parse(text);
        }

        /// <summary>
        /// Accepts only "True" or "False", in any letter case and with surrounding whitespace
        /// allowed; "1" or an empty string throws FormatException.
        /// </summary>
        internal static bool ParseBool(string text)
        {
            return bool.Parse(text);
        }

        internal static int ObjectToInt(object value)
        {
            return Frame.DataType.int_from_obj(value);
        }

        internal static int StrToInt(string text)
        {
            return Frame.DataType.strToInt(text);
        }

  #endregion

  #region 消息与数据库

        /// <summary>
        /// A modal box with only an OK button; it blocks until the user closes it.
        /// </summary>
        internal static DialogResult ShowMessage(string text)
        {
            return MessageBox.Show(text);
        }

        /// <summary>
        /// Returns the button the user clicked, so the caller compares the result, for example with
        /// DialogResult.Yes, before continuing.
        /// </summary>
        internal static DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Typed as object, so callers must cast the result before using it.
        /// </summary>
        internal static object GetDbFunction()
        {
            return base_db.dbFunction;
        }

        /// <summary>
        /// Only starts the transaction; nothing in this class commits or rolls it back, so the
        /// caller owns ending it on both the success and the failure path.
        /// </summary>
        internal static void BeginTransaction(DBConnect db)
        {
            db.BeginTransaction();
        }

        /// <summary>
        /// Passes the bool result through unchanged.
        /// </summary>
        internal static bool CheckOtherComputerLogin()
        {
            return Parameters.biz_ComputerLogin.Check_非本机的登录();
        }

        internal static bool ConvertMoreCode()
        {
            return Parameters.biz_Goods.toConvertMoreCode();
        }

        /// <summary>
        /// The three strings and two flags are passed on in the same order; the result comes back
        /// as object.
        /// </summary>
        internal static object CreateBarcodeRule(string first, string second, string third, bool firstFlag, bool secondFlag)
        {
            return Common.Biz_Goods条码规则.create_商品条码规则(first, second, third, firstFlag, secondFlag);
        }

        /// <summary>
        /// The only helper here that returns a save result; the setters below do not call it.
        /// </summary>
        internal static bool SaveAllServerSetting()
        {
            return global_Set.SaveAll_ServerSetting();
        }

  #endregion

  #region 成本核算

        /// <summary>
        /// The first conversion takes no argument, while the other two pass their bool through; all
        /// three results come back as object.
        /// </summary>
        internal static object GetCostAccountingSpecific()
        {
            return Parameters.ShangPin.成本核算.Convert_平均加权_To_个别计价法();
        }

        internal static object GetCostAccountingAverage(bool value)
        {
            return Parameters.ShangPin.成本核算.Convert_个别计价法_To_平均加权(value);
        }

        internal static object GetCostAccountingNoSupplier(bool value)
        {
            return Parameters.ShangPin.成本核算.Convert_不区分供应商(value);
        }

  #endregion

  #region 读取参数

        /// <summary>
        /// Each getter reads the shared global_Set member at call time with no caching, so a value
        /// changed elsewhere shows on the next read.
        /// </summary>
        internal static int GetJiFenJinE()
        {
            return global_Set.JiFen_JinE;
        }

        internal static int GetJiFenZheXian()
        {
            return global_Set.JiFen_ZheXian;
        }

        internal static int GetJiFenXiaoShu()
        {
            return global_Set.JiFen_XiaoShu;
        }

        internal static bool GetAllowSpecialPricePoints()
        {
            return global_Set.Allow特价商品积分;
        }

        internal static bool GetAllowNegativeStock()
        {
            return global_Set.Allow产生负库存;
        }

        internal static string GetCostAccounting()
        {
            return global_Set.str_成本核算;
        }

        internal static bool GetStockBySupplier()
        {
            return global_Set.Is_启用库存区分供应商;
        }

        internal static bool GetShowOpeningPage()
        {
            return global_Set.is_显示期初建账页;
        }

        /// <summary>
        /// Returns a string, not a bool, so callers compare text.
        /// </summary>
        internal static string GetSubUnit()
        {
            return global_Set.Is_启用副单位;
        }

        internal static bool GetAutoComputeMainUnitQuantity()
        {
            return global_Set.Is_自动计算主单位数量;
        }

        /// <summary>
        /// An int, unlike the bool flags around it.
        /// </summary>
        internal static int GetUseMultiCode()
        {
            return global_Set.UseMultiCode;
        }

        internal static bool GetBarcodeContains()
        {
            return global_Set.is_启用条码包含功能;
        }

        internal static bool GetPrintMustCheck()
        {
            return global_Set.isPrintMustCheck;
        }

        internal static int GetDaysBeforeClearZeroStock()
        {
            return global_Set.i几天后清空0库存;
        }

        internal static int GetCustomerSupplierDisplayCount()
        {
            return global_Set.i顾客供应商显示数量;
        }

        internal static bool GetUseExpiryDate()
        {
            return global_Set.Is_启用有效期;
        }

        internal static int GetNearExpiryDays()
        {
            return global_Set.i商品近效期天数;
        }

        internal static bool GetUseGoodsProperty()
        {
            return global_Set._Is_使用商品属性;
        }

        internal static bool GetForceCardSelectCustomer()
        {
            return global_Set.Is_强制刷卡选顾客;
        }

        internal static string GetBackupPath()
        {
            return global_Set.DB_备份路径;
        }

        internal static string GetPrintCompanyName()
        {
            return global_Set.printCompanyName;
        }

        internal static string GetDailyReportPhone()
        {
            return global_Set.str_每日一报手机号;
        }

        internal static int GetNoReturnAfterDays()
        {
            return global_Set.i销售几天后不能退货;
        }

        internal static int GetLimitLibID()
        {
            return global_Set.LimitLibID;
        }

        internal static bool GetChainMode()
        {
            return global_Set.is_连锁模式;
        }

        internal static bool GetSelectSellPrice()
        {
            return global_Set.isSelectSellPrice;
        }

        internal static bool GetCheckOversizedValues()
        {
            return global_Set.is_检测数值过大的错误;
        }

        internal static bool GetCustomPoints()
        {
            return global_Set.is_启用顾客积分自定义;
        }

        internal static bool GetLockCostPriceOnStockIn()
        {
            return global_Set.Is_入库窗口禁止修改成本价;
        }

        /// <summary>
        /// String-typed like the rounding, scheme, discount and duplicate-check values below, so
        /// any comparison is a text comparison.
        /// </summary>
        internal static string GetStockInPriceInputType()
        {
            return global_Set.type_入库价格输入;
        }

        internal static string GetPriceRoundingRule()
        {
            return global_Set.str_售价进位规则;
        }

        internal static string GetPriceRoundingUnit()
        {
            return global_Set.str_售价取整单位;
        }

        internal static string GetPriceScheme()
        {
            return global_Set.is_售价方案;
        }

        internal static string GetDiscountRule()
        {
            return global_Set.str_折扣规则;
        }

        internal static string GetDuplicateGoodsCheck()
        {
            return global_Set.str_商品重复检测;
        }

        internal static bool GetGenerateBarcode()
        {
            return global_Set.is_商品条码生成;
        }

  #endregion

  #region 写入参数

        /// <summary>
        /// Each setter is one assignment to shared global_Set state with no range or null check,
        /// and any code that reads it afterwards sees the new value.
        /// </summary>
        internal static void SetCostAccounting(string value)
        {
            global_Set.str_成本核算 = value;
        }

        internal static void SetStockBySupplier(bool value)
        {
            global_Set.Is_启用库存区分供应商 = value;
        }

        /// <summary>
        /// No range check is made on these int values, so zero or a negative number is stored as
        /// given.
        /// </summary>
        internal static void SetJiFenJinE(int value)
        {
            global_Set.JiFen_JinE = value;
        }

        internal static void SetJiFenXiaoShu(int value)
        {
            global_Set.JiFen_XiaoShu = value;
        }

        internal static void SetJiFenZheXian(int value)
        {
            global_Set.JiFen_ZheXian = value;
        }

        internal static void SetAllowSpecialPricePoints(bool value)
        {
            global_Set.Allow特价商品积分 = value;
        }

        internal static void SetAllowNegativeStock(bool value)
        {
            global_Set.Allow产生负库存 = value;
        }

        internal static void SetPrintMustCheck(bool value)
        {
            global_Set.isPrintMustCheck = value;
        }

        /// <summary>
        /// Takes a string to match the string-typed getter above.
        /// </summary>
        internal static void SetSubUnit(string value)
        {
            global_Set.Is_启用副单位 = value;
        }

        internal static void SetAutoComputeMainUnitQuantity(bool value)
        {
            global_Set.Is_自动计算主单位数量 = value;
        }

        internal static void SetUseMultiCode(int value)
        {
            global_Set.UseMultiCode = value;
        }

        internal static void SetBarcodeContains(bool value)
        {
            global_Set.is_启用条码包含功能 = value;
        }

        internal static void SetDaysBeforeClearZeroStock(int value)
        {
            global_Set.i几天后清空0库存 = value;
        }

        internal static void SetCustomerSupplierDisplayCount(int value)
        {
            global_Set.i顾客供应商显示数量 = value;
        }

        internal static void SetUseGoodsProperty(bool value)
        {
            global_Set._Is_使用商品属性 = value;
        }

        internal static void SetForceCardSelectCustomer(bool value)
        {
            global_Set.Is_强制刷卡选顾客 = value;
        }

        /// <summary>
        /// Stores the path text as given; the value is not trimmed here, so TrimText must be
        /// applied first if that is needed.
        /// </summary>
        internal static void SetBackupPath(string value)
        {
            global_Set.DB_备份路径 = value;
        }

        internal static void SetDailyReportPhone(string value)
        {
            global_Set.str_每日一报手机号 = value;
        }

        internal static void SetNoReturnAfterDays(int value)
        {
            global_Set.i销售几天后不能退货 = value;
        }

        internal static void SetShowOpeningPage(bool value)
        {
            global_Set.is_显示期初建账页 = value;
        }

        internal static void SetPrintCompanyName(string value)
        {
            global_Set.printCompanyName = value;
        }

        internal static void SetUseExpiryDate(bool value)
        {
            global_Set.Is_启用有效期 = value;
        }

        internal static void SetNearExpiryDays(int value)
        {
            global_Set.i商品近效期天数 = value;
        }

        internal static void SetCustomPoints(bool value)
        {
            global_Set.is_启用顾客积分自定义 = value;
        }

        internal static void SetPriceRoundingRule(string value)
        {
            global_Set.str_售价进位规则 = value;
        }

        internal static void SetPriceRoundingUnit(string value)
        {
            global_Set.str_售价取整单位 = value;
        }

        internal static void SetDuplicateGoodsCheck(string value)
        {
            global_Set.str_商品重复检测 = value;
        }

        /// <summary>
        /// Stores the int as given.
        /// </summary>
        internal static void SetLimitLibID(int value)
        {
            global_Set.LimitLibID = value;
        }

        internal static void SetChainMode(bool value)
        {
            global_Set.is_连锁模式 = value;
        }

        internal static void SetLockCostPriceOnStockIn(bool value)
        {
            global_Set.Is_入库窗口禁止修改成本价 = value;
        }

        internal static void SetStockInPriceInputType(string value)
        {
            global_Set.type_入库价格输入 = value;
        }

        internal static void SetPriceScheme(string value)
        {
            global_Set.is_售价方案 = value;
        }

        internal static void SetDiscountRule(string value)
        {
            global_Set.str_折扣规则 = value;
        }

        internal static void SetSelectSellPrice(bool value)
        {
            global_Set.isSelectSellPrice = value;
        }

        internal static void SetCheckOversizedValues(bool value)
        {
            global_Set.is_检测数值过大的错误 = value;
        }

        /// <summary>
        /// The only setter without a matching getter in this class.
        /// </summary>
        internal static void SetBarcodeRule(string value)
        {
            global_Set.str_商品条码生成规则 = value;
        }

        /// <summary>
        /// Pairs with GetGenerateBarcode, which reads the same member back.
        /// </summary>
        internal static void SetGenerateBarcode(bool value)
        {
            global_Set.is_商品条码生成 = value;
        }

  #endregion
 }
}
