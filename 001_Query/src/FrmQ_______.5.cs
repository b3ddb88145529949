/*
 * Static helpers for the loss/overflow query form: each takes an untyped object, casts it to the
 * type it expects and forwards it to one call, so passing the wrong type throws
 * InvalidCastException.
 */
using System.Linq;
using System.Windows.Forms;
using Frame;
using Common;
using Parameters;
using DevComponents.DotNetBar;

namespace Query
{
    /// <summary>
    /// 报损报溢查询
    /// </summary>
    public partial class FrmQ_报损报溢查询 : FrmBaseFrame
    {
        internal static object ConcatParts(object parts)
        {
            // The argument must be an object array; string.Concat treats null elements as empty
            // strings.
            return string.Concat((object[])parts);
        }

        internal static object FilterSpecialChars(object text)
        {
            return CommonBiz.To_过滤特殊字符((string)text);
        }

        internal static DialogResult ShowFormDialog(object form)
        {
            // This is modal, so it blocks until the form closes.
            return ((Form)form).ShowDialog();
        }

        internal static bool IsTabSelected(object tab)
        {
            return ((TabItem)tab).IsSelected;
        }

        /// <summary>String lookup by number (PLAN.md "Hidden strings"): Frame's lookup.</summary>
        internal static string LOtWGcoDQFDcQqlyISx(int n)
        {
            return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(n);
        }
    }
}
