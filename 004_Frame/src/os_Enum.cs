/*
 * Holds the o_Enum array built by biz_Enum.QueryAll, one entry per enum value.
 */
using System.Windows.Forms;

namespace Frame
{
    public class os_Enum
    {
        public o_Enum[] objs;

        public bool isValid = false;
    }
}
