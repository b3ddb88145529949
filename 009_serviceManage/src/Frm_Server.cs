/*
 * Runs a form that sits in the tray and, after a startup countdown, starts two background jobs:
 * sending the dynamic IP and running cloud backup, each on its own BackgroundWorker. Load reads
 * the local settings, removes tabs for disabled services and arms the startup timer. When that
 * timer reaches zero, it marks each enabled service started and launches its worker. For the
 * dynamic IP, the completed handler resets the countdown and re-enables a per-service timer, which
 * relaunches the worker at zero and disables itself, so runs and countdowns alternate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace service_Manage
{
    public partial class Frm_Server : Form
    {
        #region -- 定义 --

        /// <summary>
        /// 动态IP的 运行状态
        /// </summary>
        enum enum_State
        {
            /// <summary>
            /// 停止
            /// </summary>
            停止,
            /// <summary>
            /// 启动
            /// </summary>
            启动,
        }

        /// <summary>
        /// 初始化读秒窗口及数据时的   总秒数。
        /// </summary>
        int _int_初始化读秒_总秒数;
        /// <summary>
        /// 初始化读秒窗口及数据时的   总秒数。        // Debug版本的设置。
        /// </summary>
        int _int_初始化读秒_总秒数_debug;

        /// <summary>
        /// 为了循环定时添加动态IP。
        /// </summary>
        int _int_倒计时读秒_总秒数;
        /// <summary>
        /// 为了循环定时添加动态IP。            // Debug版本的设置。
        /// </summary>
        int _int_倒计时读秒_总秒数_debug;
        /// <summary>
        /// 为了循环定时添加动态IP。
        /// </summary>
        int _int_倒计时读秒_动态IP;
        /// <summary>
        /// 为了循环定时执行云备份。
        /// </summary>
        int _int_倒计时读秒_云备份;

        /// <summary>
        /// 动态IP的 运行状态
        /// </summary>
        enum_State _stateNow_动态IP;
        /// <summary>
        /// 云备份的 运行状态
        /// </summary>
        enum_State _stateNow_云备份;

        /// <summary>
        /// 程序初始化是否 正确Ok。
        /// </summary>
        bool _init_OK;

        /// <summary>
        /// 是否需要 检查密码。
        /// </summary>
        bool _isNeed_检查密码;

        /// <summary>
        /// 是否需要 关闭定时检测。
        /// </summary>
        bool _isNeed_关闭定时检测;

        /// <summary>
        /// 是否需要 退出程序。
        /// </summary>
        bool _IsExit;

        #endregion


        #region -- 控件 --

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_卡号设置;
        private System.Windows.Forms.Button btn_数据库连接;
        private System.Windows.Forms.Label lb_标头;
        private System.Windows.Forms.CheckBox chk_开机启动;
        private System.Windows.Forms.NotifyIcon NotifyIcon_托盘;
        private System.Windows.Forms.ContextMenuStrip menu_功能菜单;
        private System.Windows.Forms.ToolStripMenuItem mItem_打开窗口;
        private System.Windows.Forms.ToolStripMenuItem mItem_退出;
        /// <summary>
        /// Each service has its own worker, so a long run of one does not hold up the other.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker_发送动态IP;
        private System.ComponentModel.BackgroundWorker backgroundWorker_执行云备份;
        private System.Windows.Forms.Panel panel_Main;
        private System.Windows.Forms.TabControl tabControl_Main;
        private System.Windows.Forms.TabPage tabPage_动态IP;
        private System.Windows.Forms.TextBox txt_日志_动态IP;
        private System.Windows.Forms.TabPage tabPage_云备份;
        private System.Windows.Forms.TextBox txt_日志_云备份;
        private System.Windows.Forms.Label lb_动态IP;
        private System.Windows.Forms.Label lb_云备份;
        private System.Windows.Forms.Timer timer_初始化读秒;
        private System.Windows.Forms.Label lb_倒计时_动态IP;
        private System.Windows.Forms.Label lb_倒计时_云备份;
        private System.Windows.Forms.MenuStrip menu_菜单;
        private System.Windows.Forms.ToolStripMenuItem 启动功能ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_云备份;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_动态IP;
        private System.Windows.Forms.ToolStripMenuItem 系统ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_修改密码;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lb_启动状态_云备份;
        private System.Windows.Forms.Button btn_启动or暂停_云备份;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_云备份管理;
        private System.Windows.Forms.Label lb_说明_数据库连接;
        private System.Windows.Forms.Label lb_说明_卡号;
        private System.Windows.Forms.Button btn_启动or暂停_动态IP;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btn_新海账号设置;
        private System.Windows.Forms.Label lb_说明_新海账号;
        private System.Windows.Forms.Label lb_启动状态_动态IP;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn_修改设置;
        private System.Windows.Forms.Panel panel_读秒窗口;
        private System.Windows.Forms.Label lb_读秒窗口;
        private System.Windows.Forms.Button btn_用户安全密码;
        private System.Windows.Forms.Button btn_清空消息列表_动态IP;
        private System.Windows.Forms.Button btn_清空消息列表_云备份;
        private System.Windows.Forms.ToolTip toolTip_Main;
        private System.Windows.Forms.Timer timer_动态IP倒计时;
        private System.Windows.Forms.Timer timer_云备份倒计时;
        private System.Windows.Forms.Timer timer_定时清空文本内容;
        private System.Windows.Forms.TabPage tab_定时删除文件;
        private System.Windows.Forms.CheckBox chk_定时删除;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_删除路径;
        private System.Windows.Forms.TextBox txt_定时删除记录;
        private System.Windows.Forms.Button btn_手工删除;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown num_delDays;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtp_删除时间;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer timer_定时删除文件;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown num_SaveDays;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown num_SaveSize;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btn_关闭定时删除;

        #endregion



        /// <summary>
        /// Sets the countdown lengths and marks both services stopped before InitializeComponent
        /// builds the controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Frm_Server()
        {
            // With 10, the startup panel shows 10s, 9s … 1s over ten ticks, and the services start
            // on the tick that shows 1s.
            _int_初始化读秒_总秒数 = 10;            // 正常启动延时。
            _int_初始化读秒_总秒数_debug = 3;
            // 1200 seconds is 20 minutes between dynamic-IP runs; in rented-server mode the same
            // value also fills the cloud-backup countdown label.
            _int_倒计时读秒_总秒数 = 1200;          // 定时添加动态IP。      // 各种线路、外地，可能有刷新IP很慢的情况。 特别是开机后。
            _int_倒计时读秒_总秒数_debug = 30;
            _isNeed_检查密码 = true;

            _stateNow_动态IP = enum_State.停止;
            _stateNow_云备份 = enum_State.停止;

            InitializeComponent();
        }


        /// <summary>
        /// If the settings fail to load, the message is shown and the method returns before
        /// _init_OK is set and before any timer is enabled, so no service starts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Frm_云备份管理_Load(object sender, EventArgs e)
        {
            // Writing the settings file when it is missing gives LoadAll_LocalSetting a file to
            // read.
            if (!File.Exists(global_Set.xmlFileName))
                global_Set.SaveAll_LocalSetting();

            string _msg_读取 = global_Set.LoadAll_LocalSetting();
            // A non-empty result is an error text; an empty one means the settings loaded.
            if (_msg_读取 != "")
            {
                MessageBox.Show(_msg_读取);
                this.ShowInTaskbar = false;
                return;
            }

            // In rented-server mode the title carries the rental ID; otherwise the
            // scheduled-delete tab is removed, so that tab is only visible in this mode.
            if (global_Set.is_租用服务器模式)
            {
                this.Text = this.Text + "  (" + global_Set.int_ServerRentID + ")";
                this.lb_倒计时_云备份.Text = GetString_分秒(_int_倒计时读秒_总秒数, "秒再次执行云备份");
            }
            else
                tabControl_Main.TabPages.Remove(tab_定时删除文件);

            this.WindowState = FormWindowState.Minimized;   // 使其以 最小化隐藏的方式显示。

            // 开机启动
            string _开机启动 = (string)LoadReg("Setting", "开机启动", "config.ini", "1");
            // Only the exact string "1" checks the box; the state is saved straight back as "1" or
            // "0", so any other stored value becomes "0".
            chk_开机启动.Checked = _开机启动 == "1";
            SaveReg("Setting", "开机启动", "config.ini", chk_开机启动.Checked ? "1" : "0");

            // Auto-run is reapplied from the checkbox state on every load, using the current
            // executable path.
            string program_path = (string)GetExecutablePath(); // 取值
            SetAutoRun(program_path, chk_开机启动.Checked);

            MenuItem_动态IP.Checked = global_Set.Is_启用服务_动态IP;
            MenuItem_云备份.Checked = global_Set.Is_启用服务_云备份;

            if (!global_Set.Is_启用服务_动态IP)
                tabControl_Main.TabPages.Remove(tabPage_动态IP);

            if (!global_Set.Is_启用服务_云备份)
                tabControl_Main.TabPages.Remove(tabPage_云备份);

            // The relative name tray.ico is resolved against the process working directory.
            NotifyIcon_托盘.Icon = Icon.ExtractAssociatedIcon("tray.ico");

            // Both services begin stopped; only the startup countdown moves enabled ones to
            // started.
            StateNow_动态IP = enum_State.停止;
            StateNow_云备份 = enum_State.停止;

            _init_OK = true;

            timer_定时清空文本内容.Enabled = true;

            // If a required parameter is missing, the startup panel and timer stay off, so the
            // countdown never launches either worker.
            string _msg = Check_检查多种必填参数();
            if (_msg != "")
            {
                MessageBox.Show("必填参数未填:  " + _msg);
                return;
            }

            panel_读秒窗口.Visible = true;
            timer_初始化读秒.Enabled = true;
        }


        /// <summary>
        /// Puts the card number and account on their labels as tooltips, then hides the form so
        /// only the tray icon remains.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Frm_Server_Shown(object sender, EventArgs e)
        {
            SetToolTip(toolTip_Main, this.lb_说明_卡号, global_Set.Cloud_卡号);
            SetToolTip(toolTip_Main, this.lb_说明_新海账号, global_Set.str_新海账号);

            this.Hide();
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer_初始化读秒_Tick(object sender, EventArgs e)
        {
            this.lb_读秒窗口.Text = this._int_初始化读秒_总秒数.ToString() + "s";

            this._int_初始化读秒_总秒数 -= 1;

            // Until the counter drops below 1, each tick only updates the label; the main panel
            // and settings button unlock only after that.
            if (_int_初始化读秒_总秒数 >= 1)
                return;

            this.panel_读秒窗口.Visible = false;

            this.panel_Main.Enabled = true;
            this.btn_修改设置.Enabled = true;

            if (global_Set.Is_启用服务_动态IP)
            {
                StateNow_动态IP = enum_State.启动;

                // IsBusy is checked because RunWorkerAsync throws InvalidOperationException if the
                // worker is already running.
                if (!this.backgroundWorker_发送动态IP.IsBusy)
                    this.backgroundWorker_发送动态IP.RunWorkerAsync();
            }

            if (global_Set.Is_启用服务_云备份)
            {
                StateNow_云备份 = enum_State.启动;

                if (!this.backgroundWorker_执行云备份.IsBusy)
                    this.backgroundWorker_执行云备份.RunWorkerAsync();
            }

            // Turning the timer off here makes this startup path run only once.
            this.timer_初始化读秒.Enabled = false;
        }

        /// <summary>
        /// The label shows the remaining seconds before the decrement, and the count stops at 0
        /// rather than going negative.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer_动态IP倒计时_Tick(object sender, EventArgs e)
        {
            this.lb_倒计时_动态IP.Text = GetString_分秒(_int_倒计时读秒_动态IP, "秒内再次抓取动态IP。");

            if (_int_倒计时读秒_动态IP > 0)
                this._int_倒计时读秒_动态IP -= 1;

            // When the service is stopped or disabled, the count stays at 0 and the timer keeps
            // ticking without launching anything; the completed handler turns the timer back on
            // after a run.
            if (_int_倒计时读秒_动态IP < 1 && global_Set.Is_启用服务_动态IP && StateNow_动态IP == enum_State.启动)
            {
                if (!this.backgroundWorker_发送动态IP.IsBusy)
                    this.backgroundWorker_发送动态IP.RunWorkerAsync();

                this.timer_动态IP倒计时.Enabled = false;
            }
        }


        /// <summary>
        /// Uses the same countdown pattern as the dynamic-IP timer, but drives the cloud-backup
        /// worker.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer_云备份倒计时_Tick(object sender, EventArgs e)
        {
            this.lb_倒计时_云备份.Text = GetString_分秒(_int_倒计时读秒_云备份, "秒再次执行云备份");

            if (_int_倒计时读秒_云备份 > 0)
                this._int_倒计时读秒_云备份 -= 1;

            if (_int_倒计时读秒_云备份 < 1 && global_Set.Is_启用服务_云备份 && StateNow_云备份 == enum_State.启动)
            {
                if (!this.backgroundWorker_执行云备份.IsBusy)
                    this.backgroundWorker_执行云备份.RunWorkerAsync();

                this.timer_云备份倒计时.Enabled = false;
            }
        }
        /// <summary>
        /// Every tick that falls within the 00:00 minute clears both logs, so how often that
        /// happens depends on the timer interval.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer_定时清空文本内容_Tick(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;

            if (dt.Hour == 0 && dt.Minute == 0)
            {
                this.txt_日志_动态IP.Clear();
                this.txt_日志_云备份.Clear();
            }
        }


        /// <summary>
        /// Runs on the worker thread and does one send of the dynamic IP using the stored account
        /// and password.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker_发送动态IP_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // 检查必填参数：
                string _Msg = Check_检查必填参数_动态IP();
                // On missing parameters, the error goes to the log box and the app log, and the
                // service is marked stopped; the relaunched countdown then reaches zero without
                // starting the worker again.
                if (_Msg != "")
                {
                    CommonX.Write_出错信息(this.txt_日志_动态IP, "\t转到动态IP界面。", _Msg);
                    SaveLog.Write_App(_Msg, false);

                    StateNow_动态IP = enum_State.停止;

                    return;
                }
                Do_发送动态IP(global_Set.str_新海账号, global_Set.str_新海密码);
            }
            catch (Exception Ex)
            {
                // The password is written as asterisks, so only the account and the exception text
                // reach the log.
                string _Msg = "新海账号：   " + global_Set.str_新海账号 + "\t新海密码   " + "******" + "   " + Ex.ToString();

                SaveLog.Write_App(_Msg, false);
            }
        }

        /// <summary>
        /// Runs after every DoWork, whether it succeeded, failed or returned early.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker_发送动态IP_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The countdown always restarts from the full total, which is 1200 seconds unless
            // changed.
            this._int_倒计时读秒_动态IP = _int_倒计时读秒_总秒数;

            // When _isNeed_关闭定时检测 is set and the service is running, the service is stopped and
            // logged, and the method returns before re-arming the timer, so no further runs
            // happen.
            if (_isNeed_关闭定时检测 && StateNow_动态IP == enum_State.启动)
            {
                Do_停止动态IP服务();

                string _Msg = "停止动态IP服务 (新海账号：   " + global_Set.str_新海账号 + "\t新海密码   " + "******" + ")";
                SaveLog.Write_App(_Msg, false);

                return;
            }

            // Re-arming here, only after a run has finished, keeps runs from overlapping: the next
            // one starts at least a full countdown after this one ended.
            this.timer_动态IP倒计时.Enabled = true;
        }
    }
}
