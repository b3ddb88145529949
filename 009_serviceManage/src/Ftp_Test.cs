/*
 * Windows form that uploads a chosen Excel file to an FTP server, lists the files in a server
 * folder and downloads a selected one to a local folder. Each button reads the server, user,
 * password and FTP path boxes and builds a fresh FtpManage, which it stores in the shared
 * ftpManage field. Transfers are handed to FtpManage along with one of two BackgroundWorkers. The
 * workers' progress and completion events update the single progress bar and label, then read
 * _return_Err from whichever FtpManage was created last.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace service_Manage
{
    public class Ftp_Test : Form
    {
        public Ftp_Test()
        {
            InitializeComponent();
        }

        
        private void Ftp_Test_Load(object sender, EventArgs e)
        {
        }

        private void btn_选择文件_Click(object sender, EventArgs e)
        {
            OpenFileDialog openfile = new OpenFileDialog();
            openfile.InitialDirectory = "c:\\";
            openfile.Filter = "Excel文件(*.xls,*.xlsx)|*.xls;*.xlsx";
            openfile.FilterIndex = 2;
            openfile.RestoreDirectory = true;
            // The path box is read-only, so this dialog is the only way its text gets set.
            if (openfile.ShowDialog() == DialogResult.OK)//判断是否选择了文件并且单击了选择按钮
            {
                txt_上传_本地文件全路径.Text = openfile.FileName;
            }
        }

        private void btn_上传_Click(object sender, EventArgs e)
        {
            // Trim is applied only for this existence check; the splits below work on the
            // untrimmed text.
            if (!File.Exists(txt_上传_本地文件全路径.Text.Trim()))//不存在
            {
                MessageBox.Show("没有找到要上传的文件，请检查文件路径!");
                return;
            }

            string _filename;
            {
                // Everything after the last backslash is the file name and everything before it is
                // the folder, e.g. C:\data\a.xlsx gives a.xlsx and C:\data. The local name is
                // reused as the remote name.
                _filename = txt_上传_本地文件全路径.Text.Substring(txt_上传_本地文件全路径.Text.LastIndexOf("\\") + 1);
            }

            string _mainPath; _mainPath = txt_上传_本地文件全路径.Text.Substring(0, txt_上传_本地文件全路径.Text.LastIndexOf("\\"));

            ftpManage = new FtpManage(txt_服务器IP.Text.Trim(), txt_user.Text, txt_password.Text);


            // The worker is passed by reference, and its ProgressChanged and RunWorkerCompleted
            // handlers below report the outcome, so this method returns without waiting for the
            // transfer.
            ftpManage.Do_上传(_mainPath, _filename, txt_ftpPath.Text, _filename, ref backgroundWorker_上传);
        }

        private void backgroundWorker_上传_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressBar rejects values outside its Minimum–Maximum range (0–100 by default), so
            // the reported percentage must stay within it.
            progressBar_进度.Value = e.ProgressPercentage;
            lb_上传完成进度.Text = "进度：" + progressBar_进度.Value.ToString() + "%";

        }

        private void backgroundWorker_上传_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An empty _return_Err means success; any other text is shown as the error message.
            if (ftpManage._return_Err == "")//成功
            {
                MessageBox.Show("传输完成!");
            }
            else//失败
            {
                MessageBox.Show(ftpManage._return_Err);
            }
        }

        private void btn_取消上传_Click(object sender, EventArgs e)
        {
            // CancelAsync only raises CancellationPending, which the running work must check. The
            // call is allowed because WorkerSupportsCancellation is set in InitializeComponent.
            backgroundWorker_上传.CancelAsync();
        }

        FtpManage ftpManage;

        private void btn_获取备份列表_Click(object sender, EventArgs e)
        {
            string[] filePath;

            string re;

            ftpManage = new FtpManage(txt_服务器IP.Text.Trim(), txt_user.Text, txt_password.Text);

            filePath = null;

            // filePath starts as null and is filled through ref; a non-empty return string
            // describes a connection error.
            re = ftpManage.Do_获取服务器文件列表(txt_ftpPath.Text, false, ref filePath);

            if (re != "")//连接出错
            {
                MessageBox.Show("获取服务器文件列表失败：" + re);
            }
            // Binding runs even after an error, so the list shows whatever filePath holds,
            // possibly null.
            list_Files.DataSource = filePath;
        }

        private void btn_下载_Click(object sender, EventArgs e)
        {
            string filename;
            string mainPath;
            string ftpFilePath;
            int n;

            n = list_Files.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected; an empty item name below also aborts,
            // but silently.
            if (n == -1)//没有选择文件
            {
                MessageBox.Show("请选择要下载的文件。");
                return;
            }
            filename = list_Files.Items[n].ToString();
            if (filename == "")//listBox中没有文件名被选中
            {
                return;
            }

            ftpManage = new FtpManage(txt_服务器IP.Text.Trim(), txt_user.Text, txt_password.Text);

            mainPath = txt_下载_本地存放位置.Text;

            ftpFilePath = txt_ftpPath.Text;

            // The selected name serves as both the remote and the local file name, and the local
            // folder is taken from the text box as typed.
            ftpManage.Do_下载(mainPath, filename, ftpFilePath, filename, ref backgroundWorker_下载);



        }

        private void backgroundWorker_下载_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Upload and download share this bar and label, so whichever transfer reports last
            // sets them.
            progressBar_进度.Value = e.ProgressPercentage;
            lb_上传完成进度.Text = "进度：" + progressBar_进度.Value.ToString() + "%";
        }

        private void backgroundWorker_下载_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (ftpManage._return_Err == "")//成功
            {
                MessageBox.Show("传输完成!");
            }
            else//失败
            {
                MessageBox.Show(ftpManage._return_Err);
                return;
            }
        }

        private void btn_取消下载_Click(object sender, EventArgs e)
        {
            backgroundWorker_下载.CancelAsync();
        }


        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.list_Files = new System.Windows.Forms.ListBox();
            this.txt_下载_本地存放位置 = new System.Windows.Forms.TextBox();
            this.btn_获取备份列表 = new System.Windows.Forms.Button();
            this.btn_下载 = new System.Windows.Forms.Button();
            this.btn_取消下载 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_上传 = new System.Windows.Forms.Button();
            this.btn_取消上传 = new System.Windows.Forms.Button();
            this.btn_选择文件 = new System.Windows.Forms.Button();
            this.txt_上传_本地文件全路径 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar_进度 = new System.Windows.Forms.ProgressBar();
            this.lb_上传完成进度 = new System.Windows.Forms.Label();
            this.backgroundWorker_上传 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_下载 = new System.ComponentModel.BackgroundWorker();
            this.txt_user = new System.Windows.Forms.TextBox();
            this.txt_password = new System.Windows.Forms.TextBox();
            this.txt_服务器IP = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_ftpPath = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_取消下载);
            this.groupBox2.Controls.Add(this.list_Files);
            this.groupBox2.Controls.Add(this.btn_获取备份列表);
            this.groupBox2.Controls.Add(this.txt_下载_本地存放位置);
            this.groupBox2.Controls.Add(this.btn_下载);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(7, 181);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(569, 137);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "下载";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "下载存放位置:";
            // 
            // list_Files
            // 
            this.list_Files.FormattingEnabled = true;
            this.list_Files.ItemHeight = 12;
            this.list_Files.Location = new System.Drawing.Point(96, 20);
            this.list_Files.Name = "list_Files";
            this.list_Files.Size = new System.Drawing.Size(298, 76);
            this.list_Files.TabIndex = 17;
            // 
            // txt_下载_本地存放位置
            // 
            this.txt_下载_本地存放位置.Location = new System.Drawing.Point(96, 110);
            this.txt_下载_本地存放位置.Name = "txt_下载_本地存放位置";
            this.txt_下载_本地存放位置.Size = new System.Drawing.Size(368, 21);
            this.txt_下载_本地存放位置.TabIndex = 12;
            this.txt_下载_本地存放位置.Text = "C:\\Users\\user\\Desktop";
            // 
            // btn_获取备份列表
            // 
            this.btn_获取备份列表.Location = new System.Drawing.Point(400, 20);
            this.btn_获取备份列表.Name = "btn_获取备份列表";
            this.btn_获取备份列表.Size = new System.Drawing.Size(81, 21);
            this.btn_获取备份列表.TabIndex = 4;
            this.btn_获取备份列表.Text = "获取备份列表";
            this.btn_获取备份列表.UseVisualStyleBackColor = true;
            this.btn_获取备份列表.Click += new System.EventHandler(this.btn_获取备份列表_Click);
            // 
            // btn_下载
            // 
            this.btn_下载.Location = new System.Drawing.Point(477, 110);
            this.btn_下载.Name = "btn_下载";
            this.btn_下载.Size = new System.Drawing.Size(81, 21);
            this.btn_下载.TabIndex = 4;
            this.btn_下载.Text = "下载";
            this.btn_下载.UseVisualStyleBackColor = true;
            this.btn_下载.Click += new System.EventHandler(this.btn_下载_Click);
            // 
            // btn_取消下载
            // 
            this.btn_取消下载.Location = new System.Drawing.Point(477, 83);
            this.btn_取消下载.Name = "btn_取消下载";
            this.btn_取消下载.Size = new System.Drawing.Size(81, 21);
            this.btn_取消下载.TabIndex = 18;
            this.btn_取消下载.Text = "取消下载";
            this.btn_取消下载.UseVisualStyleBackColor = true;
            this.btn_取消下载.Click += new System.EventHandler(this.btn_取消下载_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(35, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "备份名称";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt_上传_本地文件全路径);
            this.groupBox1.Controls.Add(this.btn_选择文件);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btn_取消上传);
            this.groupBox1.Controls.Add(this.btn_上传);
            this.groupBox1.Location = new System.Drawing.Point(7, 94);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(570, 71);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "上传";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(155, 12);
            this.label3.TabIndex = 24;
            this.label3.Text = "要打包的文件夹的全路径：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(80, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 21;
            this.label2.Text = "不要带文件名";
            // 
            // btn_上传
            // 
            this.btn_上传.Location = new System.Drawing.Point(474, 20);
            this.btn_上传.Name = "btn_上传";
            this.btn_上传.Size = new System.Drawing.Size(81, 21);
            this.btn_上传.TabIndex = 6;
            this.btn_上传.Text = "上传";
            this.btn_上传.UseVisualStyleBackColor = true;
            this.btn_上传.Click += new System.EventHandler(this.btn_上传_Click);
            // 
            // btn_取消上传
            // 
            this.btn_取消上传.Location = new System.Drawing.Point(474, 44);
            this.btn_取消上传.Name = "btn_取消上传";
            this.btn_取消上传.Size = new System.Drawing.Size(81, 21);
            this.btn_取消上传.TabIndex = 6;
            this.btn_取消上传.Text = "取消上传";
            this.btn_取消上传.UseVisualStyleBackColor = true;
            this.btn_取消上传.Click += new System.EventHandler(this.btn_取消上传_Click);
            // 
            // btn_选择文件
            // 
            this.btn_选择文件.Location = new System.Drawing.Point(412, 31);
            this.btn_选择文件.Name = "btn_选择文件";
            this.btn_选择文件.Size = new System.Drawing.Size(35, 21);
            this.btn_选择文件.TabIndex = 5;
            this.btn_选择文件.Text = "...";
            this.btn_选择文件.UseVisualStyleBackColor = true;
            this.btn_选择文件.Click += new System.EventHandler(this.btn_选择文件_Click);
            // 
            // txt_上传_本地文件全路径
            // 
            this.txt_上传_本地文件全路径.Location = new System.Drawing.Point(101, 31);
            this.txt_上传_本地文件全路径.Name = "txt_上传_本地文件全路径";
            this.txt_上传_本地文件全路径.ReadOnly = true;
            this.txt_上传_本地文件全路径.Size = new System.Drawing.Size(305, 21);
            this.txt_上传_本地文件全路径.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "本地文件路径：";
            // 
            // progressBar_进度
            // 
            this.progressBar_进度.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar_进度.Location = new System.Drawing.Point(7, 353);
            this.progressBar_进度.Name = "progressBar_进度";
            this.progressBar_进度.Size = new System.Drawing.Size(555, 20);
            this.progressBar_进度.TabIndex = 29;
            this.progressBar_进度.Value = 1;
            // 
            // lb_上传完成进度
            // 
            this.lb_上传完成进度.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_上传完成进度.AutoSize = true;
            this.lb_上传完成进度.Location = new System.Drawing.Point(6, 339);
            this.lb_上传完成进度.Name = "lb_上传完成进度";
            this.lb_上传完成进度.Size = new System.Drawing.Size(71, 12);
            this.lb_上传完成进度.TabIndex = 22;
            this.lb_上传完成进度.Text = "上传进度：";
            // 
            // backgroundWorker_上传
            // 
            this.backgroundWorker_上传.WorkerReportsProgress = true;
            this.backgroundWorker_上传.WorkerSupportsCancellation = true;
            this.backgroundWorker_上传.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_上传_RunWorkerCompleted);
            this.backgroundWorker_上传.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_上传_ProgressChanged);
            // 
            // backgroundWorker_下载
            // 
            this.backgroundWorker_下载.WorkerReportsProgress = true;
            this.backgroundWorker_下载.WorkerSupportsCancellation = true;
            this.backgroundWorker_下载.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_下载_RunWorkerCompleted);
            this.backgroundWorker_下载.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_下载_ProgressChanged);
            // 
            // txt_user
            // 
            this.txt_user.Location = new System.Drawing.Point(469, 22);
            this.txt_user.Name = "txt_user";
            this.txt_user.Size = new System.Drawing.Size(123, 21);
            this.txt_user.TabIndex = 26;
            this.txt_user.Text = "ftp.xxx.com";
            // 
            // txt_password
            // 
            this.txt_password.Location = new System.Drawing.Point(469, 54);
            this.txt_password.Name = "txt_password";
            this.txt_password.Size = new System.Drawing.Size(123, 21);
            this.txt_password.TabIndex = 27;
            this.txt_password.Text = "ftp.xxx.com";
            // 
            // txt_服务器IP
            // 
            this.txt_服务器IP.Location = new System.Drawing.Point(169, 22);
            this.txt_服务器IP.Name = "txt_服务器IP";
            this.txt_服务器IP.Size = new System.Drawing.Size(194, 21);
            this.txt_服务器IP.TabIndex = 25;
            this.txt_服务器IP.Text = "ftp.xxx.com";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(406, 57);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 23;
            this.label7.Text = "ftp密码：";
            // 
            // txt_ftpPath
            // 
            this.txt_ftpPath.Location = new System.Drawing.Point(169, 54);
            this.txt_ftpPath.Name = "txt_ftpPath";
            this.txt_ftpPath.Size = new System.Drawing.Size(194, 21);
            this.txt_ftpPath.TabIndex = 28;
            this.txt_ftpPath.Text = "ftp.xxx.com";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(392, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 12);
            this.label6.TabIndex = 20;
            this.label6.Text = "ftp用户名：";
            // 
            // Ftp_Test
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 406);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.progressBar_进度);
            this.Controls.Add(this.txt_user);
            this.Controls.Add(this.txt_password);
            this.Controls.Add(this.txt_服务器IP);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_ftpPath);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lb_上传完成进度);
            this.Name = "Ftp_Test";
            this.Text = "Ftp_Test";
            this.Load += new System.EventHandler(this.Ftp_Test_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox list_Files;
        private System.Windows.Forms.Button btn_获取备份列表;
        private System.Windows.Forms.TextBox txt_下载_本地存放位置;
        private System.Windows.Forms.Button btn_下载;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txt_上传_本地文件全路径;
        private System.Windows.Forms.Button btn_选择文件;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_上传;
        private System.Windows.Forms.ProgressBar progressBar_进度;
        private System.Windows.Forms.TextBox txt_user;
        private System.Windows.Forms.TextBox txt_password;
        private System.Windows.Forms.TextBox txt_服务器IP;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_ftpPath;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lb_上传完成进度;
        private System.ComponentModel.BackgroundWorker backgroundWorker_上传;
        private System.Windows.Forms.Button btn_取消上传;
        private System.ComponentModel.BackgroundWorker backgroundWorker_下载;
        private System.Windows.Forms.Button btn_取消下载;
    }
}
