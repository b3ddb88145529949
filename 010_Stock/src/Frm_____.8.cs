/*
 * Runs a stock count split into batches. On load it either creates a new count record or loads an
 * existing one by ID, depending on _WindowState. It then builds a tab strip with one tab per
 * warehouse, plus a summary tab and a full-detail tab. Switching tabs in tab_Libs sets the shared
 * _oLib field and moves tabC_Main to the matching page, so later actions work on the selected
 * warehouse or on none. Callers set _WindowState, and _oPanDianID when viewing, before the form
 * loads; on closing, a newly created count that never got a batch is deleted again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Frame;
using Parameters;
using Finance;

using Common;
using DevComponents.DotNetBar;



namespace Stock
{
    public partial class Frm_分批盘点 : Frame.FrmBaseSizeFrame
    {
        /// <summary>
        /// Warehouse of the selected tab, looked up by the tab's name; null while the summary or
        /// full-detail tab is selected.
        /// </summary>
        private Parameters.o_Lib _oLib;
        /// <summary>
        /// The count being worked on: created in Load for a new count or read by _oPanDianID, and
        /// set back to null when an empty new count is deleted on close.
        /// </summary>
        private Parameters.o_PanDian _oPanDian;
        /// <summary>
        /// Read-only access to the current count; null before Load assigns it and after an empty
        /// new count is removed on close.
        /// </summary>
        public Parameters.o_PanDian _oPanDianA
        {
            get
            {
                return _oPanDian;
            }
        }
        private Parameters.o_PanDianPi _oPanDianPi;
        /// <summary>
        /// These four tones start as grey but are replaced by the legend labels' back colors in
        /// Init_初始化显示窗口各分页, so changing the labels in the designer changes them.
        /// </summary>
        private Color _cColorOne;
        private Color _cColorTwo;
        private Color _cColorThree;
        private Color _cColorFour;
        private Color _cColorPro;
        /// <summary>
        /// Program._State_A makes Load create a new count; Program._State_Show makes it load the
        /// count named by _oPanDianID.
        /// </summary>
        public string _WindowState;
        /// <summary>
        /// ID of an existing count, read only when _WindowState is Program._State_Show; empty by
        /// default.
        /// </summary>
        public string _oPanDianID;

        System.Windows.Forms.Label _lb_Cur;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.TabStrip tab_Libs;
        private DevComponents.DotNetBar.TabControl tabC_Main;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem_仓库;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem_汇总;
        private Common.MyCountBar CountBar;
        private DevComponents.DotNetBar.ButtonX btn_修正库存;
        private DevComponents.DotNetBar.ButtonX btn_录入复盘数;
        private DevComponents.DotNetBar.ButtonX btn_录入盘点数;
        private DevComponents.DotNetBar.ButtonX btn_新建批盘点;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Main;
        private Frame.MyControls.dgvToolButton btn_工具;
        private Frame.TextBoxLine txt_合计;
        private System.Windows.Forms.Label lb_合计;
        private System.Windows.Forms.Label lb_ColorFourth;
        private System.Windows.Forms.Label lb_ColorThird;
        private System.Windows.Forms.Label lb_ColorSecond;
        private System.Windows.Forms.Label lb_ColorFirst;
        private DevComponents.DotNetBar.ButtonX btn_保存盘点表;
        private System.Windows.Forms.CheckBox chk_显示无差异行;
        private DevComponents.DotNetBar.LabelX lb_保存提示;
        private System.Windows.Forms.Panel panel_Libs;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_PiInf;
        private System.Windows.Forms.Panel panel_汇总批信息;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.ButtonX btn_修改批;
        private DevComponents.DotNetBar.LabelX lb_第一步;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.Panel panel_A1;
        private DevComponents.DotNetBar.LabelX lb_批信息;
        private System.Windows.Forms.Panel panel_批信息;
        private DevComponents.DotNetBar.ButtonX btn_刷新各仓库汇总;
        private DevComponents.DotNetBar.ButtonX btn_删除批;
        private DevComponents.DotNetBar.LabelX lb_第三步;
        private DevComponents.DotNetBar.LabelX lb_第二步;
        private DevComponents.DotNetBar.LabelX lb_边框1;
        private DevComponents.DotNetBar.LabelX lb_边框2;
        private DevComponents.DotNetBar.LabelX lb_边框4;
        private DevComponents.DotNetBar.LabelX lb_边框3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem_全部库存明细;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Detail;
        private System.Windows.Forms.Panel panel_A2;
        private Frame.MyControls.dgvToolButton dgvToolButton1;
        private System.Windows.Forms.Label label1;
        private Frame.TextBoxLine txt_明细合计;
        private DevComponents.DotNetBar.ButtonX btn_打印盘点表;
        private DevComponents.DotNetBar.ButtonX btn_打印复盘表;
        private System.Windows.Forms.Panel panel_A3;
        private DevComponents.DotNetBar.ButtonX btn_刷新全部库存明细;
        private DevComponents.DotNetBar.TabItem tabItem_A1;
        private DevComponents.DotNetBar.TabItem tabItem_A2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 汇总_盘点批ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 汇总_盘点ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 汇总_仓库ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 汇总_仓库;
        private System.Windows.Forms.DataGridViewTextBoxColumn 汇总_批名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 汇总_开始时间;
        private System.Windows.Forms.DataGridViewTextBoxColumn 汇总_盘点人员;
        private System.Windows.Forms.DataGridViewTextBoxColumn 汇总_商品条件;
        private System.Windows.Forms.DataGridViewTextBoxColumn 汇总_盘点进度;
        private System.Windows.Forms.DataGridViewTextBoxColumn 汇总_备注;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX5;
        private System.Windows.Forms.Label lb_alt_s;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 全部盘点明细ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 全部盘点批ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 全部商品ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 全部品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 全部品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 全部规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 全部单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 全部批号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 全部盘点_条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商_全部;
        private System.Windows.Forms.DataGridViewTextBoxColumn 全部库存数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 全部盘点数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 全部差异数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 全部操作员;
        private System.Windows.Forms.DataGridViewTextBoxColumn 盘点明细ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 盘点批ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商;
        private System.Windows.Forms.DataGridViewTextBoxColumn 库存数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 盘点数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 差异数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 操作员;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 副单位比率;
        private System.Windows.Forms.DataGridViewTextBoxColumn 修改标志;

        /// <summary>
        /// Defaults are set before InitializeComponent, and a caller can still change _WindowState
        /// and _oPanDianID afterwards, since both are only read in Load.
        /// </summary>
        public Frm_分批盘点()
        {
            _WindowState = Program._State_A;
            _oPanDianID = "";
            _cColorOne = Color.FromArgb(224, 224, 224);
            _cColorTwo = Color.FromArgb(224, 224, 224);
            _cColorThree = Color.FromArgb(224, 224, 224);
            _cColorFour = Color.FromArgb(224, 224, 224);
            _cColorPro = Color.FromArgb(255, 192, 255);
            InitializeComponent();
        }


        #region 1.窗口载入

        private void Frm_CheckLib_Edit_Load(object sender, EventArgs e)
        {
            // A new count is saved at once so it has a 盘点ID that batches can refer to; Add hands
            // the new key back through the ref argument, e.g. i becomes 57 and is copied into
            // 盘点ID.
            if (_WindowState == Program._State_A)
            {
                _oPanDian = new Parameters.o_PanDian();
                _oPanDian.开始日期 = DateTime.Now;
                _oPanDian.盘点结束 = 0;
                int i = 0;
                if (Parameters.biz_PanDian.Add(_oPanDian, ref i))
                {
                    _oPanDian.盘点ID = i;
                    // Tests this count's busy mark; if another user already holds it, loading stops
                    // and the tabs stay empty.
                    if (Parameters.My_System.忙状态控制.TestBusy_票(Parameters.My_System.BusyState_功能.盘点, _oPanDian.盘点ID))
                    {
                        MessageBox.Show("该盘点单正在被其他用户使用");
                        return;
                    }
                }
                else
                {
                    // When saving fails the form stays open, but no tabs are built.
                    MessageBox.Show("对不起请重新进入该页面", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);   
                    return;
                }
               
            }
            else if (_WindowState == Program._State_Show)
            {
                // An unknown ID yields null and stops loading, leaving the tabs empty.
                _oPanDian = Parameters.biz_PanDian.Query_oByID(_oPanDianID);
                if (_oPanDian == null)
                {
                    MessageBox.Show("对不起请重新进入该页面", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                    return;
                }
            }

            // Stock quantities are hidden in both grids only when the global setting is exactly
            // "是"; any other value, empty included, shows them.
            dgv_Main.Columns["库存数量"].Visible = Frame.global_Set.str_不显示数量 != "是";
            dgv_Detail.Columns["全部库存数量"].Visible = Frame.global_Set.str_不显示数量 != "是";
            this.Init_初始化显示窗口各分页();
        }

        private void Init_初始化显示窗口各分页()
        {
            _cColorOne = lb_ColorFirst.BackColor;
            _cColorTwo = lb_ColorSecond.BackColor;
            _cColorThree = lb_ColorThird.BackColor;
            _cColorFour = lb_ColorFourth.BackColor;
            // Clearing first leaves only the tabs built below: the warehouses in ID order, then
            // the summary tab, then the full-detail tab.
            tab_Libs.Tabs.Clear();
            Image thumbnail = null;
            // Turned off so the grids show only their designer-defined columns, which the code
            // addresses by name.
            dgv_Main.AutoGenerateColumns = dgv_PiInf.AutoGenerateColumns = dgv_Detail.AutoGenerateColumns = false;

            // The filter starts as an always-true clause so optional conditions can be appended;
            // e.g. LimitLibID 3 gives "1=1 and 仓库ID=3 order by 仓库ID".
            string sql = "1=1";
            // Users limited to one warehouse only get that warehouse's tab.
            if (Frame.global_Set.LimitLibID > 0)
            {
                sql = sql + " and 仓库ID=" + Frame.global_Set.LimitLibID.ToString();
            }
            sql = sql + " order by 仓库ID";
            Parameters.os_Lib lib = Parameters.biz_Lib.Query_osByCond(sql);
            System.Drawing.Image.GetThumbnailImageAbort callback = new System.Drawing.Image.GetThumbnailImageAbort(ThumbnailCallback);
            // With no warehouses returned, only the summary and full-detail tabs are added.
            if (lib != null && lib.objs != null && lib.objs.Length > 0)
            {   
                // The loop variable hides the _oLib field, so the field is left alone here; it is
                // set after all tabs exist.
                foreach (Parameters.o_Lib _oLib in lib.objs)
                {
                    DevComponents.DotNetBar.TabItem tabItem = new DevComponents.DotNetBar.TabItem();
                    tabItem.Text = "仓库盘点 - " + _oLib.仓库名称.ToString();
                    // The tab Name holds the warehouse name, which tab_Libs_SelectedTabChanged and
                    // the lookup below use to find the warehouse again.
                    tabItem.Name = _oLib.仓库名称;
                    // The icon is a resource keyed by the warehouse ID; a warehouse without such a
                    // resource gets a tab with no image.
                    thumbnail = (Image)Properties.Resources.ResourceManager.GetObject(_oLib.仓库ID.ToString());

                    if (thumbnail != null)
                    {
                        tabItem.Image = thumbnail.GetThumbnailImage(30, 30, callback, IntPtr.Zero);
                    }
                    tab_Libs.Tabs.Add(tabItem);
                }
            }

            // The refresh button is moved into the summary page's panel and raised above its other
            // controls so it appears on that page.
            btn_刷新各仓库汇总.Parent = tabControlPanel2;
            btn_刷新各仓库汇总.BringToFront();

            DevComponents.DotNetBar.TabItem tab汇总 = new DevComponents.DotNetBar.TabItem();
            tab汇总.Text = "全部仓库盘点";
            // tab_Libs_SelectedTabChanged compares against this fixed name to tell the summary tab
            // apart from warehouse tabs.
            tab汇总.Name = "tab_汇总";
            thumbnail = (Image)Properties.Resources.ResourceManager.GetObject("img_盘点");
            if (thumbnail != null)
            {
                tab汇总.Image = thumbnail.GetThumbnailImage(30, 30, callback, IntPtr.Zero);
            }
            tab汇总.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.LemonLime;
            tab_Libs.Tabs.Add(tab汇总);
            // The summary progress is filled in as soon as its tab exists, so it is ready before
            // the user opens it.
            Refresh_汇总页各仓库盘点进度条();

            DevComponents.DotNetBar.TabItem tab明细 = new DevComponents.DotNetBar.TabItem();
            tab明细.Text = "全部库存明细";
            // Like the summary tab, this fixed name is what tab_Libs_SelectedTabChanged checks for
            // the full-detail page.
            tab明细.Name = "tab_全部库存明细";
            thumbnail = (Image)Properties.Resources.ResourceManager.GetObject("img_盘点");
            if (thumbnail != null)
            {
                tab明细.Image = thumbnail.GetThumbnailImage(30, 30, callback, IntPtr.Zero);
            }
            tab明细.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.LemonLime;
            tab_Libs.Tabs.Add(tab明细);

            // Apostrophes in the name are doubled so it stays one SQL string literal; e.g. A'B
            // becomes 'A''B'.
            _oLib = Parameters.biz_Lib.Query_oByCond("名称='" + tab_Libs.SelectedTab.Name.Replace("'", "''") + "'");
            Refresh_库存明细();
        }
        #endregion

        private void Frm_CheckLib_Edit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Moving focus to the save button takes it off the grids, so a cell still being edited
            // is ended before ModifyPanDianInf writes the count's details.
            btn_保存盘点表.Focus();
            ModifyPanDianInf();
            // Only a count created by this form is cleaned up: if no batch row refers to its 盘点ID,
            // the record is deleted so no empty count remains.
            if (_WindowState == Program._State_A)
            {
                Parameters.os_PanDianPi pis = Get_os_PanDianPi(" where 盘点ID=" + _oPanDian.盘点ID);
                if (pis == null || pis.objs == null || pis.objs.Length < 1)
                {
                    int id = _oPanDian.盘点ID;

                    if (!Parameters.biz_PanDian.Delete(id.ToString()))
                    {
                        MessageBox.Show("删除空盘点单失败");
                    }
                    // Cleared so _oPanDianA no longer returns the deleted count.
                    _oPanDian = null;
                }
            }
        }

        private void tab_Libs_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            // The special tabs belong to no warehouse, so _oLib is cleared and the matching page
            // is shown without setting up the count bar.
            if (tab_Libs.SelectedTab.Name == "tab_汇总")
            {
                _oLib = null;
                tabC_Main.SelectedTab = tabItem_汇总;
                return;
            }
            if (tab_Libs.SelectedTab.Name == "tab_全部库存明细")
            {
                _oLib = null;
                tabC_Main.SelectedTab = tabItem_全部库存明细;
                return;
            }
            // Any other tab is a warehouse tab named after its warehouse; InitCountBar runs only
            // after _oLib holds the newly selected warehouse.
            _oLib = Parameters.biz_Lib.Query_oByCond("名称='" + tab_Libs.SelectedTab.Name.Replace("'", "''") + "'");
            tabC_Main.SelectedTab = tabItem_仓库;
            InitCountBar();
        }
    }

}
