/*
 * Declares fields and lifecycle handlers for a goods-selection dialog that shows goods in
 * dgv_Goods, stock in dgv_NowLib and categories in Tree_Goods. The constructor fills the category
 * tree. The Shown handler reads global settings for query style, match highlighting and quantity
 * visibility. The closing handler writes the chosen selection mode back to Frame.global_Set, so
 * the next opening starts in the same mode, and closes any open picture popup. Callers must call
 * set_窗口功能类型 before set_仓库ID or set_顾客ID, because only it creates the shared _rule object that
 * those setters write into.
 */
using System;
using System.Windows.Forms;

using Frame;
using Frame.MyControls;
using Parameters;
using System.Data;
using DevComponents.DotNetBar.Controls;

namespace Common
{
    public partial class FrmD_SelectGoodsX : FrmBaseDialog
    {
        /// <summary>
        /// 窗口功能类型
        /// </summary>
        public string _IniCode = "";
        /// <summary>
        /// 销售按顾客权限展示商品
        /// </summary>
        public int _int_顾客ID;
        /// <summary>
        /// 仓库
        /// </summary>
        public int _int_仓库ID;

        /// <summary>
        /// 当前商品
        /// </summary>
        public o_Goods _oGoods;
        /// <summary>
        /// 当前库存
        /// </summary>
        public o_NowLib _oNowLib;
        /// <summary>
        /// 用于标识当前选中的控件Tag内容
        /// </summary>
        string _sNowControl = "dgv_NowLib";
        /// <summary>
        /// 用于标识销售是否有权 低于进价销售权
        /// </summary>
        bool _IsHave_低于进价销售权;
        /// <summary>
        /// 用于标识销售是否有权 修改销售价
        /// </summary>
        bool _IsHave_修改销售价权;
        /// <summary>
        /// 用于标识销售是否有权 进价利润查看权
        /// </summary>
        bool _IsHave_进价利润查看权;
        /// <summary>
        /// 维护当前选中的DataGridView
        /// </summary>
        DataGridViewX _Dgv_当前选中;
        int _商品ID;
        DataGridView _dgv_Main;
        /// <summary>
        /// 用于维护是否允许刷新Dgv数据
        /// </summary>
        bool _Is_允许刷新Dgv数据;
        /// <summary>
        /// 规则的动态加载
        /// </summary>
        Rule_公共付款 _rule;
        o_Lib _oLib;
        KeyEnterNumber _KeyEnter_Num = KeyEnterNumber.Refresh;
        /// <summary>
        /// 查询方式
        /// </summary>
        int _queryStyle;
        /// <summary>
        /// 折扣
        /// </summary>
        public decimal dec_折扣;
        /// <summary>
        /// 清空，表格中商品ID为空行
        /// </summary>
        public bool _IS清空商品ID为空 = true;
        /// <summary>
        /// 商家商品匹配红色显示
        /// </summary>
        bool is_商品选择窗口启用红色匹配渲染 = true;

        /// <summary>
        /// 参数文件
        /// </summary>
        public de_销售批量添加 do_de_销售批量添加;
        string _strType = "";

        /// <summary>
        /// Picture popup for the current goods item. The FormClosing handler closes it and clears
        /// this reference, so the popup does not stay open after the dialog closes.
        /// </summary>
        FrmD_商品图片 _FrmD_商品图片;
        BoiledEventHandler _boiledHandler;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_Cond;
        private DataGridViewX dgv_Goods;
        private Frame.MyControls.LableLine txt_历史价;
        private GoodsTree Tree_Goods;
        private System.Windows.Forms.Panel panel_History;
        private System.Windows.Forms.Label lb_仓库;
        private DataGridViewX dgv_NowLib;
        private System.Windows.Forms.RadioButton rb_按分类树;
        private TextBoxX txt_编码;
        private System.Windows.Forms.RadioButton rb_按编码;
        private System.Windows.Forms.Panel panel_Dgv;
        private DevComponents.DotNetBar.PanelEx panel_Tree;
        private DevComponents.DotNetBar.PanelEx panel_NowLib;
        private DevComponents.DotNetBar.PanelEx panel_Goods;
        private System.Windows.Forms.CheckBox chk_批量添加商品;
        private System.Windows.Forms.Splitter splitter1;
        private DevComponents.DotNetBar.PanelEx panel_显示区域;
        private System.Windows.Forms.Label lb_进价;
        private System.Windows.Forms.Label lb_提示;
        private System.Windows.Forms.ContextMenuStrip Menu_商品菜单;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_修改商品信息;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_复制新增商品;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_显示商品图片;
        private DevComponents.DotNetBar.ButtonX btn_商品菜单;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_拆分商品;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_合并商品;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_查看数量;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_刷新商品分类树;
        private Frame.MyButton btn_设置;
        private Frame.MyControls.dgvToolButton dgvToolButton_采购查询;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 标识;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商家编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 总数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 虚拟库存数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 零售价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 参考售价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 参考价2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 参考价3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 特价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 普通限价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 最低限价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 拼音码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 库存ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓库ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓库名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 进价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 虚拟库存数量_库存;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商;
        private System.Windows.Forms.DataGridViewTextBoxColumn 有效期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序列号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 入库日期;
        private System.Windows.Forms.Label label6;
        private MyComboBox cb_数量显示类型;
        private DevComponents.Editors.ComboItem ci_前100名;
        private DevComponents.Editors.ComboItem ci_前1000名;
        private DevComponents.Editors.ComboItem ci_全部显示;

