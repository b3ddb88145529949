/*
 * Static one-line helpers for a sales payment dialog. Each takes its inputs mostly as object,
 * casts them to the concrete type inside, and performs one operation: reading a customer field,
 * doing decimal arithmetic or comparison, handling strings, getting or setting a WinForms or
 * DotNetBar control property, showing a message box, reading or writing the registry, checking a
 * payment type, or forwarding to a Frame, Parameters or Common routine. Every helper is internal
 * static and marked NoInlining, so it stays a separate call rather than being merged into its
 * caller. None of them reads or writes instance state, so they can be called in any order. Passing
 * an argument of the wrong runtime type raises InvalidCastException at the cast inside the helper,
 * not at the call site.
 */
namespace Finance
{
    using Frame ;
    using System;
    using System.Drawing ;
    using System.Windows.Forms ;

	public partial class FrmD_销售_Pay : FrmBaseDialog
	{
        /// <summary>
        /// Calls cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.nOAxeTjz0uvuv with no arguments and discards
        /// any result it may have.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.nOAxeTjz0uvuv();
        }

        /// <summary>
        /// Reads local time, not UTC, and reads the clock again on every call, so two calls in the
        /// same operation can return different values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Returns whatever btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA gives for the index,
        /// typed as object, so callers must cast it before using it as text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetString(int index)
        {
            return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(index);
        }

