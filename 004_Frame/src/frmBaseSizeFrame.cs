/*
 * Defines a fixed-size dialog form based on FrmBaseFrame. When it loads, it moves and resizes
 * itself to the rectangle in global_Set.MainFormContent. It also declares user32 imports for
 * reading and changing a window's system menu.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Frame
{
    public partial class FrmBaseSizeFrame : FrmBaseFrame
    {
        public FrmBaseSizeFrame()
        {
            InitializeComponent();
        }

        private void FrmBaseSizeFrame_Load(object sender, EventArgs e)
        {
            // Load runs after construction, so these values replace the designer's 546×321 client
            // size.
            this.Left = global_Set.MainFormContent.X;
            this.Top = global_Set.MainFormContent.Y;
            this.Width = global_Set.MainFormContent.Width;
            this.Height = global_Set.MainFormContent.Height;
        }

        #region  禁用最大最小化按钮

        /// <summary>
        /// With bRevert false, GetSystemMenu returns a handle to the window's own editable copy of
        /// the system menu.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hwnd, bool bRevert);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool DeleteMenu(IntPtr hMenu, uint uPosition, uint uFlags); // 用于删除或者添加菜单项。

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);  // 用于设置菜单项是否可用。

        #endregion
    }
}
