/*
 * Declares the controls of a Windows Forms window of tabbed grids, date intervals, goods and
 * customer trees and query buttons, and builds the SQL filter text for its goods-ranking tab. The
 * constructor creates the controls, Load then runs InitWindow, and Shown refreshes the customer
 * tree and the goods-ranking grid, so that refresh runs only after setup and once the window is on
 * screen. get_商品查询条件 reads the code box and the selected goods-tree node, and get_票查询条件 reads the
 * goods-ranking date interval. Each returns conditions that begin with "and", so the text can only
 * follow an existing condition in a WHERE clause. get_票查询条件 also renames two goods-grid column
 * headers when asked for the prior period.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Frame;
using Frame.MyControls;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Common;
using Parameters;
using Finance;
using DevComponents.DotNetBar;

namespace Query
{
    public partial class FrmQ_销售排行榜 : FrmBaseFrame
    {
        grproLib.GridppReport gReport;
        private bool _IsInitOK;
        private System.ComponentModel.IContainer components;
        private Frame.MyControls.dgvToolButton dgvToolButton2;
        private System.Windows.Forms.Label label3;
        private Frame.TextBoxLine txt_商品排行;
        /// <summary>
        /// Its _BeginDate and _EndDate are read by get_票查询条件 for both the current window and the
        /// derived prior window.
        /// </summary>
        private DateInterval dtp_商品排行;
        private DevComponents.DotNetBar.ButtonX btn_查询_商品排行;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// get_商品查询条件 casts the Tag of the selected node to Parameters.o_GoodsType, so any node
        /// with a non-null Tag must carry that type or the cast throws InvalidCastException.
        /// </summary>
        private GoodsTree Tree_Goods_商品排行;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private Frame.MyControls.dgvToolButton dgvToolButton1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_分类排行;
        private System.Windows.Forms.Label label4;
        private DateInterval dtp_分类排行;
        private DevComponents.DotNetBar.ButtonX btn_查询_分类排行;
        private System.Windows.Forms.Label label1;
        private Frame.MyControls.dgvToolButton dgvToolButton3;
        private System.Windows.Forms.Label label5;
        private Frame.TextBoxLine txt_销售排行;
        private GoodsTree Tree_Goods_分类排行;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem_顾客排行;
        private Frame.DataGridViewEx dgv_顾客排行;
        private DateInterval dtp_顾客排行;
        private DevComponents.DotNetBar.ButtonX btn_查询_顾客排行;
        private System.Windows.Forms.Label label6;
        private Frame.MyControls.dgvToolButton dgvToolButton4;
        private System.Windows.Forms.Label label7;
        private Frame.TextBoxLine txt_顾客排行;
        private Frame.MyControls.dgvToolButton dgvToolButton_票;
        private System.Windows.Forms.Label label8;
        private Frame.TextBoxLine txt_合计票;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_票;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_全部明细;
        private DateInterval dtp_顾客排行_票;
        private DateInterval dtp_分类排行_帐;
        private Frame.MyControls.dgvToolButton dgvToolButton6;
        private Frame.TextBoxLine txt_合计分类排行帐;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rb_不区分供应商;
        private System.Windows.Forms.RadioButton rb_区分供应商;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.TabItem tabItem_经营利润分析;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_项目;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_数据;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem cbi_毛利;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX btn_打印;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_单位;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.DotNetBar.ButtonX btn_查询经营利润;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dt_起始日期;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dt_结束日期;
        private System.Windows.Forms.CheckBox chk_显示数值;
        private DevComponents.DotNetBar.LabelX labelX1;
        private AxgrproLib.AxGRDisplayViewer grid_view;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_拼音码;
        private System.Windows.Forms.RadioButton rb_列明细;
        private System.Windows.Forms.RadioButton rb_列票;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_明细;
        private Frame.MyControls.dgvToolButton dgvToolButton_明细;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_是否考虑优惠额;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem9;
        private DevComponents.DotNetBar.LabelX labelX4;
        /// <summary>
        /// get_商品查询条件 matches its text, with single quotes doubled, anywhere within SpellCode or
        /// 条码; empty text adds no filter.
        /// </summary>
        private Frame.TextNumBox txt_编码;
        private System.Windows.Forms.Label label40;
        private Frame.DataGridViewEx dgv_商品排行;
        private System.Windows.Forms.DataGridViewTextBoxColumn 分类排行;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售量_分类排行;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售额_分类排行;
        private System.Windows.Forms.DataGridViewTextBoxColumn 成本金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 利润_分类排行;
        private System.Windows.Forms.DataGridViewTextBoxColumn 利润率_分类排行;
        private System.Windows.Forms.DataGridViewTextBoxColumn 分类编号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品ID_分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 票号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名_分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格_分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位_分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 进价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 零售价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 卖价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 利润_分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 副数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 副单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客_分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客所属区域_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客分类_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客地址1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 联系电话1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序列号_明确;
        private System.Windows.Forms.DataGridViewTextBoxColumn 收银;
        private System.Windows.Forms.DataGridViewTextBoxColumn 业务员;
        private System.Windows.Forms.DataGridViewTextBoxColumn 收款员;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓库名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 付款方式;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售方式;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注_分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌_单品;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 售价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码_商品排行;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商家编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 利润;
        private System.Windows.Forms.DataGridViewTextBoxColumn 利润率;
        private System.Windows.Forms.DataGridViewTextBoxColumn 退换率_商品;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商名称;
        /// <summary>
        /// get_票查询条件 finds this column and 增减_前期 by their Name strings through dgv_商品排行.Columns, so
        /// the Name values must stay in step with those literals.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售量_前期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 增减_前期;
        private System.Windows.Forms.CheckBox chk_计算前期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售量_顾客排行;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售额_顾客排行;
        private System.Windows.Forms.DataGridViewTextBoxColumn 利润_顾客排行;
        private System.Windows.Forms.DataGridViewTextBoxColumn 利润率_顾客排行;
        private System.Windows.Forms.DataGridViewTextBoxColumn 退货率_顾客;
        private System.Windows.Forms.DataGridViewTextBoxColumn 所属区域;
        private System.Windows.Forms.DataGridViewTextBoxColumn 联系电话;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客地址;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 优惠额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 优惠后利润_顾客排行;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售额_前期顾客排行;
        private System.Windows.Forms.DataGridViewTextBoxColumn 增减_前期顾客排行;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private Frame.TextNumBox txt_滞销品品名;
        private DevComponents.DotNetBar.LabelX labelX5;
        private Frame.DataGridViewEx dgv_滞销品;
        private Frame.MyControls.dgvToolButton dgvToolButton5;
        private System.Windows.Forms.Label label12;
        private Frame.TextBoxLine txt_滞销品;
        private System.Windows.Forms.Label label11;
        private GoodsTree Tree_goods_滞销商品;
        private DateInterval dtp_滞销品;
        private DevComponents.DotNetBar.TabItem tabItem_滞销品;
        private MagicQuery Query_滞销商品;
        private System.Windows.Forms.Panel panel_顾客排行;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chk_显示分类树;
        private System.Windows.Forms.Panel panel_顾客排行_Tree;
        private System.Windows.Forms.Panel panel3;
        private CustomerTree custTree;
        private System.Windows.Forms.DataGridViewTextBoxColumn 日期_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 票号_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单价_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 金额_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 利润_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 优惠后利润;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批号_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓库名称_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 时间_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售票ID_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 日期_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 票号_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品种数_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售金额_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 收款额_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 抹零_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 欠款额_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 利润_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 优惠后利润_销售票;
        private System.Windows.Forms.DataGridViewTextBoxColumn 收银_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 业务员_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 收款员_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 付款说明;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售方式_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单据号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注_销售单;
        private System.Windows.Forms.DataGridViewButtonColumn btn_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 滞销品_商品ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 门店;
        private System.Windows.Forms.DataGridViewTextBoxColumn 滞销品_分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 滞销品_品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 滞销品_规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 滞销品_品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 滞销品_单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 滞销品_商家编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 滞销品_条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 库存数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 滞销品_销售量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 滞销品_销售额;

        /// <summary>
        /// InitializeComponent creates every control field above, so it must run before Load or
        /// Shown touch any of them.
        /// </summary>
        public FrmQ_销售排行榜()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load fires before the window is first displayed, so InitWindow runs ahead of the refresh
        /// done in the Shown handler.
        /// </summary>
        private void FrmQ_销售排行榜_Load(object sender, EventArgs e)
        {
            InitWindow();
        }

        /// <summary>
        /// Shown fires only the first time the window is displayed, so this refresh runs once per
        /// window rather than on every activation.
        /// </summary>
        private void FrmQ_销售排行榜_Shown(object sender, EventArgs e)
        {
            custTree.Refresh_Tree();
            RefreshDgv_商品排行();
        }

        
        /// <summary>
        /// 获取当前查询的条件
        /// </summary>
        private string get_商品查询条件()
        {
            string info = "";
            // Only exactly empty text skips this filter; text of spaces still adds a like '% %'
            // match.
            if (txt_编码.Text != "")
            {
                // Doubling single quotes keeps the typed text inside the SQL string literal; % and
                // _ are not escaped, so they still act as LIKE wildcards.
                string str = txt_编码.Text.Replace("'", "''");
                string[] strList = new string[6];
                strList[0] = info;
                // The or sits inside the parentheses of the in(...) subquery, so it widens only
                // the set of matched ids and does not split the outer condition.
                strList[1] = "and 商品ID in(select id from View_Goods where SpellCode like '%";
                strList[2] = str;
                strList[3] = "%' or 条码 like '%";
                strList[4] = str;
                strList[5] = "%')";
                info = String.Concat(strList);
            }

            // With no node selected, or a node whose Tag is null, no category filter is added and
            // every category is included.
            if (Tree_Goods_商品排行.SelectedNode != null && Tree_Goods_商品排行.SelectedNode.Tag != null)
            {
                Parameters.o_GoodsType type = (Parameters.o_GoodsType)Tree_Goods_商品排行.SelectedNode.Tag;
                // The category ID is written into the SQL unquoted and compared only with 分类1ID.
                info = info + "and 商品ID in (select 商品ID from 商品档案 where 分类1ID = " + type.分类ID + ") ";
            }
            return info;
        }
        /// <summary>
        /// 获取票查询条件
        /// </summary>
        private String get_票查询条件(bool is推算)
        {
            string info = "";
            string[] strList = new string[5];
            strList[0]=" and 时间>='";
            // The yyyy-MM-dd format drops any time of day, so the lower bound starts at midnight
            // of _BeginDate.
            strList[1]=dtp_商品排行._BeginDate.ToString("yyyy-MM-dd");
            strList[2]="' and 时间<'";
            // The comparison is strict, so the window ends at the start of _EndDate's day.
            strList[3]=dtp_商品排行._EndDate.ToString("yyyy-MM-dd");
            strList[4]="'";
            info = info + String.Concat(strList);
            if (is推算)
            {
                // The prior window ends the day before _BeginDate and extends back by the
                // whole-day length of the current range. For a start on day 11 and an end on day
                // 21, span.Days is 10, date is day 10 and date3 is day 0, giving 时间 from day 0
                // inclusive up to day 10 exclusive.
                DateTime date = dtp_商品排行._BeginDate.AddDays(-1.0);
                // TimeSpan.Days counts only whole days, so any part of a day in the difference is
                // dropped from the offset.
                System.TimeSpan span = dtp_商品排行._EndDate - dtp_商品排行._BeginDate;
                DateTime date3 = date.AddDays(-span.Days);
                string[] prevList = new string[5];
                prevList[0]=" and 时间>='";
                prevList[1]= date3.ToString("yyyy-MM-dd");
                prevList[2]="' and 时间<'";
                prevList[3]= date.ToString("yyyy-MM-dd");
                prevList[4]="'";
                // Assigning rather than appending discards the current-range text, so with is推算
                // true only the prior window filters the rows.
                info = String.Concat(prevList);
                // Both columns get the same header text, built from date3 and date, so the grid
                // shows which prior range its figures cover.
                string title = "前期 " + date3.ToString("yyyy-MM-dd") + " 至 " + date.ToString("yyyy-MM-dd");
                // Columns[string] looks up by Name; if no column has that Name the indexer yields
                // null and setting HeaderText throws.
                dgv_商品排行.Columns["销售量_前期"].HeaderText = title;
                dgv_商品排行.Columns["增减_前期"].HeaderText = title;
            }
            // Appended in both modes, so rows whose 客户ID is 0 or negative are always excluded.
            info += " and 客户ID>0 ";
            return info;
        }
    }

}
