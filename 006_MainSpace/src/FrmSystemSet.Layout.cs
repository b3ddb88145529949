// Written for the gaps of FrmSystemSet (the system settings window): it had no designer part, constructor or Load.
// This lays out the controls its pieces use (pages: basic, prices and points, barcodes, printing), wires the handlers
// they define, and on Load shows the settings btn_Ok_Click saves (the same global_Set members, read back). Also the
// few members its pieces call and nothing defines: the transaction they run in, the rollback/log of a failed save,
// the message box, the operator's system-setting right, and the named texts LibStringLocal/LibStringType.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Frame;
using Frame.Database;

namespace MainSpace
{
    public partial class FrmSystemSet : FrmBaseFrame
    {
        private DevComponents.DotNetBar.TabControl tabControl1;
        private TabItem tabItem_基本设置, tabItem_价格积分, tabItem_条码, tabItem_高级设置;
        private Common.MyComboBox cb_仓库;
        private ComboBoxEx cb_成本核算方式, cb_显示虚拟库存方式, cb_售价方案, cb_折扣规则, cb_四舍五入规则, cb_四舍五入到, cb_积分小数位数,
            cb_入库价格输入方式, cb_重复检测, cb_日期, cb_数字位数, cb_销售表格格式, cb_POS销售表格格式;
        private ComboItem ci_减去订单, ci_减去草稿单, ci_减去订单和草稿单;
        private CheckBoxX chk_连锁模式, chk_启用供应商区分库存, chk_允许销售产生负库存, chk_必须审核后才能打印, chk_启用双单位, chk_自动计算主单位数量,
            chk_使用商品属性, chk_强制刷卡选顾客, chk_有效期, chk_is_显示期初建账页, chk_动画线, chk_销售默认价格为历史价, chk_找零自动变成预收款,
            chk_检测数值过大的错误, chk_启用网店功能, chk_显示虚拟库存, chk_数据库备份路径, chk_高级设置, chk_允许销售选择价格, chk_特价商品也计算会员积分,
            chk_启用顾客积分自定义, chk_入库窗口禁止修改成本价, chk_启用多条码功能, chk_启用条码包含功能, chk_启用条码识别部分匹配, cb_商品自动生成条码,
            chk_日期文字, chk_固定数字或字母;
        private IntegerInput txt_商品近效期, txt_允许退货天数, int_几天后清空0库存, int_供应商顾客显示数量, int_积分金额, int_积分折现,
            txt_条码识别_开始位, txt_条码识别_字符长度;
        private TextBoxX txt_备份路径, txt_每日一报手机号, txt_固定文字, txt_CompanyName, txt_标题2, txt_报表脚注1;
        private Label lb_说明_折扣规则, lb_说明_允许销售选择价格, label22;
        private LinkLabel lb_关于连锁模式, lb_关于售价;
        private ButtonX btn_选备份路径, btn_Ok, btn_Cancel;

        public FrmSystemSet()
        {
            InitializeComponent();
        }

        /// <summary>The connection the save runs its transaction on.</summary>
        private DBConnect DB_DBHelper => base_db.dbFunction;

        /// <summary>A failed save: its transaction is rolled back (DBConnect logs the error).</summary>
        private void ErrorLog(DBConnect db, Exception ex)
        {
            if (db._isDoing_事务)
                db.RollBack(ex);
            else
                SaveLog.Write_App(ex.Message, true);
        }

