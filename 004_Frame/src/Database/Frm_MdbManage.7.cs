/*
 * Part of the backup-management form: its constructor, a field for the backup file path, and
 * static helpers that take untyped object arguments, cast them to Windows Forms or DotNetBar
 * types, then set a layout property, attach an event handler, or finish layout and initialization.
 * The helpers keep no state, and a cast throws InvalidCastException when an argument has the wrong
 * type.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
namespace Frame.Database
{
    /// <summary>
    /// 备份管理
    /// </summary>
    public partial class Frm_MdbManage:FrmBaseFrame
    {        public Frm_MdbManage()
        {
            InitializeComponent();
        }

        //备份文件存放路径
        private string mdbFilePath;

        #region 主界面初始化


        #endregion

        /// <summary>
        /// AutoScaleDimensions is defined on ContainerControl, so any form or user control is
        /// accepted here.
        /// </summary>
        internal static void SetAutoScaleDimensions(object control, SizeF value)
        {
            ((ContainerControl)control).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode value)
        {
            ((ContainerControl)control).AutoScaleMode = value;
        }

        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        internal static void SetMinimizeBox(object form, bool value)
        {
            ((Form)form).MinimizeBox = value;
        }

        /// <summary>
        /// The value is cast to string, so a non-string object throws instead of being converted
        /// with ToString.
        /// </summary>
        internal static void SetName(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        /// <summary>
        /// Handlers are added with +=, so passing the same delegate twice makes it run twice per
        /// Load event.
        /// </summary>
        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void AddShownHandler(object form, object handler)
        {
            ((Form)form).Shown += (EventHandler)handler;
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Ends a batch of property changes begun with BeginInit on an ISupportInitialize
        /// component.
        /// </summary>
        internal static void EndInitialize(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Casts to the DotNetBar TabControl rather than Control, so only that library's tab
        /// control is accepted.
        /// </summary>
        internal static void ResumeTabControlLayout(object tabControl, bool performLayout)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Performs the same operation as ResumeControlLayout: a cast to Control, then ResumeLayout
        /// with the given flag.
        /// </summary>
        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
    }
}