        public FrmD_SelectGoodsX()
        {
            // InitializeComponent must run first, because the lines after it configure the grid
            // controls that it creates.
            InitializeComponent();
            // With auto-generation off, binding a data source shows only the columns defined on
            // the grid. The code finds those columns by name, for example "总数量" in the Shown
            // handler.
            dgv_Goods.AutoGenerateColumns = false;
            dgv_NowLib.AutoGenerateColumns = false;

            //刷新商品树分类
            _Refresh_商品树();
        }

        /// <summary>
        /// Creates the window handle only if none exists yet. An exception from base.CreateHandle
        /// is swallowed. If that attempt still left no handle, RecreateHandle is tried once from
        /// the finally block.
        /// </summary>
        protected override void CreateHandle()
        {
            if (!IsHandleCreated)
            {
                try
                { base.CreateHandle(); }
                catch { }
                finally
                {
                    if (!IsHandleCreated)
                    {
                        RecreateHandle();
                    }
                }
            }
        }


        private void FrmD_SelectGoodsX_Load(object sender, EventArgs e)
        {
            //初始化用户控件状态
            dgvToolButton_采购查询.set_精简模式();
            // Clears the caption after switching to compact mode. The Shown handler can then add
            // ",数量" to an empty string, so the text becomes exactly ",数量", or remove that suffix
            // and leave "".
            dgvToolButton_采购查询.Text = "";
        }

        private void FrmD_SelectGoodsX_Shown(object sender, EventArgs e)
        {
            Load_窗口控件状态设置();

            // Reads the "out_查询方式" setting with 0 passed as the default. The decimal result is
            // cast to int, so a stored 2.0 becomes 2.
            _queryStyle = (int)Frame.IniSetting.LoadGlobalSet("out_查询方式", "", 0m);
            // Highlighting is on only when the setting equals the exact string "是". "是" is also
            // the default passed in, while any other stored value turns highlighting off.
            is_商品选择窗口启用红色匹配渲染 = Frame.IniSetting.LoadGlobalSet("out_查询方式", "out_启用匹配显示", "是") == "是";

            // This mode is the value written by the FormClosing handler, so the tree gets focus
            // when the dialog was last closed with the category-tree option selected.
            if (Frame.global_Set.type_商品选择模式 == Type_商品选择方式.按商品树.ToString())
            {
                Tree_Goods.Focus();
            }

            // Hides the total, virtual-stock and unit columns and marks the button caption with
            // ",数量". The else branch removes that marker, so repeated showings do not append it
            // twice.
            if (Frame.global_Set.str_不显示数量 == "是")
            {
                dgv_Goods.Columns["总数量"].Visible = false;
                dgv_Goods.Columns["虚拟库存数量"].Visible = false;
                dgv_Goods.Columns["单位"].Visible = false;
                dgvToolButton_采购查询.Text = dgvToolButton_采购查询.Text + ",数量";
            }
            else
            {
                dgvToolButton_采购查询.Text = dgvToolButton_采购查询.Text.Replace(",数量", "");
            }
        }

        private void FrmD_SelectGoodsX_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the category-tree radio button is checked here, so any other state, including
            // neither button checked, saves 按编码 mode.
            if (rb_按分类树.Checked)
            {
                //按分类树
                Frame.global_Set.type_商品选择模式 = Type_商品选择方式.按商品树.ToString();
            }
            else
            {
                //按编码
                Frame.global_Set.type_商品选择模式 = Type_商品选择方式.按编码.ToString();
            }
            // The popup may never have been opened, so the null check skips closing it in that
            // case.
            if (_FrmD_商品图片 != null)
            {
                //关闭弹窗
                _FrmD_商品图片.Close();
                _FrmD_商品图片 = null;
            }
        }
        #region Rule

        /// <summary>
        /// 设置窗口功能类型
        /// </summary>
        public void set_窗口功能类型(enum_选择商品类型 IniType)
        {
            // _rule is created only on the first call. Later calls with a different IniType leave
            // the existing rule and its type unchanged.
            if (_rule == null)
            {
                _rule = new Rule_公共付款(IniType);
            }
        }

        /// <summary>
        /// 设置仓库ID
        /// </summary>
        /// <param name="int_仓库ID"></param>
        public void set_仓库ID(int int_仓库ID)
        {
            // Needs _rule, so set_窗口功能类型 must have been called first. Otherwise this line throws
            // NullReferenceException.
            _rule.int_仓库ID = int_仓库ID;
            // Only a positive ID loads the warehouse record. With 0 or a negative ID, the rule
            // still stores the value, but _oLib keeps whatever it held before.
            if (_rule.int_仓库ID > 0)
            {
                _oLib = biz_Lib.Query_oByID(_rule.int_仓库ID.ToString());
            }
        }
        /// <summary>
        /// 设置顾客ID
        /// </summary>
        /// <param name="int_顾客ID"></param>
        public void set_顾客ID(int int_顾客ID)
        {
            // Same precondition as set_仓库ID: _rule must already exist. Unlike the warehouse
            // setter, nothing is looked up here, so any integer is stored as given.
            _rule.int_顾客ID = int_顾客ID;
        }

        #endregion Rule
    }
}
