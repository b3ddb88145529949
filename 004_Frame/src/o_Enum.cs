/*
 * Holds one integer/text pair that a list control binds to through its SelectedValue and
 * DisplayMember properties.
 */
using System.Windows.Forms;

namespace Frame
{
    public class o_Enum
    {
        public int _SelectedValue;

        public string _DisplayMember = "";

        public int SelectedValue
        {
            get
            {
                return _SelectedValue;
            }
            set
            {
                _SelectedValue = value;
            }
        }

        public string DisplayMember
        {
            get
            {
                return _DisplayMember;
            }
            set
            {
                _DisplayMember = value;
            }
        }

        public o_Enum()
        {
        }

        /// <summary>
        /// biz_Enum.QueryAll passes the entry's position as value and the enum member's name as
        /// display.
        /// </summary>
        public o_Enum(int value, string display)
        {
            _SelectedValue = value;
            _DisplayMember = display;
        }
    }
}
