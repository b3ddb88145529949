using System.Windows.Forms;
using System;


using System.Drawing;
using Frame;
namespace Common
{
    public partial class FrmD_SelectGoodsX : FrmBaseDialog
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void AddTreeViewAfterSelect(object target, object handler)
        {
            ((TreeView)target).AfterSelect += (TreeViewEventHandler)handler;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void AddControlKeyDown(object target, object handler)
        {
            ((Control)target).KeyDown += (KeyEventHandler)handler;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void AddCheckBoxCheckedChanged(object target, object handler)
        {
            ((CheckBox)target).CheckedChanged += (EventHandler)handler;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void SetSplitterTabStop(object target, bool value)
        {
            ((Splitter)target).TabStop = value;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void SetFormAcceptButton(object target, object value)
        {
            ((Form)target).AcceptButton = (IButtonControl)value;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void SetFormCancelButton(object target, object value)
        {
            ((Form)target).CancelButton = (IButtonControl)value;
        }
 
        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void SetFormClientSize(object target, Size value)
        {
            ((Form)target).ClientSize = value;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void SetFormBorderStyle(object target, FormBorderStyle value)
        {
            ((Form)target).FormBorderStyle = value;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void SetFormMaximizeBox(object target, bool value)
        {
            ((Form)target).MaximizeBox = value;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void SetControlName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void AddFormFormClosing(object target, object handler)
        {
            ((Form)target).FormClosing += (FormClosingEventHandler)handler;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void AddFormLoad(object target, object handler)
        {
            ((Form)target).Load += (EventHandler)handler;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void AddFormShown(object target, object handler)
        {
            ((Form)target).Shown += (EventHandler)handler;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static object GetControlControls(object target)
        {
            object ret = ((Control)target).Controls;
            return ret;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void ResumeControlLayout(object target, bool value)
        {
            ((Control)target).ResumeLayout(value);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void PerformControlLayout(object target)
        {
            ((Control)target).PerformLayout();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void EndControlInit(object target)
        {
            ((System.ComponentModel.ISupportInitialize)target).EndInit();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void ResumeControlLayoutDeferred(object target, bool value)
        {
            ((Control)target).ResumeLayout(value);
        }




        public delegate void BoiledEventHandler();
    }
}
