/*
 * Lists the SQL Server accounting sets on the server in a grid and lets the user create, delete,
 * back up, restore, upgrade and select the current set. Every database action goes through the
 * shared connection cast from base_db.dbFunction to DBConnect, whose sIniDataBase is repointed
 * many times: to the chosen set, to master, or to a set being checked. RefreshDatabase_服务端 rebinds
 * the grid and recomputes the "√" mark after each change. The opener must set _conMsg and
 * is允许数据库管理 before the form loads. On closing, the form leaves a message in _Closing_Err when no
 * set is listed or none is current.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using Frame.Database;

namespace Frame
{
    /// <summary>
    /// 帐套管理
    /// </summary>
    public class FrmD_帐套管理 : FrmBaseFrame
    {
        public FrmD_帐套管理()
        {
            // Builds the designer controls and hooks up every button click and the form's Load and
            // FormClosing handlers.
            InitializeComponent();
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevComponents.DotNetBar.ButtonX btn_附加数据库;
        private DevComponents.DotNetBar.ButtonX btn_还原帐套;
        private DevComponents.DotNetBar.ButtonX btn_备份帐套;
        private DevComponents.DotNetBar.ButtonX btn_版本升级;
        private DevComponents.DotNetBar.ButtonX btn_设为当前帐套_服务器;
        private DevComponents.DotNetBar.ButtonX btn_删除帐套;
        private DevComponents.DotNetBar.ButtonX btn_新建帐套;
        /// <summary>
        /// Read-only, single-row selection grid bound to the first table of the set list; the
        /// handlers read the selected set from CurrentRow.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_帐套_服务器;
        /// <summary>
        /// Bound to the "帐套名称" field and read by name in most handlers; it is the first column, so
        /// Cells[0] in the delete handler refers to it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 帐套名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        /// <summary>
        /// Has no DataPropertyName, so binding never fills it; RefreshDatabase_服务端 writes "√" into
        /// it, and delete and FormClosing read that mark back.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 当前帐套_服务器;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.ButtonX btn_高级还原;

        //--------------

        /// <summary>
        /// 连接信息
        /// </summary>
        public ConnectMsg _conMsg = null;
        /// <summary>
        /// 窗体关闭，错误信息
        /// </summary>
        public string _Closing_Err = null;
        /// <summary>
        /// Folder that new data and log files go in; file names are appended directly, so the value
        /// must end with a backslash.
        /// </summary>
        private string _sDatabasePath; //帐套文件路径
        /// <summary>
        /// Folder holding the template backup files; like _sDatabasePath it is concatenated with
        /// file names and needs a trailing separator.
        /// </summary>
        private string _IniDBPath;  //系统数据库文件



        /// <summary>
        /// 允许帐套管理
        /// </summary>
        public bool is允许数据库管理 = false;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only for an explicit Dispose, then lets the base
            // form release its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btn_附加数据库 = new DevComponents.DotNetBar.ButtonX();
            this.btn_还原帐套 = new DevComponents.DotNetBar.ButtonX();
            this.btn_备份帐套 = new DevComponents.DotNetBar.ButtonX();
            this.btn_版本升级 = new DevComponents.DotNetBar.ButtonX();
            this.btn_设为当前帐套_服务器 = new DevComponents.DotNetBar.ButtonX();
            this.btn_删除帐套 = new DevComponents.DotNetBar.ButtonX();
            this.btn_新建帐套 = new DevComponents.DotNetBar.ButtonX();
            this.dgv_帐套_服务器 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.帐套名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.当前帐套_服务器 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_高级还原 = new DevComponents.DotNetBar.ButtonX();
            this.panel_Top.SuspendLayout();
            this.panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_帐套_服务器)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.label1);
            this.panel_Main.Controls.Add(this.btn_附加数据库);
            this.panel_Main.Controls.Add(this.btn_高级还原);
            this.panel_Main.Controls.Add(this.btn_还原帐套);
            this.panel_Main.Controls.Add(this.btn_备份帐套);
            this.panel_Main.Controls.Add(this.btn_版本升级);
            this.panel_Main.Controls.Add(this.btn_设为当前帐套_服务器);
            this.panel_Main.Controls.Add(this.btn_删除帐套);
            this.panel_Main.Controls.Add(this.btn_新建帐套);
            this.panel_Main.Controls.Add(this.dgv_帐套_服务器);
            this.panel_Main.Size = new System.Drawing.Size(539, 305);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(539, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(539, 40);
            this.lb_Caption.Text = "帐套管理";
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(449, 0);
            // 
            // btn_附加数据库
            // 
            this.btn_附加数据库.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_附加数据库.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_附加数据库.Location = new System.Drawing.Point(433, 168);
            this.btn_附加数据库.Name = "btn_附加数据库";
            this.btn_附加数据库.Size = new System.Drawing.Size(99, 23);
            this.btn_附加数据库.TabIndex = 184;
            this.btn_附加数据库.Text = "附加数据库";
            this.btn_附加数据库.Visible = false;
            this.btn_附加数据库.Click += new System.EventHandler(this.btn_附加数据库_Click);
            // 
            // btn_还原帐套
            // 
            this.btn_还原帐套.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_还原帐套.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_还原帐套.Location = new System.Drawing.Point(433, 226);
            this.btn_还原帐套.Name = "btn_还原帐套";
            this.btn_还原帐套.Size = new System.Drawing.Size(99, 23);
            this.btn_还原帐套.TabIndex = 181;
            this.btn_还原帐套.Text = "还原帐套";
            this.btn_还原帐套.Click += new System.EventHandler(this.btn_还原帐套_Click);
            // 
            // btn_备份帐套
            // 
            this.btn_备份帐套.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_备份帐套.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_备份帐套.Location = new System.Drawing.Point(433, 197);
            this.btn_备份帐套.Name = "btn_备份帐套";
            this.btn_备份帐套.Size = new System.Drawing.Size(99, 23);
            this.btn_备份帐套.TabIndex = 182;
            this.btn_备份帐套.Text = "备份帐套";
            this.btn_备份帐套.Click += new System.EventHandler(this.btn_备份帐套_Click);
            // 
            // btn_版本升级
            // 
            this.btn_版本升级.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_版本升级.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_版本升级.Location = new System.Drawing.Point(433, 105);
            this.btn_版本升级.Name = "btn_版本升级";
            this.btn_版本升级.Size = new System.Drawing.Size(99, 23);
            this.btn_版本升级.TabIndex = 183;
            this.btn_版本升级.Text = "旧版升级";
            this.btn_版本升级.Click += new System.EventHandler(this.btn_版本升级_Click);
            // 
            // btn_设为当前帐套_服务器
            // 
            this.btn_设为当前帐套_服务器.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_设为当前帐套_服务器.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_设为当前帐套_服务器.Location = new System.Drawing.Point(433, 76);
            this.btn_设为当前帐套_服务器.Name = "btn_设为当前帐套_服务器";
            this.btn_设为当前帐套_服务器.Size = new System.Drawing.Size(99, 23);
            this.btn_设为当前帐套_服务器.TabIndex = 178;
            this.btn_设为当前帐套_服务器.Text = "设为当前帐套";
            this.btn_设为当前帐套_服务器.Click += new System.EventHandler(this.btn_设为当前帐套_服务器_Click);
            // 
            // btn_删除帐套
            // 
            this.btn_删除帐套.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_删除帐套.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_删除帐套.Location = new System.Drawing.Point(433, 47);
            this.btn_删除帐套.Name = "btn_删除帐套";
            this.btn_删除帐套.Size = new System.Drawing.Size(99, 23);
            this.btn_删除帐套.TabIndex = 179;
            this.btn_删除帐套.Text = "删除帐套";
            this.btn_删除帐套.Click += new System.EventHandler(this.btn_删除帐套_Click);
            // 
            // btn_新建帐套
            // 
            this.btn_新建帐套.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_新建帐套.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_新建帐套.Location = new System.Drawing.Point(433, 18);
            this.btn_新建帐套.Name = "btn_新建帐套";
            this.btn_新建帐套.Size = new System.Drawing.Size(99, 23);
            this.btn_新建帐套.TabIndex = 180;
            this.btn_新建帐套.Text = "新建帐套";
            this.btn_新建帐套.Click += new System.EventHandler(this.btn_新建帐套_Click);
            // 
            // dgv_帐套_服务器
            // 
            this.dgv_帐套_服务器.AllowUserToAddRows = false;
            this.dgv_帐套_服务器.AllowUserToDeleteRows = false;
            this.dgv_帐套_服务器.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_帐套_服务器.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_帐套_服务器.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.帐套名称,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.当前帐套_服务器});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_帐套_服务器.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_帐套_服务器.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgv_帐套_服务器.Location = new System.Drawing.Point(2, 18);
            this.dgv_帐套_服务器.MultiSelect = false;
            this.dgv_帐套_服务器.Name = "dgv_帐套_服务器";
            this.dgv_帐套_服务器.ReadOnly = true;
            this.dgv_帐套_服务器.RowHeadersWidth = 25;
            this.dgv_帐套_服务器.RowTemplate.Height = 23;
            this.dgv_帐套_服务器.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_帐套_服务器.Size = new System.Drawing.Size(425, 261);
            this.dgv_帐套_服务器.TabIndex = 177;
            // 
            // 帐套名称
            // 
            this.帐套名称.DataPropertyName = "帐套名称";
            this.帐套名称.HeaderText = "帐套名称";
            this.帐套名称.Name = "帐套名称";
            this.帐套名称.ReadOnly = true;
            this.帐套名称.Width = 110;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "全局数据库名";
            this.dataGridViewTextBoxColumn2.HeaderText = "帐套数据库";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 95;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "路径";
            this.dataGridViewTextBoxColumn3.HeaderText = "帐套路径";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // 当前帐套_服务器
            // 
            this.当前帐套_服务器.HeaderText = "当前帐套";
            this.当前帐套_服务器.Name = "当前帐套_服务器";
            this.当前帐套_服务器.ReadOnly = true;
            this.当前帐套_服务器.Width = 70;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(3, 285);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 14);
            this.label1.TabIndex = 185;
            this.label1.Text = "【双击即可设置为当前帐套】";
            // 
            // btn_高级还原
            // 
            this.btn_高级还原.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_高级还原.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_高级还原.Location = new System.Drawing.Point(433, 255);
            this.btn_高级还原.Name = "btn_高级还原";
            this.btn_高级还原.Size = new System.Drawing.Size(99, 23);
            this.btn_高级还原.TabIndex = 181;
            this.btn_高级还原.Text = "高级还原";
            this.btn_高级还原.Click += new System.EventHandler(this.btn_高级还原_Click);
            this.btn_高级还原.MouseEnter += new System.EventHandler(this.btn_高级还原_MouseEnter);
            this.btn_高级还原.MouseLeave += new System.EventHandler(this.btn_高级还原_MouseLeave);
            // 
            // FrmD_帐套管理
            // 
            this.ClientSize = new System.Drawing.Size(539, 345);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "FrmD_帐套管理";
            this.Text = "帐套管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmD_帐套管理_FormClosing);
            this.Load += new System.EventHandler(this.FrmD_帐套管理_Load);
            this.panel_Top.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_帐套_服务器)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        #region -- 对话框功能按钮 --

        private void FrmD_帐套管理_Load(object sender, EventArgs e)
        {
            // Keeps only the designer's columns, so fields in the bound table that no column names
            // stay hidden.
            this.dgv_帐套_服务器.AutoGenerateColumns = false;

            // Without management rights only set-current and upgrade remain; create, delete,
            // backup and both restore buttons are hidden.
            if (!is允许数据库管理)
            {
                this.btn_新建帐套.Visible = btn_删除帐套.Visible = btn_备份帐套.Visible = btn_还原帐套.Visible = btn_高级还原.Visible = false;
            }

            //获取服务端数据库服务器所有教学帐套
            RefreshDatabase_服务端();
        }

        private void btn_新建帐套_Click(object sender, EventArgs e)
        {
            // Creates a set by copying the template data and log backups to new MDF/LDF files and
            // attaching them under a "DB_" prefixed name.
            FolderBrowserDialog fbd = null;
            FrmD_InputPath frmD = null;
            string strDbName, strDatabaseFile, strLogFile, str_数据库恢复, str_日志恢复;


            //选择文件夹
            if (!Directory.Exists(this._sDatabasePath))
            {
                // The folder dialog appears only when the stored path does not exist; once chosen,
                // the path is kept for later creations in this form.
                fbd = new FolderBrowserDialog();
                fbd.Description = "请选择将要存放帐套文件的目录.";
                fbd.ShowNewFolderButton = true;
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    // Appends a backslash because the database file names are joined on with no
                    // separator.
                    this._sDatabasePath = fbd.SelectedPath + "\\";
                }
                else
                    return;
            }

            //设置帐套信息
            frmD = new FrmD_InputPath();
            frmD._InputType = "帐套";
            // Sets the rule text the input dialog shows to the user; the actual check is
            // MyString.IsOk_数据库名称 below.
            frmD.lb_提示信息.Text = "帐套名不符合命名规则：\n只能字母、数字、下划线(首字母必须是字母)；且长度为3-15.";
            if (frmD.ShowDialog() == DialogResult.Cancel)
                return;

            // Stops when the entered name fails the name check, so no files are copied for a bad
            // name.
            if (!MyString.IsOk_数据库名称(frmD._strName))
            {
                MessageBox.Show("帐套名不符合命名规则.");
                return;
            }

            // For an entered name "abc" this gives database DB_abc with files DB_abc_Data.MDF and
            // DB_abc_Log.LDF in the chosen folder.
            strDbName = "DB_" + frmD._strName;
            strDatabaseFile = this._sDatabasePath + strDbName + "_Data.MDF";
            strLogFile = this._sDatabasePath + strDbName + "_Log.LDF";

            //还原备份
            str_数据库恢复 = this._IniDBPath + "原始数据库.bak";
            str_日志恢复 = this._IniDBPath + "原始日志.bak";

            // Both template files must exist before anything is written; otherwise creation stops
            // with no files touched.
            if (!File.Exists(str_数据库恢复) || !File.Exists(str_日志恢复))
            {
                MessageBox.Show("系统初始帐套文件不存在，无法新建帐套.");
                return;
            }

            // Only the data file is checked for an earlier copy; declining keeps it, and accepting
            // lets the copies below overwrite both files.
            if (File.Exists(strDatabaseFile))
            {
                if (MessageBox.Show("帐套数据文件已存在，是否覆盖?", "系统提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    return;
            }

            try
            {
                // Copies with overwrite set to true; if either copy throws, the method stops and
                // does not attempt the attach.
                File.Copy(str_数据库恢复, strDatabaseFile, true);
                File.Copy(str_日志恢复, strLogFile, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("致命错误，还原备份文件.\n---\n" + ex.Message);
                return;
            }


            //根据选择还原数据库文件
            if (DBCommonObject.SQLAttachDatabase(strDbName, strDatabaseFile, strLogFile) == false)
            {
                // Attach failure leaves the copied files in place and only reports the error.
                MessageBox.Show("创建数据库失败.");
                return;
            }


            MessageBox.Show("数据库还原操作完成..");
            // Reloads the list so RowCount includes the new set; when it is the only row, the
            // set-current handler is run through PerformClick.
            RefreshDatabase_服务端();

            //帐套管理-新建数据库后，只有一个帐套时，设为当前帐套
            if (this.dgv_帐套_服务器.RowCount == 1 && this.dgv_帐套_服务器.CurrentRow != null)
                btn_设为当前帐套_服务器.PerformClick();
        }

        private void btn_删除帐套_Click(object sender, EventArgs e)
        {
            String str_databaseName = null;

            // With an empty grid there is nothing selected to delete.
            if (dgv_帐套_服务器.RowCount < 1)
            {
                return;
            }

            // The set marked "√" in the current column cannot be removed, so the active database
            // is never detached from here.
            if (dgv_帐套_服务器.CurrentRow.Cells["当前帐套_服务器"].Value != null
                && dgv_帐套_服务器.CurrentRow.Cells["当前帐套_服务器"].Value.ToString() == "√")
            {
                MessageBox.Show("当前帐套不能删除.");
                return;
            }

            if (MessageBox.Show("你确信要删除当前选择的帐套吗？", "删除帐套", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            // Reads the name from Cells[0], the 帐套名称 column, and passes it to the detach call.
            str_databaseName = dgv_帐套_服务器.CurrentRow.Cells[0].Value.ToString();

            // On detach failure the method returns with no message of its own and the grid is not
            // refreshed.
            if (DBCommonObject.SQLDetachDatabase(str_databaseName) == false)
            {
                return;
            }

            RefreshDatabase_服务端();
            MessageBox.Show("删除帐套完成.");
        }

        private void btn_设为当前帐套_服务器_Click(object sender, EventArgs e)
        {
            // Makes the selected set current: tests a connection to it, switches the shared
            // connection back to master, then saves the name to the local settings.
            String str_databaseName;
            bool  bSQLConn = false;

            if (dgv_帐套_服务器.RowCount < 1)
            {
                return;
            }

            // string_from_obj turns the cell value into a string; a blank or whitespace name stops
            // the handler.
            str_databaseName = DataType.string_from_obj(dgv_帐套_服务器.CurrentRow.Cells["帐套名称"].Value);
            if (str_databaseName.Trim() == "")
                return;

            ((DBConnect)base_db.dbFunction).conMsg.sIniDataBase = str_databaseName;

            //测试帐套
            bSQLConn = ((DBConnect)base_db.dbFunction).IniConnect(((DBConnect)base_db.dbFunction).conMsg);

            // changeDatabase("master") is evaluated before bSQLConn is checked, so the connection
            // returns to master even when the test connect failed; the name is saved only when
            // both succeed.
            if (base_db.changeDatabase("master") && bSQLConn)
            {
                // Must be set before the refresh, because RefreshDatabase_服务端 marks the row whose
                // name equals global_Set.sIniDataBase.
                global_Set.sIniDataBase = str_databaseName;
                RefreshDatabase_服务端();

                // A failed save only shows a message; the in-memory current set has already
                // changed.
                if (!global_Set.SaveAll_LocalSetting())
                    MessageBox.Show("保存本地配置失败.");
            }
            else
            {
                MessageBox.Show("数据库连接失败.\n---\n" + ((DBConnect)base_db.dbFunction).sErrMsg);
            }
        }

        //-------------------------------

        private void btn_版本升级_Click(object sender, EventArgs e)
        {
            // fun_升级 leaves the shared connection on the selected set, so the handler always
            // reconnects to master afterward, whatever the upgrade outcome.
            fun_升级();

            ((DBConnect)base_db.dbFunction).conMsg.sIniDataBase = "master";
            if (((DBConnect)base_db.dbFunction).IniConnect(((DBConnect)base_db.dbFunction).conMsg) == false)
            {
                MessageBox.Show("MSSQL服务器连接异常,请重连服务器.");
            }
        }

        /// <summary>
        /// 升级操作
        /// </summary>
        private void fun_升级()
        {
            // Compares the configured version with the program version, builds an update script
            // and runs it on the selected set after the user confirms.
            string strDBName, new_ver, old_ver, str_旧版本, str_新版本, strSQL;
            decimal 新版本;
            String[] aS, aS2;

            // Needs a selected row with a non-null name; otherwise nothing can be upgraded.
            if (dgv_帐套_服务器.Rows.Count < 1 || dgv_帐套_服务器.CurrentRow == null
                || dgv_帐套_服务器.CurrentRow.Cells["帐套名称"].Value == null)
            {
                MessageBox.Show("没有可供升级的帐套.");
                return;
            }

            strDBName = dgv_帐套_服务器.CurrentRow.Cells["帐套名称"].Value.ToString();

            // Changes the shared _conMsg, so later users of _conMsg such as the set list also see
            // this set's name.
            _conMsg.sIniDataBase = strDBName;
            ((DBConnect)base_db.dbFunction).DbConnect1.Close();

            // Closes the current connection and opens one on the selected set; on failure the grid
            // is unbound and the method stops.
            if (((DBConnect)base_db.dbFunction).IniConnect(_conMsg) == false)
            {
                MessageBox.Show("数据库连接失败.\n---\n" + ((DBConnect)base_db.dbFunction).sErrMsg);
                dgv_帐套_服务器.DataSource = null;
                return;
            }

            try
            {
                //取得版本
                new_ver = IniSetting.LoadGlobalSet("SoftVersion", "version", "v00.18.00.00");

                new_ver = new_ver.Substring(0, new_ver.IndexOf('.') + 2);
                old_ver = global_Set.sSoftVersion.Substring(0, global_Set.sSoftVersion.IndexOf('.') + 2);

                if (new_ver.Substring(1, 1) != "." || old_ver.Substring(1, 1) != ".")
                {
                    MessageBox.Show("版本号格式不正确.");
                    return;
                }

                // Equal truncated versions mean nothing to do; a higher configured version means
                // the program must be upgraded first.
                if (new_ver == old_ver)
                {
                    MessageBox.Show("数据库已经是最新版本.无需更新.");
                    return;
                }

                if (Decimal.Parse(new_ver) > Decimal.Parse(old_ver))
                {
                    aS = new String[5];
                    aS[0] = "version";
                    aS[1] = new_ver;
                    aS[2] = " 高于程序版本 ";
                    aS[3] = old_ver;
                    aS[4] = "，请先升级程序.";
                    MessageBox.Show(String.Concat(aS));
                    return;
                }

                新版本 = Decimal.Parse(new_ver);
                // Target version is the current one plus 0.1: with "5.2" the script is requested
                // for "5.3" and the update runs from "5.2" to "5.3".
                str_新版本 = (新版本 + 0.1m).ToString();
                str_旧版本 = 新版本.ToString();

                // An empty script means no update applies, so the confirmation is never shown.
                strSQL = getUpdateSql(str_新版本);
                if (strSQL == "")
                {
                    MessageBox.Show("没有需要执行的更新.");
                    return;
                }

                aS2 = new String[5];
                aS2[0] = "数据库版本: ";
                aS2[1] = new_ver;
                aS2[2] = "\r\n程序版本: ";
                aS2[3] = old_ver;
                aS2[4] = "\r\n是否进行升级?";

                if (MessageBox.Show(String.Concat(aS2), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    return;

                // Sends the script with both version strings to ExecuteUpdateSQL; any exception in
                // this block is caught and shown as an upgrade error.
                if (!((DBConnect)base_db.dbFunction).ExecuteUpdateSQL(strSQL, str_旧版本, str_新版本))
                    MessageBox.Show("数据库更新失败.");
                else
                    MessageBox.Show("数据库更新成功.");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("升级处理过程中的错误.\n" + ex.Message);
            }
        }

        private String getUpdateSql(String new_ver)
        {
            // Picks update SQL by exact version-string match; an unmatched version reaches the
            // final return and yields "", which the caller reports as no update.
            int iNum;
            string strSQL;

            if (new_ver == "v50.10")
            {
                // This version also warns that the database must be upgraded by hand, then returns
                // no script.
                MessageBox.Show("该版本需要手工升级数据库.");
                return "";
            }
            else if (new_ver == "v50.20")
            {
                return "";
            }
            else if (new_ver == "v50.22")
            {
                return "";
            }
            else if (new_ver == "v50.23")
            {
                return "";
            }
            else if (new_ver == "v50.24")
            {
                return "";
            }
            else if (new_ver == "v50.25")
            {
                return "";
            }
            else if (new_ver == "v50.26")
            {
                return "";
            }
            else if (new_ver == "v50.27")
            {
                return "";
            }
            else if (new_ver == "v50.28")
            {
                // Reads the UpdateTimes setting with a default of 10 and casts it to int; a count
                // of zero or less returns no script, a positive one replaces the @UpdateTimes
                // placeholder.
                iNum = (int)IniSetting.LoadGlobalSet("SoftVersion", "UpdateTimes", 10m);
                if (iNum > 0)
                {
                    strSQL = "";
                    strSQL = strSQL.Replace("@UpdateTimes", iNum.ToString());
                    return strSQL;
                }
                return "";
            }
            else if (new_ver == "v50.29")
            {
                return "";
            }
            else if (new_ver == "v50.32")
            {
                return "";
            }
            else if (new_ver == "v50.33")
            {
                return "";
            }
            else if (new_ver == "v50.35")
            {
                return "";
            }
            else if (new_ver == "v51.02")
            {
                return "";
            }
            else if (new_ver == "v51.03")
            {
                return "";
            }
            else if (new_ver == "v51.04")
            {
                return "";
            }
            else if (new_ver == "v51.06")
            {
                return "";
            }
            else if (new_ver == "v51.07")
            {
                return "";
            }
            else if (new_ver == "v51.08")
            {
                return "";
            }
            else if (new_ver == "v51.09")
            {
                return "";
            }

            return "";
        }

        //-------------------------------

        private void btn_附加数据库_Click(object sender, EventArgs e)
        {

        }

        private void btn_备份帐套_Click(object sender, EventArgs e)
        {
            // Backs up the selected set to a .bak file chosen by the user, starting in the
            // configured backup folder.
            SaveFileDialog fdg = null;
            String strDataFile;
            string sPath = null;
            string sMsgBox;

            if (dgv_帐套_服务器.RowCount < 1)
            {
                return;
            }

            fdg = new SaveFileDialog();
            fdg.InitialDirectory = global_Set.DB_备份路径;
            fdg.Filter = "MSSQL备份文件(*.bak)|*.bak";
            fdg.FilterIndex = 1;
            fdg.RestoreDirectory = true;
            fdg.Title = "备份数据库到:";

            if (fdg.ShowDialog() == DialogResult.Cancel)
                return;

            strDataFile = fdg.FileName;

            // The chosen path must pass MyString.IsOk_数据库备份路径 before the backup is attempted.
            if (!MyString.IsOk_数据库备份路径(strDataFile))
            {
                MessageBox.Show("路径不正确");
                return;
            }

            sPath = dgv_帐套_服务器.CurrentRow.Cells["帐套名称"].Value.ToString();

            // Backup_SQL_DB returns an error text; an empty string means success.
            sMsgBox = DBCommonObject.Backup_SQL_DB(sPath, strDataFile);
            if (sMsgBox != "")
                MessageBox.Show(sMsgBox);
            else
                MessageBox.Show("备份帐套完成.");
        }

        private void btn_还原帐套_Click(object sender, EventArgs e)
        {
            // Restores the selected set in place from a .bak file, only after checking logins and
            // that the backup matches the set's logical data name.
            OpenFileDialog fdg = null;
            string strDbName, sSel_data, sSel_log, sRestore_data, sRestore_log, sMsgBox, str_path, str_逻辑数据, str_逻辑日志;
            string[] as_str = new string[5];

            if (dgv_帐套_服务器.RowCount < 1)
                return;

            fdg = new OpenFileDialog();
            fdg.InitialDirectory = global_Set.DB_备份路径;
            fdg.Filter = "MSSQL备份文件(*.bak)|*.bak";
            fdg.FilterIndex = 1;
            fdg.RestoreDirectory = true;
            fdg.Title = "选择备份文件";

            if (fdg.ShowDialog() == DialogResult.Cancel)
                return;

            strDbName = dgv_帐套_服务器.CurrentRow.Cells["帐套名称"].Value.ToString();

            as_str[0] = "将要还原的备份文件为：\n ";
            as_str[1] = fdg.FileName;
            as_str[2] = "\n---\n还原到帐套：";
            as_str[3] = strDbName;
            as_str[4] = "\n是否继续?";

            if (MessageBox.Show(string.Concat(as_str), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            // For an Access database the step is only logged and the online-login check is
            // skipped; otherwise another logged-in computer blocks the restore.
            if (global_Set.isAccessDatabase)
            {
                SaveLog.Write_Sql("还原帐套(Access数据库).", SqlLogType.Error);
            }
            else
            {
                //（1）是否只有本机在线登录
                sMsgBox = check_只有本机在线登录(strDbName);
                if (sMsgBox != "")
                {
                    MessageBox.Show(sMsgBox);
                    return;
                }
            }

            // Opens the shared connection if closed, then points it at master; check_只有本机在线登录 had
            // connected it to the target set, and SQL Server needs the database free of users to
            // restore it.
            if (((DBConnect)base_db.dbFunction).DbConnect1.State == ConnectionState.Closed)
                ((DBConnect)base_db.dbFunction).DbConnect1.Open();

            ((DBConnect)base_db.dbFunction).conMsg.sIniDataBase = "master";
            if (!((DBConnect)base_db.dbFunction).IniConnect(((DBConnect)base_db.dbFunction).conMsg))
            {
                MessageBox.Show("MSSQL服务器连接异常,请重连服务器.");
                return;
            }

            sSel_data = "";
            sSel_log = "";
            sRestore_data = "";
            sRestore_log = "";
            // Fills the set's physical file paths and logical names through the ref parameters; a
            // non-empty return is an error text.
            sMsgBox = DBCommonObject.Get_PhysicalName(strDbName, ref sSel_data, ref sSel_log, ref sRestore_data, ref sRestore_log);
            if (sMsgBox != "")
            {
                MessageBox.Show("获取帐套文件信息失败.\n---\n" + sMsgBox);
                return;
            }

            str_path = fdg.FileName;

            str_逻辑数据 = "";
            str_逻辑日志 = "";
            // Reads the logical data and log names stored inside the chosen backup file.
            sMsgBox = DBCommonObject.Get_LogicalName(str_path, ref str_逻辑数据, ref str_逻辑日志);
            if (sMsgBox != "")
            {
                MessageBox.Show(sMsgBox);
                return;
            }

            // Case-insensitive comparison of the set's logical data name with the backup's; a
            // mismatch refuses to restore.
            if (sRestore_data.ToLower() != str_逻辑数据.ToLower())
            {
                MessageBox.Show("备份文件与所选帐套不一致，无法还原.");
                return;
            }

            // Runs the restore; the grid is refreshed only on success.
            sMsgBox = DBCommonObject.Restore_SQL_DB(strDbName, str_path);
            if (sMsgBox != "")
            {
                MessageBox.Show(sMsgBox);
            }
            else
            {
                MessageBox.Show("还原数据库完成.");
                RefreshDatabase_服务端();
            }
        }

        private void RefreshDatabase_服务端()
        {
            // Rebinds the grid to the set list and marks the current set; an unbound column loses
            // its values on rebind, so the mark is recomputed on each call.
            DataSet ds_row = null;
            int i;
            String strDbName1 = null;

            //取帐套列表
            ds_row = DBCommonObject.SQLDatabaseList(_conMsg);
            // A null list unbinds the grid, leaving RowCount at zero, which the other handlers and
            // FormClosing treat as no sets.
            if (ds_row == null)
            {
                dgv_帐套_服务器.DataSource = null;
                return;
            }

            this.dgv_帐套_服务器.DataSource = ds_row.Tables[0];

            //标记当前帐套
            for (i = 0; i < dgv_帐套_服务器.RowCount; i++)
            {
                // Rows with no name are skipped; the match is an exact, case-sensitive string
                // compare with global_Set.sIniDataBase.
                if (dgv_帐套_服务器.Rows[i].Cells["帐套名称"].Value == null)
                    continue;

                strDbName1 = dgv_帐套_服务器.Rows[i].Cells["帐套名称"].Value.ToString();
                if (strDbName1 == global_Set.sIniDataBase)
                    dgv_帐套_服务器.Rows[i].Cells["当前帐套_服务器"].Value = "√";
            }
        }

        private void FrmD_帐套管理_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closing is never cancelled; the handler only fills _Closing_Err and shows it, for
            // the opener to read after the form closes.
            Boolean bFind;
            int iNum;
            String strMsg;

            _Closing_Err = "";

            //取当前数据库
            if (dgv_帐套_服务器.RowCount < 1)
            {
                // An empty grid means no set exists at all.
                _Closing_Err = "系统尚不存在帐套，应该建立或设置一个帐套，否则系统不能运作。是否进行帐套设置?";
            }
            else
            {
                bFind = false;
                for (iNum = 0; iNum < dgv_帐套_服务器.Rows.Count; iNum++)
                {
                    if (DataType.string_from_obj(dgv_帐套_服务器.Rows[iNum].Cells["当前帐套_服务器"].Value) == "√")
                    {
                        bFind = true;

                        // On finding the marked row the local config file is backed up, once, and
                        // the loop stops.
                        strMsg = global_Set.do_备份本地配置文件();
                        if (strMsg != "")
                            MessageBox.Show(strMsg);
                        break;
                    }
                }

                if (bFind == false)
                    _Closing_Err = "尚未设置当前帐套，系统不能运作。";
            }

            if (_Closing_Err != "")
                MessageBox.Show(_Closing_Err);
        }

        //-------------

        /// <summary>
        /// 鼠标进入高级还原按钮时，提示
        /// </summary>
        private void btn_高级还原_MouseEnter(object sender, System.EventArgs e)
        {
            // Shows a help balloon over the advanced-restore button; the mouse-leave handler
            // closes it.
            balloonTipBase.SetBalloonCaption(this.btn_高级还原, "高级数据库还原操作.");
            balloonTipBase.SetBalloonText(this.btn_高级还原, "想快速操作--请修改：\n当前帐套的 “路径” 栏后，\n并点击本地备份文件，直接进入【还原】环节。");
            balloonTipBase.AutoCloseTimeOut = 5;
            balloonTipBase.ShowBalloon(this.btn_高级还原);
        }

        /// <summary>
        /// 鼠标离开高级还原按钮时，关闭提示信息
        /// </summary>
        private void btn_高级还原_MouseLeave(object sender, System.EventArgs e)
        {
            balloonTipBase.CloseBalloon();
        }

        private void btn_高级还原_Click(object sender, EventArgs e)
        {
            // Like the normal restore, but the user picks where the data and log files go and
            // there is no logical-name comparison between set and backup.
            OpenFileDialog fdg = null;
            string strDbName, sSel_data, sSel_log, sRestore_data, sRestore_log, sMsgBox;
            FrmD_数据库文件路径 f = null;
            string[] asA = new string[5];

            if (dgv_帐套_服务器.RowCount < 1)
                return;

            fdg = new OpenFileDialog();
            fdg.InitialDirectory = global_Set.DB_备份路径;
            fdg.Filter = "MSSQL备份文件(*.bak)|*.bak";
            fdg.FilterIndex = 1;
            fdg.RestoreDirectory = true;
            fdg.Title = "选择备份文件";
            if (fdg.ShowDialog() == DialogResult.Cancel)
                return;

            strDbName = dgv_帐套_服务器.CurrentRow.Cells["帐套名称"].Value.ToString();

            asA[0] = "将要还原的备份文件为：\n ";
            asA[1] = fdg.FileName;
            asA[2] = "\n---\n还原到帐套：";
            asA[3] = strDbName;
            asA[4] = "\n是否继续?";

            if (MessageBox.Show(string.Concat(asA), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            //（1）是否只有本机在线登录
            if (!global_Set.isAccessDatabase)
            {
                sMsgBox = check_只有本机在线登录(strDbName);
                if (sMsgBox != "")
                {
                    MessageBox.Show(sMsgBox);
                    return;
                }
            }

            // Opens the shared connection if closed and switches it to master before the restore,
            // as in the normal restore.
            if (((DBConnect)base_db.dbFunction).DbConnect1.State == ConnectionState.Closed)
                ((DBConnect)base_db.dbFunction).DbConnect1.Open();

            ((DBConnect)base_db.dbFunction).conMsg.sIniDataBase = "master";
            if (!((DBConnect)base_db.dbFunction).IniConnect(((DBConnect)base_db.dbFunction).conMsg))
            {
                MessageBox.Show("MSSQL服务器连接异常,请重连服务器.");
                return;
            }

            sSel_data = "";
            sSel_log = "";
            sRestore_data = "";
            sRestore_log = "";
            sMsgBox = DBCommonObject.Get_PhysicalName(strDbName, ref sSel_data, ref sSel_log, ref sRestore_data, ref sRestore_log);
            if (sMsgBox != "")
            {
                MessageBox.Show("获取帐套文件信息失败.\n---\n" + sMsgBox);
                return;
            }

            //还原到哪里?
            f = new FrmD_数据库文件路径();

            // The path dialog starts with the set's current physical file paths; cancelling it
            // stops the restore.
            f._str_数据文件路径 = sSel_data;
            f._str_日志文件路径 = sSel_log;
            if (f.ShowDialog() != DialogResult.OK)
                return;

            sSel_data = f._str_数据文件路径;
            sSel_log = f._str_日志文件路径;

            // Restores with the data and log files moved to the paths returned by the dialog.
            sMsgBox = DBCommonObject.Restore_SQL_DB_指定还原数据库文件的存放路径(strDbName, fdg.FileName, sSel_data, sSel_log);
            if (sMsgBox != "")
            {
                MessageBox.Show(sMsgBox);
            }
            else
            {
                MessageBox.Show("还原数据库完成.");
                RefreshDatabase_服务端();
            }
        }

        /// <summary>
        /// 取帐套列表
        /// </summary>
        public DataSet SQLDatabaseList(ConnectMsg connectMsg)
        {
            // Returns the sets for the given connection settings, or null when any query throws.
            string strSQL;
            DataSet ds = null;

            try
            {
                // For these two IP modes the account's rows in 帐套信息 are tried first, with single
                // quotes doubled in the account value; no rows falls through to the server-wide
                // list.
                if (connectMsg.type_IP获取方式 == Type_IP获取方式.通过新海账号
                    || connectMsg.type_IP获取方式 == Type_IP获取方式.租用服务器)
                {
                    strSQL = "select * from 帐套信息 where 账号 = N'" + (connectMsg.str_新海账号 ?? "").Replace("'", "''") + "'";
                    ds = ((DBConnect)base_db.dbFunction).GetDataSet(strSQL);
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                        return ds;
                }

                // dbid greater than 4 leaves out SQL Server's four system databases, master,
                // tempdb, model and msdb.
                strSQL = "select name as 帐套名称 from master..sysdatabases where dbid > 4";
                return ((DBConnect)base_db.dbFunction).GetDataSet(strSQL);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 检查帐套是否只有本机在线登录
        /// </summary>
        private string check_只有本机在线登录(string strDBName)
        {
            // Returns "" only when the online-login query returns null; any returned DataSet, a
            // failed connect or an exception gives an error text.
            ConnectMsg conMsg;
            string strSQL, sErrMsg;
            DataSet ds;

            // Builds fresh settings from the XML file with only the database name changed, then
            // points the shared connection at that set; callers must switch back to master
            // afterward.
            conMsg = new ConnectMsg();
            conMsg.Read_XML_File();
            conMsg.sIniDataBase = strDBName;

            if (!((DBConnect)base_db.dbFunction).IniConnect(conMsg))
                return "连接帐套失败.";

            // Looks for 在线登录 rows whose computer number differs from this machine's, inserting the
            // number as a numeric literal.
            strSQL = "select * from 在线登录 where 电脑编号 <> " + global_Set.ComputerNum.ToString() + " ";

            try
            {
                ds = ((DBConnect)base_db.dbFunction).GetDataSet_throw(strSQL);
                if (ds != null)
                    sErrMsg = "有其他电脑在线登录该帐套，无法还原.";
                else
                    sErrMsg = "";
            }
            catch (Exception)
            {
                sErrMsg = "检查在线登录时出错.";
            }

            return sErrMsg;
        }


        #endregion

    }
}