        /// <summary>
        /// Wraps a constant in a call, so a caller sees the value only when the call runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            return true;
        }

        /// <summary>
        /// The false counterpart of ReturnTrue, wrapped the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            return false;
        }

        /// <summary>
        /// Casts operatorId to string before the Parameters.biz_Operator lookup, so a non-string id
        /// fails here, while a null id passes through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal GetMaxDiscountAmount(object operatorId)
        {
            return Parameters.biz_Operator.GetMaxYouHuiJinE(((string)operatorId));
        }

        /// <summary>
        /// Passes the enum straight to Common.CommonBiz.get_经营分类ID and returns its int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBusinessCategoryId(Common.Type_JingYing type)
        {
            return Common.CommonBiz.get_经营分类ID(type);
        }

        /// <summary>
        /// The == operator on two strings compares values ordinally and case-sensitively: two nulls
        /// are equal, but null and "" are not.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right)
        {
            return ((string)left) == ((string)right);
        }

        /// <summary>
        /// Hiding a container this way also hides all of its child controls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        /// <summary>
        /// The defaultValue is passed through to CommonX.LoadReg. SaveRegistryValue writes with the
        /// same section, key and name triple.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int LoadRegistryValue(object section, object key, object name, int defaultValue)
        {
            return Frame.CommonX.LoadReg(((string)section), ((string)key), ((string)name), defaultValue);
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value actually changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        /// <summary>
        /// The text is cast to string first, so a non-string argument fails before the control is
        /// touched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text)
        {
            ((Control)control).Text = ((string)text);
        }

        /// <summary>
        /// Reads 应收额. A null customer passes the cast and then throws NullReferenceException on the
        /// member access, and this holds for every o_Customer reader here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal GetCustomerReceivable(object customer)
        {
            return ((Parameters.o_Customer)customer).应收额;
        }

        /// <summary>
        /// Decimal comparison ignores scale, so 1.0m and 1.00m count as equal and this returns
        /// false for them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DecimalNotEquals(decimal left, decimal right)
        {
            return left != right;
        }

        /// <summary>
        /// String + treats null as empty, so (null, "a") gives "a" rather than throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Concat2(object first, object second)
        {
            return ((string)first) + ((string)second);
        }

        /// <summary>
        /// Reads 预收款 as a decimal, with the same null and cast behaviour as the other customer
        /// readers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal GetCustomerPrepayment(object customer)
        {
            return ((Parameters.o_Customer)customer).预收款;
        }

        /// <summary>
        /// Returns the control's Text typed as object. Pass it through StringToDecimal or
        /// TrimString to work with it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Uses the same ordinal, case-sensitive comparison as StringEquals, with the result
        /// negated.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object left, object right)
        {
            return ((string)left) != ((string)right);
        }

        /// <summary>
        /// Any null part counts as empty, e.g. ("a", null, "b") gives "ab".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Concat3(object first, object second, object third)
        {
            return ((string)first) + ((string)second) + ((string)third);
        }

        /// <summary>
        /// Returns global_Set.JiFen_ZheXian unchanged. Nothing here checks it for zero or a
        /// negative value before it is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPointsConversionRate()
        {
            return Frame.global_Set.JiFen_ZheXian;
        }

        /// <summary>
        /// Reads 积分, which is stored as a decimal, so fractional points survive.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal GetCustomerPoints(object customer)
        {
            return ((Parameters.o_Customer)customer).积分;
        }

        /// <summary>
        /// Delegates to Frame.DataType.decimal_from_obj, which decides how null or non-numeric
        /// input is converted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal DecimalFromObject(object value)
        {
            return Frame.DataType.decimal_from_obj(value);
        }

        /// <summary>
        /// Widening int to decimal is exact for every int, e.g. 100 becomes 100m.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal IntToDecimal(int value)
        {
            return value;
        }

        /// <summary>
        /// Throws DivideByZeroException when right is 0. Otherwise the result keeps decimal
        /// precision of up to 28–29 significant digits, e.g. 1m / 3m gives
        /// 0.3333333333333333333333333333.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal DecimalDivide(decimal left, decimal right)
        {
            return left / right;
        }

        /// <summary>
        /// The argument must be a string[]. Null elements count as empty strings, but a null array
        /// throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatArray(object values)
        {
            return string.Concat((string[])values);
        }

        /// <summary>
        /// Reads 默认资产分类ID as an int. Pass the result to SetSelectedValue to preselect a bound list
        /// item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCustomerDefaultAssetCategoryId(object customer)
        {
            return ((Parameters.o_Customer)customer).默认资产分类ID;
        }

        /// <summary>
        /// The value is matched against the ValueMember field of the bound items, so call this
        /// after SetDataSource and SetValueMember.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedValue(object listControl, object value)
        {
            ((ListControl)listControl).SelectedValue = value;
        }

        /// <summary>
        /// Sets AllowNegative on TextNumBox, which decides whether the box accepts a negative
        /// number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowNegative(object numBox, bool value)
        {
            ((TextNumBox)numBox).AllowNegative = value;
        }

        /// <summary>
        /// Selects the whole text, so the next keystroke replaces the current value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SelectAllText(object textBox)
        {
            ((TextBoxBase)textBox).SelectAll();
        }

        /// <summary>
        /// Returns false when the control cannot take focus, for example when it is hidden or
        /// disabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        /// <summary>
        /// KeyData includes modifier keys: Ctrl+Enter gives Keys.Control | Keys.Enter, whereas
        /// GetKeyCode gives only Keys.Enter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Keys GetKeyData(object args)
        {
            return ((KeyEventArgs)args).KeyData;
        }

        /// <summary>
        /// Raises the DotNetBar item's click as if the user had clicked it, running the same
        /// handlers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformClick(object button)
        {
            ((DevComponents.DotNetBar.PopupItemControl)button).PerformClick();
        }

        /// <summary>
        /// Delegates to Frame.DataType.strToDecimal, which decides how empty or non-numeric text is
        /// converted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal StringToDecimal(object text)
        {
            return Frame.DataType.strToDecimal(((string)text));
        }

        /// <summary>
        /// Ordinal and case-sensitive. An empty value returns true, and a null value throws
        /// ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringContains(object text, object value)
        {
            return ((string)text).Contains(((string)value));
        }

        /// <summary>
        /// Returns -1 when the character does not occur in the text, e.g. searching "12" for '.'
        /// gives -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int StringIndexOf(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }

        /// <summary>
        /// A null text throws NullReferenceException after the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int StringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// For example, ("12.345", 0, 4) gives "12.3". It throws ArgumentOutOfRangeException when
        /// startIndex plus length runs past the end of the text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Substring(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        /// <summary>
        /// Strict comparison, so equal amounts such as 5m and 5.00m give false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DecimalLessThan(decimal left, decimal right)
        {
            return left < right;
        }

        /// <summary>
        /// Blocks until the form closes. A form shown modally is not disposed when it closes, so
        /// release it afterwards, for example with DisposeObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialogForm(object form)
        {
            return ((Form)form).ShowDialog();
        }

        /// <summary>
        /// Returns false while any parent is hidden, even if this control's own Visible was set to
        /// true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetVisible(object control)
        {
            return ((Control)control).Visible;
        }

        /// <summary>
        /// Throws OverflowException if the result falls outside the decimal range.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal DecimalSubtract(decimal left, decimal right)
        {
            return left - right;
        }

        /// <summary>
        /// Shows the text with an OK button only and no caption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show(((string)text));
        }

        /// <summary>
        /// For example, 12.5m times 3m gives 37.5m. It throws OverflowException beyond the decimal
        /// range.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal DecimalMultiply(decimal left, decimal right)
        {
            return left * right;
        }

        /// <summary>
        /// Delegates to CommFun.Deal_售价按规则四舍五入. The rounding rule itself lives there, not in this
        /// helper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal RoundSalePrice(decimal value)
        {
            return Frame.CommFun.Deal_售价按规则四舍五入(value);
        }

        /// <summary>
        /// Throws OverflowException beyond the decimal range, like the other arithmetic helpers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal DecimalAdd(decimal left, decimal right)
        {
            return left + right;
        }

        /// <summary>
        /// Inclusive, so equal values of any scale, such as 2m and 2.0m, give true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DecimalLessOrEqual(decimal left, decimal right)
        {
            return left <= right;
        }

        /// <summary>
        /// True only when this control itself holds focus, not when one of its child controls does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetFocused(object control)
        {
            return ((Control)control).Focused;
        }

        /// <summary>
        /// Returns -1 when nothing is selected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSelectedIndex(object listControl)
        {
            return ((ListControl)listControl).SelectedIndex;
        }

        /// <summary>
        /// Returns the DotNetBar ComboBoxEx item collection as object. GetItemCount reads it back
        /// by casting to ComboBox.ObjectCollection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object comboBox)
        {
            return ((DevComponents.DotNetBar.Controls.ComboBoxEx)comboBox).Items;
        }

        /// <summary>
        /// Fails with InvalidCastException unless given the collection that GetComboItems returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetItemCount(object items)
        {
            return ((ComboBox.ObjectCollection)items).Count;
        }

        /// <summary>
        /// Passing -1 clears the selection. An index outside the item range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object listControl, int index)
        {
            ((ListControl)listControl).SelectedIndex = index;
        }

        /// <summary>
        /// Returns the key without modifiers, as described for GetKeyData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Keys GetKeyCode(object args)
        {
            return ((KeyEventArgs)args).KeyCode;
        }

        /// <summary>
        /// Strict comparison that, like all decimal comparisons here, ignores scale.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DecimalGreaterThan(decimal left, decimal right)
        {
            return left > right;
        }

        /// <summary>
        /// Unlike Concat3, nothing is cast: each argument goes through ToString, so ("A", 12.50m,
        /// "B") gives "A12.50B". Decimal scale is kept, the separator follows the current culture,
        /// and a null argument counts as empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatObjects3(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }

        /// <summary>
        /// Keeps scale, e.g. -3.20m becomes 3.20m.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal DecimalAbs(decimal value)
        {
            return Math.Abs(value);
        }

        /// <summary>
        /// 是否允许欠款 is returned as an int, not a bool, so callers compare it to a number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCustomerAllowsDebt(object customer)
        {
            return ((Parameters.o_Customer)customer).是否允许欠款;
        }

        /// <summary>
        /// Returns 顾客名称 typed as object. Concatenate it with the string helpers to build message
        /// text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCustomerName(object customer)
        {
            return ((Parameters.o_Customer)customer).顾客名称;
        }

        /// <summary>
        /// Inclusive comparison, so 0m compared with 0.00m gives true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DecimalGreaterOrEqual(decimal left, decimal right)
        {
            return left >= right;
        }

        /// <summary>
        /// Scale is ignored, so 10m and 10.00m are equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DecimalEquals(decimal left, decimal right)
        {
            return left == right;
        }

        /// <summary>
        /// Returns the button the user pressed, e.g. DialogResult.Yes or DialogResult.No when
        /// MessageBoxButtons.YesNo is passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(((string)text), ((string)caption), buttons, icon);
        }

        /// <summary>
        /// Returns null when nothing is selected. Pass the result through IntFromObject to get an
        /// id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedValue(object listControl)
        {
            return ((ListControl)listControl).SelectedValue;
        }

        /// <summary>
        /// Delegates to Frame.DataType.int_from_obj, which decides how null and non-numeric values
        /// map to an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IntFromObject(object value)
        {
            return Frame.DataType.int_from_obj(value);
        }

        /// <summary>
        /// Removes leading and trailing whitespace. A null text throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// Reads 顾客ID, the customer's integer key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCustomerId(object customer)
        {
            return ((Parameters.o_Customer)customer).顾客ID;
        }

        /// <summary>
        /// ToArray builds a new array, so adding to or removing from the list afterwards does not
        /// change the returned array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object PaymentListToArray(object payments)
        {
            return ((System.Collections.Generic.List<Parameters.XiaoShou.stru_销售一种收款信息>)payments).ToArray();
        }

        /// <summary>
        /// Reads the box's current Checked state. SetChecked is its setter counterpart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        /// <summary>
        /// On a form shown with ShowDialog, setting any value other than None closes the form and
        /// makes ShowDialog return that value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormDialogResult(object form, DialogResult result)
        {
            ((Form)form).DialogResult = result;
        }

        /// <summary>
        /// Reads 欠款限额 as a decimal. Nothing here compares it with an amount.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal GetCustomerDebtLimit(object customer)
        {
            return ((Parameters.o_Customer)customer).欠款限额;
        }

        /// <summary>
        /// Casts the payment to string and defers to PayMentString.Is_微信支付 for the match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsWeChatPayment(object payment)
        {
            return Parameters.PayMentString.Is_微信支付(((string)payment));
        }

        /// <summary>
        /// Casts the payment to string and defers to PayMentString.Is_支付宝支付 for the match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsAlipayPayment(object payment)
        {
            return Parameters.PayMentString.Is_支付宝支付(((string)payment));
        }

        /// <summary>
        /// Counts entries in the same List type that PaymentListToArray converts. Any other object
        /// throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPaymentListCount(object payments)
        {
            return ((System.Collections.Generic.List<Parameters.XiaoShou.stru_销售一种收款信息>)payments).Count;
        }

        /// <summary>
        /// Casts the amount and both text lines to string, then forwards them with the display type
        /// to Frame.PoleDisplayer.Display.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisplayOnPole(object amount, PoleDisplayType type, object line1, object line2)
        {
            Frame.PoleDisplayer.Display(((string)amount), type, ((string)line1), ((string)line2));
        }

        /// <summary>
        /// Works for any Exception subtype, since the cast is to the base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }

        /// <summary>
        /// Like ShowMessage, but also sets the window caption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageWithCaption(object text, object caption)
        {
            return MessageBox.Show(((string)text), ((string)caption));
        }

        /// <summary>
        /// Reads the wx_启用微信支付 flag from a Frame.MobilePayMent instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsWeChatPayEnabled(object mobilePayment)
        {
            return ((Frame.MobilePayMent)mobilePayment).wx_启用微信支付;
        }

        /// <summary>
        /// Returns the static PayMentString.to_微信支付 value typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWeChatPayText()
        {
            return Parameters.PayMentString.to_微信支付;
        }

        /// <summary>
        /// Like Concat3 with four parts: a null part counts as empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Concat4(object first, object second, object third, object fourth)
        {
            return ((string)first) + ((string)second) + ((string)third) + ((string)fourth);
        }

        /// <summary>
        /// Reads the ali_启用支付宝支付 flag from a Frame.MobilePayMent instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsAlipayEnabled(object mobilePayment)
        {
            return ((Frame.MobilePayMent)mobilePayment).ali_启用支付宝支付;
        }

        /// <summary>
        /// Returns the static PayMentString.to_支付宝支付 value typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAlipayText()
        {
            return Parameters.PayMentString.to_支付宝支付;
        }

        /// <summary>
        /// Passes the condition string and the flag to SelectByCond_销售收款对话框 on the asset database
        /// object, and returns its result typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SelectAssetsForSalePayment(object assetDb, object condition, bool flag)
        {
            return ((Parameters.db_Finance_ZiChan)assetDb).SelectByCond_销售收款对话框(((string)condition), flag);
        }

        /// <summary>
        /// The argument must be a System.Data.DataSet. Its table collection comes back as object
        /// for GetTable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTables(object dataSet)
        {
            return ((System.Data.DataSet)dataSet).Tables;
        }

        /// <summary>
        /// Reads a table by zero-based position from the collection that GetTables returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTable(object tables, int index)
        {
            return ((System.Data.DataTableCollection)tables)[index];
        }

        /// <summary>
        /// The data source must be an IList or IListSource, such as a DataTable. Set ValueMember
        /// and DisplayMember afterwards to choose the bound fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataSource(object comboBox, object dataSource)
        {
            ((ComboBox)comboBox).DataSource = dataSource;
        }

        /// <summary>
        /// Names the field that SelectedValue reads and that SetSelectedValue matches against.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetValueMember(object listControl, object member)
        {
            ((ListControl)listControl).ValueMember = ((string)member);
        }

        /// <summary>
        /// Names the field whose value is shown as each item's text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDisplayMember(object listControl, object member)
        {
            ((ListControl)listControl).DisplayMember = ((string)member);
        }

        /// <summary>
        /// Returns the fixed Color.Red. SetForeColor applies it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetRed()
        {
            return System.Drawing.Color.Red;
        }

        /// <summary>
        /// Changes only this control's text color. Child controls follow it only if they have no
        /// ForeColor of their own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object control, System.Drawing.Color color)
        {
            ((Control)control).ForeColor = color;
        }

        /// <summary>
        /// Returns the fixed Color.Black. SetForeColor applies it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetBlack()
        {
            return System.Drawing.Color.Black;
        }

        /// <summary>
        /// Passes the value and a rule string to CommFun.To_四舍五入, which decides how the rounding is
        /// done.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal RoundByRule(decimal value, object rule)
        {
            return Frame.CommFun.To_四舍五入(value, ((string)rule));
        }

        /// <summary>
        /// Returns the success flag from CommonX.SaveReg. Use the same section, key and name as
        /// LoadRegistryValue to read the value back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SaveRegistryValue(object section, object key, object name, int value)
        {
            return Frame.CommonX.SaveReg(((string)section), ((string)key), ((string)name), value);
        }

        /// <summary>
        /// Fails with InvalidCastException if the object does not implement IDisposable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((System.IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Calls the protected Dispose(bool) on another dialog instance, which is allowed because
        /// the call is made inside the same class. Passing true also releases managed resources.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object form, bool disposing)
        {
            ((FrmD_销售_Pay)form).Dispose(disposing);
        }

        /// <summary>
        /// SuspendLayout defers layout until a matching ResumeLayout. Calls are counted, so each
        /// suspend needs its own resume.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        /// <summary>
        /// Does exactly the same as SuspendControlLayout, under a second name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        /// <summary>
        /// Child controls with no font of their own take this font as well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = ((Font)font);
        }

        /// <summary>
        /// The location is relative to the parent's client area.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, System.Drawing.Point location)
        {
            ((Control)control).Location = location;
        }

        /// <summary>
        /// Sets width and height in pixels. Docking or anchoring can change them afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, System.Drawing.Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// Sets this control's position in the Tab key order among its siblings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        /// <summary>
        /// Sets the DialogResult property of a DotNetBar ButtonX.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object button, DialogResult result)
        {
            ((DevComponents.DotNetBar.ButtonX)button).DialogResult = result;
        }

        /// <summary>
        /// Each call adds one more subscription, so adding the same handler twice makes it run
        /// twice per click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += ((EventHandler)handler);
        }

        /// <summary>
        /// Returns the child collection as object for AddControl and SetChildIndex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Makes the control a child of the collection's owner and removes it from any previous
        /// parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add(((Control)control));
        }

        /// <summary>
        /// Changes the z-order: index 0 is the front and is docked last.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetChildIndex(object controls, object control, int index)
        {
            ((Control.ControlCollection)controls).SetChildIndex(((Control)control), index);
        }

        /// <summary>
        /// Returns the panel's ItemStyle. Because the helpers below can set its properties in
        /// place, ItemStyle is a reference type, so changes reach the panel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPanelStyle(object panel)
        {
            return ((DevComponents.DotNetBar.PanelEx)panel).Style;
        }

        /// <summary>
        /// Sets the horizontal alignment of the text drawn by the style.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStyleAlignment(object style, System.Drawing.StringAlignment alignment)
        {
            ((DevComponents.DotNetBar.ItemStyle)style).Alignment = alignment;
        }

        /// <summary>
        /// Returns the style's first background ColorEx. Because SetColorExColor can assign to it
        /// after the cast, ColorEx is a reference type, so edits apply to the style directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStyleBackColor1(object style)
        {
            return ((DevComponents.DotNetBar.ItemStyle)style).BackColor1;
        }

        /// <summary>
        /// Returns the fixed Color.White. SetColorExColor applies it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetWhite()
        {
            return System.Drawing.Color.White;
        }

        /// <summary>
        /// Sets a fixed color on a ColorEx such as the ones returned by the style getters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColorExColor(object colorEx, Color color)
        {
            ((DevComponents.DotNetBar.ColorEx)colorEx).Color = color;
        }

        /// <summary>
        /// Returns the second background color, which the style can use with the first to draw a
        /// gradient.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStyleBackColor2(object style)
        {
            return ((DevComponents.DotNetBar.ItemStyle)style).BackColor2;
        }

        /// <summary>
        /// Each component must be between 0 and 255, or ArgumentException is thrown. Alpha is
        /// always 255.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return System.Drawing.Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// Returns the border ColorEx, which can be changed in place like the background colors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStyleBorderColor(object style)
        {
            return ((DevComponents.DotNetBar.ItemStyle)style).BorderColor;
        }

        /// <summary>
        /// Binds the ColorEx to a part of the DotNetBar color scheme instead of a fixed color.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColorSchemePart(object colorEx, DevComponents.DotNetBar.eColorSchemePart part)
        {
            ((DevComponents.DotNetBar.ColorEx)colorEx).ColorSchemePart = part;
        }

        /// <summary>
        /// Returns the style's text ColorEx for in-place editing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStyleForeColor(object style)
        {
            return ((DevComponents.DotNetBar.ItemStyle)style).ForeColor;
        }

        /// <summary>
        /// Sets the direction in degrees used when the two background colors are drawn as a
        /// gradient.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGradientAngle(object style, int angle)
        {
            ((DevComponents.DotNetBar.ItemStyle)style).GradientAngle = angle;
        }
    }
}
