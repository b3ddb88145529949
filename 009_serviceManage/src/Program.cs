/*
 * Starts the WinForms server program and runs the Frm_Server window after a few startup checks. It
 * stops with a message if CommonX reports the process is already running, or if setting the
 * working directory returns text. It sets the rental mode flag in global_Set from whether a
 * certain file exists and creates the log folder if it is missing. Any exception is logged and
 * shown.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace service_Manage
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()  
        {
            string s_dir;

            // Both calls must come before any window or MessageBox is created, or
            // SetCompatibleTextRenderingDefault throws.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                if (CommonX.Is_软件进程已启动 ())
                {
                    MessageBox .Show (CommonX .getgzcymc (7008 ));
                    return;
                }

                 // An empty string means the directory was set; any other text is the message to
                 // show.
                 s_dir=  CommonX.Do_检测并设置应用程序工作目录();

                 if (s_dir !="")
                 {
                     //若应用程序目录设置失败，则显示返回的提示信息并退出
                     MessageBox.Show(s_dir);
                     return;
                 }

                 if (File.Exists(CommonX.getgzcymc(7028)))
                 {
                     //存在租用标识文件时，按租用服务器方式运行
                     global_Set.is_租用服务器模式 = true;
                 }
                 else
                 {
                     // Without the file, the rent ID is forced to 0.
                     global_Set.is_租用服务器模式 = false;
                     global_Set.int_ServerRentID = 0;
                 }

                 if (Directory.Exists(global_Set.save_log_Path) == false)
                     Directory.CreateDirectory(global_Set.save_log_Path);

                Application.Run(new Frm_Server ());
            }
            catch (Exception e)
            {
                // Log first, then show the same text, so the error is recorded even if nobody
                // reads the message box.
                SaveLog.Write_App(CommonX.getgzcymc(7050) + e.Message, false);
                MessageBox.Show(CommonX.getgzcymc(7050) + e.Message);
            }

            }//结束 main(
        }
}