        private void MsgRequire(string msg)
        {
            MessageBox.Show(msg, LibStringLocal.提示, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>Whether the operator holds the system-setting business right.</summary>
        private bool HasSystemSetRight()
        {
            return Parameters.biz_Right.os_NowOperatorRights != null && Parameters.biz_Right.os_NowOperatorRights.HaveRight("业务权限", "系统设置");
        }

        private void FrmSystemSet_Load(object sender, EventArgs e)
        {
            foreach (string s in Enum.GetNames(typeof(Type_成本核算)))
                cb_成本核算方式.Items.Add(s);
            cb_成本核算方式.Text = global_Set.str_成本核算;
            chk_启用供应商区分库存.Checked = global_Set.Is_启用库存区分供应商;
            chk_启用网店功能.Checked = global_Set.is_启用网店功能;
            int_积分金额.Value = global_Set.JiFen_JinE;
            cb_积分小数位数.Items.AddRange(new object[] { "0", "1", "2" });
            cb_积分小数位数.SelectedIndex = Math.Min(Math.Max(global_Set.JiFen_XiaoShu, 0), 2);
            int_积分折现.Value = global_Set.JiFen_ZheXian;
            chk_特价商品也计算会员积分.Checked = global_Set.Allow特价商品积分;
            chk_允许销售产生负库存.Checked = global_Set.Allow产生负库存;
            chk_必须审核后才能打印.Checked = global_Set.isPrintMustCheck;
            chk_启用双单位.Checked = global_Set.Is_启用副单位 == LibStringLocal.是;
            chk_自动计算主单位数量.Checked = global_Set.Is_自动计算主单位数量;
            chk_自动计算主单位数量.Enabled = chk_启用双单位.Checked;
            chk_启用多条码功能.Checked = global_Set.UseMultiCode == 1;
            chk_启用条码包含功能.Checked = global_Set.is_启用条码包含功能;
            int_几天后清空0库存.Value = global_Set.i几天后清空0库存;
            int_供应商顾客显示数量.Value = global_Set.i顾客供应商显示数量;
            chk_使用商品属性.Checked = global_Set._Is_使用商品属性;
            chk_强制刷卡选顾客.Checked = global_Set.Is_强制刷卡选顾客;
            chk_数据库备份路径.Checked = (global_Set.DB_备份路径 ?? "") != LibStringLocal.默认备份路径;
            txt_备份路径.Text = global_Set.DB_备份路径;
            txt_每日一报手机号.Text = global_Set.str_每日一报手机号;
            txt_允许退货天数.Value = global_Set.i销售几天后不能退货;
            chk_is_显示期初建账页.Checked = global_Set.is_显示期初建账页;
            txt_CompanyName.Text = global_Set.printCompanyName;
            cb_销售表格格式.Text = global_Set.SellReportFormat;
            cb_POS销售表格格式.Text = global_Set.sReportStyle;
            txt_标题2.Text = global_Set.sReportTitle2;
            txt_报表脚注1.Text = global_Set.sReportFootnote1;
            chk_动画线.Checked = global_Set.is启用动画线;
            chk_销售默认价格为历史价.Checked = global_Set.isDefaultPrice_History;
            chk_有效期.Checked = global_Set.Is_启用有效期;
            txt_商品近效期.Value = global_Set.i商品近效期天数;
            chk_启用顾客积分自定义.Checked = global_Set.is_启用顾客积分自定义;
            cb_四舍五入规则.Text = global_Set.str_售价进位规则;
            cb_四舍五入到.Text = global_Set.str_售价取整单位;
            cb_重复检测.Text = global_Set.str_商品重复检测;
            cb_仓库.ContentType = Common.EnumContentType.Libs;
            cb_仓库.SelectedValue = global_Set.LimitLibID;
            chk_连锁模式.Checked = global_Set.is_连锁模式;
            cb_仓库.Enabled = chk_连锁模式.Checked;
            chk_启用条码识别部分匹配.Checked = global_Set.is启用条码部分匹配;
            txt_条码识别_开始位.Value = global_Set.i_条码开始位;
            txt_条码识别_字符长度.Value = global_Set.i_条码长度;
            chk_入库窗口禁止修改成本价.Checked = global_Set.Is_入库窗口禁止修改成本价;
            cb_入库价格输入方式.Items.AddRange(new object[] { "<默认进价>", "商品最新进价", "进销价表", "等于成本" });
            cb_入库价格输入方式.Text = global_Set.type_入库价格输入;
            cb_显示虚拟库存方式.Items.AddRange(new object[] { ci_减去订单, ci_减去草稿单, ci_减去订单和草稿单 });
            foreach (ComboItem ci in cb_显示虚拟库存方式.Items)
                if (ci.Text == global_Set.type_显示虚拟库存方式)
                    cb_显示虚拟库存方式.SelectedItem = ci;
            chk_显示虚拟库存.Checked = global_Set.is_显示虚拟库存;
            chk_检测数值过大的错误.Checked = global_Set.is_检测数值过大的错误;
            chk_找零自动变成预收款.Checked = global_Set.is_找零自动变成预收款;
            chk_允许销售选择价格.Checked = global_Set.isSelectSellPrice;
            Init_售价相关方案(global_Set.is_售价方案, global_Set.str_折扣规则);
            tabItem_高级设置.Visible = chk_高级设置.Checked;
            //条码规则的示例日期与格式是占位文字，读取失败时窗口照常打开，并记下原因
            try { init_商品条码(); }
            catch (Exception ex) { SaveLog.Write_App("商品条码规则无法读取：" + ex.Message, true); }
        }

        private void InitializeComponent()
        {
            tabControl1 = new DevComponents.DotNetBar.TabControl();
            FlowLayoutPanel p1 = Page(out tabItem_基本设置, "基本设置"), p2 = Page(out tabItem_价格积分, "价格与积分"),
                p3 = Page(out tabItem_条码, "条码"), p4 = Page(out tabItem_高级设置, "高级设置");

            Row(p1, "默认仓库", cb_仓库 = new Common.MyComboBox(), chk_连锁模式 = Chk("连锁模式"), lb_关于连锁模式 = Link("关于连锁模式"));
            Row(p1, "成本核算方式", cb_成本核算方式 = Combo(true), chk_启用供应商区分库存 = Chk("启用供应商区分库存"));
            Row(p1, null, chk_允许销售产生负库存 = Chk("允许销售产生负库存"), chk_必须审核后才能打印 = Chk("必须审核后才能打印"), chk_找零自动变成预收款 = Chk("找零自动变成预收款"));
            Row(p1, null, chk_启用双单位 = Chk("启用双单位"), chk_自动计算主单位数量 = Chk("自动计算主单位数量"), chk_使用商品属性 = Chk("使用商品属性"));
            Row(p1, null, chk_强制刷卡选顾客 = Chk("强制刷卡选顾客"), chk_is_显示期初建账页 = Chk("显示期初建账页"), chk_动画线 = Chk("启用动画线"));
            Row(p1, null, chk_销售默认价格为历史价 = Chk("销售默认价格为历史价"), chk_检测数值过大的错误 = Chk("检测数值过大的错误"), chk_启用网店功能 = Chk("启用网店功能"));
            Row(p1, "商品近效期天数", txt_商品近效期 = Int(), chk_有效期 = Chk("启用有效期"));
            Row(p1, "销售几天后不能退货", txt_允许退货天数 = Int());
            Row(p1, "几天后清空0库存", int_几天后清空0库存 = Int());
            Row(p1, "顾客供应商显示数量", int_供应商顾客显示数量 = Int());
            Row(p1, "虚拟库存", chk_显示虚拟库存 = Chk("显示虚拟库存"), cb_显示虚拟库存方式 = Combo(true));
            Row(p1, null, chk_数据库备份路径 = Chk("数据库备份路径"), txt_备份路径 = Txt(240), btn_选备份路径 = Button("选择..."));
            Row(p1, "每日一报手机号", txt_每日一报手机号 = Txt(140), chk_高级设置 = Chk("高级设置"));

            Row(p2, "售价方案", cb_售价方案 = Combo(false), lb_关于售价 = Link("关于售价"));
            Row(p2, "折扣规则", cb_折扣规则 = Combo(false), lb_说明_折扣规则 = Note("会员按此规则计算折扣"));
            Row(p2, null, chk_允许销售选择价格 = Chk("允许销售选择价格"), lb_说明_允许销售选择价格 = Note("销售时可在批发价与会员价间选择"));
            Row(p2, "售价进位规则", cb_四舍五入规则 = Combo(false));
            Row(p2, "售价取整单位", cb_四舍五入到 = Combo(false));
            Row(p2, "积分金额", int_积分金额 = Int(), new Label { Text = "积分小数位数", AutoSize = true }, cb_积分小数位数 = Combo(true));
            Row(p2, "积分折现", int_积分折现 = Int(), chk_特价商品也计算会员积分 = Chk("特价商品也计算会员积分"), chk_启用顾客积分自定义 = Chk("启用顾客积分自定义"));
            Row(p2, "入库价格输入方式", cb_入库价格输入方式 = Combo(false), chk_入库窗口禁止修改成本价 = Chk("入库窗口禁止修改成本价"));

            Row(p3, null, chk_启用多条码功能 = Chk("启用多条码功能"), chk_启用条码包含功能 = Chk("启用条码包含功能"));
            Row(p3, null, chk_启用条码识别部分匹配 = Chk("启用条码识别部分匹配"), new Label { Text = "开始位", AutoSize = true }, txt_条码识别_开始位 = Int(),
                new Label { Text = "字符长度", AutoSize = true }, txt_条码识别_字符长度 = Int());
            Row(p3, "商品重复检测", cb_重复检测 = Combo(false));
            Row(p3, null, cb_商品自动生成条码 = Chk("商品自动生成条码"), chk_日期文字 = Chk("日期文字"), cb_日期 = Combo(true));
            Row(p3, null, chk_固定数字或字母 = Chk("固定数字或字母"), txt_固定文字 = Txt(120), label22 = new Label { Text = "数字位数", AutoSize = true }, cb_数字位数 = Combo(true));

            Row(p4, "公司名称", txt_CompanyName = Txt(240));
            Row(p4, "销售表格格式", cb_销售表格格式 = Combo(false));
            Row(p4, "POS销售表格格式", cb_POS销售表格格式 = Combo(false));
            Row(p4, "标题2", txt_标题2 = Txt(240));
            Row(p4, "报表脚注1", txt_报表脚注1 = Txt(240));

            ci_减去订单 = new ComboItem { Text = LibStringType.减去订单 };
            ci_减去草稿单 = new ComboItem { Text = LibStringType.减去草稿单 };
            ci_减去订单和草稿单 = new ComboItem { Text = LibStringType.减去订单和草稿单 };
            cb_日期.DisplayMember = cb_数字位数.DisplayMember = "Key";

            btn_Ok = Button("确定");
            btn_Cancel = Button("取消");
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btn_Cancel);
            buttons.Controls.Add(btn_Ok);
            tabControl1.Dock = DockStyle.Fill;
            panel_Main.Controls.Add(tabControl1);
            panel_Main.Controls.Add(buttons);

            btn_Ok.Click += new EventHandler(btn_Ok_Click);
            btn_Cancel.Click += new EventHandler(btn_Cancel_Click);
            btn_选备份路径.Click += new EventHandler(btn_选备份路径_Click);
            chk_启用双单位.CheckedChanged += new EventHandler(chk_启用双单位_CheckedChanged);
            chk_启用条码识别部分匹配.CheckedChanged += new EventHandler(chk_条码识别部分匹配_CheckedChanged);
            chk_启用条码包含功能.CheckedChanged += new EventHandler(chk_启用条码包含功能_CheckedChanged);
            chk_高级设置.CheckedChanged += new EventHandler(chk_高级设置_CheckedChanged);
            chk_连锁模式.CheckedChanged += new EventHandler(chk_连锁模式_CheckedChanged);
            cb_商品自动生成条码.CheckedChanged += new EventHandler(cb_商品自动生成条码_CheckedChanged);
            cb_售价方案.SelectedIndexChanged += new EventHandler(cb_售价方案_SelectedIndexChanged);
            cb_成本核算方式.SelectedIndexChanged += new EventHandler(cb_成本核算方式_SelectedIndexChanged);
            lb_关于售价.LinkClicked += new LinkLabelLinkClickedEventHandler(lb_关于售价_LinkClicked);
            lb_关于连锁模式.LinkClicked += new LinkLabelLinkClickedEventHandler(lb_关于连锁模式_LinkClicked);

            lb_Caption.Text = "系统参数设置";
            ClientSize = new Size(760, 560);
            Name = "FrmSystemSet";
            Text = "系统参数设置";
            Load += new EventHandler(FrmSystemSet_Load);
        }

        FlowLayoutPanel Page(out TabItem item, string text)
        {
            item = new TabItem { Text = text, Name = "tabItem_" + text };
            FlowLayoutPanel page = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            item.Controls.Add(page);
            tabControl1.Tabs.Add(item);
            return page;
        }

        static void Row(FlowLayoutPanel page, string caption, params Control[] controls)
        {
            FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(8, 4, 8, 0) };
            if (caption != null)
                row.Controls.Add(new Label { Text = caption, Width = 130, TextAlign = ContentAlignment.MiddleLeft });
            row.Controls.AddRange(controls);
            page.Controls.Add(row);
        }

