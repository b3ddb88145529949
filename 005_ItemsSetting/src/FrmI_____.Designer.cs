namespace ItemsSetting
{
    partial class FrmI_员工管理
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmI_员工管理));
            this.UserControl = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControl_detail = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel_图片 = new DevComponents.DotNetBar.TabControlPanel();
            this.dvgButton = new Frame.MyControls.dgvToolButton();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.c数据表名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c数据表结构 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn搜索 = new DevComponents.DotNetBar.ButtonX();
            this.label24 = new System.Windows.Forms.Label();
            this.cmb数据表列表 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.PicturetabItem = new DevComponents.DotNetBar.TabItem(this.components);
            tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_detail)).BeginInit();
            this.tabControl_detail.SuspendLayout();
            this.tabControlPanel_图片.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlPanel1
            // 
            tabControlPanel1.Controls.Add(this.tabControl_detail);
            tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlPanel1.DockSide = DevComponents.DotNetBar.eTabStripDockSide.Top;
            tabControlPanel1.Location = new System.Drawing.Point(0, 37);
            tabControlPanel1.Name = "tabControlPanel1";
            tabControlPanel1.Padding = new System.Windows.Forms.Padding(5);
            tabControlPanel1.Size = new System.Drawing.Size(1020, 645);
            tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(227)))), ((int)(((byte)(252)))));
            tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            tabControlPanel1.Style.GradientAngle = 90;
            tabControlPanel1.TabIndex = 2;
            tabControlPanel1.TabItem = this.UserControl;
            // 
            // UserControl
            // 
            this.UserControl.AttachedControl = tabControlPanel1;
            this.UserControl.Image = global::ItemsSetting.Properties.Resources.iphone;
            this.UserControl.Name = "UserControl";
            this.UserControl.Text = "用户资料";
            // 
            // tabControl_detail
            // 
            this.tabControl_detail.CanReorderTabs = true;
            this.tabControl_detail.Controls.Add(this.tabControlPanel_图片);
            this.tabControl_detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_detail.FixedTabSize = new System.Drawing.Size(150, 1);
            this.tabControl_detail.Location = new System.Drawing.Point(5, 5);
            this.tabControl_detail.Name = "tabControl_detail";
            this.tabControl_detail.SelectedTabFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.tabControl_detail.SelectedTabIndex = 0;
            this.tabControl_detail.Size = new System.Drawing.Size(1010, 635);
            this.tabControl_detail.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Document;
            this.tabControl_detail.TabIndex = 2;
            this.tabControl_detail.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl_detail.Tabs.Add(this.PicturetabItem);
            // 
            // 
            // 
            this.tabControl_detail.TabStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl_detail.TabStrip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            // 
            // tabControlPanel_图片
            // 
            this.tabControlPanel_图片.Controls.Add(this.dvgButton);
            this.tabControlPanel_图片.Controls.Add(this.dgv);
            this.tabControlPanel_图片.Controls.Add(this.btn搜索);
            this.tabControlPanel_图片.Controls.Add(this.label24);
            this.tabControlPanel_图片.Controls.Add(this.cmb数据表列表);
            this.tabControlPanel_图片.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel_图片.Location = new System.Drawing.Point(0, 35);
            this.tabControlPanel_图片.Name = "tabControlPanel_图片";
            this.tabControlPanel_图片.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel_图片.Size = new System.Drawing.Size(1010, 600);
            this.tabControlPanel_图片.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(210)))), ((int)(((byte)(240)))));
            this.tabControlPanel_图片.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(198)))), ((int)(((byte)(232)))));
            this.tabControlPanel_图片.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel_图片.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel_图片.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel_图片.Style.GradientAngle = 90;
            this.tabControlPanel_图片.TabIndex = 25;
            this.tabControlPanel_图片.TabItem = this.PicturetabItem;
            // 
            // dvgButton
            // 
            this.dvgButton.dgv_Using = this.dgv;
            this.dvgButton.ExcelCaption = "基础数据";
            this.dvgButton.isToExcelAndPrint = true;
            this.dvgButton.Location = new System.Drawing.Point(60, 7);
            this.dvgButton.menuLocation = System.Windows.Forms.ToolStripDropDownDirection.BelowRight;
            this.dvgButton.Name = "dvgButton";
            this.dvgButton.NoShowColumns = "";
            this.dvgButton.Size = new System.Drawing.Size(70, 20);
            this.dvgButton.TabIndex = 21;
            this.dvgButton.TabStop = false;
            this.dvgButton.TheEndText = "";
            this.dvgButton.TheHeaderText = "";
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(223)))), ((int)(((byte)(242)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.c数据表名称,
            this.c数据表结构});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 10.5F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv.Location = new System.Drawing.Point(4, 34);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersWidth = 25;
            this.dgv.RowTemplate.Height = 21;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(1000, 560);
            this.dgv.TabIndex = 0;
            this.dgv.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellDoubleClick);
            // 
            // c数据表名称
            // 
            this.c数据表名称.DataPropertyName = "c数据表名称";
            this.c数据表名称.HeaderText = "数据表名称";
            this.c数据表名称.Name = "c数据表名称";
            this.c数据表名称.ReadOnly = true;
            this.c数据表名称.Visible = false;
            this.c数据表名称.Width = 300;
            // 
            // c数据表结构
            // 
            this.c数据表结构.DataPropertyName = "c数据表结构";
            dataGridViewCellStyle2.Format = "D8";
            this.c数据表结构.DefaultCellStyle = dataGridViewCellStyle2;
            this.c数据表结构.HeaderText = "数据表结构";
            this.c数据表结构.Name = "c数据表结构";
            this.c数据表结构.ReadOnly = true;
            this.c数据表结构.Width = 300;
            // 
            // btn搜索
            // 
            this.btn搜索.Location = new System.Drawing.Point(7, 7);
            this.btn搜索.Name = "btn搜索";
            this.btn搜索.Size = new System.Drawing.Size(46, 20);
            this.btn搜索.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btn搜索.TabIndex = 24;
            this.btn搜索.Text = "搜索";
            this.btn搜索.Click += new System.EventHandler(this.btn搜索_Click);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(143, 7);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(85, 20);
            this.label24.TabIndex = 26;
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmb数据表列表
            // 
            this.cmb数据表列表.DisplayMember = "c数据表名";
            this.cmb数据表列表.Location = new System.Drawing.Point(230, 7);
            this.cmb数据表列表.Name = "cmb数据表列表";
            this.cmb数据表列表.Size = new System.Drawing.Size(210, 20);
            this.cmb数据表列表.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.cmb数据表列表.TabIndex = 25;
            this.cmb数据表列表.ValueMember = "idx号";
            // 
            // PicturetabItem
            // 
            this.PicturetabItem.AttachedControl = this.tabControlPanel_图片;
            this.PicturetabItem.Image = global::ItemsSetting.Properties.Resources.scenery;
            this.PicturetabItem.ImageAlignment = DevComponents.DotNetBar.eTabItemAlignment.Far;
            this.PicturetabItem.Name = "PicturetabItem";
            this.PicturetabItem.Text = "基础数据";
            // 
            // FrmI_员工管理
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1020, 755);
            this.Controls.Add(tabControlPanel1);
            this.Name = "FrmI_员工管理";
            this.Text = "FrmI_员工管理";
            this.Load += new System.EventHandler(this.FrmI_员工管理_Load);
            this.Shown += new System.EventHandler(this.FrmI_员工管理_Shown);
            tabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_detail)).EndInit();
            this.tabControl_detail.ResumeLayout(false);
            this.tabControlPanel_图片.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.TabItem UserControl;
        private DevComponents.DotNetBar.TabControl tabControl_detail;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_图片;
        private Frame.MyControls.dgvToolButton dvgButton;
        private System.Windows.Forms.DataGridView dgv;
        private DevComponents.DotNetBar.ButtonX btn搜索;
        private System.Windows.Forms.Label label24;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmb数据表列表;
        private System.Windows.Forms.DataGridViewTextBoxColumn c数据表名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn c数据表结构;
        private DevComponents.DotNetBar.TabItem PicturetabItem;
        
    }
}
