/*
 * Turns an enum type's members into an array of index-and-name pairs and binds that array to a
 * combo box. DataBindings uses QueryAll's array as the data source, while GetCount and GetType
 * report the member count and parse a name back into a value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace service_Manage
{
    public class biz_Enum
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static os_Enum QueryAll(System.Type myType)
        {
            int len = System.Enum.GetValues(myType).Length;
            os_Enum os = null;
            if (len > 0)
            {
                os = new os_Enum();
                os.objs = new o_Enum[len];
                for (int i = 0; i < System.Enum.GetValues(myType).Length; i++)
                {
                    string valuestr = System.Enum.GetValues(myType).GetValue(i).ToString();
                    // Each pair stores the position i, not the member's numeric value, so an enum
                    // { A = 5, B = 9 } yields (0, "A") and (1, "B").
                    os.objs[i] = new o_Enum(i, valuestr);
                }
            }
            // Stays null when the enum has no members.
            return os;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetCount(System.Type myType)
        {
            int len = System.Enum.GetValues(myType).Length;
            return len;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetType(System.Type myType, string str_Type)
        {
            object t = null;
            try
            {
                // A name that fails to parse is swallowed, and the method returns null.
                t = System.Enum.Parse(myType, str_Type);
            }
            catch (Exception)
            {
            }
            return t;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DataBindings(object obj, System.Type myType)
        {
            os_Enum os = null;
            string valueMember = obj.GetType().Name.ToString();
            // Only the runtime type's short name is compared, so any other control is left
            // untouched.
            if (valueMember == GetString(25844))
            {
                os = QueryAll(myType);
                // A null array means an empty enum, so the binding is cleared.
                if (os == null)
                {
                    ((ComboBox)obj).DataSource = null;
                    return;
                }
                ((ComboBox)obj).DataSource = os.objs;
                ((ComboBox)obj).DisplayMember = GetString(25940);
                ((ComboBox)obj).ValueMember = GetString(25970);
                ((ComboBox)obj).SelectedIndex = 0;
            }
        }
        private static string GetString(int id)
        {
            return (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
        }
    }
}