        static CheckBoxX Chk(string text) => new CheckBoxX { Text = text, AutoSize = true };
        static ComboBoxEx Combo(bool list) => new ComboBoxEx { Width = 160, DropDownStyle = list ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown };
        static IntegerInput Int() => new IntegerInput { Width = 80 };
        static TextBoxX Txt(int width) => new TextBoxX { Width = width };
        static ButtonX Button(string text) => new ButtonX { Text = text, Width = 80 };
        static Label Note(string text) => new Label { Text = text, AutoSize = true, ForeColor = Color.Gray };
        static LinkLabel Link(string text) => new LinkLabel { Text = text, AutoSize = true };
    }

    /// <summary>The system settings window's texts, by name; the value of each is its name unless the setting it
    /// stands for needs another (是/否 are the values Is_启用副单位 takes; the default backup path is none).</summary>
    internal static class LibStringLocal
    {
        public const string 是 = "是", 否 = "否", 启用 = "启用", 不启用 = "不启用", 提示 = "提示", 分隔符 = "；", 改为 = "改为", 更改为 = "更改为",
            默认备份路径 = "", 取消条码设置更改 = "取消条码设置更改", 转换为单条码 = "转换为单条码", 转换为多条码 = "转换为多条码", 条码设置未改变 = "条码设置未改变",
            转换条码设置说明 = "转换条码设置说明", 更改条码识别设置说明 = "更改条码识别设置说明", 成本核算方式已更改 = "成本核算方式已更改",
            供应商区分库存已更改 = "供应商区分库存已更改", 需要管理员修改设置 = "需要管理员修改设置", 设置更改说明 = "设置更改说明", 成本核算方式由 = "成本核算方式由",
            需要执行数据清理工具 = "需要执行数据清理工具", 是否启用供应商区分库存 = "是否启用供应商区分库存", 供应商库存需要执行数据清理工具 = "供应商库存需要执行数据清理工具",
            确认更改设置 = "确认更改设置", 不能更改设置 = "不能更改设置", 保存设置失败 = "保存设置失败", 保存本地设置失败 = "保存本地设置失败",
            更改仓库后需重新登录 = "更改仓库后需重新登录";
    }

    /// <summary>The ways virtual stock is shown (global_Set.type_显示虚拟库存方式).</summary>
    internal static class LibStringType
    {
        public const string 减去订单 = "减去订单", 减去草稿单 = "减去草稿单", 减去订单和草稿单 = "减去订单和草稿单";
    }
}
