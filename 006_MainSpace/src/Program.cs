/*
 * Starts the program: loads the local settings and connects to the database, opens the server
 * settings window and retries once if that fails, then requires a login, runs the registration
 * check and runs MainForm. Do_加载配置并连接数据库 sets the global_Set paths and the connection that the
 * login's operator query and MainForm rely on, so it must finish first. Any exception during
 * start-up is written to the log and shown, and the program ends.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Frame;
using Frame.Database;

namespace MainSpace
{
    public static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //失败的语句记入日志并返回空结果，不抛出（同服务器管理程序）
            global_Set.willThrowSqlError = false;

            try
            {
                string s_msg = Do_加载配置并连接数据库(Application.StartupPath);
                if (s_msg != "")
                {
                    //连接失败，则打开服务器设置窗口，保存后再连接一次
                    MessageBox.Show(s_msg);
                    new SG_Manager().ShowDialog();
                    // A second failure ends the program with no further retry.
                    s_msg = Do_加载配置并连接数据库(Application.StartupPath);
                    if (s_msg != "")
                    {
                        MessageBox.Show(s_msg);
                        return;
                    }
                }

                if (new Frm_Login().ShowDialog() != DialogResult.OK)
                    return;

                //注册与加密锁检查，未注册时按未注册运行
                Frm_UseReg frmReg = new Frm_UseReg();
                // An unregistered result does not stop start-up; frmReg is handed to MainForm,
                // whose timer repeats the check.
                global_Set.isRegistered = frmReg.testRegCodeOk();

                MainForm frmMain = new MainForm();
                frmMain.FrmReg = frmReg;
                Application.Run(frmMain);
            }
            catch (Exception e)
            {
                SaveLog.Write_App("程序启动失败：" + e.Message, true);
                MessageBox.Show("程序启动失败：" + e.Message);
            }
        }

        /// <summary>
        /// The program's own set-up: its folder (with the trailing separator CommandGenerator needs before a dll name),
        /// its settings file, the server settings, and the connection to the database those settings name.
        /// Returns "" when connected, else why not.
        /// </summary>
        public static string Do_加载配置并连接数据库(string startupPath)
        {
            global_Set.xmlFileName = Path.Combine(startupPath, "MyGlobalData.xml");
            string s_msg = global_Set.LoadAll_LocalSetting();
            // Both C:\App and C:\App\ become C:\App\, so paths built by appending a name get
            // exactly one separator.
            global_Set.AppStartPath = startupPath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            global_Set.save_log_Path = global_Set.AppStartPath + "savelog" + Path.DirectorySeparatorChar;
            //日志目录须在写日志前存在
            Directory.CreateDirectory(global_Set.save_log_Path);
            if (global_Set.xml_RightFile == "")
                global_Set.xml_RightFile = "Right.xml";
            // The settings error is returned only after the paths are set and the log folder
            // exists, so logging still works in that case.
            if (s_msg != "")
                return s_msg;

            ConnectMsg conMsg = new ConnectMsg();
            conMsg.Read_XML_File();
            if (!base_db.dbFunction.IniConnect(conMsg))
                return "数据库连接失败：" + base_db.dbFunction.sErrMsg;

            global_Set.LoadAll_ServerSetting();
            return "";
        }
    }
}
