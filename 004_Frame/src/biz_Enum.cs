/*
 * Turns the values of an enum type into an array of position/name pairs and binds that array to a
 * ComboBoxEx. It also has helpers that count an enum's values and parse a string into a member.
 * QueryAll builds the os_Enum, DataBindings sets it as the combo's data source and selects the
 * first entry.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Windows.Forms;

namespace Frame
{
    public class biz_Enum
    {
        /// <summary>
        /// Each entry's value is its position in Enum.GetValues order, not the member's underlying
        /// value. For example, members valued 5 and 9 become entries 0 and 1. Returns null when the
        /// enum has no values.
        /// </summary>
        public static os_Enum QueryAll(Type myType)
        {
            os_Enum os_Enum = null;
            int num = Enum.GetValues(myType).Length;
            if (num > 0)
            {
                os_Enum = new os_Enum();
                os_Enum.objs = new o_Enum[num];
                for (int num2 = 0; num2 < Enum.GetValues(myType).Length; num2++)
                {
                    string display = Enum.GetValues(myType).GetValue(num2).ToString();
                    os_Enum.objs[num2] = new o_Enum(num2, display);
                }
            }
            return os_Enum;
        }

        public static int GetCount(Type myType)
        {
            int result = Enum.GetValues(myType).Length;
            return result;
        }

        /// <summary>
        /// Returns null instead of throwing when the string matches no member.
        /// </summary>
        public static object GetType(Type myType, string str_Type)
        {
            object result = null;
            try
            {
                result = Enum.Parse(myType, str_Type);
            }
            catch (Exception)
            {
            }
            return result;
        }

        public static void DataBindings(object obj, Type myType)
        {
            string text = obj.GetType().Name;
            os_Enum os_Enum;
            // Only two type names, looked up by id, are accepted, and both branches do the same
            // thing. Any other control returns without binding.
            if (text == GetText(168092))
            {
                os_Enum = QueryAll(myType);
            }
            else if (text == GetText(178770))
            {
                os_Enum = QueryAll(myType);
            }
            else
            {
                return;
            }
            ComboBoxEx comboBox = (ComboBoxEx)obj;
            if (os_Enum == null)
            {
                comboBox.DataSource = null;
                return;
            }
            comboBox.DataSource = os_Enum.objs;
            comboBox.DisplayMember = GetText(178794);
            comboBox.ValueMember = GetText(178824);
            // os_Enum is non-null only when the enum has at least one value, so index 0 exists.
            comboBox.SelectedIndex = 0;
        }

        private static string GetText(int id)
        {
            return (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
        }
    }
}
