/*
 * Static helpers, each of which casts a plain object target to a WinForms, ComponentModel or
 * DotNetBar type and does exactly one thing to it: sets a property, subscribes an event handler,
 * or makes a layout or initialization call. They hold no state, so the caller supplies both the
 * target and the value on every call. A target of the wrong type fails with an
 * InvalidCastException at the cast, and a null target fails with a NullReferenceException at the
 * member access. Together they cover the form's setup: sizing, MDI and key-preview flags, naming,
 * form and worker events, and ending initialization and suspended layout.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;
using Timer = System.Windows.Forms.Timer;

#endregion

namespace MainSpace
{
    /// <summary>
    /// غلاف شاشة العمل
    /// </summary>
    public partial class MainForm : Office2007Form, IInterAction
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this body into its caller, so every helper here
        /// stays its own call frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonTextAlignment(object e, DevComponents.DotNetBar.eButtonTextAlignment o)
        {
            ((DevComponents.DotNetBar.ButtonX)e).TextAlignment = o;
        }
        /// <summary>
        /// The string cast lets a null o pass unchanged, so only a non-string value fails at the
        /// cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonTooltip(object e, object o)
        {
            ((DevComponents.DotNetBar.ButtonX)e).Tooltip = (string)o;
        }
        /// <summary>
        /// The int is assigned as given, with no range check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBalloonAutoCloseTimeOut(object e, int o)
        {
            ((DevComponents.DotNetBar.BalloonTip)e).AutoCloseTimeOut = o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBalloonShowCloseButton(object e, bool o)
        {
            ((DevComponents.DotNetBar.BalloonTip)e).ShowCloseButton = o;
        }
        /// <summary>
        /// o must be a DoWorkEventHandler or the cast fails before subscribing. Each call adds one
        /// more subscription, so passing the same handler twice makes it run twice per run of the
        /// worker.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDoWorkHandler(object e, object o)
        {
            ((System.ComponentModel.BackgroundWorker)e).DoWork += (System.ComponentModel.DoWorkEventHandler)o;
        }
        /// <summary>
        /// This follows the same rule as AddDoWorkHandler, but o must be a
        /// RunWorkerCompletedEventHandler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRunWorkerCompletedHandler(object e, object o)
        {
            ((System.ComponentModel.BackgroundWorker)e).RunWorkerCompleted += (System.ComponentModel.RunWorkerCompletedEventHandler)o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleBaseSize(object e, System.Drawing.Size o)
        {
            ((System.Windows.Forms.Form)e).AutoScaleBaseSize = o;
        }
        /// <summary>
        /// ClientSize is the inner area, excluding the border and title bar, so the outer window
        /// ends up larger than o.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object e, System.Drawing.Size o)
        {
            ((System.Windows.Forms.Form)e).ClientSize = o;
        }
        /// <summary>
        /// True lets the form host MDI children, and MdiChildActivate only fires on such a
        /// container.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIsMdiContainer(object e, bool o)
        {
            ((System.Windows.Forms.Form)e).IsMdiContainer = o;
        }
        /// <summary>
        /// True routes key events to the form before the focused child control. This is what lets a
        /// KeyDown handler attached to the form see keys typed into its children.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetKeyPreview(object e, bool o)
        {
            ((System.Windows.Forms.Form)e).KeyPreview = o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object e, object o)
        {
            ((System.Windows.Forms.Control)e).Name = (string)o;
        }
        /// <summary>
        /// The handler gets FormClosingEventArgs, and setting its Cancel to true keeps the form
        /// open.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object e, object o)
        {
            ((System.Windows.Forms.Form)e).FormClosing += (System.Windows.Forms.FormClosingEventHandler)o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object e, object o)
        {
            ((System.Windows.Forms.Form)e).Load += (System.EventHandler)o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddMdiChildActivateHandler(object e, object o)
        {
            ((System.Windows.Forms.Form)e).MdiChildActivate += (System.EventHandler)o;
        }
        /// <summary>
        /// Shown fires on the first display of the form, after Load.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddShownHandler(object e, object o)
        {
            ((System.Windows.Forms.Form)e).Shown += (System.EventHandler)o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLocationChangedHandler(object e, object o)
        {
            ((System.Windows.Forms.Control)e).LocationChanged += (System.EventHandler)o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSizeChangedHandler(object e, object o)
        {
            ((System.Windows.Forms.Control)e).SizeChanged += (System.EventHandler)o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddKeyDownHandler(object e, object o)
        {
            ((System.Windows.Forms.Control)e).KeyDown += (System.Windows.Forms.KeyEventHandler)o;
        }
        /// <summary>
        /// Passing false resumes layout without running it at once. A following
        /// PerformControlLayout call then applies the pending layout in one pass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object e, bool o)
        {
            ((System.Windows.Forms.Control)e).ResumeLayout(o);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object e)
        {
            ((System.Windows.Forms.Control)e).PerformLayout();
        }
        /// <summary>
        /// This is the closing half of the ISupportInitialize BeginInit/EndInit bracket. It fails
        /// at the cast for a component that does not implement that interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object e)
        {
            ((System.ComponentModel.ISupportInitialize)e).EndInit();
        }
        /// <summary>
        /// The cast is to Control, not Form, so any control is accepted here, just as in
        /// ResumeControlLayout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object e, bool o)
        {
            ((System.Windows.Forms.Control)e).ResumeLayout(o);
        }
        /// <summary>
        /// This forces a layout pass on the target and is normally called after
        /// ResumeFormLayout(false).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformFormLayout(object e)
        {
            ((System.Windows.Forms.Control)e).PerformLayout();
        }
    }
}
