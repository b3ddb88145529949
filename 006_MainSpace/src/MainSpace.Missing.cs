// Written for the gaps of 006_MainSpace: classes and members the main window's pieces call and no file of the
// project defines. Each holds only what its callers use; the names are the ones the callers write.
using System;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Frame;
using Parameters;

namespace MainSpace
{
    /// <summary>The logged-in operator's data as MainForm_Load reads it (set by the log-in, Program.Main).</summary>
    public static class 私有变量
    {
        /// <summary>The operator who logged in.</summary>
        public static o_Operator 当前用户;

        public static int get用户个数() { return global_Set.ComputerNum; }
        public static string get操作员名称() { return global_Set.sNowOperatorName; }
        public static object get用户库(string libID) { return biz_Lib.Query_oByID(libID); }
        public static o_Operator get当前用户() { return 当前用户; }
        /// <summary>The rights file MainForm builds its menu from.</summary>
        public static string get界面权限() { return global_Set.AppStartPath + global_Set.xml_RightFile; }
    }

    public partial class MainForm
    {
        /// <summary>
        /// Runs the registration check (dongle, else registration code) again every twenty minutes, as the start does;
        /// MainForm_Load starts the timer.
        /// </summary>
        private void tim_TestDog_Tick(object sender, EventArgs e)
        {
            global_Set.isRegistered = FrmReg.testRegCodeOk();
        }
    }

    /// <summary>Rights checks of the logged-in operator (his rights are biz_Right.os_NowOperatorRights).</summary>
    public static class 权限管理
    {
        public static bool f_是否有权限(o_Operator user, string rightName, string memo)
        {
            os_Right rights = biz_Right.os_NowOperatorRights;
            return user != null && rights != null && rights.HaveRight("业务权限", rightName);
        }
    }

    /// <summary>The main window's art. It was not shipped: each image is a blank placeholder.</summary>
    internal static class Resource
    {
        internal static Bitmap Background => new Bitmap(16, 16);
        internal static Bitmap 按钮2_bmp => new Bitmap(48, 48);
        internal static Bitmap 按钮3_bmp => new Bitmap(48, 48);
        internal static Bitmap 按钮5_bmp => new Bitmap(48, 48);
    }
}

namespace MainSpace.Properties
{
    /// <summary>The part's resources. The art was not shipped: every image is a blank placeholder.</summary>
    internal class Resources
    {
        class PlaceholderResources : ResourceManager
        {
            public override object GetObject(string name) => new Bitmap(16, 16);
            public override object GetObject(string name, CultureInfo culture) => new Bitmap(16, 16);
            public override string GetString(string name) => name;
            public override string GetString(string name, CultureInfo culture) => name;
        }

        static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new PlaceholderResources());

        static Bitmap Image(string name) => (Bitmap)ResourceManager.GetObject(name);

        internal static Bitmap button_菜单 => Image("button_菜单");
        internal static Bitmap calc => Image("calc");
        internal static Bitmap 客服在线 => Image("客服在线");
        internal static Bitmap 客服离线 => Image("客服离线");
    }
}

namespace Parameters
{
    /// <summary>Names of the common rights the main menu handles itself (compared with a menu item's name or a right's 业务权限名称).</summary>
    public static class o_Name
    {
        public const string 注销 = "注销";
        public const string 修改个人密码 = "修改个人密码";
        public const string 保存按钮设置 = "保存按钮设置";
        public const string 系统锁定 = "系统锁定";
        public const string 锁定 = "锁定";
        public const string 操作员选项 = "操作员选项";
    }
}

namespace Parameter
{
    /// <summary>
    /// The sales-slip settings the main window reads and saves at exit and the call it makes at start go to the maker's
    /// web service (mgt_ws_merchandize), which can't be had: nothing is read or saved, the call answers "Error".
    /// </summary>
    public static class BasicParameter
    {
        public static object 获取对象_单据_销售单() { return ""; }
        public static bool 保存对象_单据_销售单(string name, bool value) { return false; }
        public static bool 保存对象_单据_销售单(string service, string a, string b, string mode) { return false; }
        public static string String_调用服务(string service, string receipt, string method, string info) { return "Error"; }
    }
}

namespace Frame
{
    /// <summary>Tools of the buttons panel: the support-contacts file, warnings and button styles.</summary>
    internal static class csTools
    {
        public const string LinkQQ = "LinkQQ.xml";

        public static void 显示警告消息(string msg, bool isLog)
        {
            if (isLog) SaveLog.Write_App(msg, false);
            if (msg != "") MessageBox.Show(msg);
        }

        public static class RM
        {
            public static void SetStyleChanged(DevComponents.DotNetBar.ButtonX button, DevComponents.DotNetBar.eButtonColor style)
            {
                button.ColorTable = style;
            }
        }
    }

    /// <summary>Network state the main window reads at start and exit.</summary>
    internal static class NetWork
    {
        /// <summary>The cloud server the program works through ("" when none).</summary>
        public static string str_云服务器 = "";

        public static bool net_HasInternet => System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
    }

    /// <summary>What the system settings window asks of the database and the user.</summary>
    internal static class DB_Operation
    {
        public static void Prompt(string msg) { MessageBox.Show(msg); }

        /// <summary>The folder backups go to.</summary>
        public static string getMyDir_Backup() { return global_Set.DB_备份路径; }

        /// <summary>"" when no stock document is recorded yet, else how many are (a cost method change needs none).</summary>
        public static string check_存在单据()
        {
            int n = Frame.Database.base_db.dbFunction.GetIntValue("select count(*) from 入库票")
                + Frame.Database.base_db.dbFunction.GetIntValue("select count(*) from Piao_Out");
            return n > 0 ? n.ToString() : "";
        }
    }

    internal static class MethodInfos
    {
        public static void Method_写日志(string msg) { SaveLog.Write_App(msg, false); }

        public static void Method_启动系统程序(string program)
        {
            try { System.Diagnostics.Process.Start(program); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
    }
}
