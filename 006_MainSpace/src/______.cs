/*
 * Shows a borderless helper window that downloads a tutorial archive, opens it, links to a support
 * page and remembers whether the window should appear at login. A download starts from the first
 * button, and one shared WebClient reports progress and completion back to the form. The form's
 * busy state and the button texts come from those events. Every file check, download and open call
 * builds the same path: _teacPath with "/teachIssue.rar" appended. The login choice is read from
 * the registry on Load and written back whenever the checkbox changes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Frame;

namespace MainSpace
{
    /// <summary>
    /// 快速工作台主窗口
    /// </summary>
    public class Frm_透明窗口控件 : Form
    {
        /// <summary>
        /// The WebClient is created here, but its events are attached only in Load, so a download
        /// needs Load to have run first.
        /// </summary>
        public Frm_透明窗口控件() {
            _teacPath = Frame.global_Set.AppStartPath + @"/static_depend/教程.rar";
            _webClient = new WebClient();
            InitializeComponent();
        }

        // 退出
        void btn_Close_Click(object sender, EventArgs e) {
            Close();
        }

        void Frm_透明窗口控件_Load(object sender, EventArgs e) {
            chk_登录显示.Select();  // 设置焦点

            // The default "True" means a missing value leaves the box checked. Only an exact
            // "False" unticks it, and that change raises CheckedChanged, which saves "False"
            // again.
            if (Frame.CommonX.LoadReg("快速工作平台", "窗口展示", "登录时自动展示窗口", "True") == "False") {
                    chk_登录显示.Checked = false;
                }
            else {
                    chk_登录显示.Checked = true;
                }
            _webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);
            _webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(webClient_DownloadFileCompleted);
            setBtnStatus();
        }

        //set按钮开关状态
        private void setBtnStatus() {
            // The open button depends only on whether the archive already exists at the download
            // target path.
            btn_打开教程1.Enabled = File.Exists(_teacPath + "/teachIssue.rar");
        }
        /// <summary>
        /// 下载教程
        /// </summary>
        private void btn_下载1_Click(object sender, EventArgs e) {
            string url = "";
            // The button text also serves as the idle check. While a download runs, the progress
            // handler rewrites it (for example to "攻坚中(42%)"), so a second click returns here.
            if (btn_下载1.Text != "1.本地攻略") {
              return;
            }
            // An empty URL from the service stops the download without any message.
            url=Frame.WebService_API.Get_DownLoadURL("");
            if (url == "")
            {
                return;
            }

            url = url + "/teachIssue.rar";
            // Any download still running on the shared client is cancelled before the new one
            // starts.
            if (_webClient.IsBusy) {
                _webClient.CancelAsync();
            }
            _webClient.DownloadFileAsync(new Uri(url), _teacPath + @"/teachIssue.rar");
            busyIng(true);
        }
        /// <summary>
        /// Shows the stop button and disables opening and closing together, so the window can't be
        /// closed mid-download through its own button.
        /// </summary>
        private void busyIng(bool isBusy) {
            btn_停止下载.Visible = isBusy;
            btn_打开教程1.Enabled = !isBusy;
            btn_Close.Enabled = !isBusy;
        }
        private void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e) {
            // For example, ProgressPercentage 42 gives the text "攻坚中(42%)".
            btn_下载1.Text = "攻坚中(" + e.ProgressPercentage.ToString() + "%)";
        }
        private void webClient_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e) {
            if (e.Cancelled) {
                btn_打开教程1.Enabled = false;
            }
            else {
                btn_打开教程1.Enabled = true;
                System.Windows.Forms.MessageBox.Show("用户取消下载");
            }

            // Restoring the idle text lets the next click pass the text check in btn_下载1_Click.
            btn_下载1.Text = "1.本地攻略";
            busyIng(false);
        }
        // 停止下载
        private void btn_停止下载_Click(object sender, EventArgs e) {
            // After cancelling, the open button is recomputed from whether the archive file
            // exists.
            _webClient.CancelAsync();
            _webClient.Dispose();
            setBtnStatus(); 
        }
        // 打开教程
        private void btn_打开教程1_Click(object sender, EventArgs e) {
            // This re-checks the file, because it may have been removed after the button was
            // enabled.
            if (!File.Exists(_teacPath + @"/teachIssue.rar"))
            {
                System.Windows.Forms.MessageBox.Show("请先下载教程");
                return;
            }
            try {
                // Passing a file path hands the archive to whatever program the shell associates
                // with it.
                Process.Start(_teacPath + "/teachIssue.rar");
            }
            catch {
                System.Windows.Forms.MessageBox.Show("启动出错");
            }
        }

        // 打开技术支持
        private void btn_打开教程2_Click(object sender, EventArgs e) {
            // If the shared helper has already opened the support page, this handler does nothing
            // more.
            if (do_跳转到baizhu营销联系方式()) {
                return;
            }

            try {
                Process.Start("http://support.example/help/index.html");
            }
            catch {
                System.Diagnostics.Process.Start("IExplore.exe", "http://support.example/help/index.html");
            }
        }

        // 跳转到baizhu营销联系方式
        public static bool do_跳转到baizhu营销联系方式() {
            // For any source other than "9999", this opens the support page and returns true. It
            // falls back to IExplore.exe if the default launch throws.
            if (Frame.global_Set.sSoftSource != "9999")
            {
                String url;

                url = "http://support.example/help/index.html";
                try
                {
                    Process.Start(url);
                }
                catch
                {
                    System.Diagnostics.Process.Start("IExplore.exe", url);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs "rar.exe x" on the given file inside _teacPath with a hidden window, without
        /// waiting for it. Startup errors are shown in a message box.
        /// </summary>
        private void rar_x(String rarFileName) {
            ProcessStartInfo info = new ProcessStartInfo("rar.exe");
            info.WorkingDirectory = _teacPath;
            info.Arguments = "x \"" + rarFileName + "\"";
            info.WindowStyle = ProcessWindowStyle.Hidden;
            try {
                Process.Start(info);
            } catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 是否在登录时显示此窗口
        /// </summary>
        private void chk_登录显示_CheckedChanged(object sender, EventArgs e) {
            // Writes the same registry keys that Load reads, as the strings "True" or "False".
            if (chk_登录显示.Checked) {
                Frame.CommonX.SaveReg("快速工作平台", "窗口展示", "登录时自动展示窗口", "True");
                return;
            }
            Frame.CommonX.SaveReg("快速工作平台", "窗口展示", "登录时自动展示窗口", "False");
        }

        #region 资源释放
        // 资源释放需要增加 using System.ComponentModel;
        // 继承IContainer 作用 1：把容器对象销毁 2 内部治理对象清除加收集对象一起销毁
        private IContainer components;

        // 资源释放 作用，静态页面传过来 清理当前页使用的对象
        protected override void Dispose(bool disposing) {
            if ((components != null) && disposing) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        // 初始化控件
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.btn_Close = new DevComponents.DotNetBar.ButtonX();
            this.btn_下载1 = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chk_登录显示 = new System.Windows.Forms.CheckBox();
            this.btn_停止下载 = new DevComponents.DotNetBar.ButtonX();
            this.btn_打开教程2 = new DevComponents.DotNetBar.ButtonX();
            this.btn_打开教程1 = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // btn_Close
            // 
            this.btn_Close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Close.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_Close.Location = new System.Drawing.Point(458, 28);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(74, 31);
            this.btn_Close.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btn_Close.TabIndex = 0;
            this.btn_Close.Text = "退出";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_下载1
            // 
            this.btn_下载1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_下载1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(223)))), ((int)(((byte)(249)))));
            this.btn_下载1.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btn_下载1.Location = new System.Drawing.Point(40, 207);
            this.btn_下载1.Margin = new System.Windows.Forms.Padding(4);
            this.btn_下载1.Name = "btn_下载1";
            this.btn_下载1.Size = new System.Drawing.Size(235, 27);
            this.btn_下载1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btn_下载1.TabIndex = 1;
            this.btn_下载1.Text = "1.本地攻略";
            this.btn_下载1.Tooltip = "攻略下载进度";
            this.btn_下载1.Click += new System.EventHandler(this.btn_下载1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(73, 106);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(440, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "1、点击本地教程，如果提示需要下载，点击后在线下载教程压缩包(教程.rar)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(39, 134);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "2、解压压缩文件夹";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(71, 165);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(456, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "3、点击“本地教程”按钮，选择安装说明，根据安装说明进行安装(默认密码:ARCHIVE_PASSWORD)";
            // 
            // chk_登录显示
            // 
            this.chk_登录显示.AutoSize = true;
            this.chk_登录显示.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(241)))), ((int)(((byte)(253)))));
            this.chk_登录显示.Checked = true;
            this.chk_登录显示.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_登录显示.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk_登录显示.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chk_登录显示.Location = new System.Drawing.Point(407, 295);
            this.chk_登录显示.Name = "chk_登录显示";
            this.chk_登录显示.Size = new System.Drawing.Size(108, 16);
            this.chk_登录显示.TabIndex = 6;
            this.chk_登录显示.Text = "登录快速工作台";
            this.chk_登录显示.UseVisualStyleBackColor = false;
            this.chk_登录显示.CheckedChanged += new System.EventHandler(this.chk_登录显示_CheckedChanged);
            // 
            // btn_停止下载
            // 
            this.btn_停止下载.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_停止下载.BackColor = System.Drawing.Color.Transparent;
            this.btn_停止下载.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_停止下载.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_停止下载.Location = new System.Drawing.Point(237, 285);
            this.btn_停止下载.Margin = new System.Windows.Forms.Padding(4);
            this.btn_停止下载.Name = "btn_停止下载";
            this.btn_停止下载.Size = new System.Drawing.Size(88, 22);
            this.btn_停止下载.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btn_停止下载.TabIndex = 7;
            this.btn_停止下载.Text = "停止下载";
            this.btn_停止下载.Visible = false;
            this.btn_停止下载.Click += new System.EventHandler(this.btn_停止下载_Click);
            // 
            // btn_打开教程2
            // 
            this.btn_打开教程2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_打开教程2.Location = new System.Drawing.Point(283, 246);
            this.btn_打开教程2.Margin = new System.Windows.Forms.Padding(4);
            this.btn_打开教程2.Name = "btn_打开教程2";
            this.btn_打开教程2.Size = new System.Drawing.Size(235, 31);
            this.btn_打开教程2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btn_打开教程2.TabIndex = 9;
            this.btn_打开教程2.Text = "技术支持";
            this.btn_打开教程2.Tooltip = "操作方法2";
            this.btn_打开教程2.Click += new System.EventHandler(this.btn_打开教程2_Click);
            // 
            // btn_打开教程1
            // 
            this.btn_打开教程1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_打开教程1.Location = new System.Drawing.Point(40, 246);
            this.btn_打开教程1.Margin = new System.Windows.Forms.Padding(4);
            this.btn_打开教程1.Name = "btn_打开教程1";
            this.btn_打开教程1.Size = new System.Drawing.Size(235, 31);
            this.btn_打开教程1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btn_打开教程1.TabIndex = 8;
            this.btn_打开教程1.Text = "2.本地攻略";
            this.btn_打开教程1.Tooltip = "2.本地攻略";
            this.btn_打开教程1.Click += new System.EventHandler(this.btn_打开教程1_Click);
            // 
            // Frm_透明窗口控件
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(561, 319);
            this.Controls.Add(this.btn_打开教程2);
            this.Controls.Add(this.btn_打开教程1);
            this.Controls.Add(this.btn_停止下载);
            this.Controls.Add(this.chk_登录显示);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_下载1);
            this.Controls.Add(this.btn_Close);
            this.Font = new System.Drawing.Font("新宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Frm_透明窗口控件";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Frm_透明窗口控件";
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.Load += new System.EventHandler(this.Frm_透明窗口控件_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
        #endregion

        #region 变量
        /// <summary>
        /// A single client is reused for every download, cancel and progress report.
        /// </summary>
        private WebClient _webClient;       // 下载client
        /// <summary>
        /// Base path; "/teachIssue.rar" is appended to it for each check, download and open.
        /// </summary>
        private String _teacPath;
        private DevComponents.DotNetBar.ButtonX btn_Close;
        private DevComponents.DotNetBar.ButtonX btn_下载1;

        private Label label1;
        private Label label2;
        private Label label3;
        private CheckBox chk_登录显示;
        private DevComponents.DotNetBar.ButtonX btn_停止下载;
        private DevComponents.DotNetBar.ButtonX btn_打开教程2;
        private DevComponents.DotNetBar.ButtonX btn_打开教程1;
        #endregion
    }
}
