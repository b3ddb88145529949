/*
 * Keeps the main window's display in step with the run state of two background services, the
 * dynamic-IP sender and the cloud backup. Assigning either state property stores the value and
 * runs the matching ChangeState method. That method re-checks the credentials held in global_Set,
 * recolours the explanation labels, and switches the status text, button caption and countdown
 * visibility. It then refreshes the tray icon and shows or hides the service's tab page. The
 * Do_开启or暂停 methods act as toggles: a running service is stopped after confirmation, while a
 * stopped one is validated, set to 启动, and has its BackgroundWorker started if that worker is
 * idle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace service_Manage
{
    /// <summary>
    /// 主窗口类
    /// </summary>
    public partial class Frm_Server : Form
    {
        #region 状态属性
        /// <summary>
        /// 【动态IP】当前工作状态，赋值时刷新状态显示
        /// </summary>
        private enum_State StateNow_动态IP
        {
            get
            {
                return _stateNow_动态IP;
            }
            set
            {
                // The backing field is written before the refresh because ChangeState_动态IP reads
                // the state back through the getter. Every assignment, even of the same value,
                // re-runs the whole refresh.
                _stateNow_动态IP = value;
                ChangeState_动态IP();
            }
        }
        /// <summary>
        /// 【云备份】当前工作状态，赋值时刷新状态显示
        /// </summary>
        private enum_State StateNow_云备份
        {
            get
            {
                return _stateNow_云备份;
            }
            set
            {
                // Same order as the dynamic-IP setter: ChangeState_云备份 reads StateNow_云备份, so the
                // field must already hold the new value.
                _stateNow_云备份 = value;
                ChangeState_云备份();
            }
        }
        #endregion

        #region 状态方法
        /// <summary>
        /// 改变【动态IP】状态响应
        /// </summary>
        private void ChangeState_动态IP()
        {
            //检测账户的正常性
            string str_esg = "";
            if (global_Set.is_租用服务器模式)
            {//格式：账号1,账号2,账号3
                string[] str_arry账号 = global_Set.str_新海账号.Split(',');
                string[] str_arry密码 = global_Set.str_新海密码.Split(',');
                // Splitting "a,b,c" gives three entries, and the loop runs for i = 0 and 1,
                // checking b and c; the first entry is not checked here. A setting with no comma
                // yields one entry, so the body never runs and the label keeps whatever it showed
                // before.
                for (int i = 0; i < str_arry账号.Length - 1; i++)
                {//避开循环各账号/密码对的前一个账号/密码
                    str_esg = Check_新海账号填写(str_arry账号[i + 1], str_arry密码[i + 1]);
                    //除本账号外，再依次检测其他账号的可用性
                    if (str_esg != "")
                    {//是错误的账号/密码
                        lb_说明_新海账号.ForeColor = Color.Red;
                        lb_说明_新海账号.Text = "请在服务器软件主程序「服务器设置」窗口处，输入以【逗号】隔开的，因需要padlock threeth Xh工作模式，所以账号可多个。";
                        // Stops at the first failing pair so that a later valid pair cannot
                        // overwrite the red hint with the black account text.
                        break;
                    }
                    else
                    {
                        lb_说明_新海账号.ForeColor = Color.Black;
                        lb_说明_新海账号.Text = global_Set.str_新海账号;
                    }
                }
            }
            else
            {
                str_esg = Check_新海账号填写(global_Set.str_新海账号, global_Set.str_新海密码);
                if (str_esg == "")
                {//正常情况
                    lb_说明_新海账号.ForeColor = Color.Black;
                    lb_说明_新海账号.Text = global_Set.str_新海账号;
                }
                else
                {//是错误的账号/密码
                    lb_说明_新海账号.ForeColor = Color.Red;
                    lb_说明_新海账号.Text = "请在服务器软件主程序「服务器设置」窗口处，输入以【逗号】隔开的，因需要padlock threeth Xh工作模式，所以账号可多个。";
                }
            }

            // Only 停止 gets the stopped look; any other enum_State value is shown as running.
            switch (StateNow_动态IP)
            {
                case enum_State.停止:
                    {
                        //任务状态
                        lb_启动状态_动态IP.ForeColor = Color.Red;
                        lb_启动状态_动态IP.Text = "服务器软件主程序处于【停止】状态……";
                        btn_启动or暂停_动态IP.Text = "立即执行任务";
                        lb_动态IP.Visible = false;

                        //倒计时
                        lb_倒计时_动态IP.Visible = false;
                        // The countdown seconds are cleared only on stop; the running branch
                        // leaves the current count untouched.
                        _int_倒计时读秒_动态IP = 0;
                    }; break;
                default:
                    {
                        //任务工作内容……
                        lb_启动状态_动态IP.ForeColor = Color.Black;
                        lb_启动状态_动态IP.Text = "正在执行中……";
                        btn_启动or暂停_动态IP.Text = "暂停【动态IP】工作";
                        lb_动态IP.Visible = true;

                        //倒计时
                        lb_倒计时_动态IP.Visible = true;
                    }; break;
            }
            // The tray icon and the tab visibility depend on the settings and states of both
            // services, so they are refreshed after the labels on every state change.
            Change_托盘图标();                                              //刷新托盘图标
            Refresh_服务分页显示(tabPage_动态IP, global_Set.Is_启用服务_动态IP);
        }
        /// <summary>
        /// 改变【云备份】状态响应
        /// </summary>
        private void ChangeState_云备份()
        {
            string str_esg = "";
            if (global_Set.is_租用服务器模式)
            {//租用服务器模式，按租用编号判断
                // In rental mode the card number text is not validated; a rent ID of 1 or more
                // counts as configured, and 0 or below shows the red hint.
                if (global_Set.int_ServerRentID >= 1)
                {
                    lb_说明_卡号.ForeColor = Color.Black;
                    lb_说明_卡号.Text = "";
                }
                else
                {
                    lb_说明_卡号.ForeColor = Color.Red;
                    lb_说明_卡号.Text = "请在服务器软件主程序「服务器设置」窗口处，输入以【逗号】隔开的，因需要padlock threeth Xh工作模式，所以卡号可多个。";
                }

                //数据库连接处有无描述
                lb_说明_数据库连接.ForeColor = Color.Black;
                // Rental mode shows the login name and instance or port without a database name,
                // and makes no sIniDataBase check here.
                lb_说明_数据库连接.Text = global_Set.sLoginName + global_Set.str_实例名或端口号;
            }
            else
            {
                str_esg = Check_卡号填写(global_Set.Cloud_卡号, global_Set.Cloud_密码);
                if (str_esg == "")
                {//正常情况
                    lb_说明_卡号.ForeColor = Color.Black;
                    lb_说明_卡号.Text = global_Set.Cloud_卡号;
                }
                else
                {//是错误的账号/密码
                    lb_说明_卡号.ForeColor = Color.Red;
                    lb_说明_卡号.Text = "请在服务器软件主程序「服务器设置」窗口处，输入以【逗号】隔开的，因需要padlock threeth Xh工作模式，所以卡号可多个。";
                }

                //数据库连接处有无描述
                if (string.Equals(global_Set.sIniDataBase, ""))
                {
                    lb_说明_数据库连接.ForeColor = Color.Red;
                    lb_说明_数据库连接.Text = "请配置数据库选项！";
                }
                else
                {
                    lb_说明_数据库连接.ForeColor = Color.Black;
                    lb_说明_数据库连接.Text = global_Set.sLoginName + global_Set.str_实例名或端口号 + "；DataBase=" + global_Set.sIniDataBase;
                }
            }

            switch (StateNow_云备份)
            {
                case enum_State.停止:
                    {
                        //任务状态
                        lb_启动状态_云备份.ForeColor = Color.Red;
                        lb_启动状态_云备份.Text = "服务器软件主程序处于【停止】状态……";
                        btn_启动or暂停_云备份.Text = "立即执行备份";

                        //倒计时
                        lb_倒计时_云备份.Visible = false;
                        lb_云备份.Visible = false;
                        _int_倒计时读秒_云备份 = 0;
                    }; break;
                default:
                    {
                        //任务工作内容……
                        lb_启动状态_云备份.ForeColor = Color.Black;
                        lb_启动状态_云备份.Text = "正在执行中……";
                        btn_启动or暂停_云备份.Text = "暂停【云备份】工作";

                        //倒计时
                        lb_倒计时_云备份.Visible = true;
                        lb_云备份.Visible = true;
                    }; break;
            }
            Change_托盘图标();                                              //刷新托盘图标
            Refresh_服务分页显示(tabPage_云备份, global_Set.Is_启用服务_云备份);
        }
        #endregion

        #region 此服务方法
        /// <summary>
        /// 改变托盘图标响应
        /// </summary>
        private void Change_托盘图标()
        {
            // The icon is "all on" only when at least one service is enabled and no enabled
            // service is stopped. With both enabled and cloud backup stopped, the result is off.
            // With only dynamic IP enabled and running, the result is on, whatever the disabled
            // cloud state is.
            bool b_开 = true;
            if (global_Set.Is_启用服务_云备份 == false && global_Set.Is_启用服务_动态IP == false)
            {//【动态IP与云备份】工作任务均未【启用】
                b_开 = false;
            }
            if (global_Set.Is_启用服务_云备份 && StateNow_云备份 == enum_State.停止)
            {//【云备份】工作任务处于【停止】状态
                b_开 = false;
            }
            if (global_Set.Is_启用服务_动态IP && StateNow_动态IP == enum_State.停止)
            {//【动态IP】工作任务处于【停止】状态
                b_开 = false;
            }

            //改变服务主程序的托盘图标
            this.NotifyIcon_托盘.Icon = new Icon(b_开 ? @"ICO\全开.ico" : @"ICO\全关.ico");
        }
        /// <summary>
        /// 刷新服务分页响应
        /// </summary>
        /// <param name="tp">显示或隐藏的服务分页</param>
        /// <param name="isShow">true：显示；false：隐藏</param>
        private void Refresh_服务分页显示(TabPage tp, bool isShow)
        {
            //分页已处于目标显示状态时
            if (tabControl_Main.TabPages.Contains(tp) == isShow)
            {
                // Returning when the page is already in the wanted state avoids adding the same
                // page twice or removing one that is not there.
                return;
            }
            if (isShow)
                tabControl_Main.TabPages.Add(tp);
            else
                tabControl_Main.TabPages.Remove(tp);
        }

        /// <summary>
        /// 开启或暂停【动态IP】服务
        /// </summary>
        private void Do_开启or暂停_动态IP服务()
        {
            string str_esg = "";

            switch (StateNow_动态IP)
            {
                case enum_State.停止:
                    {//重新开启定时检测
                        // The flag is cleared before validation, so it stays cleared even if the
                        // account check below fails and the service remains stopped.
                        _isNeed_关闭定时检测 = false;
                    }; break;
                default:
                    {//工作中，询问是否暂停
                        // Cancel leaves the service running; either answer returns without
                        // revalidating or restarting.
                        if (DialogResult.OK == MessageBox.Show("真的要暂停吗？（会停止此次工作！）", "询问", MessageBoxButtons.OKCancel))
                        {
                            Do_停止动态IP服务();
                        }
                        return;
                    }
            };

            if (global_Set.is_租用服务器模式)
            {//格式：账号1,账号2,账号3
                string[] str_arry账号 = global_Set.str_新海账号.Split(',');
                string[] str_arry密码 = global_Set.str_新海密码.Split(',');

                for (int i = 0; i < str_arry账号.Length - 1; i++)
                {//避开循环各账号/密码对的前一个账号/密码
                    str_esg = Check_新海账号填写(str_arry账号[i + 1], str_arry密码[i + 1]);
                    //除本账号外，再依次检测其他账号的可用性
                    if (str_esg != "")
                    {
                        // The state is not changed on failure. Calling ChangeState_动态IP only
                        // repaints the labels, so the red hint is visible beside the message box.
                        ChangeState_动态IP();
                        MessageBox.Show(str_esg);
                        return;
                    }
                    else { }
                }
            }
            else
            {//检测账户的正常性
                str_esg = Check_新海账号填写(global_Set.str_新海账号, global_Set.str_新海密码);
                if (str_esg != "")
                {
                    ChangeState_动态IP();
                    MessageBox.Show(str_esg);
                    return;
                }
            }

            //【动态IP】服务未启用
            if (global_Set.Is_启用服务_动态IP == false)
            {
                // A disabled service can pass validation yet still stay in its stopped state.
                return;
            }
            // Setting the state runs ChangeState_动态IP, which updates the labels, tray icon and tab
            // before the worker is started.
            StateNow_动态IP = enum_State.启动;

            //【动态IP】进程的工作状态
            if (backgroundWorker_发送动态IP.IsBusy)
            {
                // RunWorkerAsync throws InvalidOperationException while the worker is busy, so an
                // active run is left alone and only the displayed state changes.
                return;
            }
            backgroundWorker_发送动态IP.RunWorkerAsync();
        }
        /// <summary>
        /// 开启或暂停【云备份】服务
        /// </summary>
        private void Do_开启or暂停_云备份服务()
        {
            string str_esg = "";

            switch (StateNow_云备份)
            {
                // Unlike the dynamic-IP toggle, starting from stopped clears no flag here.
                case enum_State.停止: break;
                default:
                    {//工作中，询问是否暂停
                        if (DialogResult.OK == MessageBox.Show("真的要暂停吗？（会停止此次工作！）", "询问", MessageBoxButtons.OKCancel))
                        {
                            Do_停止云备份服务();
                        }
                        return;
                    }
            };

            if (global_Set.is_租用服务器模式)
            {//格式：账号1,账号2,账号3
                string[] str_arry账号 = global_Set.Cloud_卡号.Split(',');
                string[] str_arry密码 = global_Set.Cloud_密码.Split(',');

                for (int i = 0; i < str_arry账号.Length - 1; i++)
                {//避开循环各账号/密码对的前一个账号/密码
                    // Each card and password entry after the first is checked with Check_新海账号填写,
                    // the same check the dynamic-IP toggle uses, rather than Check_卡号填写.
                    str_esg = Check_新海账号填写(str_arry账号[i + 1], str_arry密码[i + 1]);
                    //除本账号外，再依次检测其他账号的可用性
                    if (str_esg != "")
                    {
                        ChangeState_云备份();
                        MessageBox.Show(str_esg);
                        return;
                    }
                    else { }
                }
            }
            else
            {//检测账户的正常性
                str_esg = Check_卡号填写(global_Set.Cloud_卡号, global_Set.Cloud_密码);
                if (str_esg != "")
                {
                    ChangeState_云备份();
                    MessageBox.Show(str_esg);
                    return;
                }
            }

            //数据库配置正常性检测
            if (Path.GetFileNameWithoutExtension(global_Set.sIniDataBase) == "" || string.Equals(global_Set.sIniDataBase, ""))
            {
                // The database setting is rejected when it is empty or has no file-name part, such
                // as a path ending in a separator. This check runs in both rental and local modes,
                // while ChangeState_云备份 checks sIniDataBase only in local mode.
                ChangeState_云备份();
                MessageBox.Show("请登陆【数据库登陆】窗体并配置数据库，才能开启此服务。");
                return;
            }

            //【云备份】服务未启用
            if (global_Set.Is_启用服务_云备份 == false)
            {
                // A disabled backup service passes all checks but keeps its stopped state.
                return;
            }
            // The assignment repaints the backup labels, tray icon and tab through ChangeState_云备份
            // before the worker is started.
            StateNow_云备份 = enum_State.启动;

            //【云备份】进程的工作状态
            if (backgroundWorker_执行云备份.IsBusy)
            {
                // As with the dynamic-IP worker, starting a busy BackgroundWorker would throw, so
                // an active backup run is left to finish.
                return;
            }
            backgroundWorker_执行云备份.RunWorkerAsync();
        }
        #endregion
    }
}
