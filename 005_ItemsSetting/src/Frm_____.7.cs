/*
 * Shows a given object as a modal dialog through a static helper on this partial form class.
 */
using System.Windows.Forms;
using Frame;
using System.Runtime.CompilerServices;
using System.Runtime;
namespace ItemsSetting
{
    public partial class Frm_提成设置 : FrmBaseFrame
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object e)
        {
            // Throws InvalidCastException unless e is a Form, then blocks until the dialog closes.
            return ((Form)e).ShowDialog();
        }
    }
}
