/*
 * A Windows Forms dialog for backing up database account sets to remote cloud storage, and for
 * listing, downloading, restoring and deleting the backups stored there. When the form is shown,
 * it fills two combo boxes with "CardName;DBName" entries and maps each entry to a backup-plan ID
 * in _list. Every action reads the selected entry, splits it on ';' and looks up the plan ID.
 * Backup and list refresh run on designer BackgroundWorkers, while download and restore create
 * their own workers on first use. Setting Enabled on the action buttons fires their EnabledChanged
 * handlers, which show or hide the progress panels, and the download panel in turn enables or
 * disables the tab control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using service_Manage.com.norvovan.www;
using static service_Manage.Frm_管理互联网备份;
namespace service_Manage
{
    public class Frm_备份管理_租用服务器 : Form
    {
        #region 窗口控件

        /// <summary>
        /// Dispose releases this container only when it is non-null, and InitializeComponent never
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Bound to the filtered DataTable built by retrun_过滤云文件列表. AutoGenerateColumns is turned
        /// off in Shown, so only the four designer columns appear, matched to table columns through
        /// DataPropertyName.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv_云文件列表;
        private System.Windows.Forms.Button btn_备份到互联网;
        private System.Windows.Forms.Button btn_从互联网还原;
        private System.Windows.Forms.Button btn_刷新列表;
        private System.Windows.Forms.Button btn_删除备份;
        private System.ComponentModel.BackgroundWorker backgroundWorker_刷新云备份;
        private System.ComponentModel.BackgroundWorker backgroundWorker_备份到云;
        private System.Windows.Forms.Label lb_;
        private System.Windows.Forms.TabControl tabControl_Main;
        private System.Windows.Forms.TabPage tabPage_备份;
        private System.Windows.Forms.TabPage tabPage_还原;
        private System.Windows.Forms.TextBox txt_日志_云备份;
        private System.Windows.Forms.ComboBox cb_日期条件;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_进度条_查看;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_关闭;
        private System.Windows.Forms.ComboBox cb_卡号列表_备份;
        private System.Windows.Forms.Label lb_卡号名称;
        private System.Windows.Forms.ComboBox cb_卡号列表_还原;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// This column is hidden, but its value is the backup ID that download, restore and delete
        /// read from the current row; those actions reject any value below 1.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 备份服务器ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备份日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 文件名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 文件大小;
        private System.Windows.Forms.Button btn_手工下载备份;
        private System.Windows.Forms.Button btn_终止所有的数据库连接;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ProgressBar progressBar_进度;
        private System.Windows.Forms.Panel panel_下载进度;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_清空本地配置_已备份日期;
        private System.Windows.Forms.Button btn_查找卡号;
        private System.Windows.Forms.TextBox txt_待查找的卡号;
        private System.Windows.Forms.Label label6;

        /// <summary>
        /// Disposes the container's components only when called from Dispose(), not from a
        /// finalizer, then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler. The EnabledChanged and VisibleChanged
        /// hookups made here drive how progress panels appear and how the tab control locks.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_备份管理_租用服务器));
            this.dgv_云文件列表 = new System.Windows.Forms.DataGridView();
            this.备份服务器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.备份日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.文件名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.文件大小 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_备份到互联网 = new System.Windows.Forms.Button();
            this.btn_从互联网还原 = new System.Windows.Forms.Button();
            this.btn_刷新列表 = new System.Windows.Forms.Button();
            this.btn_删除备份 = new System.Windows.Forms.Button();
            this.backgroundWorker_刷新云备份 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_备份到云 = new System.ComponentModel.BackgroundWorker();
            this.lb_ = new System.Windows.Forms.Label();
            this.tabControl_Main = new System.Windows.Forms.TabControl();
            this.tabPage_备份 = new System.Windows.Forms.TabPage();
            this.cb_卡号列表_备份 = new System.Windows.Forms.ComboBox();
            this.lb_卡号名称 = new System.Windows.Forms.Label();
            this.txt_日志_云备份 = new System.Windows.Forms.TextBox();
            this.tabPage_还原 = new System.Windows.Forms.TabPage();
            this.btn_清空本地配置_已备份日期 = new System.Windows.Forms.Button();
            this.panel_下载进度 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.progressBar_进度 = new System.Windows.Forms.ProgressBar();
            this.label5 = new System.Windows.Forms.Label();
            this.cb_卡号列表_还原 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_进度条_查看 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_日期条件 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_终止所有的数据库连接 = new System.Windows.Forms.Button();
            this.btn_手工下载备份 = new System.Windows.Forms.Button();
            this.btn_关闭 = new System.Windows.Forms.Button();
            this.btn_查找卡号 = new System.Windows.Forms.Button();
            this.txt_待查找的卡号 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_云文件列表)).BeginInit();
            this.tabControl_Main.SuspendLayout();
            this.tabPage_备份.SuspendLayout();
            this.tabPage_还原.SuspendLayout();
            this.panel_下载进度.SuspendLayout();
            this.panel_进度条_查看.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_云文件列表
            // 
            this.dgv_云文件列表.AllowUserToAddRows = false;
            this.dgv_云文件列表.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_云文件列表.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_云文件列表.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_云文件列表.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.备份服务器ID,
            this.备份日期,
            this.文件名,
            this.文件大小});
            this.dgv_云文件列表.Location = new System.Drawing.Point(3, 76);
            this.dgv_云文件列表.MultiSelect = false;
            this.dgv_云文件列表.Name = "dgv_云文件列表";
            this.dgv_云文件列表.ReadOnly = true;
            this.dgv_云文件列表.RowHeadersWidth = 15;
            this.dgv_云文件列表.RowTemplate.Height = 23;
            this.dgv_云文件列表.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_云文件列表.Size = new System.Drawing.Size(479, 176);
            this.dgv_云文件列表.TabIndex = 0;
            // 
            // 备份服务器ID
            // 
            this.备份服务器ID.DataPropertyName = "备份服务器ID";
            this.备份服务器ID.HeaderText = "备份服务器ID";
            this.备份服务器ID.Name = "备份服务器ID";
            this.备份服务器ID.ReadOnly = true;
            this.备份服务器ID.Visible = false;
            this.备份服务器ID.Width = 60;
            // 
            // 备份日期
            // 
            this.备份日期.DataPropertyName = "备份日期";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Format = "yyyy-MM-dd HH:mm:ss";
            this.备份日期.DefaultCellStyle = dataGridViewCellStyle2;
            this.备份日期.HeaderText = "备份日期";
            this.备份日期.Name = "备份日期";
            this.备份日期.ReadOnly = true;
            this.备份日期.Width = 120;
            // 
            // 文件名
            // 
            this.文件名.DataPropertyName = "文件名";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.文件名.DefaultCellStyle = dataGridViewCellStyle3;
            this.文件名.HeaderText = "文件名";
            this.文件名.Name = "文件名";
            this.文件名.ReadOnly = true;
            this.文件名.Width = 230;
            // 
            // 文件大小
            // 
            this.文件大小.DataPropertyName = "文件大小";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N0";
            this.文件大小.DefaultCellStyle = dataGridViewCellStyle4;
            this.文件大小.HeaderText = "文件大小";
            this.文件大小.Name = "文件大小";
            this.文件大小.ReadOnly = true;
            this.文件大小.Width = 80;
            // 
            // btn_备份到互联网
            // 
            this.btn_备份到互联网.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_备份到互联网.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_备份到互联网.Location = new System.Drawing.Point(125, 65);
            this.btn_备份到互联网.Name = "btn_备份到互联网";
            this.btn_备份到互联网.Size = new System.Drawing.Size(216, 32);
            this.btn_备份到互联网.TabIndex = 0;
            this.btn_备份到互联网.Text = "备份到互联网";
            this.btn_备份到互联网.UseVisualStyleBackColor = true;
            this.btn_备份到互联网.Click += new System.EventHandler(this.btn_备份到互联网_Click);
            // 
            // btn_从互联网还原
            // 
            this.btn_从互联网还原.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_从互联网还原.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_从互联网还原.Location = new System.Drawing.Point(488, 76);
            this.btn_从互联网还原.Name = "btn_从互联网还原";
            this.btn_从互联网还原.Size = new System.Drawing.Size(98, 32);
            this.btn_从互联网还原.TabIndex = 1;
            this.btn_从互联网还原.Text = "从互联网还原";
            this.btn_从互联网还原.UseVisualStyleBackColor = true;
            this.btn_从互联网还原.EnabledChanged += new System.EventHandler(this.btn_从互联网还原_EnabledChanged);
            this.btn_从互联网还原.Click += new System.EventHandler(this.btn_从互联网还原_Click);
            // 
            // btn_刷新列表
            // 
            this.btn_刷新列表.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_刷新列表.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_刷新列表.Location = new System.Drawing.Point(488, 20);
            this.btn_刷新列表.Name = "btn_刷新列表";
            this.btn_刷新列表.Size = new System.Drawing.Size(73, 23);
            this.btn_刷新列表.TabIndex = 2;
            this.btn_刷新列表.Text = "刷新列表";
            this.btn_刷新列表.UseVisualStyleBackColor = true;
            this.btn_刷新列表.EnabledChanged += new System.EventHandler(this.btn_刷新列表_EnabledChanged);
            this.btn_刷新列表.Click += new System.EventHandler(this.btn_刷新云备份列表_Click);
            // 
            // btn_删除备份
            // 
            this.btn_删除备份.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_删除备份.BackColor = System.Drawing.SystemColors.Control;
            this.btn_删除备份.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_删除备份.Location = new System.Drawing.Point(489, 179);
            this.btn_删除备份.Name = "btn_删除备份";
            this.btn_删除备份.Size = new System.Drawing.Size(98, 23);
            this.btn_删除备份.TabIndex = 4;
            this.btn_删除备份.Text = "删除备份";
            this.btn_删除备份.UseVisualStyleBackColor = false;
            this.btn_删除备份.Click += new System.EventHandler(this.btn_删除备份_Click);
            // 
            // backgroundWorker_刷新云备份
            // 
            this.backgroundWorker_刷新云备份.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_刷新云备份_DoWork);
            this.backgroundWorker_刷新云备份.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_刷新云备份_RunWorkerCompleted);
            // 
            // backgroundWorker_备份到云
            // 
            this.backgroundWorker_备份到云.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_备份到云_DoWork);
            this.backgroundWorker_备份到云.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_备份到云_RunWorkerCompleted);
            // 
            // lb_
            // 
            this.lb_.AutoSize = true;
            this.lb_.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_.Location = new System.Drawing.Point(208, 31);
            this.lb_.Name = "lb_";
            this.lb_.Size = new System.Drawing.Size(241, 20);
            this.lb_.TabIndex = 5;
            this.lb_.Text = "互联网备份管理";
            this.lb_.DoubleClick += new System.EventHandler(this.lb__DoubleClick);
            // 
            // tabControl_Main
            // 
            this.tabControl_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_Main.Controls.Add(this.tabPage_备份);
            this.tabControl_Main.Controls.Add(this.tabPage_还原);
            this.tabControl_Main.ItemSize = new System.Drawing.Size(48, 23);
            this.tabControl_Main.Location = new System.Drawing.Point(0, 110);
            this.tabControl_Main.Name = "tabControl_Main";
            this.tabControl_Main.SelectedIndex = 0;
            this.tabControl_Main.Size = new System.Drawing.Size(603, 342);
            this.tabControl_Main.TabIndex = 7;
            // 
            // tabPage_备份
            // 
            this.tabPage_备份.Controls.Add(this.cb_卡号列表_备份);
            this.tabPage_备份.Controls.Add(this.lb_卡号名称);
            this.tabPage_备份.Controls.Add(this.txt_日志_云备份);
            this.tabPage_备份.Controls.Add(this.btn_备份到互联网);
            this.tabPage_备份.Location = new System.Drawing.Point(4, 27);
            this.tabPage_备份.Name = "tabPage_备份";
            this.tabPage_备份.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_备份.Size = new System.Drawing.Size(595, 311);
            this.tabPage_备份.TabIndex = 0;
            this.tabPage_备份.Text = "备份";
            this.tabPage_备份.UseVisualStyleBackColor = true;
            // 
            // cb_卡号列表_备份
            // 
            this.cb_卡号列表_备份.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_卡号列表_备份.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_卡号列表_备份.FormattingEnabled = true;
            this.cb_卡号列表_备份.Location = new System.Drawing.Point(125, 28);
            this.cb_卡号列表_备份.Name = "cb_卡号列表_备份";
            this.cb_卡号列表_备份.Size = new System.Drawing.Size(216, 20);
            this.cb_卡号列表_备份.TabIndex = 80;
            // 
            // lb_卡号名称
            // 
            this.lb_卡号名称.AutoSize = true;
            this.lb_卡号名称.BackColor = System.Drawing.Color.Transparent;
            this.lb_卡号名称.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_卡号名称.Location = new System.Drawing.Point(22, 32);
            this.lb_卡号名称.Name = "lb_卡号名称";
            this.lb_卡号名称.Size = new System.Drawing.Size(101, 12);
            this.lb_卡号名称.TabIndex = 79;
            this.lb_卡号名称.Text = "卡号名称：";
            // 
            // txt_日志_云备份
            // 
            this.txt_日志_云备份.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_日志_云备份.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txt_日志_云备份.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_日志_云备份.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_日志_云备份.Location = new System.Drawing.Point(31, 103);
            this.txt_日志_云备份.Multiline = true;
            this.txt_日志_云备份.Name = "txt_日志_云备份";
            this.txt_日志_云备份.ReadOnly = true;
            this.txt_日志_云备份.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_日志_云备份.Size = new System.Drawing.Size(523, 183);
            this.txt_日志_云备份.TabIndex = 67;
            this.txt_日志_云备份.TextChanged += new System.EventHandler(this.txt_日志_云备份_TextChanged);
            // 
            // tabPage_还原
            // 
            this.tabPage_还原.Controls.Add(this.btn_清空本地配置_已备份日期);
            this.tabPage_还原.Controls.Add(this.panel_下载进度);
            this.tabPage_还原.Controls.Add(this.label5);
            this.tabPage_还原.Controls.Add(this.cb_卡号列表_还原);
            this.tabPage_还原.Controls.Add(this.label4);
            this.tabPage_还原.Controls.Add(this.panel_进度条_查看);
            this.tabPage_还原.Controls.Add(this.cb_日期条件);
            this.tabPage_还原.Controls.Add(this.label1);
            this.tabPage_还原.Controls.Add(this.btn_刷新列表);
            this.tabPage_还原.Controls.Add(this.dgv_云文件列表);
            this.tabPage_还原.Controls.Add(this.btn_从互联网还原);
            this.tabPage_还原.Controls.Add(this.btn_终止所有的数据库连接);
            this.tabPage_还原.Controls.Add(this.btn_手工下载备份);
            this.tabPage_还原.Controls.Add(this.btn_删除备份);
            this.tabPage_还原.Location = new System.Drawing.Point(4, 27);
            this.tabPage_还原.Name = "tabPage_还原";
            this.tabPage_还原.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_还原.Size = new System.Drawing.Size(595, 311);
            this.tabPage_还原.TabIndex = 1;
            this.tabPage_还原.Text = "还原";
            this.tabPage_还原.UseVisualStyleBackColor = true;
            // 
            // btn_清空本地配置_已备份日期
            // 
            this.btn_清空本地配置_已备份日期.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_清空本地配置_已备份日期.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_清空本地配置_已备份日期.Location = new System.Drawing.Point(8, 285);
            this.btn_清空本地配置_已备份日期.Name = "btn_清空本地配置_已备份日期";
            this.btn_清空本地配置_已备份日期.Size = new System.Drawing.Size(147, 20);
            this.btn_清空本地配置_已备份日期.TabIndex = 83;
            this.btn_清空本地配置_已备份日期.Text = "清空本地配置已备份日期";
            this.btn_清空本地配置_已备份日期.UseVisualStyleBackColor = true;
            this.btn_清空本地配置_已备份日期.Click += new System.EventHandler(this.btn_清空本地配置_已备份日期_Click);
            // 
            // panel_下载进度
            // 
            this.panel_下载进度.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel_下载进度.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_下载进度.Controls.Add(this.label3);
            this.panel_下载进度.Controls.Add(this.progressBar_进度);
            this.panel_下载进度.Location = new System.Drawing.Point(28, 113);
            this.panel_下载进度.Name = "panel_下载进度";
            this.panel_下载进度.Size = new System.Drawing.Size(531, 94);
            this.panel_下载进度.TabIndex = 8;
            this.panel_下载进度.Visible = false;
            this.panel_下载进度.VisibleChanged += new System.EventHandler(this.panel_下载进度_VisibleChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(106, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(270, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "正在下载，请稍候...";
            // 
            // progressBar_进度
            // 
            this.progressBar_进度.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.progressBar_进度.Location = new System.Drawing.Point(14, 45);
            this.progressBar_进度.Name = "progressBar_进度";
            this.progressBar_进度.Size = new System.Drawing.Size(494, 22);
            this.progressBar_进度.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label5.Location = new System.Drawing.Point(200, 255);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(389, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "提示：还原前请先备份数据";
            // 
            // cb_卡号列表_还原
            // 
            this.cb_卡号列表_还原.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_卡号列表_还原.FormattingEnabled = true;
            this.cb_卡号列表_还原.Location = new System.Drawing.Point(103, 22);
            this.cb_卡号列表_还原.Name = "cb_卡号列表_还原";
            this.cb_卡号列表_还原.Size = new System.Drawing.Size(175, 20);
            this.cb_卡号列表_还原.TabIndex = 82;
            this.cb_卡号列表_还原.SelectedIndexChanged += new System.EventHandler(this.cb_卡号列表_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(3, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 81;
            this.label4.Text = "卡号名称：";
            // 
            // panel_进度条_查看
            // 
            this.panel_进度条_查看.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel_进度条_查看.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_进度条_查看.Controls.Add(this.label2);
            this.panel_进度条_查看.Location = new System.Drawing.Point(166, 115);
            this.panel_进度条_查看.Name = "panel_进度条_查看";
            this.panel_进度条_查看.Size = new System.Drawing.Size(343, 49);
            this.panel_进度条_查看.TabIndex = 7;
            this.panel_进度条_查看.Visible = false;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(23, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(270, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "正在读取备份列表...";
            // 
            // cb_日期条件
            // 
            this.cb_日期条件.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_日期条件.FormattingEnabled = true;
            this.cb_日期条件.Location = new System.Drawing.Point(334, 23);
            this.cb_日期条件.Name = "cb_日期条件";
            this.cb_日期条件.Size = new System.Drawing.Size(148, 20);
            this.cb_日期条件.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(280, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "日期条件";
            // 
            // btn_终止所有的数据库连接
            // 
            this.btn_终止所有的数据库连接.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_终止所有的数据库连接.BackColor = System.Drawing.SystemColors.Control;
            this.btn_终止所有的数据库连接.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_终止所有的数据库连接.Location = new System.Drawing.Point(489, 208);
            this.btn_终止所有的数据库连接.Name = "btn_终止所有的数据库连接";
            this.btn_终止所有的数据库连接.Size = new System.Drawing.Size(98, 43);
            this.btn_终止所有的数据库连接.TabIndex = 4;
            this.btn_终止所有的数据库连接.Text = "终止所有的数据库连接";
            this.btn_终止所有的数据库连接.UseVisualStyleBackColor = false;
            this.btn_终止所有的数据库连接.Click += new System.EventHandler(this.btn_终止所有的数据库连接_Click);
            // 
            // btn_手工下载备份
            // 
            this.btn_手工下载备份.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_手工下载备份.BackColor = System.Drawing.SystemColors.Control;
            this.btn_手工下载备份.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_手工下载备份.Location = new System.Drawing.Point(488, 150);
            this.btn_手工下载备份.Name = "btn_手工下载备份";
            this.btn_手工下载备份.Size = new System.Drawing.Size(98, 23);
            this.btn_手工下载备份.TabIndex = 4;
            this.btn_手工下载备份.Text = "手工下载备份";
            this.btn_手工下载备份.UseVisualStyleBackColor = false;
            this.btn_手工下载备份.EnabledChanged += new System.EventHandler(this.btn_手工下载备份_EnabledChanged);
            this.btn_手工下载备份.Click += new System.EventHandler(this.btn_下载备份文件_Click);
            // 
            // btn_关闭
            // 
            this.btn_关闭.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_关闭.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_关闭.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_关闭.Location = new System.Drawing.Point(516, 12);
            this.btn_关闭.Name = "btn_关闭";
            this.btn_关闭.Size = new System.Drawing.Size(75, 25);
            this.btn_关闭.TabIndex = 0;
            this.btn_关闭.Text = "关闭";
            this.btn_关闭.UseVisualStyleBackColor = true;
            this.btn_关闭.Click += new System.EventHandler(this.btn_关闭_Click);
            // 
            // btn_查找卡号
            // 
            this.btn_查找卡号.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_查找卡号.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_查找卡号.Location = new System.Drawing.Point(199, 81);
            this.btn_查找卡号.Name = "btn_查找卡号";
            this.btn_查找卡号.Size = new System.Drawing.Size(109, 25);
            this.btn_查找卡号.TabIndex = 0;
            this.btn_查找卡号.Text = "查找卡号";
            this.btn_查找卡号.UseVisualStyleBackColor = true;
            this.btn_查找卡号.Click += new System.EventHandler(this.btn_查找卡号_Click);
            // 
            // txt_待查找的卡号
            // 
            this.txt_待查找的卡号.Location = new System.Drawing.Point(95, 83);
            this.txt_待查找的卡号.Name = "txt_待查找的卡号";
            this.txt_待查找的卡号.Size = new System.Drawing.Size(100, 21);
            this.txt_待查找的卡号.TabIndex = 81;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(3, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 12);
            this.label6.TabIndex = 79;
            this.label6.Text = "待查找的卡号：";
            // 
            // Frm_备份管理_租用服务器
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_关闭;
            this.ClientSize = new System.Drawing.Size(603, 452);
            this.Controls.Add(this.txt_待查找的卡号);
            this.Controls.Add(this.tabControl_Main);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btn_查找卡号);
            this.Controls.Add(this.btn_关闭);
            this.Controls.Add(this.lb_);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_备份管理_租用服务器";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "备份管理_租用服务器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_管理互联网备份_FormClosing);
            this.Shown += new System.EventHandler(this.Frm_备份管理_租用服务器_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_云文件列表)).EndInit();
            this.tabControl_Main.ResumeLayout(false);
            this.tabPage_备份.ResumeLayout(false);
            this.tabPage_备份.PerformLayout();
            this.tabPage_还原.ResumeLayout(false);
            this.tabPage_还原.PerformLayout();
            this.panel_下载进度.ResumeLayout(false);
            this.panel_进度条_查看.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region 变量 + 构造 + 窗口事件

        /// <summary>
        /// Written by the refresh worker, either directly or through Cloud_查看's ref argument, and
        /// shown by its completion handler when it is non-empty.
        /// </summary>
        private string _Err_刷新备份文件列表 = "";
        /// <summary>
        /// Written on the worker thread and read in RunWorkerCompleted on the UI thread. When the
        /// cloud-server lookup fails, it keeps the previous table.
        /// </summary>
        private DataTable _Dt_备份列表;
        /// <summary>
        /// Holds the string returned by Cloud_下载 or Cloud_还原; an empty string means success.
        /// </summary>
        private string _err_下载 = "";
        /// <summary>
        /// Created on the first manual download and reused afterwards. The null check ensures its
        /// handlers are attached only once.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _backWork_下载进度=null;
        /// <summary>
        /// Same lazy pattern as the download worker. It exists so the restore click can wait on
        /// IsBusy.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _backWorker_还原=null;
        /// <summary>
        /// Keys are exactly the combo texts "CardName;DBName". Dictionary.Add throws if two rows
        /// produce the same text.
        /// </summary>
        private Dictionary<string, string> _list;
        public Frm_备份管理_租用服务器()
        {
            InitializeComponent();
            _list = new Dictionary<string, string>();
            _Err_刷新备份文件列表 = "";
            _err_下载 = "";
            // This static setting turns off cross-thread checks for every control in the process.
            // That lets the DoWork handlers read combo Text and append to the log box directly
            // from worker threads.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
        }
        /// <summary>
        /// Binding happens here rather than in the constructor. If loading the account list fails,
        /// the form closes immediately after appearing.
        /// </summary>
        private void Frm_备份管理_租用服务器_Shown(object sender, EventArgs e)
        {
            dgv_云文件列表.AutoGenerateColumns = false;
            biz_Enum.DataBindings(cb_日期条件, typeof(enum_日期条件));
            if (!init_卡号列表(""))
                this.Close();
        }
     
        #endregion

        //关闭
        private void btn_关闭_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region 备份

        //点击备份
        private void btn_备份到互联网_Click(object sender, EventArgs e)
        {
            // The button stays disabled until RunWorkerCompleted. If a run is already busy, the
            // click only disables it, and the running job's completion re-enables it.
            btn_备份到互联网.Enabled = false;
            if (backgroundWorker_备份到云.IsBusy == false)
                backgroundWorker_备份到云.RunWorkerAsync();
        }

        //备份到互联网
        private void backgroundWorker_备份到云_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The literal "显示所有帐套" is the extra entry init_卡号列表 appends last. Selecting it backs
            // up every account set of global_Set.int_ServerRentID instead of a single one.
            bool b_所有帐套 = false;
            if (cb_卡号列表_备份.Text == "显示所有帐套")
                b_所有帐套 = true;

            //正在上传文件
            CommonX.Write_显示信息_换行(txt_日志_云备份, "正在上传文件...");

            if (b_所有帐套)
            {
                Class_云备份管理.do_云备份_租用服务器(txt_日志_云备份, global_Set.int_ServerRentID);
                return;
            }

            // For example, "A001;DB1" gives card "A001", account set "DB1", and the plan ID stored
            // under that exact key.
            string str_卡号 = "";
            str_卡号 = get_卡号(cb_卡号列表_备份.Text);

            string str_备份方案ID = "";
            str_备份方案ID = get_备份方案ID(cb_卡号列表_备份.Text);

            string str_帐套名 = "";
            str_帐套名 = get_帐套名(cb_卡号列表_备份.Text);

            // Text without ';' gives an empty card number, so the error is logged and nothing is
            // uploaded.
            if (str_卡号 == "" || str_备份方案ID == "")
            {
                CommonX.Write_显示信息_换行(txt_日志_云备份, "写错误：云备份失败.请查看备份方案是否有效");
                return;
            }

            Class_云备份管理.do_云备份_单人手动(txt_日志_云备份, str_卡号, str_备份方案ID, global_Set.sServerName, global_Set.str_实例名或端口号, global_Set.sLoginName, global_Set.sPassword, str_帐套名);

        }

        private void backgroundWorker_备份到云_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            btn_备份到互联网.Enabled = true;
        }

        #endregion

        #region 还原备份
        //刷新云备份列表
        private void btn_刷新云备份列表_Click(object sender, EventArgs e)
        {
            // The disabled state shows the "reading list" panel through btn_刷新列表_EnabledChanged
            // until the completion handler re-enables the button.
            btn_刷新列表.Enabled = false;
            if (backgroundWorker_刷新云备份.IsBusy == false)
                backgroundWorker_刷新云备份.RunWorkerAsync();
        }
        private void backgroundWorker_刷新云备份_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The restore combo is read from the worker thread at the moment the job starts.
            string str_卡号 = get_卡号(cb_卡号列表_还原.Text);
            string str_备份方案ID = get_备份方案ID(cb_卡号列表_还原.Text);
            string strErr = "";
            service_Manage.com.norvovan.www.os_CloudServer ftp = Class_云备份功能函数.GetFtp信息By_备份方案ID(str_备份方案ID, ref strErr);

            if (strErr != "")
            {
                _Err_刷新备份文件列表 = strErr;
                return;
            }
            // Cloud_查看 returns the table and may also report an error through the shared field.
            _Dt_备份列表 = Class_云还原功能函数.Cloud_查看(str_卡号, ftp, ref _Err_刷新备份文件列表, "");

        }
        //刷新备份文件列表完成
        private void backgroundWorker_刷新云备份_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The date filter uses cb_日期条件 as it is when loading finishes, not when it started. A
            // null table clears the grid.
            dgv_云文件列表.DataSource = retrun_过滤云文件列表(_Dt_备份列表);
            btn_刷新列表.Enabled = true;
            //如果有报错，则报错
            if (_Err_刷新备份文件列表 != "")
            {
                MessageBox.Show(_Err_刷新备份文件列表);
            }

        }
        /// <summary>
        /// Clears the grid so rows listed for one account cannot be downloaded, restored or deleted
        /// under another.
        /// </summary>
        private void cb_卡号列表_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgv_云文件列表.DataSource = null;
        }
        #endregion
        #region 卡号和帐套

        //初始化卡号列表
        private bool init_卡号列表(string like_卡号条件)
        {
            // Clears both combos and the key map before querying, so a failed query leaves them
            // empty.
            cb_卡号列表_备份.Items.Clear();
            cb_卡号列表_还原.Items.Clear();
            _list.Clear();
            List<o_ServerRentInfo> ll = Biz_Common.Query_租用外网服务器_数据库帐套名列表(global_Set.int_ServerRentID);
            // A null or empty query result logs the error, shows it and returns false. The name
            // filter is applied later, so a filter matching nothing still returns true.
            if (ll == null || ll.Count < 1)
            {
                string str_错误 = "读错误：后台接口数据库出错，请联系客服人员！";
                CommonX.Write_出错信息(txt_日志_云备份, str_错误, "");
                MessageBox.Show(str_错误);
                return false;
            }

            foreach (o_ServerRentInfo item in ll)
            {
                string name = "";
                if (!string.IsNullOrEmpty(like_卡号条件.Trim()))
                {
                    // This is a case-sensitive substring match on CardName, using the trimmed
                    // filter text.
                    if (!item.CardName.Contains(like_卡号条件.Trim()))
                        continue;
                }
                name = item.CardName + ";" + item.DBName;
                cb_卡号列表_备份.Items.Add(name);
                cb_卡号列表_还原.Items.Add(name);
                _list.Add(name, item.备份方案ID);
                
            }

            // Appended only to the backup combo, so its count is always at least 1 and index 0 is
            // always selected.
            cb_卡号列表_备份.Items.Add("显示所有帐套");
            if (cb_卡号列表_备份.Items.Count > 0)
                cb_卡号列表_备份.SelectedIndex = 0;

            // The restore combo can be empty here when the filter matched no entries.
            if (cb_卡号列表_还原.Items.Count > 0)
                cb_卡号列表_还原.SelectedIndex = 0;

            return true;
        }

        //根据卡号和帐套的字符，获得备份方案ID
        private string get_备份方案ID(string str_卡号及帐套名)
        {
            // When the text is not a key, TryGetValue sets the out string to null, so the result
            // is null rather than "".
            string str_成功 = "";
            _list.TryGetValue(str_卡号及帐套名, out str_成功);
            return str_成功;
        }
        private string get_帐套名(string str_卡号及帐套名)
        {
            // Returns the second ';'-separated segment, for example "DB1" from "A001;DB1".
            if (!str_卡号及帐套名.Contains(";"))
                return "";
            string str_帐套名 = str_卡号及帐套名.Split(new Char[] { ';' })[1];
            return str_帐套名;
        }
        private string get_卡号(string str_卡号及数据库名称)
        {
            // Returns the text before the first ';'.
            if (!str_卡号及数据库名称.Contains(";"))
                return "";
            string str_卡号 = str_卡号及数据库名称.Split(new Char[] { ';' })[0];
            return str_卡号;
        }
        #endregion

        //下载备份文件开始
        private void btn_下载备份文件_Click(object sender, EventArgs e)
        {
            // Requires a selected row with a backup ID of at least 1 before asking where to save.
            if (dgv_云文件列表.RowCount < 1)
                return;
            if (dgv_云文件列表.SelectedRows.Count < 1)
                return;
            string source_path_file = DataType.string_from_obj(dgv_云文件列表.CurrentRow.Cells["文件名"].Value);
            string str_卡号 = get_卡号(cb_卡号列表_还原.Text);
            int int_备份服务器ID = DataType.int_from_obj(dgv_云文件列表.CurrentRow.Cells["备份服务器ID"].Value);
            if (int_备份服务器ID < 1)
            {
                MessageBox.Show("请选取要下载的备份文件！");
                return;
            }
            SaveFileDialog open文件夹 = new SaveFileDialog();
            open文件夹.Filter = "upayback|*.upayback";
            open文件夹.FilterIndex = 1;
            open文件夹.RestoreDirectory = true;
            if (open文件夹.ShowDialog() == DialogResult.OK)
            { 

                string save_path = open文件夹.FileName;
                // Disabling the button fires btn_手工下载备份_EnabledChanged, which shows panel_下载进度 and
                // in turn disables the tab control.
                btn_手工下载备份.Enabled = false;

                if (_backWork_下载进度 == null)
                {
                    _backWork_下载进度 = new System.ComponentModel.BackgroundWorker();
                    _backWork_下载进度.ProgressChanged += _backWork_下载进度_ProgressChanged;
                    _backWork_下载进度.RunWorkerCompleted += _backWork_下载进度_RunWorkerCompleted;
                }

                string str_备份方案ID = get_备份方案ID(cb_卡号列表_还原.Text);
                string str_ = "";
                service_Manage.com.norvovan.www.os_CloudServer ftp = Class_云备份功能函数.GetFtp信息By_备份方案ID(str_备份方案ID, ref str_);
                // On a lookup error, re-enabling the button hides the progress panel again.
                if (str_ != "")
                {
                    MessageBox.Show(str_);
                    btn_手工下载备份.Enabled = true;
                    return;
                }

                // Cloud_下载 receives the worker by ref. Its return value is kept for the completion
                // handler to report.
                _err_下载 = Class_云还原功能函数.Cloud_下载(str_卡号, ftp, int_备份服务器ID, source_path_file, save_path, ref _backWork_下载进度);

            }
        }
        /// <summary>
        /// ProgressPercentage is written straight into the bar, whose range is left at the default
        /// of 0 to 100.
        /// </summary>
        private void _backWork_下载进度_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            progressBar_进度.Value = e.ProgressPercentage;
        }
        /// <summary>
        /// Both branches end with Enabled = true, which hides the panel through EnabledChanged, so
        /// the error path also closes it.
        /// </summary>
        private void _backWork_下载进度_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (_err_下载 != "")
            {

                MessageBox.Show(_err_下载);
            }
            else
            {
                MessageBox.Show("下载成功！");
                panel_下载进度.Visible = false;
            }
            btn_手工下载备份.Enabled = true;
        }
        /// <summary>
        /// The panel is visible exactly while the button is disabled.
        /// </summary>
        private void btn_手工下载备份_EnabledChanged(object sender, EventArgs e)
        {
            this.panel_下载进度.Visible = !btn_手工下载备份.Enabled;
        }
        //点击还原
        private void btn_从互联网还原_Click(object sender, EventArgs e)
        {
            // Asks for confirmation, then disables the button, which shows the progress panel
            // through btn_从互联网还原_EnabledChanged.
            if (dgv_云文件列表.RowCount < 1)
                return;
            if (dgv_云文件列表.SelectedRows.Count < 1)
                return;
            //备份文件名，带路径的
            string source_path_file = DataType.string_from_obj(dgv_云文件列表.CurrentRow.Cells["文件名"].Value);
            string str_卡号 = get_卡号(cb_卡号列表_还原.Text);
            string str_帐套名 = get_帐套名(cb_卡号列表_还原.Text);
            //备份文件ID
            int int_备份服务器ID =DataType.int_from_obj(dgv_云文件列表.CurrentRow.Cells["备份服务器ID"].Value);
            if (int_备份服务器ID < 1)
            {
                MessageBox.Show("请选取要下载的备份文件！");
                return;
            }
            if(MessageBox.Show("数据还原会替换老数据，每次还原前最好再备份数据.确定还原？", " 提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            btn_从互联网还原.Enabled = false;
            if (_backWorker_还原 == null)
            {
                _backWorker_还原 = new System.ComponentModel.BackgroundWorker();
                _backWorker_还原.ProgressChanged += _backWorker_还原_ProgressChanged;
                _backWorker_还原.RunWorkerCompleted += _backWorker_还原_RunWorkerCompleted;
            }
            string str_备份方案ID = get_备份方案ID(cb_卡号列表_还原.Text);
            string str_ = "";
            service_Manage.com.norvovan.www.os_CloudServer ftp = Class_云备份功能函数.GetFtp信息By_备份方案ID(str_备份方案ID, ref str_);
            
            if(str_ != "")
            {
                MessageBox.Show(str_);
                btn_从互联网还原.Enabled = true;
                panel_下载进度.Visible = false;
                return;
            }
            // The file is downloaded into the configured backup directory under a fixed file name,
            // so each restore reuses the same local file.
            string save_path_file = global_Set.DB_备份目录 + "\\cloud_restore.upayback";
            _err_下载 = Class_云还原功能函数.Cloud_下载(str_卡号, ftp, int_备份服务器ID, source_path_file, save_path_file, ref _backWorker_还原);
            // Pumps the message queue until the worker stops, so progress events and repaints keep
            // running while this handler stays on the call stack. If the worker never started,
            // IsBusy is false and the loop runs once.
            do
            {
                Application.DoEvents();
            }
            while (_backWorker_还原.IsBusy);

            // Runs only after the download loop ends, using the saved security password and server
            // credentials from global_Set.
            _err_下载 = Class_云还原功能函数.Cloud_还原(str_卡号, ftp, int_备份服务器ID, source_path_file, global_Set.Cloud_用户安全密码, global_Set.sServerName, global_Set.str_实例名或端口号, global_Set.sLoginName, global_Set.sPassword, str_帐套名);
            if (_err_下载 != "")
                MessageBox.Show(_err_下载);
            else
                MessageBox.Show("还原成功！");
            // Re-enabling does not hide the panel, because that handler only shows it; the restore
            // worker's completion handler hides it.
            btn_从互联网还原.Enabled = true;
        }
        private void _backWorker_还原_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            progressBar_进度.Value = e.ProgressPercentage;            
        }
        private void _backWorker_还原_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            panel_下载进度.Visible = false;
        }
        /// <summary>
        /// Only shows the panel; hiding it is left to the worker completion handler and the error
        /// path.
        /// </summary>
        private void btn_从互联网还原_EnabledChanged(object sender, EventArgs e)
        {
            if (!btn_从互联网还原.Enabled)
            {
                panel_下载进度.Visible = true;
            }
        }
        
        //删除云备份
        private void btn_删除备份_Click(object sender, EventArgs e)
        {
            if (dgv_云文件列表.RowCount < 1)
                return;
            if (dgv_云文件列表.SelectedRows.Count < 1)
                return;

            string source_path_file = DataType.string_from_obj(dgv_云文件列表.CurrentRow.Cells["文件名"].Value);
            string str_卡号 = get_卡号(cb_卡号列表_还原.Text);
            int iD = DataType.int_from_obj(dgv_云文件列表.CurrentRow.Cells["备份服务器ID"].Value);
            if (iD < 1)
            {
                MessageBox.Show("请选取要下载的备份文件！");
                return;
            }
            // The count is taken over the filtered grid. With 3 or fewer rows listed, deletion is
            // refused.
            if (dgv_云文件列表.Rows.Count < 4)
            {
                MessageBox.Show("至少保留3个备份文件，不能删除！");
                return;
            }
            if (MessageBox.Show("确定删除选定的备份？", " 提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            btn_删除备份.Enabled = false;

            string str_备份方案ID = get_备份方案ID(cb_卡号列表_还原.Text);
            string str_ = "";
            service_Manage.com.norvovan.www.os_CloudServer ftp = Class_云备份功能函数.GetFtp信息By_备份方案ID(str_备份方案ID, ref str_);
            if(str_ != "")
            {
                MessageBox.Show(str_);
                btn_删除备份.Enabled = true;
                return;
            }
            str_ = Class_云还原功能函数.Cloud_删除(str_卡号, ftp, iD, source_path_file);
            if (str_ != "")
            {
                
                MessageBox.Show("删除失败：" + str_);
                btn_删除备份.Enabled = true;
                return;
            }
            if (dgv_云文件列表.CurrentRow.Index >= 0)
            {
                // Removes only the selected grid row after a successful remote delete, so the list
                // does not need a refresh.
                dgv_云文件列表.Rows.RemoveAt(dgv_云文件列表.CurrentRow.Index);
            }
            MessageBox.Show("删除成功！");
            btn_删除备份.Enabled = true;

        }
        private void btn_刷新列表_EnabledChanged(object sender, EventArgs e)
        {
            // The "reading list" panel is visible exactly while refresh is disabled.
            panel_进度条_查看.Visible = !btn_刷新列表.Enabled;
        }
        private void txt_日志_云备份_TextChanged(object sender, EventArgs e)
        {
            // Moves the caret to the end and scrolls, so the newest log line stays in view.
            this.txt_日志_云备份.Select(txt_日志_云备份.Text.Length, 0);
            this.txt_日志_云备份.ScrollToCaret();
        }
        //终止备份文件所有连接
        private void btn_终止所有的数据库连接_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定切断数据库所有连接！", " 提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;
            string str_帐套名 = get_帐套名(cb_卡号列表_还原.Text);

            //服务端
            string str_结果 = CommonX.Do_终止所有的数据库连接(global_Set.sServerName + global_Set.str_实例名或端口号, global_Set.sLoginName, global_Set.sPassword, str_帐套名);
            if (str_结果 == "")
                MessageBox.Show("终止" + str_帐套名 + "的数据库所有连接成功！");
            else
                MessageBox.Show("终止" + str_帐套名 + "的数据库所有连接失败：" + str_结果);
            
        }
        
        #region 下载进度处理
        /// <summary>
        /// Cancels closing while either the download or the restore worker is busy. btn_關闭 is also
        /// the form's CancelButton, so Esc goes through this check too.
        /// </summary>
        private void Frm_管理互联网备份_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (_backWork_下载进度 != null)
            {
                if(_backWork_下载进度.IsBusy == true)
                {
                    e.Cancel = true;
                    MessageBox.Show("这时候被关闭的话会导致数据库出错！请等待程序自动关闭！");
                    return;
                }
                
            }
            if (_backWorker_还原 != null)
            {
                if (_backWorker_还原.IsBusy)
                {
                    e.Cancel = true;
                    MessageBox.Show("这时候被关闭的话会导致数据库出错！请等待程序自动关闭！");
                }

            }
        }
        private void panel_下载进度_VisibleChanged(object sender, EventArgs e)
        {
            // Locks both tabs while a download or restore panel is showing.
            tabControl_Main.Enabled = !panel_下载进度.Visible;
        }
        #endregion
        #region 
        /// <summary>
        /// Process.Start on a folder path has the shell open it. A missing folder only shows a
        /// message.
        /// </summary>
        public void openDirectory(string path)
        {
            if (Directory.Exists(path))
                Process.Start(path);
            else
                MessageBox.Show("指定的目录不存在，无效的数据");
        }
        #endregion

        private void lb__DoubleClick(object sender, EventArgs e)
        {

        }

        //过滤备份文件日期条件
        private DataTable retrun_过滤云文件列表(DataTable dt)
        {
            // With "最近7天" selected, the lower bound is the date eight days ago as yyyy-MM-dd, and
            // the upper bound is tomorrow's date, so today's backups are included.
            if (dt == null)
            {
                return null;
            }
            DataView myDataView = new DataView(dt);

            // Stays at MinValue when the text matches none of the named ranges and is not "全部",
            // for example empty text. The filter then spans from MinValue to tomorrow.
            DateTime d1 = DateTime.MinValue;

            if (cb_日期条件.Text == enum_日期条件.最近7天.ToString())
            {
                d1 = DateTime.Now.AddDays(-8);
            }
            else if (cb_日期条件.Text == enum_日期条件.最近15天.ToString())
            {
                d1 = DateTime.Now.AddDays(-15);
            }
            else if (cb_日期条件.Text == enum_日期条件.最近30天.ToString())
            {
                d1 = DateTime.Now.AddDays(-30);
            }

            if (cb_日期条件.Text != enum_日期条件.全部.ToString())
            {
                string rowFilter = " 备份日期 > '" + d1.ToString("yyyy-MM-dd") + "' ";
                rowFilter = rowFilter + " and 备份日期 < '" + DateTime.Now.AddDays(1).ToString("yyyy-MM-dd") + "' ";
                myDataView.RowFilter = rowFilter;
            }
            myDataView.Sort = "备份日期 desc";
            // An empty view returns null so the grid is cleared rather than bound to an empty
            // table.
            if (myDataView.Count < 1)
                return null;

            return myDataView.ToTable();
        }
        //手工卡号查找
        private void btn_查找卡号_Click(object sender, EventArgs e)
        {
            // If loading fails, the same query runs once more, and each failed attempt shows its
            // own message.
            if (!init_卡号列表(txt_待查找的卡号.Text))
                init_卡号列表(txt_待查找的卡号.Text);
        }
        //清空本地配置已备份日期
        private void btn_清空本地配置_已备份日期_Click(object sender, EventArgs e)
        {
            // After confirmation, clears the stored latest successful backup date and writes all
            // local settings back.
            if (MessageBox.Show("请联系客服人员，由客服人员操作。请谨慎清空本地配置已备份日期！", "清空", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            global_Set.Cloud_最新成功云备份日期 = "";
            if (global_Set.SaveAll_LocalSetting())
                MessageBox.Show("清空成功！");
            else
                MessageBox.Show("保存本地配置失败！");

        }
    }
}
