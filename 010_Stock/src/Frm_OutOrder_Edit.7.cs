/*
 * Static helpers that each take an untyped target, cast it to one WinForms or DotNetBar type, and
 * then set one property, attach one event handler, or run one layout or initialization call on it.
 * All parameters are typed as object, so a target or value of the wrong type fails at runtime with
 * InvalidCastException, not at compile time.
 */
namespace Stock
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using Frame;

    public partial class Frm_OutOrder_Edit : FrmBaseSizeFrame
    {
        /// <summary>
        /// The cast is to ListControl, so this works for ComboBox, ListBox and any other
        /// ListControl subclass.
        /// </summary>
        internal static void SetDisplayMember(object e, object o)
        {
            ((ListControl)e).DisplayMember = (string)o;
        }

        internal static void SetMaxLength(object e, int o)
        {
            ((ComboBox)e).MaxLength = o;
        }

        internal static void SetComboStyle(object e, eDotNetBarStyle o)
        {
            ((ComboBoxEx)e).Style = o;
        }

        /// <summary>
        /// A null o casts to a null Image, which clears the picture.
        /// </summary>
        internal static void SetImage(object e, object o)
        {
            ((PictureBox)e).Image = (Image)o;
        }

        internal static void SetBalloonInitialDelay(object e, int o)
        {
            ((BalloonTip)e).InitialDelay = o;
        }

        internal static void SetBalloonShowCloseButton(object e, bool o)
        {
            ((BalloonTip)e).ShowCloseButton = o;
        }

        internal static void SetSplitterTabStop(object e, bool o)
        {
            ((Splitter)e).TabStop = o;
        }

        internal static void SetFormClientSize(object e, Size o)
        {
            ((Form)e).ClientSize = o;
        }

        internal static void SetFormBorderStyle(object e, FormBorderStyle o)
        {
            ((Form)e).FormBorderStyle = o;
        }

        internal static void SetKeyPreview(object e, bool o)
        {
            ((Form)e).KeyPreview = o;
        }

        internal static void SetControlName(object e, object o)
        {
            ((Control)e).Name = (string)o;
        }

        internal static void SetStartPosition(object e, FormStartPosition o)
        {
            ((Form)e).StartPosition = o;
        }

        /// <summary>
        /// The handler is added with +=, so calling this twice subscribes the same handler twice
        /// and it runs twice per event; the same holds for the other Add helpers.
        /// </summary>
        internal static void AddFormClosingHandler(object e, object o)
        {
            ((Form)e).FormClosing += (FormClosingEventHandler)o;
        }

        internal static void AddFormClosedHandler(object e, object o)
        {
            ((Form)e).FormClosed += (FormClosedEventHandler)o;
        }

        internal static void AddLoadHandler(object e, object o)
        {
            ((Form)e).Load += (EventHandler)o;
        }

        internal static void AddShownHandler(object e, object o)
        {
            ((Form)e).Shown += (EventHandler)o;
        }

        /// <summary>
        /// Returns the live ControlCollection as object, so it can be passed straight to
        /// SetControlChildIndex, which casts it back.
        /// </summary>
        internal static object GetControls(object e)
        {
            return ((Control)e).Controls;
        }

        /// <summary>
        /// Moving a control's index changes its z-order and the order in which docked siblings are
        /// laid out.
        /// </summary>
        internal static void SetControlChildIndex(object e, object o, int p)
        {
            ((Control.ControlCollection)e).SetChildIndex((Control)o, p);
        }

        /// <summary>
        /// When o is true, pending layout requests are carried out immediately; the body is the
        /// same as ResumeContainerLayout.
        /// </summary>
        internal static void ResumeControlLayout(object e, bool o)
        {
            ((Control)e).ResumeLayout(o);
        }

        internal static void EndInitialize(object e)
        {
            ((ISupportInitialize)e).EndInit();
        }

        internal static void PerformControlLayout(object e)
        {
            ((Control)e).PerformLayout();
        }

        internal static void ResumeContainerLayout(object e, bool o)
        {
            ((Control)e).ResumeLayout(o);
        }
    }
}
