using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace Frame.Database
{
    public partial class SG_Manager : FrmBaseFrame
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        ///  设计器支持所需的方法 - 不要
        ///  使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SG_Manager));
            this.tabControl_Main = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.btn_关闭防火墙 = new DevComponents.DotNetBar.ButtonX();
            this.btn_开启防火墙 = new DevComponents.DotNetBar.ButtonX();
            this.btn_添加防火墙端口规则 = new DevComponents.DotNetBar.ButtonX();
            this.btn_删除防火墙端口规则 = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.txt_连接超时_秒 = new Frame.TextNumBox();
            this.lb_连接超时_提示2 = new System.Windows.Forms.Label();
            this.lb_连接超时_提示1 = new System.Windows.Forms.Label();
            this.txt_客户端_输入密码 = new Frame.TextNumBox();
            this.txt_客户端_输入账号 = new Frame.TextNumBox();
            this.txt_数据库密码 = new Frame.TextNumBox();
            this.txt_数据库用户名 = new Frame.TextNumBox();
            this.txt_实例名或端口号 = new Frame.TextNumBox();
            this.txt_主机名称 = new Frame.TextNumBox();
            this.btn_搜索局域网内主机 = new DevComponents.DotNetBar.ButtonX();
            this.btn_连接测试_数据库 = new DevComponents.DotNetBar.ButtonX();
            this.btn_自动连接_租用服务器 = new DevComponents.DotNetBar.ButtonX();
            this.lb_客户端_数据库密码 = new System.Windows.Forms.Label();
            this.lb_客户端_数据库端口号 = new System.Windows.Forms.Label();
            this.lb_客户端_数据库用户名 = new System.Windows.Forms.Label();
            this.lb_实例名或端口号_提示1 = new System.Windows.Forms.Label();
            this.lb_实例名或端口号_提示2 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btn_帐套管理 = new DevComponents.DotNetBar.ButtonX();
            this.btn_客户端_获取服务器外网IP = new DevComponents.DotNetBar.ButtonX();
            this.btn_互联网服务器_发送IP = new DevComponents.DotNetBar.ButtonX();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.lb_客户端_输入账号 = new System.Windows.Forms.Label();
            this.lb_客户端_输入密码 = new System.Windows.Forms.Label();
            this.btn_修改密码 = new DevComponents.DotNetBar.ButtonX();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.rb_租用服务器 = new System.Windows.Forms.RadioButton();
            this.rb_使用新海账号 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel9 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.rb_使用主机名称 = new System.Windows.Forms.RadioButton();
            this.tabItem_客户端 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel8 = new DevComponents.DotNetBar.TabControlPanel();
            this.panel_Top.SuspendLayout();
            this.panel_Close.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_Main)).BeginInit();
            this.tabControl_Main.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.tabControlPanel9.SuspendLayout();
            this.tabControlPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(570, 37);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(570, 37);
            this.lb_Caption.Text = "数据库配置信息";
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(446, 0);
            this.panel_Close.Size = new System.Drawing.Size(124, 37);
            // 
            // btn_导航
            // 
            this.btn_导航.Size = new System.Drawing.Size(34, 23);
            // 
            // btn_Close
            // 
            this.btn_Close.Size = new System.Drawing.Size(116, 23);
            // 
            // tabControl_Main
            // 
            this.tabControl_Main.BackColor = System.Drawing.Color.Transparent;
            this.tabControl_Main.CanReorderTabs = true;
            this.tabControl_Main.Controls.Add(this.tabControlPanel9);
            this.tabControl_Main.Controls.Add(this.tabControlPanel1);
            this.tabControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Main.Location = new System.Drawing.Point(0, 0);
            this.tabControl_Main.Name = "tabControl_Main";
            this.tabControl_Main.SelectedTabFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.tabControl_Main.SelectedTabIndex = 0;
            this.tabControl_Main.Size = new System.Drawing.Size(570, 326);
            this.tabControl_Main.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Dock;
            this.tabControl_Main.TabIndex = 3;
            this.tabControl_Main.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl_Main.Tabs.Add(this.tabItem_客户端);
            this.tabControl_Main.Tabs.Add(this.tabItem1);
            this.tabControl_Main.Text = "数据库配置信息";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.btn_关闭防火墙);
            this.tabControlPanel1.Controls.Add(this.btn_开启防火墙);
            this.tabControlPanel1.Controls.Add(this.btn_添加防火墙端口规则);
            this.tabControlPanel1.Controls.Add(this.btn_删除防火墙端口规则);
            this.tabControlPanel1.Controls.Add(this.label1);
            this.tabControlPanel1.Controls.Add(this.label3);
            this.tabControlPanel1.Controls.Add(this.btn_修改密码);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(570, 299);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom)
                        | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 2;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // btn_关闭防火墙
            // 
            this.btn_关闭防火墙.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_关闭防火墙.Location = new System.Drawing.Point(36, 120);
            this.btn_关闭防火墙.Name = "btn_关闭防火墙";
            this.btn_关闭防火墙.Size = new System.Drawing.Size(93, 23);
            this.btn_关闭防火墙.TabIndex = 31;
            this.btn_关闭防火墙.Text = "关闭防火墙";
            this.btn_关闭防火墙.Click += new System.EventHandler(this.btn_关闭防火墙_Click);
            // 
            // btn_开启防火墙
            // 
            this.btn_开启防火墙.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_开启防火墙.Location = new System.Drawing.Point(36, 81);
            this.btn_开启防火墙.Name = "btn_开启防火墙";
            this.btn_开启防火墙.Size = new System.Drawing.Size(93, 23);
            this.btn_开启防火墙.TabIndex = 30;
            this.btn_开启防火墙.Text = "开启防火墙";
            this.btn_开启防火墙.Click += new System.EventHandler(this.btn_开启防火墙_Click);
            // 
            // btn_添加防火墙端口规则
            // 
            this.btn_添加防火墙端口规则.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_添加防火墙端口规则.Location = new System.Drawing.Point(152, 81);
            this.btn_添加防火墙端口规则.Name = "btn_添加防火墙端口规则";
            this.btn_添加防火墙端口规则.Size = new System.Drawing.Size(192, 23);
            this.btn_添加防火墙端口规则.TabIndex = 32;
            this.btn_添加防火墙端口规则.Text = "添加防火墙端口规则";
            this.btn_添加防火墙端口规则.Click += new System.EventHandler(this.btn_添加防火墙端口规则_Click);
            // 
            // btn_删除防火墙端口规则
            // 
            this.btn_删除防火墙端口规则.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_删除防火墙端口规则.Location = new System.Drawing.Point(362, 81);
            this.btn_删除防火墙端口规则.Name = "btn_删除防火墙端口规则";
            this.btn_删除防火墙端口规则.Size = new System.Drawing.Size(157, 23);
            this.btn_删除防火墙端口规则.TabIndex = 33;
            this.btn_删除防火墙端口规则.Text = "删除防火墙端口规则";
            this.btn_删除防火墙端口规则.Click += new System.EventHandler(this.btn_删除防火墙端口规则_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(36, 176);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(498, 42);
            this.label1.TabIndex = 34;
            this.label1.Text = "800~802端口是移动用户和租用服务器相连接的端口，请询问网络管理员“防火墙”是否已经开启“端口”并允许访问，也可以在此开启和设置。\r\n此配置与局域网内的客户端使用新海软件无关。\r\n";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.tabControl_Main);
            this.panel_Main.Location = new System.Drawing.Point(0, 37);
            this.panel_Main.Size = new System.Drawing.Size(570, 326);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.txt_客户端_输入密码);
            this.panelEx1.Controls.Add(this.txt_客户端_输入账号);
            this.panelEx1.Controls.Add(this.txt_主机名称);
            this.panelEx1.Controls.Add(this.btn_搜索局域网内主机);
            this.panelEx1.Controls.Add(this.btn_自动连接_租用服务器);
            this.panelEx1.Controls.Add(this.label13);
            this.panelEx1.Controls.Add(this.btn_客户端_获取服务器外网IP);
            this.panelEx1.Controls.Add(this.lb_客户端_输入账号);
            this.panelEx1.Controls.Add(this.lb_客户端_输入密码);
            this.panelEx1.Controls.Add(this.rb_租用服务器);
            this.panelEx1.Controls.Add(this.rb_使用新海账号);
            this.panelEx1.Controls.Add(this.rb_使用主机名称);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(1, 1);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(568, 124);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Right;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 20;
            // 
            // txt_连接超时_秒
            // 
            this.txt_连接超时_秒.Beep = true;
            this.txt_连接超时_秒.ErrorMessageShow = true;
            this.txt_连接超时_秒.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不允许输入特殊字符;
            this.txt_连接超时_秒.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txt_连接超时_秒.Location = new System.Drawing.Point(457, 44);
            this.txt_连接超时_秒.LostFocusFormat = true;
            this.txt_连接超时_秒.MaxLength = 0;
            this.txt_连接超时_秒.Name = "txt_连接超时_秒";
            this.txt_连接超时_秒.ReadOnly = false;
            this.txt_连接超时_秒.Required = true;
            this.txt_连接超时_秒.Size = new System.Drawing.Size(32, 23);
            this.txt_连接超时_秒.TabIndex = 2;
            this.txt_连接超时_秒.Text = "0";
            this.txt_连接超时_秒.InputType = Frame.TextNumBox.enumInputType.整数;
            // 
            // lb_连接超时_提示2
            // 
            this.lb_连接超时_提示2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_连接超时_提示2.AutoSize = true;
            this.lb_连接超时_提示2.BackColor = System.Drawing.Color.Transparent;
            this.lb_连接超时_提示2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_连接超时_提示2.Location = new System.Drawing.Point(490, 49);
            this.lb_连接超时_提示2.Name = "lb_连接超时_提示2";
            this.lb_连接超时_提示2.Size = new System.Drawing.Size(53, 12);
            this.lb_连接超时_提示2.TabIndex = 111;
            this.lb_连接超时_提示2.Text = "秒";
            // 
            // lb_连接超时_提示1
            // 
            this.lb_连接超时_提示1.AutoSize = true;
            this.lb_连接超时_提示1.BackColor = System.Drawing.Color.Transparent;
            this.lb_连接超时_提示1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_连接超时_提示1.Location = new System.Drawing.Point(393, 49);
            this.lb_连接超时_提示1.Name = "lb_连接超时_提示1";
            this.lb_连接超时_提示1.Size = new System.Drawing.Size(65, 12);
            this.lb_连接超时_提示1.TabIndex = 19;
            this.lb_连接超时_提示1.Text = "连接超时：";
            // 
            // txt_客户端_输入密码
            // 
            this.txt_客户端_输入密码.Beep = true;
            this.txt_客户端_输入密码.Enabled = false;
            this.txt_客户端_输入密码.ErrorMessageShow = true;
            this.txt_客户端_输入密码.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不允许输入特殊字符;
            this.txt_客户端_输入密码.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txt_客户端_输入密码.Location = new System.Drawing.Point(219, 90);
            this.txt_客户端_输入密码.LostFocusFormat = true;
            this.txt_客户端_输入密码.MaxLength = 0;
            this.txt_客户端_输入密码.Name = "txt_客户端_输入密码";
            this.txt_客户端_输入密码.PasswordChar = '*';
            this.txt_客户端_输入密码.ReadOnly = true;
            this.txt_客户端_输入密码.Required = true;
            this.txt_客户端_输入密码.Size = new System.Drawing.Size(130, 23);
            this.txt_客户端_输入密码.TabIndex = 2;
            this.txt_客户端_输入密码.InputType = Frame.TextNumBox.enumInputType.不限制;
            // 
            // txt_客户端_输入账号
            // 
            this.txt_客户端_输入账号.Beep = true;
            this.txt_客户端_输入账号.Enabled = false;
            this.txt_客户端_输入账号.ErrorMessageShow = true;
            this.txt_客户端_输入账号.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不允许输入特殊字符;
            this.txt_客户端_输入账号.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txt_客户端_输入账号.Location = new System.Drawing.Point(219, 63);
            this.txt_客户端_输入账号.LostFocusFormat = true;
            this.txt_客户端_输入账号.MaxLength = 0;
            this.txt_客户端_输入账号.Name = "txt_客户端_输入账号";
            this.txt_客户端_输入账号.ReadOnly = true;
            this.txt_客户端_输入账号.Required = true;
            this.txt_客户端_输入账号.Size = new System.Drawing.Size(130, 23);
            this.txt_客户端_输入账号.TabIndex = 1;
            this.txt_客户端_输入账号.InputType = Frame.TextNumBox.enumInputType.不限制;
            this.txt_客户端_输入账号.TextChanged += new System.EventHandler(this.txt_客户端_输入账号_TextChanged);
            // 
            // txt_数据库密码
            // 
            this.txt_数据库密码.Beep = true;
            this.txt_数据库密码.ErrorMessageShow = true;
            this.txt_数据库密码.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不允许输入特殊字符;
            this.txt_数据库密码.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txt_数据库密码.Location = new System.Drawing.Point(256, 73);
            this.txt_数据库密码.LostFocusFormat = true;
            this.txt_数据库密码.MaxLength = 0;
            this.txt_数据库密码.Name = "txt_数据库密码";
            this.txt_数据库密码.PasswordChar = '*';
            this.txt_数据库密码.ReadOnly = true;
            this.txt_数据库密码.Required = true;
            this.txt_数据库密码.Size = new System.Drawing.Size(130, 23);
            this.txt_数据库密码.TabIndex = 1;
            this.txt_数据库密码.InputType = Frame.TextNumBox.enumInputType.不限制;
            // 
            // txt_数据库用户名
            // 
            this.txt_数据库用户名.Beep = true;
            this.txt_数据库用户名.ErrorMessageShow = true;
            this.txt_数据库用户名.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不允许输入特殊字符;
            this.txt_数据库用户名.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txt_数据库用户名.Location = new System.Drawing.Point(256, 44);
            this.txt_数据库用户名.LostFocusFormat = true;
            this.txt_数据库用户名.MaxLength = 0;
            this.txt_数据库用户名.Name = "txt_数据库用户名";
            this.txt_数据库用户名.ReadOnly = true;
            this.txt_数据库用户名.Required = true;
            this.txt_数据库用户名.Size = new System.Drawing.Size(130, 23);
            this.txt_数据库用户名.TabIndex = 0;
            this.txt_数据库用户名.InputType = Frame.TextNumBox.enumInputType.不限制;
            // 
            // txt_实例名或端口号
            // 
            this.txt_实例名或端口号.Beep = true;
            this.txt_实例名或端口号.ErrorMessageShow = true;
            this.txt_实例名或端口号.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不允许输入特殊字符;
            this.txt_实例名或端口号.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txt_实例名或端口号.Location = new System.Drawing.Point(257, 102);
            this.txt_实例名或端口号.LostFocusFormat = true;
            this.txt_实例名或端口号.MaxLength = 0;
            this.txt_实例名或端口号.Name = "txt_实例名或端口号";
            this.txt_实例名或端口号.ReadOnly = true;
            this.txt_实例名或端口号.Required = true;
            this.txt_实例名或端口号.Size = new System.Drawing.Size(130, 23);
            this.txt_实例名或端口号.TabIndex = 2;
            this.txt_实例名或端口号.InputType = Frame.TextNumBox.enumInputType.不限制;
            // 
            // txt_主机名称
            // 
            this.txt_主机名称.BackColor = System.Drawing.SystemColors.Window;
            this.txt_主机名称.Beep = true;
            this.txt_主机名称.ErrorMessageShow = true;
            this.txt_主机名称.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不允许输入特殊字符;
            this.txt_主机名称.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txt_主机名称.Location = new System.Drawing.Point(232, 58);
            this.txt_主机名称.LostFocusFormat = true;
            this.txt_主机名称.MaxLength = 0;
            this.txt_主机名称.Name = "txt_主机名称";
            this.txt_主机名称.ReadOnly = true;
            this.txt_主机名称.Required = true;
            this.txt_主机名称.Size = new System.Drawing.Size(234, 23);
            this.txt_主机名称.TabIndex = 0;
            this.txt_主机名称.InputType = Frame.TextNumBox.enumInputType.不限制;
            // 
            // btn_搜索局域网内主机
            // 
            this.btn_搜索局域网内主机.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_搜索局域网内主机.Location = new System.Drawing.Point(155, 90);
            this.btn_搜索局域网内主机.Name = "btn_搜索局域网内主机";
            this.btn_搜索局域网内主机.Size = new System.Drawing.Size(132, 23);
            this.btn_搜索局域网内主机.TabIndex = 26;
            this.btn_搜索局域网内主机.Text = "搜索局域网主机";
            this.btn_搜索局域网内主机.Click += new System.EventHandler(this.btn_搜索局域网内主机_Click);
            // 
            // btn_连接测试_数据库
            // 
            this.btn_连接测试_数据库.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_连接测试_数据库.Location = new System.Drawing.Point(392, 102);
            this.btn_连接测试_数据库.Name = "btn_连接测试_数据库";
            this.btn_连接测试_数据库.Size = new System.Drawing.Size(74, 23);
            this.btn_连接测试_数据库.TabIndex = 21;
            this.btn_连接测试_数据库.Text = "更改";
            this.btn_连接测试_数据库.Click += new System.EventHandler(this.btn_连接测试_数据库_Click);
            // 
            // btn_自动连接_租用服务器
            // 
            this.btn_自动连接_租用服务器.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_自动连接_租用服务器.AutoSize = true;
            this.btn_自动连接_租用服务器.Enabled = false;
            this.btn_自动连接_租用服务器.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_自动连接_租用服务器.Location = new System.Drawing.Point(358, 89);
            this.btn_自动连接_租用服务器.Name = "btn_自动连接_租用服务器";
            this.btn_自动连接_租用服务器.Size = new System.Drawing.Size(124, 23);
            this.btn_自动连接_租用服务器.TabIndex = 21;
            this.btn_自动连接_租用服务器.Text = "自动连接";
            this.btn_自动连接_租用服务器.Click += new System.EventHandler(this.btn_自动连接_租用服务器_Click);
            // 
            // lb_客户端_数据库密码
            // 
            this.lb_客户端_数据库密码.AutoSize = true;
            this.lb_客户端_数据库密码.BackColor = System.Drawing.Color.Transparent;
            this.lb_客户端_数据库密码.Location = new System.Drawing.Point(220, 77);
            this.lb_客户端_数据库密码.Name = "lb_客户端_数据库密码";
            this.lb_客户端_数据库密码.Size = new System.Drawing.Size(35, 14);
            this.lb_客户端_数据库密码.TabIndex = 20;
            this.lb_客户端_数据库密码.Text = "数据库密码：";
            // 
            // lb_客户端_数据库端口号
            // 
            this.lb_客户端_数据库端口号.AutoSize = true;
            this.lb_客户端_数据库端口号.BackColor = System.Drawing.Color.Transparent;
            this.lb_客户端_数据库端口号.Location = new System.Drawing.Point(150, 106);
            this.lb_客户端_数据库端口号.Name = "lb_客户端_数据库端口号";
            this.lb_客户端_数据库端口号.Size = new System.Drawing.Size(105, 14);
            this.lb_客户端_数据库端口号.TabIndex = 20;
            this.lb_客户端_数据库端口号.Text = "数据库端口号：";
            // 
            // lb_客户端_数据库用户名
            // 
            this.lb_客户端_数据库用户名.AutoSize = true;
            this.lb_客户端_数据库用户名.BackColor = System.Drawing.Color.Transparent;
            this.lb_客户端_数据库用户名.Location = new System.Drawing.Point(164, 48);
            this.lb_客户端_数据库用户名.Name = "lb_客户端_数据库用户名";
            this.lb_客户端_数据库用户名.Size = new System.Drawing.Size(91, 14);
            this.lb_客户端_数据库用户名.TabIndex = 19;
            this.lb_客户端_数据库用户名.Text = "数据库用户名：";
            // 
            // lb_实例名或端口号_提示1
            // 
            this.lb_实例名或端口号_提示1.AutoSize = true;
            this.lb_实例名或端口号_提示1.BackColor = System.Drawing.Color.Transparent;
            this.lb_实例名或端口号_提示1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_实例名或端口号_提示1.Location = new System.Drawing.Point(134, 131);
            this.lb_实例名或端口号_提示1.Name = "lb_实例名或端口号_提示1";
            this.lb_实例名或端口号_提示1.Size = new System.Drawing.Size(305, 12);
            this.lb_实例名或端口号_提示1.TabIndex = 20;
            this.lb_实例名或端口号_提示1.Text = "(默认实例名: SQLSERVER,  默认端口: 1433)";
            // 
            // lb_实例名或端口号_提示2
            // 
            this.lb_实例名或端口号_提示2.AutoSize = true;
            this.lb_实例名或端口号_提示2.BackColor = System.Drawing.Color.Transparent;
            this.lb_实例名或端口号_提示2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_实例名或端口号_提示2.Location = new System.Drawing.Point(134, 149);
            this.lb_实例名或端口号_提示2.Name = "lb_实例名或端口号_提示2";
            this.lb_实例名或端口号_提示2.Size = new System.Drawing.Size(257, 12);
            this.lb_实例名或端口号_提示2.TabIndex = 20;
            this.lb_实例名或端口号_提示2.Text = "";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(3, 5);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(142, 14);
            this.label13.TabIndex = 22;
            this.label13.Text = "数据冗余备份配置";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(3, 3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(67, 14);
            this.label14.TabIndex = 22;
            this.label14.Text = "当前配置";
            // 
            // btn_帐套管理
            // 
            this.btn_帐套管理.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_帐套管理.Location = new System.Drawing.Point(472, 102);
            this.btn_帐套管理.Name = "btn_帐套管理";
            this.btn_帐套管理.Size = new System.Drawing.Size(93, 23);
            this.btn_帐套管理.TabIndex = 21;
            this.btn_帐套管理.Text = "帐套管理";
            this.btn_帐套管理.Click += new System.EventHandler(this.btn_帐套管理_Click);
            // 
            // btn_客户端_获取服务器外网IP
            // 
            this.btn_客户端_获取服务器外网IP.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_客户端_获取服务器外网IP.AutoSize = true;
            this.btn_客户端_获取服务器外网IP.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btn_客户端_获取服务器外网IP.Enabled = false;
            this.btn_客户端_获取服务器外网IP.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_客户端_获取服务器外网IP.Location = new System.Drawing.Point(368, 91);
            this.btn_客户端_获取服务器外网IP.Name = "btn_客户端_获取服务器外网IP";
            this.btn_客户端_获取服务器外网IP.Size = new System.Drawing.Size(128, 23);
            this.btn_客户端_获取服务器外网IP.TabIndex = 21;
            this.btn_客户端_获取服务器外网IP.Text = "获取外网IP";
            this.btn_客户端_获取服务器外网IP.Click += new System.EventHandler(this.btn_获取服务器外网IP_Click);
            // 
            // btn_互联网服务器_发送IP
            // 
            this.btn_互联网服务器_发送IP.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_互联网服务器_发送IP.Location = new System.Drawing.Point(71, 85);
            this.btn_互联网服务器_发送IP.Name = "btn_互联网服务器_发送IP";
            this.btn_互联网服务器_发送IP.Size = new System.Drawing.Size(110, 27);
            this.btn_互联网服务器_发送IP.TabIndex = 18;
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "不变色";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "天蓝色";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "银灰色";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "深绿色";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "橘黄色";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "紫色";
            // 
            // lb_客户端_输入账号
            // 
            this.lb_客户端_输入账号.BackColor = System.Drawing.Color.Transparent;
            this.lb_客户端_输入账号.Enabled = false;
            this.lb_客户端_输入账号.Location = new System.Drawing.Point(155, 67);
            this.lb_客户端_输入账号.Name = "lb_客户端_输入账号";
            this.lb_客户端_输入账号.Size = new System.Drawing.Size(63, 14);
            this.lb_客户端_输入账号.TabIndex = 15;
            this.lb_客户端_输入账号.Text = "输入账号：";
            this.lb_客户端_输入账号.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_客户端_输入密码
            // 
            this.lb_客户端_输入密码.AutoSize = true;
            this.lb_客户端_输入密码.BackColor = System.Drawing.Color.Transparent;
            this.lb_客户端_输入密码.Enabled = false;
            this.lb_客户端_输入密码.Location = new System.Drawing.Point(183, 94);
            this.lb_客户端_输入密码.Name = "lb_客户端_输入密码";
            this.lb_客户端_输入密码.Size = new System.Drawing.Size(35, 14);
            this.lb_客户端_输入密码.TabIndex = 15;
            this.lb_客户端_输入密码.Text = "密码";
            // 
            // btn_修改密码
            // 
            this.btn_修改密码.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_修改密码.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_修改密码.Location = new System.Drawing.Point(218, 19);
            this.btn_修改密码.Name = "btn_修改密码";
            this.btn_修改密码.Size = new System.Drawing.Size(118, 34);
            this.btn_修改密码.TabIndex = 23;
            this.btn_修改密码.Text = "修改密码";
            this.btn_修改密码.Click += new System.EventHandler(this.btn_修改密码_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(122, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 12);
            this.label2.TabIndex = 19;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(153, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(341, 12);
            this.label3.TabIndex = 35;
            this.label3.Text = "(以下三个配置都将影响服务器的防火墙配置。默认使用新海账号访问)";
            // 
            // rb_租用服务器
            // 
            this.rb_租用服务器.AutoSize = true;
            this.rb_租用服务器.BackColor = System.Drawing.Color.Transparent;
            this.rb_租用服务器.Location = new System.Drawing.Point(263, 39);
            this.rb_租用服务器.Name = "rb_租用服务器";
            this.rb_租用服务器.Size = new System.Drawing.Size(95, 18);
            this.rb_租用服务器.TabIndex = 19;
            this.rb_租用服务器.Text = "租用服务器";
            this.rb_租用服务器.UseVisualStyleBackColor = false;
            this.rb_租用服务器.CheckedChanged += new System.EventHandler(this.rb_IP获取方式_CheckedChanged);
            this.rb_租用服务器.Click += new System.EventHandler(this.rb_IP获取方式_CheckedChanged);
            // 
            // rb_使用新海账号
            // 
            this.rb_使用新海账号.AutoSize = true;
            this.rb_使用新海账号.BackColor = System.Drawing.Color.Transparent;
            this.rb_使用新海账号.Location = new System.Drawing.Point(358, 39);
            this.rb_使用新海账号.Name = "rb_使用新海账号";
            this.rb_使用新海账号.Size = new System.Drawing.Size(109, 18);
            this.rb_使用新海账号.TabIndex = 19;
            this.rb_使用新海账号.Text = "使用新海账号";
            this.rb_使用新海账号.UseVisualStyleBackColor = false;
            this.rb_使用新海账号.CheckedChanged += new System.EventHandler(this.rb_IP获取方式_CheckedChanged);
            this.rb_使用新海账号.Click += new System.EventHandler(this.rb_IP获取方式_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(150, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0, 12);
            this.label6.TabIndex = 20;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "防火墙配置";
            // 
            // tabControlPanel9
            // 
            this.tabControlPanel9.Controls.Add(this.panelEx2);
            this.tabControlPanel9.Controls.Add(this.panelEx1);
            this.tabControlPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel9.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel9.Name = "tabControlPanel9";
            this.tabControlPanel9.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel9.Size = new System.Drawing.Size(570, 299);
            this.tabControlPanel9.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel9.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel9.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel9.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel9.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom)
                        | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel9.Style.GradientAngle = 90;
            this.tabControlPanel9.TabIndex = 1;
            this.tabControlPanel9.TabItem = this.tabItem_客户端;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.label14);
            this.panelEx2.Controls.Add(this.lb_客户端_数据库密码);
            this.panelEx2.Controls.Add(this.txt_连接超时_秒);
            this.panelEx2.Controls.Add(this.txt_数据库用户名);
            this.panelEx2.Controls.Add(this.lb_连接超时_提示2);
            this.panelEx2.Controls.Add(this.btn_帐套管理);
            this.panelEx2.Controls.Add(this.lb_客户端_数据库端口号);
            this.panelEx2.Controls.Add(this.btn_连接测试_数据库);
            this.panelEx2.Controls.Add(this.lb_连接超时_提示1);
            this.panelEx2.Controls.Add(this.lb_实例名或端口号_提示1);
            this.panelEx2.Controls.Add(this.lb_客户端_数据库用户名);
            this.panelEx2.Controls.Add(this.txt_实例名或端口号);
            this.panelEx2.Controls.Add(this.lb_实例名或端口号_提示2);
            this.panelEx2.Controls.Add(this.txt_数据库密码);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(1, 125);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(568, 173);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 22;
            // 
            // rb_使用主机名称
            // 
            this.rb_使用主机名称.AutoSize = true;
            this.rb_使用主机名称.BackColor = System.Drawing.Color.Transparent;
            this.rb_使用主机名称.Checked = true;
            this.rb_使用主机名称.Location = new System.Drawing.Point(112, 39);
            this.rb_使用主机名称.Name = "rb_使用主机名称";
            this.rb_使用主机名称.Size = new System.Drawing.Size(151, 18);
            this.rb_使用主机名称.TabIndex = 19;
            this.rb_使用主机名称.TabStop = true;
            this.rb_使用主机名称.Text = "使用主机名称";
            this.rb_使用主机名称.UseVisualStyleBackColor = false;
            this.rb_使用主机名称.CheckedChanged += new System.EventHandler(this.rb_IP获取方式_CheckedChanged);
            this.rb_使用主机名称.Click += new System.EventHandler(this.rb_IP获取方式_CheckedChanged);
            // 
            // tabItem_客户端
            // 
            this.tabItem_客户端.AttachedControl = this.tabControlPanel9;
            this.tabItem_客户端.Name = "tabItem_客户端";
            this.tabItem_客户端.Text = "客户端配置";
            // 
            // tabControlPanel8
            // 
            this.tabControlPanel8.Controls.Add(this.label2);
            this.tabControlPanel8.Controls.Add(this.label6);
            this.tabControlPanel8.Controls.Add(this.btn_互联网服务器_发送IP);
            this.tabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel8.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel8.Name = "tabControlPanel8";
            this.tabControlPanel8.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel8.Size = new System.Drawing.Size(615, 187);
            this.tabControlPanel8.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel8.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel8.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel8.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel8.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom)
                        | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel8.Style.GradientAngle = 90;
            this.tabControlPanel8.TabIndex = 5;
            // 
            // SG_Manager
            // 
            this.ClientSize = new System.Drawing.Size(570, 363);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SG_Manager";
            this.Text = "数据库配置信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SG_Manage_FormClosing);
            this.Load += new System.EventHandler(this.SG_Manager_Load);
            this.Shown += new System.EventHandler(this.SG_Manage_Shown);
            this.panel_Top.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.tabControlPanel8.ResumeLayout(false);
            this.tabControlPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_Main)).EndInit();
            this.tabControl_Main.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.tabControlPanel9.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.TabControl tabControl_Main;
        private TabControlPanel tabControlPanel1;
        private ButtonX btn_帐套管理;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private ButtonX btn_关闭防火墙;
        private ButtonX btn_连接测试_数据库;
        private TabControlPanel tabControlPanel9;
        private DevComponents.DotNetBar.TabItem tabItem_客户端;
        private ButtonX btn_开启防火墙;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private ButtonX btn_客户端_获取服务器外网IP;
        private ButtonX btn_修改密码;
        private ButtonX btn_互联网服务器_发送IP;
        private ButtonX btn_删除防火墙端口规则;
        private ButtonX btn_添加防火墙端口规则;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private ButtonX btn_自动连接_租用服务器;
        private System.Windows.Forms.RadioButton rb_租用服务器;
        private System.Windows.Forms.RadioButton rb_使用新海账号;
        private ButtonX btn_搜索局域网内主机;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private TabControlPanel tabControlPanel8;
        private TextNumBox txt_主机名称;
        private TextNumBox txt_实例名或端口号;
        private TextNumBox txt_数据库用户名;
        private TextNumBox txt_数据库密码;
        private System.Windows.Forms.Label lb_客户端_输入密码;
        private TextNumBox txt_客户端_输入密码;
        private System.Windows.Forms.RadioButton rb_使用主机名称;
        private TextNumBox txt_客户端_输入账号;
        private System.Windows.Forms.Label lb_实例名或端口号_提示1;
        private System.Windows.Forms.Label lb_实例名或端口号_提示2;
        private System.Windows.Forms.Label lb_客户端_数据库用户名;
        private System.Windows.Forms.Label lb_客户端_数据库端口号;
        private System.Windows.Forms.Label lb_客户端_数据库密码;
        private System.Windows.Forms.Label lb_客户端_输入账号;
        private System.Windows.Forms.Label lb_连接超时_提示2;
        private System.Windows.Forms.Label lb_连接超时_提示1;
        private TextNumBox txt_连接超时_秒;
    }
}
