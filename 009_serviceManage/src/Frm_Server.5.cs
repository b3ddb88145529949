using System;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace service_Manage
{
    public partial class Frm_Server : Form
    {
        #region-------------------全局------------------------

        private void Do_发送动态IP( string str_新海账号, string str_新海密码 )
        {
            string str_账号信息 = "账号[" + str_新海账号 + "] ";
            if( !global_Set.is_租用服务器模式 )
            {
                str_账号信息 = "";
            }

            //检测新海账户填写情况
            string msgErr = Check_新海账号填写( str_新海账号, str_新海密码 );
            if( msgErr != "" )
            {
                CommonX.Write_显示信息_换行( txt_日志_动态IP, msgErr );
                StateNow_动态IP = enum_State.停止;
                return;
            }

            CommonX.Write_显示信息_换行( txt_日志_动态IP, str_账号信息 + "开始检测IP" );

            //新海账号当前的IP
            string str_新海IP = Common.GetIP_新海账号( str_新海账号, str_新海密码, ref msgErr );
            if( msgErr != "" )
            {
                SaveLog.Write_App( msgErr, false );
                string str_提示 = "获取新海账号IP失败";
                if( isNeed_关闭定时检测( msgErr ) )
                {
                    _isNeed_关闭定时检测 = true;
                    str_提示 = "关闭定时检测";
                }
                CommonX.Write_出错信息( txt_日志_动态IP, "错误: ", str_提示 );
                CommonX.Write_显示信息( txt_日志_动态IP, "-" );
                return;
            }
            CommonX.Write_显示信息( txt_日志_动态IP, "获取IP [" + str_新海IP + "]" );

            //1.从网络IP获取
            CommonX.Write_显示信息_换行( txt_日志_动态IP, "获取网络IP" );
            string str_网络IP = (string)GetIP_网络();
            if( IsValidIP( str_网络IP ) )
            {
                CommonX.Write_显示信息( txt_日志_动态IP, "获取IP [" + str_网络IP + "]" );
            }
            else
            {
                SaveLog.Write_App( "获取IP失败", false );
                CommonX.Write_显示信息( txt_日志_动态IP, "获取IP失败" );
                CommonX.Write_显示信息( txt_日志_动态IP, "-" );
            }

            //2.从IPC获取
            CommonX.Write_显示信息_换行( txt_日志_动态IP, "获取IPC IP" );
            string str_IPC_IP = (string)GetIP_IPC();
            if( IsValidIP( str_IPC_IP ) )
            {
                CommonX.Write_显示信息( txt_日志_动态IP, "获取IP [" + str_IPC_IP + "]" );
            }
            else
            {
                SaveLog.Write_App( "获取IP失败", false );
                CommonX.Write_显示信息( txt_日志_动态IP, "获取IP失败" );
                CommonX.Write_显示信息( txt_日志_动态IP, "-" );
            }

            //3.自定义
            CommonX.Write_显示信息_换行( txt_日志_动态IP, "获取自定义IP" );
            string str_自定义IP = (string)GetIP_自定义();
            if( IsValidIP( str_自定义IP ) )
            {
                CommonX.Write_显示信息( txt_日志_动态IP, "获取IP [" + str_自定义IP + "]" );
            }
            else
            {
                SaveLog.Write_App( "获取IP失败", false );
                CommonX.Write_显示信息( txt_日志_动态IP, "获取IP失败" );
                CommonX.Write_显示信息( txt_日志_动态IP, "-" );
            }

            //状态一致 和服务器的IP一致 则不发送
            bool is_IP没有变化 = false;
            if( global_Set.sIP获取方式 == 1 )
            {
                is_IP没有变化 = ( str_网络IP == str_新海IP && IsValidIP( str_网络IP ) )
                    || ( str_IPC_IP == str_新海IP && IsValidIP( str_IPC_IP ) )
                    || ( str_自定义IP == str_新海IP && IsValidIP( str_自定义IP ) );
            }
            else if( global_Set.sIP获取方式 == 2 )
            {
                is_IP没有变化 = str_网络IP == str_新海IP && IsValidIP( str_网络IP );
            }
            else if( global_Set.sIP获取方式 == 3 )
            {
                is_IP没有变化 = str_IPC_IP == str_新海IP && IsValidIP( str_IPC_IP );
            }
            else if( global_Set.sIP获取方式 == 4 )
            {
                is_IP没有变化 = str_自定义IP == str_新海IP && IsValidIP( str_自定义IP );
            }

            if( is_IP没有变化 )
            {
                CommonX.Write_显示信息_换行( txt_日志_动态IP, "服务器IP没有变化" );
                return;
            }

            //状态不一致 和服务器发送的IP不一致 则发送IP到服务器
            string str_发送IP = str_新海IP;
            if( global_Set.sIP获取方式 == 2 )
            {
                str_发送IP = str_网络IP;
            }
            if( global_Set.sIP获取方式 == 3 )
            {
                str_发送IP = str_IPC_IP;
            }
            if( global_Set.sIP获取方式 == 4 )
            {
                str_发送IP = str_自定义IP;
            }
            CommonX.Write_显示信息_换行( txt_日志_动态IP, str_账号信息 + " 发送IP [" + str_发送IP + "]" );

            string str_网络IP_SendIPUpdate = "";
            if( global_Set.sIP获取方式 == 1 )
            {
                str_网络IP_SendIPUpdate = (string)SendIP_服务器( str_新海账号, str_新海密码 );
            }
            else
            {
                str_网络IP_SendIPUpdate = (string)SendIP_动态IP( str_新海账号, str_新海密码, str_发送IP );
            }

            if( str_网络IP_SendIPUpdate != "" )
            {
                SaveLog.Write_App( str_网络IP_SendIPUpdate, false );
                CommonX.Write_出错信息( txt_日志_动态IP, "IP更新成功 ", str_网络IP_SendIPUpdate );
            }
            else
            {
                CommonX.Write_显示信息( txt_日志_动态IP, "服务器地址更新" );
            }
        }

        bool isNeed_关闭定时检测( string str_err )
        {
            if( string.Compare( str_err, Common.enum_Err.连接超时.ToString( "d" ) ) == 0 )
            {
                return true;
            }

            if( string.Compare( str_err, Common.enum_Err.地址出错.ToString( "d" ) ) == 0 )
            {
                return true;
            }

            if( string.Compare( str_err, Common.enum_Err.新海服务器没有回应.ToString( "d" ) ) == 0 )
            {
                return true;
            }

            if( string.Compare( str_err, Common.enum_Err.http返回.ToString( "d" ) ) == 0 )
            {
                return true;
            }

            //退出
            if( string.Compare( str_err, Common.enum_Err.远程服务关闭.ToString("d") ) == 0)
            {
                return true;
            }

            return false;
        }

        private void Do_停止动态IP服务( )
        {
            CommonX.Write_显示信息_换行( txt_日志_动态IP, "停止动态IP服务-------------" );
            Thread.Sleep( 100 );
            CommonX.Write_显示信息( txt_日志_动态IP, "********检测停止动态IP服务********" );
            SaveLog.Write_App( "***停止动态IP服务完成***", false );
            StateNow_动态IP = enum_State.停止;
        }
#endregion

        #region-------------------云备份------------------------
        private void Do_停止云备份服务( )
        {
            CommonX.Write_显示信息_换行( txt_日志_云备份, "停止云备份服务-------------" );
            Thread.Sleep( 100 );
            CommonX.Write_显示信息( txt_日志_云备份, "********检测停止云备份服务********" );
            SaveLog.Write_App( "***停止云备份服务完成***", false );
            StateNow_云备份 = enum_State.停止;
        }
#endregion

        #region-------------------通用------------------------

        private string Check_新海账号填写( string str_新海账号, string str_新海密码 )
        {
            if( string.Compare( str_新海账号, "" ) == 0 || string.Compare( str_新海密码, "" ) == 0 )
            {
                return "\r\n21.填写新海账号。 @作者020";
            }

            return "";
        }

        private string Check_卡号填写( string str_卡号, string str_密码 )
        {
            if( global_Set.is_租用服务器模式 )
            {
                return "";
            }

            if( string.Compare( str_卡号, "" ) == 0 || string.Compare( str_密码, "" ) == 0 )
            {
                return "\r\n22.开启服务后台，必须填写[服务器老板专用].远程登录卡号，请注意密码。 @作者020";
            }
            return "";
        }
#if !_AUTO_UPDATE_DLL
#region 函数-常用
private static bool FileExists(object path){return  File.Exists((string)path);}

private static bool SaveAllLocalSetting(){return global_Set.SaveAll_LocalSetting();}

private static object LoadAllLocalSetting(){return global_Set.LoadAll_LocalSetting();}

private static bool StringNotEquals(object left,object right){return  (string)left !=(string)right;}

private static DialogResult ShowMessage(object text){return MessageBox.Show((string)text);}

private static void SetEnabled(object control,bool enabled){((Control)control).Enabled=enabled;}

private static object GetText(object control){return ((Control)control).Text;}

private static object ConcatArray(object values){return String.Concat((object[])values);}

private static void SetText(object control,object text){((Control)control).Text=(string)text;}

private static object GetTabPages(object tabControl){return  ((TabControl)tabControl).TabPages;}

private static void RemoveTabPage(object tabPages,object tabPage){((TabControl.TabPageCollection)tabPages).Remove((TabPage)tabPage);}

private static void SetWindowState(object form,FormWindowState state){((Form)form).WindowState=state;}

private static object LoadReg(object regPath,object regName,object regKey,object defaultValue){return CommonX.LoadReg((string)regPath,(string)regName,(string)regKey,(string)defaultValue);}

private static bool StringEquals(object left,object right){return (string)left ==(string)right;}

private static void SetChecked(object checkBox,bool isChecked){((CheckBox)checkBox).Checked=isChecked;}

private static bool GetChecked(object checkBox){return ((CheckBox)checkBox).Checked;}

private static bool SaveReg(object regPath,object regName,object regKey,object value){return  CommonX.SaveReg((string)regPath,(string)regName,(string)regKey,(string)value);}

private static object GetExecutablePath(){return Application.ExecutablePath;}

private static void SetAutoRun(object path,bool isAutoRun){CommonX.SetAutoRun((string)path,isAutoRun);}

private static void SetMenuChecked(object menuItem,bool isChecked){((ToolStripMenuItem)menuItem).Checked=isChecked;}

private static object GetImageResource(object name){return CommonX.GetImageResource((string)name);}

private static void SetNotifyIcon(object notifyIcon,object icon){((NotifyIcon)notifyIcon).Icon=(Icon)icon;}

private static void StartTimer(object timer){((System.Windows.Forms.Timer)timer).Start();}

private static void SetVisible(object control,bool visible){((Control)control).Visible=visible;}

private static object ConcatString(object first,object second){return String.Concat((string)first,(string)second);}

private static void SetToolTip(object toolTip,object control,object text){((ToolTip)toolTip).SetToolTip((Control)control,(string)text);}

private static void CloseForm(object form){((Form)form).Close();}

private static void SetControlEnabled(object control,bool enabled){((Control)control).Enabled=enabled;}

private static bool IsWorkerBusy(object worker){return ((BackgroundWorker)worker).IsBusy;}

#endregion
#endif
#endregion
    }
}
