/*
 * Declares the fields of a Windows Forms form built on FrmBaseFrame and its setup when it loads
 * and is first shown. The fields include two DataGridViewX grids, dgv_资产 and dgv_经营, and two each
 * of TreeView, DateInterval, CheckBox, MagicQuery and TextBoxLine, plus tab controls, labels and
 * an ImageList. The Load handler fills imageList_Main from Resources.Get_Main, turns off the
 * new-row line on both grids, runs the two tree initializers and the statistics refresh, sets
 * three reflection images, and gives both date intervals a range from one month ago to now. Which
 * images go into imageList_Main depends on global_Set.en_版本名称. After loading, the Shown handler
 * checks rb_按资产分类.
 */
using System;
using System.Windows.Forms;
using Frame;
using System.Data.SqlClient;
using System.Data.Common;
using DevComponents.DotNetBar;
using Parameters;
using System.Drawing;
using Common;



namespace Finance
{
    public partial class Frm_FinanceRecord : FrmBaseFrame
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this holds 5000 before
        /// InitializeComponent runs and before any handler in this class.
        /// </summary>
        private int _BigDgvCount = 5000;

        /// <summary>
        /// Container field of the usual Windows Forms designer pattern, kept apart from the visual
        /// control fields below.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.ReflectionImage img_现金;
        private DevComponents.DotNetBar.Controls.ReflectionLabel lb_现金;
        private DevComponents.DotNetBar.PanelEx panel_固定资产;
        private DevComponents.DotNetBar.Controls.ReflectionLabel lb_固定资产;
        private DevComponents.DotNetBar.Controls.ReflectionImage img_固定资产;
        private DevComponents.DotNetBar.PanelEx panel_银行;
        private DevComponents.DotNetBar.Controls.ReflectionLabel lb_银行;
        private DevComponents.DotNetBar.Controls.ReflectionImage img_银行;
        private DevComponents.DotNetBar.PanelEx panel_现金;
        private DevComponents.DotNetBar.TabControl tabControl_查账;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem_资产;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem_经营;
        /// <summary>
        /// Each of the two DataGridViewX fields has its own TreeView, DateInterval, CheckBox,
        /// MagicQuery and TextBoxLine field named with the same suffix, 资产 or 经营.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_资产;
        private System.Windows.Forms.TreeView tree_资产;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_经营;
        private DevComponents.DotNetBar.PanelEx panelEx5;
        private System.Windows.Forms.Label label1;
        private Frame.TextBoxLine txt_经营合计;
        private Frame.MyControls.dgvToolButton dgvToolButton1;
        private DevComponents.DotNetBar.PanelEx panelEx6;
        private Frame.MyControls.dgvToolButton dgvToolButton2;
        private Frame.TextBoxLine txt_资产合计;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.ButtonX btn_编辑银行;
        private DevComponents.DotNetBar.LabelX labelX1;
        private Common.DateInterval date_日期资产;
        private System.Windows.Forms.CheckBox chk_显示作废项资产;
        private System.Windows.Forms.CheckBox chk_显示作废项经营;
        private DevComponents.DotNetBar.LabelX labelX2;
        private Common.DateInterval date_日期经营;
        private DevComponents.DotNetBar.ButtonX btn_作废选项经营;
        private DevComponents.DotNetBar.ButtonX btn_作废选项资产;
        private System.Windows.Forms.ImageList imageList_Main;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel3;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel2;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel1;
        private System.Windows.Forms.TreeView tree_经营;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel6;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel4;
        private System.Windows.Forms.Label lb_预付款;
        private System.Windows.Forms.Label lb_总库存;
        private System.Windows.Forms.Label lb_应收款;
        private System.Windows.Forms.Label lb_应付款;
        private System.Windows.Forms.Label lb_预收款;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_预收预付;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel5;
        private System.Windows.Forms.Label lb_总资产;
        private DevComponents.DotNetBar.TabControl tabControl_Main;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem_记账;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.TabItem tabItem_查账;
        private DevComponents.DotNetBar.ButtonX btn_记帐收入;
        private DevComponents.DotNetBar.ButtonX btn_记帐流转;
        private DevComponents.DotNetBar.ButtonX btn_记帐支出;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.LabelX lb_简介;
        private DevComponents.DotNetBar.TabItem tabItem_介绍;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private System.Windows.Forms.RadioButton rb_按资产分类;
        private System.Windows.Forms.RadioButton rb_按收入支出;
        private System.Windows.Forms.ContextMenuStrip Menu_收入;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_编辑收入;
        private System.Windows.Forms.ContextMenuStrip Menu_支出;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_编辑支出;
        private DevComponents.DotNetBar.ButtonX btn_刷新;
        private Common.MagicQuery Query_资产查询;
        private Common.MagicQuery Query_经营查询;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX btn_经营打印;
        /// <summary>
        /// Thirteen column fields with the 经营 prefix, counting 流转_经营. Unlike the 资产 set below,
        /// there is no 余额 or 收入或支出 column.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 经营费用记录ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 经营资产分类ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 经营经营分类ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 经营日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 经营备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 经营经营分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 经营资产分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 流转_经营;
        private System.Windows.Forms.DataGridViewTextBoxColumn 经营金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 经营经办人;
        private System.Windows.Forms.DataGridViewTextBoxColumn 经营操作员;
        private System.Windows.Forms.DataGridViewTextBoxColumn 经营已作废;
        private System.Windows.Forms.DataGridViewTextBoxColumn 经营自动记录;
        /// <summary>
        /// Fifteen column fields with the 资产 prefix, counting 流转_资金. The two extra columns, 资产余额
        /// and 资产收入或支出, are the ones the 经营 set lacks.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 资产费用记录ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 资产资产分类ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 资产经营分类ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 资产日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 资产备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 资产资产分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 资产经营分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 流转_资金;
        private System.Windows.Forms.DataGridViewTextBoxColumn 资产金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 资产余额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 资产收入或支出;
        private System.Windows.Forms.DataGridViewTextBoxColumn 资产经办人;
        private System.Windows.Forms.DataGridViewTextBoxColumn 资产操作员;
        private System.Windows.Forms.DataGridViewTextBoxColumn 资产已作废;
        private System.Windows.Forms.DataGridViewTextBoxColumn 资产自动记录;

