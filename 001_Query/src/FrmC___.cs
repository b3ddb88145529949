/*
 * Static helpers for this form take an untyped object, cast it to a control or interface type and
 * forward one layout or initialization call, so setup code can pass components as object; another
 * helper returns a string for a number.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using Frame;

namespace Query 
{
    public partial class FrmQ_销售排行榜 : FrmBaseFrame
    {
        /// <summary>
        /// NoInlining keeps each helper a real call; the cast throws InvalidCastException unless e
        /// is a Control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object e, bool i)
        {
            ((System.Windows.Forms.Control)e).ResumeLayout(i);
        }
        /// <summary>
        /// Throws InvalidCastException if e does not implement ISupportInitialize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object e)
        {
            ((System.ComponentModel.ISupportInitialize)e).EndInit();
        }
        /// <summary>
        /// Unlike the two Control helpers, e must be a DevComponents TabControl or a subclass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeTabControlLayout(object e, bool i)
        {
            ((DevComponents.DotNetBar.TabControl)e).ResumeLayout(i);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object e)
        {
            ((System.Windows.Forms.Control)e).PerformLayout();
        }
        /// <summary>
        /// Same body as ResumeControlLayout; i is passed straight to ResumeLayout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object e, bool i)
        {
            ((System.Windows.Forms.Control)e).ResumeLayout(i);
        }

        /// <summary>String lookup by number (PLAN.md "Hidden strings"): Frame's lookup.</summary>
        internal static string DecryptString(int n)
        {
            // Returns exactly what the lookup yields for n, with no caching or checks here.
            return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(n);
        }
    }
}
