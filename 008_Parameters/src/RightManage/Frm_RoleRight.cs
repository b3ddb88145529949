/*
 * A Windows Forms screen for editing one role at a time: its menu rights, its business rights and
 * which operators belong to it. The role grid on the left sets iNowPoint, and ShowAll reloads
 * whichever tab is selected for that role. The menu tree is built recursively from parent/child
 * rows. Checks cascade down to children and up to ancestors, and saving writes every node's
 * checked state through biz_RoleRight.SaveIt. The os_ result sets filled by the Show methods are
 * the same ones the button handlers index into, so each handler acts on the lists last loaded for
 * the current role.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RightManage
{
    public class Frm_RoleRight : Frame.FrmBaseFrame
    {
        /// <summary>
        /// Every role read at load. iNowPoint indexes its objs array, and NoAnyRole guards each use
        /// of it.
        /// </summary>
        private Parameters.os_Role os_Roles1 = null;
        /// <summary>
        /// Index of the current role in os_Roles1.objs. It is -1 until ReadAll_Roles finds at least
        /// one role.
        /// </summary>
        private int iNowPoint;
        /// <summary>
        /// Business rights of the current role. They are loaded by ShowTab_RoleRight or
        /// ShowTab_RoleOperationRight, and btn_DecRight indexes this set by the grid's current row.
        /// </summary>
        private Parameters.os_Right os_BizRight;
        private Parameters.os_Right os_MenuRight;
        /// <summary>
        /// Operator set shown in dg_Operator1, which btn_DecOperator removes from the role.
        /// os_Operator2 feeds dg_Operator2, the source for btn_AddOperator.
        /// </summary>
        private Parameters.os_Operator os_Operator1;
        private Parameters.os_Operator os_Operator2;
        private Label label1;
        private Label label2;
        private Label label3;
        private ToolTip toolTip1;
        private TreeView tree_Menu;
        private DataGrid dg_Role;
        private DevComponents.DotNetBar.ButtonX btn_AddOperator;
        private DevComponents.DotNetBar.ButtonX btn_DecOperator;
        private DevComponents.DotNetBar.ButtonX btn_SaveMenu;
        private DevComponents.DotNetBar.ButtonX btn_DecRight;
        private DevComponents.DotNetBar.ButtonX btn_AddRight;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_BizRight;
        private DataGrid dg_BizRight;
        private DataGridTableStyle dataGridTableStyle3;
        private DataGridTextBoxColumn dataGridTextBoxColumn1;
        private DataGridTextBoxColumn dataGridTextBoxColumn6;
        private DataGridTableStyle dataGridTableStyle1;
        private DataGridTextBoxColumn dataGridTextBoxColumn2;
        private DataGrid dg_Operator1;
        private DataGrid dg_Operator2;
        private Label label4;
        private Label label5;
        private Label label6;
        private DataGridTableStyle dgStyle_Operator2;
        private DataGridTextBoxColumn dgCol_Operator2_1;
        private DataGridTextBoxColumn dgCol_Operator2_2;
        private DataGridTableStyle dgStyle_Operator1;
        private DataGridTextBoxColumn dgCol_Operator1_1;
        private DataGridTextBoxColumn dgCol_Operator1_2;
        private DevComponents.DotNetBar.TabControl tab_Right;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tp_角色拥有的权限;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tp_角色包含的操作员;
        private System.ComponentModel.IContainer components;

        public Frm_RoleRight()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Root");
            this.tree_Menu = new System.Windows.Forms.TreeView();
            this.dg_Role = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle3 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn6 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dg_BizRight = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.cb_BizRight = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btn_AddRight = new DevComponents.DotNetBar.ButtonX();
            this.btn_DecRight = new DevComponents.DotNetBar.ButtonX();
            this.btn_SaveMenu = new DevComponents.DotNetBar.ButtonX();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dg_Operator2 = new System.Windows.Forms.DataGrid();
            this.dgStyle_Operator2 = new System.Windows.Forms.DataGridTableStyle();
            this.dgCol_Operator2_1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgCol_Operator2_2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.btn_DecOperator = new DevComponents.DotNetBar.ButtonX();
            this.btn_AddOperator = new DevComponents.DotNetBar.ButtonX();
            this.dg_Operator1 = new System.Windows.Forms.DataGrid();
            this.dgStyle_Operator1 = new System.Windows.Forms.DataGridTableStyle();
            this.dgCol_Operator1_1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgCol_Operator1_2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tab_Right = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.tp_角色拥有的权限 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.tp_角色包含的操作员 = new DevComponents.DotNetBar.TabItem(this.components);
            this.panel_Main.SuspendLayout();
            this.panel_Close.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Role)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_BizRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Operator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Operator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab_Right)).BeginInit();
            this.tab_Right.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(6, 9);
            this.btn_Close.Size = new System.Drawing.Size(93, 29);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(696, 40);
            this.lb_Caption.Text = "修改角色的权限和操作员";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.tab_Right);
            this.panel_Main.Controls.Add(this.label2);
            this.panel_Main.Controls.Add(this.dg_Role);
            this.panel_Main.Size = new System.Drawing.Size(696, 413);
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(583, 0);
            this.panel_Close.Size = new System.Drawing.Size(113, 40);
            // 
            // tree_Menu
            // 
            this.tree_Menu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tree_Menu.CheckBoxes = true;
            this.tree_Menu.FullRowSelect = true;
            this.tree_Menu.ItemHeight = 18;
            this.tree_Menu.Location = new System.Drawing.Point(4, 33);
            this.tree_Menu.Name = "tree_Menu";
            treeNode1.Name = "";
            treeNode1.Text = "Root";
            this.tree_Menu.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tree_Menu.Size = new System.Drawing.Size(150, 256);
            this.tree_Menu.TabIndex = 13;
            this.tree_Menu.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tree_Menu_AfterCheck);
            // 
            // dg_Role
            // 
            this.dg_Role.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dg_Role.BackgroundColor = System.Drawing.Color.LightGray;
            this.dg_Role.CaptionVisible = false;
            this.dg_Role.DataMember = "";
            this.dg_Role.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_Role.Location = new System.Drawing.Point(9, 46);
            this.dg_Role.Name = "dg_Role";
            this.dg_Role.ReadOnly = true;
            this.dg_Role.Size = new System.Drawing.Size(243, 343);
            this.dg_Role.TabIndex = 14;
            this.dg_Role.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle3});
            this.dg_Role.CurrentCellChanged += new System.EventHandler(this.dg_Role_CurrentCellChanged);
            // 
            // dataGridTableStyle3
            // 
            this.dataGridTableStyle3.DataGrid = this.dg_Role;
            this.dataGridTableStyle3.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn6,
            this.dataGridTextBoxColumn1});
            this.dataGridTableStyle3.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle3.MappingName = "ModuleBiz";
            // 
            // dataGridTextBoxColumn6
            // 
            this.dataGridTextBoxColumn6.Format = "";
            this.dataGridTextBoxColumn6.FormatInfo = null;
            this.dataGridTextBoxColumn6.HeaderText = "";
            this.dataGridTextBoxColumn6.MappingName = "Title";
            this.dataGridTextBoxColumn6.Width = 75;
            // 
            // dataGridTextBoxColumn1
            // 
            this.dataGridTextBoxColumn1.Format = "";
            this.dataGridTextBoxColumn1.FormatInfo = null;
            this.dataGridTextBoxColumn1.HeaderText = "Class";
            this.dataGridTextBoxColumn1.MappingName = "Class";
            this.dataGridTextBoxColumn1.Width = 65;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(4, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 19);
            this.label1.TabIndex = 15;
            this.label1.Text = "角色列表：";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 19);
            this.label2.TabIndex = 16;
            this.label2.Text = "操作员列表：";
            // 
            // dg_BizRight
            // 
            this.dg_BizRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dg_BizRight.BackgroundColor = System.Drawing.Color.LightGray;
            this.dg_BizRight.CaptionText = "BizRight";
            this.dg_BizRight.CaptionVisible = false;
            this.dg_BizRight.DataMember = "";
            this.dg_BizRight.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_BizRight.Location = new System.Drawing.Point(163, 33);
            this.dg_BizRight.Name = "dg_BizRight";
            this.dg_BizRight.PreferredRowHeight = 19;
            this.dg_BizRight.ReadOnly = true;
            this.dg_BizRight.Size = new System.Drawing.Size(271, 256);
            this.dg_BizRight.TabIndex = 22;
            this.dg_BizRight.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.DataGrid = this.dg_BizRight;
            this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn2});
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle1.MappingName = "Role";
            // 
            // dataGridTextBoxColumn2
            // 
            this.dataGridTextBoxColumn2.Format = "";
            this.dataGridTextBoxColumn2.FormatInfo = null;
            this.dataGridTextBoxColumn2.HeaderText = "权限名称";
            this.dataGridTextBoxColumn2.MappingName = "权限名称";
            this.dataGridTextBoxColumn2.Width = 160;
            // 
            // cb_BizRight
            // 
            this.cb_BizRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_BizRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_BizRight.Location = new System.Drawing.Point(163, 298);
            this.cb_BizRight.Name = "cb_BizRight";
            this.cb_BizRight.Size = new System.Drawing.Size(159, 22);
            this.cb_BizRight.TabIndex = 21;
            // 
            // btn_AddRight
            // 
            this.btn_AddRight.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_AddRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_AddRight.Location = new System.Drawing.Point(331, 298);
            this.btn_AddRight.Name = "btn_AddRight";
            this.btn_AddRight.Size = new System.Drawing.Size(47, 28);
            this.btn_AddRight.TabIndex = 20;
            this.btn_AddRight.Text = "<";
            this.toolTip1.SetToolTip(this.btn_AddRight, "将菜单项从该角色移除，该菜单及其子菜单将不能访问");
            this.btn_AddRight.Click += new System.EventHandler(this.btn_AddRight_Click);
            // 
            // btn_DecRight
            // 
            this.btn_DecRight.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_DecRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_DecRight.Location = new System.Drawing.Point(387, 298);
            this.btn_DecRight.Name = "btn_DecRight";
            this.btn_DecRight.Size = new System.Drawing.Size(47, 28);
            this.btn_DecRight.TabIndex = 19;
            this.btn_DecRight.Text = "减";
            this.toolTip1.SetToolTip(this.btn_DecRight, "将菜单项从该角色移除，该菜单及其子菜单将不能访问");
            this.btn_DecRight.Click += new System.EventHandler(this.btn_DecRight_Click);
            // 
            // btn_SaveMenu
            // 
            this.btn_SaveMenu.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_SaveMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_SaveMenu.Location = new System.Drawing.Point(4, 298);
            this.btn_SaveMenu.Name = "btn_SaveMenu";
            this.btn_SaveMenu.Size = new System.Drawing.Size(140, 28);
            this.btn_SaveMenu.TabIndex = 18;
            this.btn_SaveMenu.Text = "保 存 菜 单 权 限";
            this.toolTip1.SetToolTip(this.btn_SaveMenu, "保存小方框里的菜单权限到本地数据库");
            this.btn_SaveMenu.Click += new System.EventHandler(this.btn_SaveMenu_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(163, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 19);
            this.label3.TabIndex = 16;
            this.label3.Text = "业务权限列表：";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(27, 315);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(327, 18);
            this.label6.TabIndex = 21;
            this.label6.Text = "备注：双击角色的权限(包括业务权限)，则使小方框里的权限重新显示";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(354, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(168, 18);
            this.label5.TabIndex = 20;
            this.label5.Text = "角色拥有的基本功能权限";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(27, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 18);
            this.label4.TabIndex = 19;
            this.label4.Text = "角色包含的操作员";
            // 
            // dg_Operator2
            // 
            this.dg_Operator2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dg_Operator2.BackgroundColor = System.Drawing.Color.LightGray;
            this.dg_Operator2.CaptionVisible = false;
            this.dg_Operator2.DataMember = "";
            this.dg_Operator2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_Operator2.Location = new System.Drawing.Point(354, 19);
            this.dg_Operator2.Name = "dg_Operator2";
            this.dg_Operator2.ReadOnly = true;
            this.dg_Operator2.Size = new System.Drawing.Size(224, 277);
            this.dg_Operator2.TabIndex = 18;
            this.dg_Operator2.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dgStyle_Operator2});
            // 
            // dgStyle_Operator2
            // 
            this.dgStyle_Operator2.DataGrid = this.dg_Operator2;
            this.dgStyle_Operator2.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dgCol_Operator2_1,
            this.dgCol_Operator2_2});
            this.dgStyle_Operator2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgStyle_Operator2.MappingName = "Operator";
            // 
            // dgCol_Operator2_1
            // 
            this.dgCol_Operator2_1.Format = "";
            this.dgCol_Operator2_1.FormatInfo = null;
            this.dgCol_Operator2_1.HeaderText = "Write";
            this.dgCol_Operator2_1.MappingName = "Write";
            this.dgCol_Operator2_1.Width = 70;
            // 
            // dgCol_Operator2_2
            // 
            this.dgCol_Operator2_2.Format = "";
            this.dgCol_Operator2_2.FormatInfo = null;
            this.dgCol_Operator2_2.HeaderText = "操作员姓名";
            this.dgCol_Operator2_2.MappingName = "操作员姓名";
            this.dgCol_Operator2_2.Width = 70;
            // 
            // btn_DecOperator
            // 
            this.btn_DecOperator.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_DecOperator.Location = new System.Drawing.Point(261, 65);
            this.btn_DecOperator.Name = "btn_DecOperator";
            this.btn_DecOperator.Size = new System.Drawing.Size(84, 28);
            this.btn_DecOperator.TabIndex = 17;
            this.btn_DecOperator.Text = "移除操作员";
            this.toolTip1.SetToolTip(this.btn_DecOperator, "将操作员从该角色移除，操作员失去该角色对应的权限");
            this.btn_DecOperator.Click += new System.EventHandler(this.btn_DecOperator_Click);
            // 
            // btn_AddOperator
            // 
            this.btn_AddOperator.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_AddOperator.Location = new System.Drawing.Point(261, 19);
            this.btn_AddOperator.Name = "btn_AddOperator";
            this.btn_AddOperator.Size = new System.Drawing.Size(84, 28);
            this.btn_AddOperator.TabIndex = 16;
            this.btn_AddOperator.Text = "加入操作员";
            this.toolTip1.SetToolTip(this.btn_AddOperator, "将操作员加入该角色，从而拥有该角色对应的权限");
            this.btn_AddOperator.Click += new System.EventHandler(this.btn_AddOperator_Click);
            // 
            // dg_Operator1
            // 
            this.dg_Operator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dg_Operator1.BackgroundColor = System.Drawing.Color.LightGray;
            this.dg_Operator1.CaptionVisible = false;
            this.dg_Operator1.DataMember = "";
            this.dg_Operator1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_Operator1.Location = new System.Drawing.Point(27, 19);
            this.dg_Operator1.Name = "dg_Operator1";
            this.dg_Operator1.ReadOnly = true;
            this.dg_Operator1.Size = new System.Drawing.Size(224, 277);
            this.dg_Operator1.TabIndex = 15;
            this.dg_Operator1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dgStyle_Operator1});
            // 
            // dgStyle_Operator1
            // 
            this.dgStyle_Operator1.DataGrid = this.dg_Operator1;
            this.dgStyle_Operator1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dgCol_Operator1_1,
            this.dgCol_Operator1_2});
            this.dgStyle_Operator1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgStyle_Operator1.MappingName = "Operator";
            // 
            // dgCol_Operator1_1
            // 
            this.dgCol_Operator1_1.Format = "";
            this.dgCol_Operator1_1.FormatInfo = null;
            this.dgCol_Operator1_1.HeaderText = "Write";
            this.dgCol_Operator1_1.MappingName = "Write";
            this.dgCol_Operator1_1.Width = 70;
            // 
            // dgCol_Operator1_2
            // 
            this.dgCol_Operator1_2.Format = "";
            this.dgCol_Operator1_2.FormatInfo = null;
            this.dgCol_Operator1_2.HeaderText = "操作员姓名";
            this.dgCol_Operator1_2.MappingName = "操作员姓名";
            this.dgCol_Operator1_2.Width = 70;
            // 
            // tab_Right
            // 
            this.tab_Right.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tab_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.tab_Right.CanReorderTabs = true;
            this.tab_Right.Controls.Add(this.tabControlPanel1);
            this.tab_Right.Controls.Add(this.tabControlPanel2);
            this.tab_Right.Location = new System.Drawing.Point(258, 18);
            this.tab_Right.Name = "tab_Right";
            this.tab_Right.SelectedTabFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.tab_Right.SelectedTabIndex = 0;
            this.tab_Right.Size = new System.Drawing.Size(435, 371);
            this.tab_Right.TabIndex = 18;
            this.tab_Right.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tab_Right.Tabs.Add(this.tp_角色拥有的权限);
            this.tab_Right.Tabs.Add(this.tp_角色包含的操作员);
            this.tab_Right.Text = "tabControl2";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.dg_BizRight);
            this.tabControlPanel1.Controls.Add(this.label1);
            this.tabControlPanel1.Controls.Add(this.cb_BizRight);
            this.tabControlPanel1.Controls.Add(this.tree_Menu);
            this.tabControlPanel1.Controls.Add(this.btn_AddRight);
            this.tabControlPanel1.Controls.Add(this.label3);
            this.tabControlPanel1.Controls.Add(this.btn_DecRight);
            this.tabControlPanel1.Controls.Add(this.btn_SaveMenu);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 28);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(435, 343);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(156)))), ((int)(((byte)(187)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(233)))), ((int)(((byte)(240)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tp_角色拥有的权限;
            // 
            // tp_角色拥有的权限
            // 
            this.tp_角色拥有的权限.AttachedControl = this.tabControlPanel1;
            this.tp_角色拥有的权限.Name = "tp_角色拥有的权限";
            this.tp_角色拥有的权限.Text = "功能权限(权限树)";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.label6);
            this.tabControlPanel2.Controls.Add(this.label4);
            this.tabControlPanel2.Controls.Add(this.label5);
            this.tabControlPanel2.Controls.Add(this.dg_Operator1);
            this.tabControlPanel2.Controls.Add(this.btn_AddOperator);
            this.tabControlPanel2.Controls.Add(this.dg_Operator2);
            this.tabControlPanel2.Controls.Add(this.btn_DecOperator);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 28);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(435, 343);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(156)))), ((int)(((byte)(187)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(233)))), ((int)(((byte)(240)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDark;
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tp_角色包含的操作员;
            // 
            // tp_角色包含的操作员
            // 
            this.tp_角色包含的操作员.AttachedControl = this.tabControlPanel2;
            this.tp_角色包含的操作员.Name = "tp_角色包含的操作员";
            this.tp_角色包含的操作员.Text = "操作员(已经指定了权限)";
            // 
            // Frm_RoleRight
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
            this.ClientSize = new System.Drawing.Size(696, 453);
            this.Name = "Frm_RoleRight";
            this.Text = "角色的权限设置";
            this.Load += new System.EventHandler(this.Frm_RoleRight_Load);
            this.panel_Main.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Role)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_BizRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Operator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Operator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab_Right)).EndInit();
            this.tab_Right.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Startup order matters: roles set iNowPoint, the tree must exist before ShowAll can check
        /// nodes, and the root tag must be set before any save walks the tree.
        /// </summary>
        private void Frm_RoleRight_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            iNowPoint = -1;

            ReadAll_Roles();
            ReadAll_BizRights();
            ReadAll_MenuTree();
            // The designer's root node has no Tag. SaveTreeAll and SetParentsCheck recognise the
            // root by this exact string, and SaveTreeAll would otherwise try int.Parse on it.
            tree_Menu.Nodes[0].Tag = "ModuleBiz";
            tree_Menu.Nodes[0].Expand();
            // iNowPoint is still -1 when ReadAll_Roles found no roles, so there is nothing to
            // show.
            if (iNowPoint < 0)
                return;
            if (NoAnyRole())
                return;
            ShowAll(os_Roles1.objs[iNowPoint].角色ID);

        }

        /// <summary>
        /// Binds all roles to the grid and selects the first row. When the query yields nothing
        /// usable, the grid stays unbound and iNowPoint keeps its previous value.
        /// </summary>
        private void ReadAll_Roles()
        {
            os_Roles1 = Parameters.biz_Role.QueryAll() as Parameters.os_Role;
            if (NoAnyRole())
            {
                return;
            }
            dg_Role.DataSource = os_Roles1.objs;
            dg_Role.CurrentRowIndex = 0;
            iNowPoint = 0;
        }

        /// <summary>
        /// Fills the combo box with business rights for the add button. Its value member is the
        /// right ID that btn_AddRight parses as an int.
        /// </summary>
        private void ReadAll_BizRights()
        {
            Parameters.os_Right Rights = Parameters.biz_Right.QueryByCond("RightType", "") as Parameters.os_Right;
            if (Rights == null)
            {
                return;
            }
            if (Rights.isValid == false)
            {
                return;
            }
            cb_BizRight.DataSource = Rights.objs;
            cb_BizRight.DisplayMember = "权限名称";
            cb_BizRight.ValueMember = "权限ID";

        }

        /// <summary>
        /// Builds the menu tree under the Root node from rows of the form (权限ID, 上级权限ID, 权限名称).
        /// Rows whose parent ID is 0 become top-level menus.
        /// </summary>
        private void ReadAll_MenuTree()
        {
            Parameters.db_Right biz_DB = new Parameters.db_Right();
            System.Data.DataSet Menusds = biz_DB.SelectByCond("MenuType", "") as System.Data.DataSet;
            if (Menusds == null) return;
            if (Menusds.Tables[0] == null) return;
            System.Data.DataView dv = Menusds.Tables[0].DefaultView;

            // FindRows searches on the sort key, so sorting by parent ID turns each FindRows call
            // into a lookup for the children of one node.
            dv.Sort = "上级权限ID";
            System.Data.DataRowView[] dv_arr = dv.FindRows(0) as System.Data.DataRowView[];
            if (dv_arr.Length == 0)
            {
                return;
            }

            TreeNode tnTmp;
            foreach (System.Data.DataRowView drv in dv_arr)
            {
                // Each node's Tag holds its right ID as a string. CreateTreeNode uses it to find
                // children, and FindNodeExt and SaveTreeAll parse it back.
                tnTmp = tree_Menu.Nodes[0].Nodes.Add(drv.Row["权限名称"].ToString()) as TreeNode;
                tnTmp.Tag = drv.Row["权限ID"].ToString();
                tnTmp.Checked = false;
                CreateTreeNode(dv, tnTmp);
            }

        }
        /// <summary>
        /// Adds every row whose parent ID equals tnParent's Tag, then recurses into each one, so
        /// the tree depth follows the parent chain. For example, 1→(2,3), 2→(4) gives nodes 1, then
        /// 2 with child 4, then 3.
        /// </summary>
        private void CreateTreeNode(System.Data.DataView dv, TreeNode tnParent)
        {
            System.Data.DataRowView[] dv_arr = dv.FindRows(tnParent.Tag) as System.Data.DataRowView[];
            if (dv_arr.Length == 0)
            {
                return;
            }
            TreeNode parent;
            foreach (System.Data.DataRowView drv in dv_arr)
            {

                parent = tnParent.Nodes.Add(drv.Row["权限名称"].ToString()) as TreeNode;
                parent.Tag = drv.Row["权限ID"].ToString();
                parent.Checked = false;

                CreateTreeNode(dv, parent);
            }


        }

        /// <summary>
        /// True when the role query returned null, an invalid set or zero rows. Every handler that
        /// indexes os_Roles1.objs[iNowPoint] calls this first.
        /// </summary>
        private bool NoAnyRole()
        {
            if (os_Roles1 == null || os_Roles1.isValid == false || os_Roles1.objs.Length < 1)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// CurrentCellChanged also fires when only the column changes. Comparing the row with
        /// iNowPoint avoids a reload unless the row differs.
        /// </summary>
        private void dg_Role_CurrentCellChanged(object sender, EventArgs e)
        {
            if (NoAnyRole()) return;

            if (iNowPoint == dg_Role.CurrentRowIndex)
            {
                return;
            }
            iNowPoint = dg_Role.CurrentRowIndex;
            // Highlights the whole row so the chosen role stays visible.
            dg_Role.Select(dg_Role.CurrentRowIndex);
            ShowAll(os_Roles1.objs[iNowPoint].角色ID);

        }

        /// <summary>
        /// Picks the tab to refresh by comparing the selected tab's caption with the rights tab's
        /// caption. Any other tab loads the operator lists.
        /// </summary>
        private void ShowAll(int iRoleID)
        {
            if (this.tab_Right.SelectedTab.Text == tp_角色拥有的权限.Text)
            {
                ShowTab_RoleRight(iRoleID);
            }
            else
            {
                ShowTab_RoleOperator(iRoleID);
            }
        }
        /// <summary>
        /// Sets the check state of a node and all its descendants. Changes made in code raise
        /// AfterCheck with TreeViewAction.Unknown, which tree_Menu_AfterCheck ignores, so no
        /// cascading happens here.
        /// </summary>
        private void SetTreeAll(System.Windows.Forms.TreeNode tnParent, bool chked)
        {
            tnParent.Checked = chked;
            foreach (System.Windows.Forms.TreeNode tn in tnParent.Nodes)
            {
                SetTreeAll(tn, chked);
            }
        }
        /// <summary>
        /// Reloads only the business-right grid after an add or delete, leaving the menu tree as it
        /// is. A null or invalid result empties the grid.
        /// </summary>
        private void ShowTab_RoleOperationRight(string RoleID)
        {
            os_BizRight = Parameters.biz_Right.QueryByCond("RightType", RoleID) as Parameters.os_Right;
            if (os_BizRight == null)
            {
                dg_BizRight.DataSource = null;
                return;
            }
            if (!os_BizRight.isValid)
            {
                dg_BizRight.DataSource = null;
            }
            else
            {
                dg_BizRight.DataSource = os_BizRight.objs;
            }
        }

        //显示某个角色所具有的菜单权限
        private void ShowTab_RoleRight(int iRoleID)
        {
            int i;
            int iRightID;
            // Clears every check, then checks one node per menu right the role holds. For example,
            // rights {5, 12} leave exactly the nodes tagged "5" and "12" checked.
            os_MenuRight = Parameters.biz_Right.QueryByCond("MenuType", iRoleID.ToString()) as Parameters.os_Right;
            os_BizRight = Parameters.biz_Right.QueryByCond("RightType", iRoleID.ToString()) as Parameters.os_Right;
            SetTreeAll(tree_Menu.Nodes[0], false);

            if (os_MenuRight != null && os_MenuRight.isValid)
            {
                for (i = 0; i < os_MenuRight.objs.Length; i++)
                {
                    iRightID = os_MenuRight.objs[i].权限ID;
                    FindNodeExt(tree_Menu.Nodes[0], iRightID);

                }
            }
            if (os_BizRight != null && os_BizRight.isValid)
                dg_BizRight.DataSource = os_BizRight.objs;
            else
                dg_BizRight.DataSource = null;

        }

        /// <summary>
        /// Depth-first search that checks and returns the first node whose Tag parses to iRightID.
        /// Once a child subtree returns a match, the remaining siblings are not searched.
        /// </summary>
        private TreeNode FindNodeExt(TreeNode tnParent, int iRightID)
        {
            TreeNode node = null;
            if (tnParent == null)
            {
                return null;
            }
            try
            {
                // The root's Tag "ModuleBiz" does not parse as an int. The empty catch swallows
                // that exception, so the search continues into the root's children.
                if (int.Parse((string)tnParent.Tag) == iRightID)
                {
                    tnParent.Checked = true;
                    return tnParent;
                }
            }
            catch
            { }
            foreach (TreeNode tn in tnParent.Nodes)
            {
                node = FindNodeExt(tn, iRightID);
                if (node != null)
                    break;
            }
            return node;
        }
        /// <summary>
        /// Both lists come from the same role query and differ only in the second argument. The
        /// button handlers treat dg_Operator1 as the removal source and dg_Operator2 as the
        /// addition source.
        /// </summary>
        private void ShowTab_RoleOperator(int iRoleID)
        {
            os_Operator1 = Parameters.biz_Operator.QueryByRoleID(iRoleID.ToString(), "") as Parameters.os_Operator;
            os_Operator2 = Parameters.biz_Operator.QueryByRoleID(iRoleID.ToString(), "rr") as Parameters.os_Operator;

            if (os_Operator1 == null || os_Operator1.isValid == false)
            {
                dg_Operator1.DataSource = null;
            }
            else
                dg_Operator1.DataSource = os_Operator1.objs;

            if (os_Operator2 == null || os_Operator2.isValid == false)
                dg_Operator2.DataSource = null;
            else
                dg_Operator2.DataSource = os_Operator2.objs;

        }

        private void tab_Right_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (NoAnyRole()) return;
            ShowAll(os_Roles1.objs[iNowPoint].角色ID);

        }

        /// <summary>
        /// Adds every selected row of dg_Operator2 to the current role. Grid row i is taken to show
        /// os_Operator2.objs[i], so the grid must not be re-sorted.
        /// </summary>
        private void btn_AddOperator_Click(object sender, EventArgs e)
        {
            Parameters.o_OperatorRole os_OR;
            int i = 0;
            string strTmp;

            if (os_Operator2 == null)
            {
                return;
            }
            // One record is reused, and only 操作员ID changes per selected row. Role ID and 权限值 stay
            // fixed for the whole loop.
            os_OR = new Parameters.o_OperatorRole();
            os_OR.角色ID = os_Roles1.objs[iNowPoint].角色ID;
            os_OR.权限值 = "";
            for (i = 0; i < os_Operator2.objs.Length; i++)
            {
                if (!(dg_Operator2.IsSelected(i)))
                {
                    continue;
                }
                os_OR.操作员ID = os_Operator2.objs[i].操作员ID;
                strTmp = (string)os_Operator2.objs[i].姓名;

                // A failed Add is reported for that operator and the loop goes on, so one failure
                // does not stop the others.
                if (!(Parameters.biz_OperatorRole.Add(os_OR)))
                {
                    MessageBox.Show("操作员" + strTmp + "已有该角色权限或更新出错!");
                }
            }
            //刷新显示
            ShowAll(os_Roles1.objs[iNowPoint].角色ID);
        }

        /// <summary>
        /// Removes each selected operator in dg_Operator1 from the current role, passing the role
        /// ID first and the operator ID second. It relies on the same row-to-objs index match as
        /// the add handler.
        /// </summary>
        private void btn_DecOperator_Click(object sender, EventArgs e)
        {
            string strRoleNum;
            int i;
            int RoleRightID = 0;
            if (os_Operator1 == null)
            {
                return;
            }
            RoleRightID = os_Roles1.objs[iNowPoint].角色ID;
            strRoleNum = "";
            for (i = 0; i < os_Operator1.objs.Length; i++)
            {
                if (!(dg_Operator1.IsSelected(i)))
                {
                    continue;
                }
                strRoleNum = os_Operator1.objs[i].操作员ID.ToString();
                if (!(Parameters.biz_OperatorRole.Delete(RoleRightID.ToString(), strRoleNum)))
                {
                    MessageBox.Show("删除角色" + strRoleNum + "的角色对应的权限时有错误!");
                }
            }

            //刷新显示
            ShowAll(os_Roles1.objs[iNowPoint].角色ID);

        }

        /// <summary>
        /// Grants the business right chosen in the combo box to the current role, then reloads only
        /// the business-right grid.
        /// </summary>
        private void btn_AddRight_Click(object sender, EventArgs e)
        {
            Parameters.o_RoleRight os_RR;
            if (NoAnyRole())
            {
                return;
            }
            if (cb_BizRight.Items.Count < 1)
            {
                return;
            }
            os_RR = new Parameters.o_RoleRight();
            // SelectedValue is the 权限ID value member set in ReadAll_BizRights.
            os_RR.权限ID = int.Parse(((cb_BizRight.SelectedValue).ToString()));
            os_RR.角色ID = os_Roles1.objs[iNowPoint].角色ID;
            os_RR.权限值 = "";

            if (Parameters.biz_RoleRight.Add(os_RR) == true)
            {
                ShowTab_RoleOperationRight(os_Roles1.objs[iNowPoint].角色ID.ToString());
            }
            else
            {
                MessageBox.Show("操作出错!");
            }

        }

        /// <summary>
        /// Revokes the business right in the grid's current row. os_BizRight must be the set the
        /// grid was last bound to, so row index and objs index match.
        /// </summary>
        private void btn_DecRight_Click(object sender, EventArgs e)
        {
            string strRightValue;
            string strRightID;
            int iRightID;
            if (NoAnyRole())
            {
                return;
            }
            if (os_BizRight == null)
            {
                return;
            }
            if (!os_BizRight.isValid)
            {
                return;
            }

            if (dg_BizRight.CurrentRowIndex < 0)
            {
                return;
            }
            iRightID = (int)os_BizRight.objs[dg_BizRight.CurrentRowIndex].权限ID;
            strRightID = iRightID.ToString();
            strRightValue = os_Roles1.objs[iNowPoint].角色ID.ToString();
            // Delete receives the role ID first and the right ID second.
            if (Parameters.biz_RoleRight.Delete(strRightValue, strRightID) == true)
            {
                ShowTab_RoleOperationRight(os_Roles1.objs[iNowPoint].角色ID.ToString());
            }
            else
            {
                MessageBox.Show("操作出错!");
            }


        }

        /// <summary>
        /// Writes the checked state of every menu node for the current role and reports the two
        /// counters filled by SaveTreeAll.
        /// </summary>
        private void btn_SaveMenu_Click(object sender, EventArgs e)
        {
            Parameters.o_RoleRight o;
            int iTmp = 0, iAddCount = 0;
            object[] objTmp;
            if (tree_Menu.Nodes[0] == null)
            {
                return;
            }
            if (NoAnyRole())
            {
                return;
            }
            // A single record is shared by the whole walk. SaveTreeAll overwrites 权限ID for each
            // node before saving.
            o = new Parameters.o_RoleRight();
            o.角色ID = os_Roles1.objs[iNowPoint].角色ID;
            o.权限值 = "";
            SaveTreeAll(tree_Menu.Nodes[0], o, ref iTmp, ref iAddCount);

            objTmp = new object[5];
            objTmp[0] = "成功修改角色菜单权限表(删除了";
            objTmp[1] = iTmp;
            objTmp[2] = "条记录,新增了";
            objTmp[3] = iAddCount;
            objTmp[4] = "条记录),菜单权限立即更新!";
            MessageBox.Show(string.Concat(objTmp));
        }

        /// <summary>
        /// Preorder walk over all nodes except the root. Each node's right ID and checked state go
        /// to SaveIt, and each successful save increments the first counter when the node is
        /// checked and the second when it is not. For example, A(checked) with child B(unchecked)
        /// gives first=1 and second=1.
        /// </summary>
        private void SaveTreeAll(TreeNode tnParent, Parameters.o_RoleRight objTmp, ref int iAddCount, ref int iDelCount)
        {
            if (((string)tnParent.Tag) != "ModuleBiz")
            {
                objTmp.权限ID = int.Parse((string)tnParent.Tag);
                if (Parameters.biz_RoleRight.SaveIt(objTmp, tnParent.Checked))
                {
                    if (tnParent.Checked)
                    {
                        iAddCount++;
                    }
                    else
                    {
                        iDelCount++;
                    }
                }
            }
            foreach (TreeNode tn in tnParent.Nodes)
            {
                SaveTreeAll(tn, objTmp, ref iAddCount, ref iDelCount);
            }
        }

        /// <summary>
        /// Reacts only to user clicks. Programmatic check changes arrive with Action Unknown and
        /// return here, which stops the cascade from re-entering itself.
        /// </summary>
        private void tree_Menu_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown) return;

            SetNodeCheck(e.Node, e.Node.Checked);
            // Unchecking clears descendants but leaves ancestors checked. Checking also forces
            // every ancestor on, so a checked menu is never under an unchecked one, apart from the
            // root.
            if (e.Node.Checked == false) return;
            SetParentsCheck(e.Node);//强制把所有的父节点都填好
            return;


        }

        /// <summary>
        /// Copies the check state to every descendant but not to tn itself, since the user has
        /// already set tn.
        /// </summary>
        private void SetNodeCheck(TreeNode tn, bool Checked)
        {
            if (tn == null) return;
            foreach (TreeNode tn2 in tn.Nodes)
            {
                tn2.Checked = Checked;
                SetNodeCheck(tn2, Checked);

            }
            return;


        }
        /// <summary>
        /// Checks each ancestor up the chain and stops below the root. For example, checking C
        /// under B under A under Root checks B and A, but not Root.
        /// </summary>
        private void SetParentsCheck(TreeNode tn)
        {
            if (tn == null) return;
            if (tn.Parent == null) return;
            if (((string)tn.Parent.Tag) == "ModuleBiz") { return; }//忽略系统根权限
            tn.Parent.Checked = true;

            SetParentsCheck(tn.Parent);//强制把所有的父节点都填好
            return;


        }

    }//end class
}//end namespace