        /// <summary>
        /// The constructor only builds the controls. Image loading, the tree setup, statistics and
        /// date defaults are all left to the Load handler.
        /// </summary>
        public Frm_FinanceRecord()
        {
            // Must run before any handler here, because the Load and Shown handlers dereference
            // these control fields and would throw NullReferenceException if they were still null.
            this.InitializeComponent();
        }


        /// <summary>
        /// Steps run in this order: the image list, then the grids' AllowUserToAddRows, the 资产
        /// tree, the 经营 tree, the statistics refresh, the three reflection images, and last the
        /// date ranges. So the tree and statistics calls run before the date intervals get their
        /// one-month defaults.
        /// </summary>
        private void Frm_FinanceRecord_Load(object sender, EventArgs e)
        {
            //初始化工具条中的菜单。
            this.InitImageListMain();

            //使这两个dgv不显示最后一行未知行
            this.dgv_资产.AllowUserToAddRows = this.dgv_经营.AllowUserToAddRows = false;

            //初始化资产树
            this.InitTree资产();

            //初始化经营树
            this.InitTree经营();

            //刷新统计数值：总收入，总支出等
            this.Refresh_财务费用统计显示();

            // Resources.Get_Main returns an object. The explicit cast to Image throws
            // InvalidCastException if that object is some other type, while a null result passes
            // through and leaves the image empty.
            this.img_现金.Image = (Image)Resources.Get_Main("现金流量");

            // The 经营 resource is used twice: here for img_银行, and under the key 经营 in
            // imageList_Main.
            this.img_银行.Image = (Image)Resources.Get_Main("经营");

            // Same resource as the 非流动资产 image list entry, which is added only outside the Demo
            // edition. This direct assignment runs in every edition.
            this.img_固定资产.Image = (Image)Resources.Get_Main("非流动资产");

            // The chained assignment gives both date intervals the same begin value. AddMonths
            // clamps to the end of the shorter month, so on the 31st of a month whose previous
            // month has 30 days, the begin date falls on day 30.
            this.date_日期资产._BeginDate = this.date_日期经营._BeginDate = DateTime.Now.AddMonths(-1);
            // DateTime.Now is read again here, apart from the read on the line above, so the end
            // time can be a little later than the instant the begin date was taken from.
            this.date_日期资产._EndDate = this.date_日期经营._EndDate = DateTime.Now;

        }

