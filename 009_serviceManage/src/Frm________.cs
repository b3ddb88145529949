/*
 * Drives a form that uploads a local database backup to cloud storage, lists the uploaded backups,
 * and downloads, restores or deletes one of them; it can also end all connections to the target
 * database. Every action reads the card number and database name from one "card;database" string
 * chosen in a combo box, and reads the password from a dictionary filled at load time. Uploading
 * and list refreshing run on BackgroundWorkers wired up in the designer, while download and
 * restore pass workers created on first use to Cloud_下载. Changes to a button's Enabled state show
 * progress panels, and the download panel's visibility in turn disables the tab control.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using service_Manage.com.norvovan.www;
using System.Collections.Generic;
using System.ComponentModel;

namespace service_Manage
{
    public partial class Frm_管理互联网备份 : Form
    {
        /// <summary>
        /// Error text for the last list refresh, written on the worker thread (directly or through
        /// Cloud_查看's ref parameter) and shown by the completion handler when not empty.
        /// </summary>
        string _Err_刷新备份文件列表;
        /// <summary>
        /// Unfiltered backup list from the latest refresh; the completion handler filters it by the
        /// date condition before binding it to the grid.
        /// </summary>
        DataTable _Dt_备份列表;
        /// <summary>
        /// Error text returned by Cloud_下载 or Cloud_还原; the download completion handler and the
        /// restore handler treat an empty string as success.
        /// </summary>
        string _err_下载;
        /// <summary>
        /// Created on the first manual download and reused afterwards, so its handlers are attached
        /// only once.
        /// </summary>
        BackgroundWorker _backWork_下载进度;
        BackgroundWorker _backWorker_还原;
        /// <summary>
        /// Maps each "card;database" combo entry to that card's cloud password; init_卡号列表 adds the
        /// one entry.
        /// </summary>
        Dictionary<string, string> _list_卡号数据库名称_密码;

        /// <summary>
        /// Opens the folder in the shell when it exists, otherwise tells the user it was not found.
        /// </summary>
        public void openDirectory(String path)
        {
            if (Directory.Exists(path))
            {
                Process.Start(path);
            }
            else
            {
                MessageBox.Show("未找到文件夹");
            }
        }

        public Frm_管理互联网备份()
        {
            InitializeComponent();

            // Lets the worker threads write to txt_日志_云备份 and read combo box text without WinForms
            // raising its cross-thread exception.
            CheckForIllegalCrossThreadCalls = false;   //设置对线程的操作

            #region 刷新ftp的备份文件列表的时候所用到的，在刷新函数里赋值
            _Err_刷新备份文件列表 = "";
            #endregion
            _err_下载 = "";

            _list_卡号数据库名称_密码 = new Dictionary<string, string>();

        }

        #region 窗体加载，显示之后执行什么

        /// <summary>
        /// The grid columns come from the designer and bind by DataPropertyName, so automatic
        /// columns are turned off before any data source is set.
        /// </summary>
        private void Frm_云备份管理_Load(object sender, EventArgs e)
        {
            dgv_云文件列表.AutoGenerateColumns = false;
            biz_Enum.DataBindings(cb_日期条件, typeof(enum_日期条件));
            init_卡号列表();
        }
        /// <summary>
        /// Closes the form right after it appears when no cloud card or password is configured, or
        /// when no local database is set or its name contains gzdbdsg001.
        /// </summary>
        private void Frm_云备份管理_Shown(object sender, EventArgs e)
        {
            #region 云备份信息
            if (global_Set.Cloud_卡号 == "" || global_Set.Cloud_密码 == "")
            {
                MessageBox.Show("该卡号不是云备份卡号");
                this.Close();
                return;
            }
            #endregion

            #region 本地配置信息
            if (global_Set.sIniDataBase.Trim() == "" || global_Set.sIniDataBase.Contains("gzdbdsg001"))
            {
                MessageBox.Show("先登录本机数据库后才能使用该功能");
                this.Close();
            }
            #endregion

        }

        /// <summary>
        /// The filter matches cb_日期条件.Text against these member names; the numeric day counts are
        /// not read in this class.
        /// </summary>
        public enum enum_日期条件
        {
            全部 = 0,
            最近7天 = 7,
            最近30天 = 30,
            最近15天 = 15
        }

        private void btn_关闭_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion


        #region 备份到互联网

        /// <summary>
        /// Disabling the button first keeps a second click from starting another run;
        /// RunWorkerCompleted enables it again.
        /// </summary>
        private void btn_备份到互联网_Click(object sender, EventArgs e)
        {
            btn_备份到互联网.Enabled = false;
            if (backgroundWorker_备份到云.IsBusy == false)
                backgroundWorker_备份到云.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread: reads the selected card entry, refuses a card without a
        /// password or one using the gzdbdsg001 database, then hands the log box and the local
        /// server login to do_云备份_单人自动, which writes its progress there.
        /// </summary>
        private void backgroundWorker_备份到云_DoWork(object sender, DoWorkEventArgs e)
        {
            string str_卡号;         //0000001
            string str_密码;
            string str_数据库名;

            CommonX.Write_显示信息_换行(txt_日志_云备份, "开始云备份");

            // Example: the entry "0000001;mydb" gives card 0000001, database mydb and the password
            // stored under the whole string.
            str_卡号 = get_卡号(cb_卡号列表_备份.Text);
            str_密码 = get_卡号对应的密码(cb_卡号列表_备份.Text);
            str_数据库名 = get_卡号对应的数据库名称(cb_卡号列表_备份.Text);

            #region 判断使用该功能的是否是云备份版本

            if (str_卡号 == "" || str_密码 == "")
            {
                CommonX.Write_显示信息_换行(txt_日志_云备份, "该卡号不是云备份卡号，不支持该功能");
                return;
            }
            if (str_数据库名 == "gzdbdsg001")
            {
                CommonX.Write_显示信息_换行(txt_日志_云备份, "卡号[" + str_卡号 + "]不能在产品中使用该功能");
                return;
            }

            #endregion

            #region 上传
            Class_云备份管理.do_云备份_单人自动(txt_日志_云备份, str_卡号, str_密码,
                global_Set.sServerName, global_Set.str_实例名或端口号, global_Set.sLoginName, global_Set.sPassword, str_数据库名);
            #endregion

        }
        private void backgroundWorker_备份到云_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btn_备份到互联网.Enabled = true;
        }



        #endregion


        #region 查看备份列表
        /// <summary>
        /// The disabled button makes panel_进度条_查看 visible through btn_刷新列表_EnabledChanged until the
        /// worker completes.
        /// </summary>
        private void btn_刷新云备份列表_Click(object sender, EventArgs e)
        {
            btn_刷新列表.Enabled = false;
            if (backgroundWorker_刷新云备份.IsBusy == false)
                backgroundWorker_刷新云备份.RunWorkerAsync();
        }

        /// <summary>
        /// Uses the global cloud card only as a gate; the list itself is fetched with the card and
        /// password of the restore combo entry, after first resolving that card's FTP server.
        /// </summary>
        private void backgroundWorker_刷新云备份_DoWork(object sender, DoWorkEventArgs e)
        {
            string str_卡号;         //0000001 
            string str_密码;
            string str_Err;
            os_CloudServer ftp_Server;

            #region 判断使用该功能的是否是云备份版本
            if (global_Set.Cloud_卡号 == "" || global_Set.Cloud_密码 == "")
            {
                _Err_刷新备份文件列表 = "该卡号不是云备份卡号，不支持该功能";
                return;
            }
            str_卡号 = get_卡号(cb_卡号列表_还原.Text);
            str_密码 = get_卡号对应的密码(cb_卡号列表_还原.Text);

            str_Err = "";
            ftp_Server = Class_云备份功能函数.GetFtp信息By_卡号密码(str_卡号, str_密码, ref str_Err);
            if (str_Err != "")
            {
                _Err_刷新备份文件列表 = str_Err;
                return;
            }

            #endregion

            //查看
            _Dt_备份列表 = Class_云还原功能函数.Cloud_查看(str_卡号, ftp_Server, ref _Err_刷新备份文件列表, "");


        }
        /// <summary>
        /// Runs on the UI thread after DoWork; a null result from the filter empties the grid, and
        /// any stored error is shown after the button is enabled again.
        /// </summary>
        private void backgroundWorker_刷新云备份_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DataTable dt = retrun_过滤云文件列表(_Dt_备份列表);

            dgv_云文件列表.DataSource = dt;

            btn_刷新列表.Enabled = true;

            if (_Err_刷新备份文件列表 != "")
            {
                MessageBox.Show(_Err_刷新备份文件列表);
            }
        }

        private void btn_刷新列表_EnabledChanged(object sender, EventArgs e)
        {
            panel_进度条_查看.Visible = (!btn_刷新列表.Enabled);
        }

        /// <summary>
        /// Clears the grid so that a list fetched for one card cannot be used to download, restore
        /// or delete under another.
        /// </summary>
        void cb_卡号列表_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.dgv_云文件列表.DataSource = null;
        }


        #endregion


        #region 下载备份
        /// <summary>
        /// Takes the backup file name and server ID from the current grid row, asks for a .bk save
        /// path, resolves the FTP server for the restore combo card, and hands all of it, together
        /// with the progress worker, to Cloud_下载. An ID below 1, a cancelled dialog or an FTP
        /// lookup error stops before any transfer starts.
        /// </summary>
        private void btn_下载备份文件_Click(object sender, EventArgs e)
        {
            string str_卡号;         //0000001 
            string str_密码;
            os_CloudServer ftp_Server;
            int int_备份服务器ID;
            string str_下载路径 = "";
            string str_Err = "";
            string str_备份名;

            #region 判断

            #region 选中一行数据

            if (dgv_云文件列表.RowCount < 1) return;
            if (dgv_云文件列表.SelectedRows.Count < 1) return;

            #endregion

            //参数
            str_备份名 = DataType.string_from_obj(dgv_云文件列表.CurrentRow.Cells["文件名"].Value);
            str_卡号 = get_卡号(cb_卡号列表_还原.Text);
            int_备份服务器ID = DataType.int_from_obj(dgv_云文件列表.CurrentRow.Cells["备份服务器ID"].Value);
            if (int_备份服务器ID < 1)
            {
                MessageBox.Show("备份服务器编号不正确");
                return;
            }

            #region 操作系统选择保存路径

            SaveFileDialog filedia = new SaveFileDialog();

            filedia.Filter = "备份文件(*.bk)|*.bk";
            filedia.FilterIndex = 1;
            filedia.RestoreDirectory = true;
            if (filedia.ShowDialog() != DialogResult.OK) return;
            str_下载路径 = filedia.FileName;

            #endregion

            #endregion

            #region 下载

            // Disabling this button shows panel_下载进度, which disables the tab control until the
            // completion handler re-enables the button.
            btn_手工下载备份.Enabled = false;

            if (_backWork_下载进度 == null)
            {
                _backWork_下载进度 = new BackgroundWorker();
                _backWork_下载进度.ProgressChanged += new ProgressChangedEventHandler(this._backWork_下载进度_ProgressChanged);
                _backWork_下载进度.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._backWork_下载进度_RunWorkerCompleted);
            }

            str_密码 = get_卡号对应的密码(cb_卡号列表_还原.Text);
            str_Err = "";
            ftp_Server = Class_云备份功能函数.GetFtp信息By_卡号密码(str_卡号, str_密码, ref str_Err);
            if (str_Err != "")
            {
                MessageBox.Show(str_Err);
                btn_手工下载备份.Enabled = true;
                return;
            }

            this._err_下载 = Class_云还原功能函数.Cloud_下载(str_卡号, ftp_Server, int_备份服务器ID, str_备份名, str_下载路径, ref _backWork_下载进度);
            #endregion
        }

        #endregion

        #region 下载进度条√

        /// <summary>
        /// Copies the worker's percentage into the progress bar; ProgressBar defaults to a 0 to 100
        /// range and throws for a value outside it.
        /// </summary>
        private void _backWork_下载进度_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar_进度.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Re-enabling the button hides panel_下载进度 through btn_手工下载备份_EnabledChanged, after an
        /// error as well as after success.
        /// </summary>
        private void _backWork_下载进度_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_err_下载 != "")
            {
                MessageBox.Show(_err_下载);
            }
            else
            {
                MessageBox.Show("下载成功");
                panel_下载进度.Visible = false;
            }
            btn_手工下载备份.Enabled = true;
        }
        private void btn_手工下载备份_EnabledChanged(object sender, EventArgs e)
        {
            panel_下载进度.Visible = (!btn_手工下载备份.Enabled);
        }
        #endregion

        #region 从互联网还原
        /// <summary>
        /// Restores the selected backup over the database named in the restore combo entry: after
        /// confirmation it downloads the file to temp.bak in the backup directory, waits for the
        /// worker, then calls Cloud_还原 with the local server login and the user security password.
        /// Both steps report through _err_下载.
        /// </summary>
        private void btn_从互联网还原_Click(object sender, EventArgs e)
        {
            string str_卡号;         //0000001 
            string str_密码;
            os_CloudServer ftp_Server;
            int int_备份服务器ID;
            string str_备份名;
            string str_数据库名;
            string str_下载路径;
            string str_Err = "";

            #region 判断

            #region 选中一行数据

            if (dgv_云文件列表.RowCount < 1) return;
            if (dgv_云文件列表.SelectedRows.Count < 1) return;

            #endregion

            #endregion
            #region 记录备份的服务器ID 数据库名

            str_备份名 = DataType.string_from_obj(dgv_云文件列表.CurrentRow.Cells["文件名"].Value);
            str_卡号 = get_卡号(cb_卡号列表_还原.Text);
            str_数据库名 = get_卡号对应的数据库名称(cb_卡号列表_还原.Text);

            int_备份服务器ID = DataType.int_from_obj(dgv_云文件列表.CurrentRow.Cells["备份服务器ID"].Value);
            if (int_备份服务器ID < 1)
            {
                MessageBox.Show("备份服务器编号不正确");
                return;
            }
            #endregion

            #region 警告信息，开始执行

            // Cancel aborts before anything is downloaded or changed.
            if (MessageBox.Show("本操作会导致当前安装指定卡号的数据库的全部数据被替换!", "确认继续操作", System.Windows.Forms.MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            #endregion



            #region 下载
            // The disabled button shows panel_下载进度 through btn_从互联网还原_EnabledChanged;
            // _backWorker_还原_RunWorkerCompleted hides it.
            btn_从互联网还原.Enabled = false;

            if (_backWorker_还原 == null)
            {
                _backWorker_还原 = new BackgroundWorker();
                _backWorker_还原.ProgressChanged += new ProgressChangedEventHandler(this._backWorker_还原_ProgressChanged);
                _backWorker_还原.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._backWorker_还原_RunWorkerCompleted);
            }

            str_密码 = get_卡号对应的密码(cb_卡号列表_还原.Text);
            str_Err = "";
            ftp_Server = Class_云备份功能函数.GetFtp信息By_卡号密码(str_卡号, str_密码, ref str_Err);
            if (str_Err != "")
            {
                MessageBox.Show(str_Err);
                btn_从互联网还原.Enabled = true;
                return;
            }

            // Every restore uses the same fixed temp.bak path in DB_备份目录.
            str_下载路径 = global_Set.DB_备份目录 + @"\temp.bak";
            this._err_下载 = Class_云还原功能函数.Cloud_下载(str_卡号, ftp_Server, int_备份服务器ID, str_备份名, str_下载路径, ref _backWorker_还原);

            // Pumps window messages until the worker is no longer busy, so progress and completion
            // events are handled and Cloud_还原 starts only after this loop ends.
            do
            {
                Application.DoEvents();
            } while (_backWorker_还原.IsBusy);
            #endregion

            #region 还原
            this._err_下载 = Class_云还原功能函数.Cloud_还原(str_卡号, ftp_Server, int_备份服务器ID, str_备份名, global_Set.Cloud_用户安全密码,
                global_Set.sServerName, global_Set.str_实例名或端口号, global_Set.sLoginName, global_Set.sPassword, str_数据库名);

            if (_err_下载 != "")
            {
                MessageBox.Show(_err_下载);
            }
            else
            {
                MessageBox.Show("还原成功");
            }
            btn_从互联网还原.Enabled = true;
            #endregion
        }

        private void _backWorker_还原_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar_进度.Value = e.ProgressPercentage;
        }

        private void _backWorker_还原_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            panel_下载进度.Visible = false;
        }

        /// <summary>
        /// Only shows the panel; hiding it is left to the restore worker's completion handler,
        /// since re-enabling the button does not hide it.
        /// </summary>
        private void btn_从互联网还原_EnabledChanged(object sender, EventArgs e)
        {
            if (!btn_从互联网还原.Enabled) { panel_下载进度.Visible = true; }
        }

        #endregion


        #region 删除备份
        /// <summary>
        /// Deletes the selected backup from the cloud and, on success, removes its row from the
        /// grid without refreshing the list.
        /// </summary>
        private void btn_删除备份_Click(object sender, EventArgs e)
        {
            string str_卡号;         //0000001 
            string str_密码;
            os_CloudServer ftp_Server;
            int int_备份服务器ID;
            string str_备份名;
            string str_错误描述 = "";

            #region 判断

            #region 选中一行数据

            if (dgv_云文件列表.RowCount < 1) return;
            if (dgv_云文件列表.SelectedRows.Count < 1) return;

            #endregion

            //参数
            str_备份名 = DataType.string_from_obj(dgv_云文件列表.CurrentRow.Cells["文件名"].Value);
            str_卡号 = get_卡号(cb_卡号列表_还原.Text);
            int_备份服务器ID = DataType.int_from_obj(dgv_云文件列表.CurrentRow.Cells["备份服务器ID"].Value);
            if (int_备份服务器ID < 1)
            {
                MessageBox.Show("备份服务器编号不正确");
                return;
            }

            // Counts the rows left after date filtering, not every backup in the cloud: with 3
            // rows deletion is refused, and with 4 it is allowed and leaves 3.
            if (dgv_云文件列表.Rows.Count < 4)
            {
                MessageBox.Show("云端至少要保留三个备份文件，不能再删除备份文件");
                return;
            }

            #endregion

            if (MessageBox.Show("确认删除", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            #region 删除流程
            btn_删除备份.Enabled = false;

            str_密码 = get_卡号对应的密码(cb_卡号列表_还原.Text);
            str_错误描述 = "";

            ftp_Server = Class_云备份功能函数.GetFtp信息By_卡号密码(str_卡号, str_密码, ref str_错误描述);
            if (str_错误描述 != "")
            {
                MessageBox.Show(str_错误描述);
                btn_删除备份.Enabled = true;
                return;
            }

            str_错误描述 = Class_云还原功能函数.Cloud_删除(str_卡号, ftp_Server, int_备份服务器ID, str_备份名);

            if (str_错误描述 == "")
            {
                if (dgv_云文件列表.CurrentRow.Index >= 0)
                    dgv_云文件列表.Rows.RemoveAt(dgv_云文件列表.CurrentRow.Index);
                MessageBox.Show("删除备份成功");
            }
            else
            {
                MessageBox.Show("删除备份失败：" + str_错误描述);
            }
            btn_删除备份.Enabled = true;
            #endregion
        }
        #endregion

        #region 下拉列表 不可编辑初始
        /// <summary>
        /// Builds the single "card;database" entry from the global cloud card and the local
        /// database name, and adds it to both combo boxes.
        /// </summary>
        void init_卡号列表()
        {
            string backProduceCard = "";


            #region 下拉列表 不可编辑初始
            // If a list has items, the first pass clears it and the loop ends because Count
            // becomes 0.
            for (int i = 0; i < cb_卡号列表_备份.Items.Count; i++)
            {
                cb_卡号列表_备份.Items.Clear();
            }
            for (int i = 0; i < cb_卡号列表_还原.Items.Count; i++)
            {
                cb_卡号列表_还原.Items.Clear();
            }

            #endregion
            #region 将备份的卡号添加下拉菜单
            backProduceCard = (global_Set.Cloud_卡号 + ";" + global_Set.sIniDataBase);
            cb_卡号列表_还原.Items.Add(backProduceCard);
            cb_卡号列表_备份.Items.Add(backProduceCard);
            // Dictionary.Add throws ArgumentException for a key already present; this method runs
            // only from Load.
            _list_卡号数据库名称_密码.Add(backProduceCard, global_Set.Cloud_密码);
            #endregion

            #region 选中一行数据
            if (cb_卡号列表_备份.Items.Count > 0)
                cb_卡号列表_备份.SelectedIndex = 0;
            if (cb_卡号列表_还原.Items.Count > 0)
                cb_卡号列表_还原.SelectedIndex = 0;

            #endregion
        }

        #endregion

        #region 根据卡号查找存储的密码和数据库名称

        /// <summary>
        /// For a key not in the dictionary, TryGetValue sets the out value to null, so this returns
        /// null rather than an empty string.
        /// </summary>
        string get_卡号对应的密码(string str_卡号及数据库名称)
        {
            string str_密码 = "";
            _list_卡号数据库名称_密码.TryGetValue(str_卡号及数据库名称, out str_密码);
            return str_密码;
        }
        /// <summary>
        /// Takes the text after the first semicolon up to the next one; for example, "0000001;mydb"
        /// gives "mydb". Without a semicolon it returns "".
        /// </summary>
        string get_卡号对应的数据库名称(string str_卡号及数据库名称)
        {
            string str_数据库 = "";
            if (str_卡号及数据库名称.Contains(";"))
                str_数据库 = str_卡号及数据库名称.Split(';')[1];
            else
                return "";

            return str_数据库;
        }
        /// <summary>
        /// Returns the text before the first semicolon, or "" when there is none.
        /// </summary>
        string get_卡号(string str_卡号及数据库名称)
        {
            if (!str_卡号及数据库名称.Contains(";")) return "";
            return str_卡号及数据库名称.Split(';')[0];
        }
        #endregion

        #region 终止所有数据库连接 不要短期内点两次
        private void btn_终止所有的数据库连接_Click(object sender, EventArgs e)
        {
            string str_库名;
            string err = "";
            if (MessageBox.Show("本操作会导致该卡号的数据库不能使用", "确认继续操作", System.Windows.Forms.MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            str_库名 = get_卡号对应的数据库名称(cb_卡号列表_还原.Text);

            // The server argument is sServerName followed directly by str_实例名或端口号, with no
            // separator added here.
            err = CommonX.Do_终止所有的数据库连接(global_Set.sServerName + global_Set.str_实例名或端口号, global_Set.sLoginName, global_Set.sPassword, str_库名);
            if (err != "")
            {
                MessageBox.Show("数据库[" + str_库名 + "]终止所有的数据库连接失败：" + err);
                return;
            }
            MessageBox.Show("数据库[" + str_库名 + "]终止所有的数据库连接成功");
        }


        #endregion

        #region 窗体关闭的动作
        /// <summary>
        /// Cancels closing while either the download worker or the restore worker is busy; the
        /// first check returns early so that only one message is shown.
        /// </summary>
        private void Frm_管理互联网备份_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_backWork_下载进度 != null)
                if (_backWork_下载进度.IsBusy == true)
                {
                    e.Cancel = true;
                    MessageBox.Show("正在下载或还原，请等待完成后再关闭窗口");
                    return;
                }

            if (_backWorker_还原 != null)
                if (_backWorker_还原.IsBusy == true)
                {
                    e.Cancel = true;
                    MessageBox.Show("正在下载或还原，请等待完成后再关闭窗口");
                }
        }

        #endregion

        #region 下载时禁用主界面

        /// <summary>
        /// Keeps the tabs disabled whenever the download panel is showing, whether a manual
        /// download or a restore made it visible.
        /// </summary>
        private void panel_下载进度_VisibleChanged(object sender, EventArgs e)
        {
            tabControl_Main.Enabled = !panel_下载进度.Visible;
        }

        #endregion

        private void lb__DoubleClick(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Moves the caret to the end and scrolls, so the newest log line stays in view as the
        /// backup writes to the box.
        /// </summary>
        private void txt_日志_云备份_TextChanged(object sender, EventArgs e)
        {
            txt_日志_云备份.Select(txt_日志_云备份.Text.Length, 0);
            txt_日志_云备份.ScrollToCaret();
        }

        /// <summary>
        /// Clears the stored date of the last successful cloud backup and saves all local settings;
        /// a false result from SaveAll_LocalSetting is reported as a failure.
        /// </summary>
        private void btn_清空本地配置_已备份日期_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认要清空本卡号的备份日期信息？", "提示", MessageBoxButtons.OKCancel)
                != System.Windows.Forms.DialogResult.OK)
                return;

            global_Set.Cloud_最新成功云备份日期 = "";
            if (global_Set.SaveAll_LocalSetting()==false)
            {
                MessageBox.Show("清空本地配置失败");
                return;
            }
            MessageBox.Show("清空本地配置成功");
        }

        /// <summary>
        /// Example for 最近7天: the start date is eight days back, so on day D the filter keeps rows
        /// whose 备份日期 is after midnight of D−8 and before midnight of D+1, then sorts them oldest
        /// first. 全部 skips the filter. Returns null for a null input or when no row remains.
        /// </summary>
        private DataTable retrun_过滤云文件列表(DataTable dt)
        {
            #region 日期条件 过滤
            if (dt==null)
            {
                return null;
            }
            DataView dv = new DataView(dt);
            DateTime dt_开始日期 = DateTime.MinValue;
            string str_rowFilter;

            // 最近15天 and 最近30天 go back exactly 15 and 30 days; any other text leaves the start at
            // DateTime.MinValue.
            if (cb_日期条件.Text == enum_日期条件.最近7天.ToString())
            {
                DateTime dt3 = DateTime.Now;
                dt_开始日期 = dt3.AddDays(-(7 + 1));
            }
            if (cb_日期条件.Text == enum_日期条件.最近15天.ToString())
            {
                DateTime dt3 = DateTime.Now;
                dt_开始日期 = dt3.AddDays(-15);
            }
            if (cb_日期条件.Text == enum_日期条件.最近30天.ToString())
            {
                DateTime dt3 = DateTime.Now;
                dt_开始日期 = dt3.AddDays(-30);
            }

            if (cb_日期条件.Text != enum_日期条件.全部.ToString())
            {
                str_rowFilter = "备份日期 > '" + dt_开始日期.ToString("yyyy-MM-dd") + "'";
                str_rowFilter = str_rowFilter + " and 备份日期<'"
                    + DateTime.Now.AddDays(1).ToString("yyyy-MM-dd") + "'";
                dv.RowFilter = str_rowFilter;
            }

            dv.Sort = "备份日期 asc";
            if (dv.Count < 1)
            {
                return null;
            }

            return dv.ToTable();

            #endregion
        }
    }
}
