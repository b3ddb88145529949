/*
 * Declares, within the edit form's partial class, a private enum of control display states and the
 * callback signatures for the form's stages: one-time setup, restoring defaults, binding data,
 * checking errors before save, saving, reading into the data layer and entering read-only mode.
 * Each callback receives the form itself; all but the read step also take a string, which instead
 * takes piaoID and the is已审核票 flag.
 */
using System.Windows.Forms;
using Common;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;
namespace Stock
{
    public partial class Frm_OutLib_EditX : FrmBaseSizeFrame
    {
        //不显示，显示不可用，显示可用（已经填充了值）
        private enum Type_显示状态
        {
            /// <summary>
            /// Numbering starts at 1, so default(Type_显示状态) is 0 and matches none of the three
            /// named states.
            /// </summary>
            不显示 = 1,
            显示不可用 = 2,
            显示可用 = 3,
        }

        /// <summary>
        /// 从数据层绑数据到界面
        /// </summary>
        public delegate void de_从数据层显示数据_EventHandler(Frm_OutLib_EditX frm_OutLib, string e);
        /// <summary>
        /// 保存前，检测界面上的错误。
        /// </summary>
        public delegate void de_保存前检测界面错误_EventHandler(Frm_OutLib_EditX frm_OutLib, string e);
        /// <summary>
        /// 点保存按钮时，把界面上的数据保存到数据层
        /// </summary>
        public delegate void de_保存数据_EventHandler(Frm_OutLib_EditX frm_OutLib, string e);
        /// <summary>
        /// 窗口尺寸出来后，一次加载到位的数据
        /// </summary>
        public delegate void de_初始化_一次就够_EventHandler(Frm_OutLib_EditX frm_OutLib, string e);
        /// <summary>
        /// 点保存后，或者点添加开单时，初始化或恢复界面到默认状态。不负责初始化数据层。
        /// </summary>
        public delegate void de_初始化_窗口恢复默认状态_EventHandler(Frm_OutLib_EditX frm_OutLib, string e);
        /// <summary>
        /// 把界面上的数据保存到 模型_post, 以备界面保存
        /// </summary>
        public delegate void de_读数据到数据层_EventHandler(Frm_OutLib_EditX frm_OutLib, int piaoID, bool is已审核票);
        /// <summary>
        /// 聚合几个专门控制整个界面进入只读状态的代码整合到一起
        /// </summary>
        public delegate void de_进入只读状态_EventHandler(Frm_OutLib_EditX frm_OutLib, string e);
    }
}