        /// <summary>
        /// 初始化工具条中的菜单。
        /// </summary>
        private void InitImageListMain()
        {
            // One local is reused for every resource. Each Images.Add keeps its own reference, so
            // overwriting temp does not take an earlier image out of the list.
            Image temp;
          

            // Each image is added under a key equal to its resource name. Code that looks an image
            // up by key in imageList_Main must use these same strings.
            temp = (Image)Resources.Get_Main("经营");
            this.imageList_Main.Images.Add("经营", temp);

            temp = (Image)Resources.Get_Main("明细1");
            this.imageList_Main.Images.Add("明细1", temp);

            temp = (Image)Resources.Get_Main("导出");
            this.imageList_Main.Images.Add("导出", temp);

            temp = (Image)Resources.Get_Main("工具");
            this.imageList_Main.Images.Add("工具", temp);

            temp = (Image)Resources.Get_Main("printer");
            this.imageList_Main.Images.Add("printer", temp);




            // These keys and the ten above are added whatever the edition, so they are the only
            // ones available in Demo.
            temp = (Image)Resources.Get_Main("大客户添加");
            this.imageList_Main.Images.Add("大客户添加", temp);

            temp = (Image)Resources.Get_Main("大客户删除");
            this.imageList_Main.Images.Add("大客户删除", temp);

            temp = (Image)Resources.Get_Main("大客户编辑");
            this.imageList_Main.Images.Add("大客户编辑", temp);

            temp = (Image)Resources.Get_Main("流转");
            this.imageList_Main.Images.Add("流转", temp);

            temp = (Image)Resources.Get_Main("盘库");
            this.imageList_Main.Images.Add("盘库", temp);

            // The images below are only added outside the Demo version. In demo mode these keys
            // are absent from the list, and a lookup by key through the ImageList.Images indexer
            // returns null, so no image is shown.
            if ((global_Set.en_版本名称 == en_软件版本.Demo) == false)

            {
                // The test is plain inequality with Demo, so every other value of en_版本名称 takes
                // this branch, not just one named edition.
                temp = (Image)Resources.Get_Main("下岗职工求助");
                this.imageList_Main.Images.Add("下岗职工求助", temp);

                temp = (Image)Resources.Get_Main("单位信息");
                this.imageList_Main.Images.Add("单位信息", temp);

                temp = (Image)Resources.Get_Main("需求信息");
                this.imageList_Main.Images.Add("需求信息", temp);

                temp = (Image)Resources.Get_Main("岗位");
                this.imageList_Main.Images.Add("岗位", temp);

                temp = (Image)Resources.Get_Main("简历");
                this.imageList_Main.Images.Add("简历", temp);

                temp = (Image)Resources.Get_Main("简历5");
                this.imageList_Main.Images.Add("简历5", temp);

                temp = (Image)Resources.Get_Main("简历2");
                this.imageList_Main.Images.Add("简历2", temp);

                temp = (Image)Resources.Get_Main("就业人员分类");
                this.imageList_Main.Images.Add("就业人员分类", temp);

                temp = (Image)Resources.Get_Main("个人合同1");
                this.imageList_Main.Images.Add("个人合同1", temp);

                // Unlike the other calls, this uses the two-argument form of Get_Main, with 1 as
                // the second argument. The key stays 协议.
                temp = (Image)Resources.Get_Main("协议", 1);
                this.imageList_Main.Images.Add("协议", temp);

                temp = (Image)Resources.Get_Main("协议管理");
                this.imageList_Main.Images.Add("协议管理", temp);

                temp = (Image)Resources.Get_Main("客户");
                this.imageList_Main.Images.Add("客户", temp);

                temp = (Image)Resources.Get_Main("用工成本");
                this.imageList_Main.Images.Add("用工成本", temp);

                temp = (Image)Resources.Get_Main("用工成本2");
                this.imageList_Main.Images.Add("用工成本2", temp);

                temp = (Image)Resources.Get_Main("配对");
                this.imageList_Main.Images.Add("配对", temp);

                temp = (Image)Resources.Get_Main("求职登记");
                this.imageList_Main.Images.Add("求职登记", temp);

                temp = (Image)Resources.Get_Main("account");
                this.imageList_Main.Images.Add("account", temp);

                temp = (Image)Resources.Get_Main("财务");
                this.imageList_Main.Images.Add("财务", temp);

                temp = (Image)Resources.Get_Main("日志");
                this.imageList_Main.Images.Add("日志", temp);

                temp = (Image)Resources.Get_Main("招聘会");
                this.imageList_Main.Images.Add("招聘会", temp);

                temp = (Image)Resources.Get_Main("工作餐公司");
                this.imageList_Main.Images.Add("工作餐公司", temp);

                temp = (Image)Resources.Get_Main("个人合同1");
                this.imageList_Main.Images.Add("个人合同1", temp);

                // The 求职登记 resource is loaded again and stored under the key 目标公司, so that key and
                // 求职登记 both show the same image.
                temp = (Image)Resources.Get_Main("求职登记");
                this.imageList_Main.Images.Add("目标公司", temp);

                temp = (Image)Resources.Get_Main("批量打印合同");
                this.imageList_Main.Images.Add("批量打印合同", temp);

                temp = (Image)Resources.Get_Main("员工派遣");
                this.imageList_Main.Images.Add("员工派遣", temp);

                temp = (Image)Resources.Get_Main("用工合同");
                this.imageList_Main.Images.Add("用工合同", temp);

                temp = (Image)Resources.Get_Main("反馈管理");
                this.imageList_Main.Images.Add("反馈管理", temp);

                temp = (Image)Resources.Get_Main("职业目录");
                this.imageList_Main.Images.Add("职业目录", temp);
                                
                temp = (Image)Resources.Get_Main("报名");
                this.imageList_Main.Images.Add("报名", temp);

                temp = (Image)Resources.Get_Main("上岗求助");
                this.imageList_Main.Images.Add("上岗求助", temp);

                // This list entry uses the same resource the Load handler sets directly on
                // img_固定资产, but here it is added only outside Demo.
                temp = (Image)Resources.Get_Main("非流动资产");
                this.imageList_Main.Images.Add("非流动资产", temp);

                // Clears only the local variable. The images already added stay referenced by
                // imageList_Main. In Demo this line is skipped, and temp keeps the last fixed
                // image until the method returns.
                temp = null;
            }

        }

        /// <summary>
        /// 初始化状态为：按资产分类查看。
        /// </summary>
        private void Frm_FinanceRecord_Shown(object sender, EventArgs e)
        {
            //初始化状态为：按资产分类查看。
            this.rb_按资产分类.Checked = true;
        }



    }
}
