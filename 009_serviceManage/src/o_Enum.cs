/*
 * Holds one int value and its display text, in the shape list controls bind to through their
 * SelectedValue and DisplayMember properties.
 */
namespace service_Manage
{
    public class o_Enum
    {
        public int _SelectedValue;
        /// <summary>
        /// Starts as "", so the label is not null unless it is set to null.
        /// </summary>
        public string _DisplayMember = "";

        public int SelectedValue
        {
            get { return _SelectedValue; }
            set { _SelectedValue = value; }
        }

        public string DisplayMember
        {
            get { return _DisplayMember; }
            set { _DisplayMember = value; }
        }

        public o_Enum()
        {
        }

        public o_Enum(int value, string display)
        {
            _SelectedValue = value;
            _DisplayMember = display;
        }
    }
}
