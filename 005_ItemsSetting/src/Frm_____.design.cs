/*
 * Declares the control fields of the partial form. InitializeComponent in the other part creates
 * them, so they stay null until the constructor has run.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Drawing.Drawing2D;
using Common;
using DevComponents.DotNetBar;
using Frame;
using Parameters;
using ItemsSetting;

namespace ItemsSetting
{
    public partial class Frm_资料导入 
    {
        #region ControlDefinition

        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX btn_供应商导入;
        private DevComponents.DotNetBar.ButtonX btn_顾客导入;
        private DevComponents.DotNetBar.ButtonX btn_商品导入;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;

        #endregion
    }
}
