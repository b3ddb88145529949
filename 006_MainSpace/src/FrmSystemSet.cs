/*
 * Loads the saved barcode rule into the form. It reads one dictionary of stored values, builds the
 * date-format and digit-count choice lists, and selects the entries whose stored value matches. It
 * then copies the fixed text and checkbox states, and greys out the rule controls when automatic
 * generation is off.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using RightManage;
using Common;
using Frame;
namespace MainSpace
{
   public partial class FrmSystemSet : FrmBaseFrame
    {
        private const string 示例日期后缀 = "DATE_SUFFIX";
        private const string 日期格式一 = "DATE_FORMAT_1";
        private const string 日期格式二 = "DATE_FORMAT_2";
        private const string 日期格式三 = "DATE_FORMAT_3";
        private const string 固定文字去除 = "FIXED_TEXT_REMOVE";

        /// <summary>
        /// Fills the barcode-rule controls from Biz_Goods条码规则.get_商品规则() (the keys create_商品条码规则 writes) and
        /// selects the saved choices; whether codes are made at all is global_Set.is_商品条码生成.
        /// </summary>
        private void init_商品条码()
        {

            Dictionary<string,string> dic=Biz_Goods条码规则.get_商品规则();
            DateTime dt_当前 = DateTime.Now;
            // Appends the suffix constant to the current year and parses the result as a sample
            // date; Convert.ToDateTime throws FormatException if that text is not a valid date.
            DateTime dt_示例 = Convert.ToDateTime(dt_当前.Year + 示例日期后缀);
            // Each entry's Key is the sample date rendered in a format, and its Value is the
            // format string, which is what the saved rule is compared against.
            cb_日期.Items.Add(new System.Collections.DictionaryEntry(dt_示例.ToString(日期格式一), 日期格式一));
            cb_日期.Items.Add(new System.Collections.DictionaryEntry(dt_示例.ToString(日期格式二), 日期格式二));
            cb_日期.Items.Add(new System.Collections.DictionaryEntry(dt_示例.ToString(日期格式三), 日期格式三));
            for (int i = 0; i < cb_日期.Items.Count; i++)
            {
                System.Collections.DictionaryEntry de_当前 = (System.Collections.DictionaryEntry)cb_日期.Items[i];
                // Throws KeyNotFoundException if the key is absent; the loop does not break, so if
                // several entries match, the last one stays selected.
                if (de_当前.Value.ToString() == dic["是否使用日期"])
                {
                    cb_日期.SelectedItem = de_当前;
                }
            }
            // Falls back to the first format when no saved value matched.
            if (cb_日期.SelectedItem == null)
                cb_日期.SelectedIndex=0;

            // Adds 4 through 16 inclusive (13 entries); the break at 17 ends the loop long before
            // the bound of 100.
            for (int i = 4; i < 100; i++)
            {
                if (!(i <= 16))
                {
                    break;
                }
                cb_数字位数.Items.Add(new System.Collections.DictionaryEntry(i.ToString(), i.ToString()));
            }

            // Unlike the date list, this has no fallback, so a saved length outside 4 to 16 leaves
            // nothing selected.
            for (int i = 0; i < cb_数字位数.Items.Count; i++)
            {
                System.Collections.DictionaryEntry de_当前 = (System.Collections.DictionaryEntry)cb_数字位数.Items[i];
                if (de_当前.Value.ToString() == dic["是否使用自动生成长度"])
                {
                    cb_数字位数.SelectedItem = de_当前;
                }
            }

            // Removes every occurrence of the constant from the stored text before showing it.
            txt_固定文字.Text=dic["是否使用固定文字"].Replace(固定文字去除, "");
            // Accepts "True" or "False" in any letter case; other text throws FormatException.
            chk_日期文字.Checked=Convert.ToBoolean(dic["是否选中日期文字"]);
            chk_固定数字或字母.Checked=Convert.ToBoolean(dic["是否选中固定文字"]);
            cb_商品自动生成条码.Checked=global_Set.is_商品条码生成;
            // This only disables the controls; nothing in this method enables them again.
            if (!cb_商品自动生成条码.Checked)
            {
                chk_日期文字.Enabled=false;
                chk_固定数字或字母.Enabled=false;
                cb_日期.Enabled=false;
                txt_固定文字.Enabled=false;
                cb_数字位数.Enabled=false;
                label22.Enabled=false;
            }
        }
    }
}
