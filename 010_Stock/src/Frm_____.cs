/*
 * A WinForms window for running a simple stock count across warehouses. On load it reads the
 * operator's review right, refreshes the goods tree, creates a new count (Add) or loads a stored
 * one (Edit), then builds one tab per warehouse and makes sure each has an unsaved count batch.
 * The selected tab decides _oCurrentLib and _oCurrentPanDianPi, and IsInitOk is set only when a
 * tab is selected. Shown closes the window if that flag is false. Switching tabs, toggling the
 * difference filter and closing all call Save_盘点商品列表 before anything else changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Frame;
using DevComponents.DotNetBar;
using Parameters;
using Common;

namespace Stock
{
    public partial class Frm_简易盘点 : FrmBaseFrame
    {
        public Frm_简易盘点()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read-only access to the current count; it stays null until Load runs, or if set_当前盘点
        /// failed.
        /// </summary>
        public o_PanDian _oPanDianA
        {
            get { return _oCurrentPanDian; }
        }

        #region 定义界面级的变量

        /// <summary>
        /// 单据的界面状态（新增与浏览）
        /// </summary>
        public string _WindowState = "Add";

        /// <summary>
        /// 盘点ID号
        /// </summary>
        public string _oPanDianID = "";

        /// <summary>
        /// 区分批号（1为区分，0为不区分）
        /// </summary>
        public int _区分批号;

        /// <summary>
        /// 区分供应商（1为区分，0为不区分）
        /// </summary>
        public int _区分供应商;

        private o_Lib _oCurrentLib; // 参与盘点的当前仓库.
        private o_PanDian _oCurrentPanDian; // 当前的盘点.
        private o_PanDianPi _oCurrentPanDianPi; // 当前的盘点批.

        /// <summary>
        /// Shown closes the window while this is false, and tab changes are ignored until it is
        /// true.
        /// </summary>
        private bool IsInitOk = false; // 界面是否初始化完成.
        private bool _IsHave_单据审核权 = false; //是否拥有单据审核的权限.

        #endregion

        #region 界面事件 Frm_简易盘点_Load()

        /// <summary>
        /// set_当前盘点 must run before Init_盘点批商品仓库数据, because the tab loop creates batches only when
        /// _oCurrentPanDian is not null.
        /// </summary>
        private void Frm_简易盘点_Load(object sender, EventArgs e)
        {
            // 1.获取单据审核的权限.
            this._IsHave_单据审核权 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "单据审核");

            // 2.刷新商品树.
            this.tree_Goods.Refresh_Tree();

            // 3.设置当前盘点.
            _oCurrentPanDian = this.set_当前盘点();

            // 4.初始化界面数据.
            this.Init_盘点批商品仓库数据();

            // No tab is selected when the warehouse query returned nothing, so no tab was added.
            if (tab_Libs.SelectedTab != null)
            {
                // 5.获取当前选择的仓库.
                _oCurrentLib = biz_Lib.Query_oByCond("ID = " + tab_Libs.SelectedTab.Tag.ToString());

                // 6.设置当前盘点批.
                _oCurrentPanDianPi = set_当前盘点批(_oCurrentPanDian.盘点ID, _oCurrentLib.仓库ID);

                // 7.区分供应商或批号时不使用盘点机导入.
                if (this._区分供应商 == 1 || this._区分批号 == 1)
                {
                    // The import button is hidden when either flag is 1.
                    this.btn_盘点机导入.Visible = false;
                }

                // 8.是否初始化成功标志.
                this.IsInitOk = true;
            }
            else
            {
                // IsInitOk stays false here, so Shown closes the window right after the message.
                this.ControlBox = false;

                this.panel_Top.Enabled = true;

                MessageBox.Show("当前用户没有可盘点的仓库!");
            }
        }

        #endregion

        #region 界面事件  Frm_简易盘点_Shown

        private void Frm_简易盘点_Shown(object sender, EventArgs e)
        {
            // 1.初始化未完成时关闭界面.
            if (this.IsInitOk == false)
            {
                this.Close();
                return;
            }

            // The form flag sets this first. In the block below, the stored count's own flags can
            // hide the column again; for example, form flag 1 with stored flag 0 leaves it hidden.
            this.dgv_Main.Columns["批号"].Visible = this._区分批号 == 1;

            // 3.绑定列表.
            this.Refresh_盘点商品列表();

            // 4.设置界面状态.
            this.set_简易盘点批状态();

            // This runs after set_简易盘点批状态, which may have enabled the button, so the permission
            // check wins.
            if (!this._IsHave_单据审核权)
            {
                this.btn_修正库存.Enabled = false;
            }

            // 5.盘点列表的区分批号与区分供应商.
            if (this._oCurrentPanDian != null)
            {
                if (this._oCurrentPanDian.区分批号 == 0)
                {
                    this.dgv_Main.Columns["批号"].Visible = false;
                }
                if (this._oCurrentPanDian.区分供应商 == 0)
                {
                    this.dgv_Main.Columns["供应商"].Visible = false;
                }
            }
        }

        #endregion

        #region 私有方法  设置当前盘点 set_当前盘点()

        /// <summary>
        /// 设置当前盘点
        /// 分新单跟已保存两种情况
        /// </summary>
        /// <returns></returns>
        private o_PanDian set_当前盘点()
        {
            // Any _WindowState other than "Add" or "Edit" falls through and returns null.
            o_PanDian oPanDian = null;

            // 新单.
            if (this._WindowState == "Add")
            {
                oPanDian = new o_PanDian();

                oPanDian.开始日期 = Biz_Common.CurrentDate();
                oPanDian.盘点结束 = 0;
                oPanDian.备注 = "简易盘点";

                oPanDian.区分供应商 = this._区分供应商;

                oPanDian.区分批号 = this._区分批号;

                int row = 0;

                // On success, Add returns the new record's ID through row, which becomes 盘点ID.
                if (biz_PanDian.Add(oPanDian, ref row) == false)
                {
                    MessageBox.Show("新增盘点单失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                oPanDian.盘点ID = row;

                // The count is tested busy for the counting function; if another user already
                // holds it, the new count is abandoned and null is returned.
                if (Parameters.My_System.忙状态控制.TestBusy_票(Parameters.My_System.BusyState_功能.盘点功能, oPanDian.盘点ID) == true)
                {
                    MessageBox.Show("数据正在由他人修改!");
                    return null;
                }
            }
            else if (this._WindowState == "Edit")
            {
                // Edit mode loads the count by the _oPanDianID string passed in by the caller.
                oPanDian = biz_PanDian.Query_oByID(this._oPanDianID);

                if (oPanDian == null)
                {
                    MessageBox.Show("未找到盘点单数据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
            }

            return oPanDian;
        }

        #endregion

        #region // 设置当前盘点批  set_当前盘点批()

        /// <summary>
        /// 设置当前盘点批，不存在未保存的盘点批时新建
        /// </summary>
        /// <returns></returns>
        private o_PanDianPi set_当前盘点批(int ID_盘点, int ID_仓库)
        {
            o_PanDianPi _oPanDianPi = null;
            string sqlcmd = "";

            // An unsaved batch for this count and warehouse is reused, so reopening does not add
            // duplicates; count 12 and warehouse 3 give " where ID_盘点 = 12 and ID_仓库 = 3 and 已保存 =
            // 0".
            sqlcmd = " where ID_盘点 = " + ID_盘点.ToString()
                   + " and ID_仓库 = " + ID_仓库.ToString()
                   + " and 已保存 = 0";

            _oPanDianPi = Get_盘点批(sqlcmd);

            if (_oPanDianPi != null)
            {
                return _oPanDianPi;
            }

            _oPanDianPi = new o_PanDianPi();

            _oPanDianPi.仓库ID = ID_仓库;
            _oPanDianPi.盘点ID = ID_盘点;
            _oPanDianPi.批名称 = "简易盘点";
            _oPanDianPi.盘点人员 = Frame.global_Set.sNowOperatorName;
            _oPanDianPi.开始时间 = Biz_Common.CurrentDate();

            // An empty string means success; any other text is shown as the failure reason, and
            // null is returned.
            string errMsg = Parameters.KuCun.盘点.New_简易盘点批(_oPanDianPi, this._区分供应商, this._区分批号, true);

            if (errMsg != "")
            {
                MessageBox.Show("盘点批初始化失败:" + errMsg);
                return null;
            }

            // Only the create path sets the field; callers also assign the return value. During
            // the tab loop this leaves the last created batch in the field until Load assigns the
            // batch for the selected warehouse.
            this._oCurrentPanDianPi = _oPanDianPi;
            return _oPanDianPi;
        }

        #endregion

        #region // 更新盘点批的相关数据  Init_盘点批商品仓库数据()

        /// <summary>
        /// 更新盘点批的相关数据
        /// </summary>
        private void Init_盘点批商品仓库数据()
        {
            string sqlWhere = "";
            os_Lib oLibs = null;

            // Tabs are cleared so repeated calls do not duplicate warehouses.
            this.tab_Libs.Tabs.Clear();

            dgv_Main.AutoGenerateColumns = false;

            // "1 = 1" lets each later condition start with " and".
            sqlWhere = "1 = 1";

            // A positive LimitLibID restricts the list to that single warehouse.
            if (Frame.global_Set.LimitLibID > 0)
            {
                sqlWhere = sqlWhere + " and ID_仓库 = " + Frame.global_Set.LimitLibID.ToString();
            }

            sqlWhere = sqlWhere + " order by 仓位代码 desc";

            oLibs = biz_Lib.Query_osByCond(sqlWhere);

            System.Drawing.Image.GetThumbnailImageAbort myCallBack = new System.Drawing.Image.GetThumbnailImageAbort(ThumbnailCallback);

            if (oLibs == null || oLibs.objs == null)
            {
                return;
            }

            if (oLibs.objs.Length > 0)
            {
                o_Lib[] olibs = oLibs.objs;

                for (int p = 0; p < olibs.Length; p++)
                {
                    o_Lib oLib = olibs[p];

                    // 1.加载选项卡.
                    DevComponents.DotNetBar.TabItem tabPage = new DevComponents.DotNetBar.TabItem(); // 定义选项卡.

                    tabPage.Text = " " + oLib.仓库名称;
                    tabPage.Name = oLib.仓库名称;
                    // Load and the tab change handler read this 仓库ID back.
                    tabPage.Tag = oLib.仓库ID;

                    // Warehouses keep only a picture number, no picture of their own.
                    System.Drawing.Image tabPageIcon = null;

                    if (tabPageIcon != null)
                    {
                        tabPage.Image = tabPageIcon.GetThumbnailImage(30, 30, myCallBack, IntPtr.Zero);
                    }

                    this.tab_Libs.Tabs.Add(tabPage);

                    // 2.设置盘点批.
                    if (this._oCurrentPanDian != null)
                    {
                        // A batch is ensured for every listed warehouse, not only the selected
                        // one; the returned batch is discarded.
                        this.set_当前盘点批(_oCurrentPanDian.盘点ID, oLib.仓库ID);
                    }
                }
            }
        }

        /// <summary>
        /// Returning false tells GetThumbnailImage never to abort.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return false;
        }

        #endregion

        #region 公共方法 设置盘点批的界面状态 set_简易盘点批状态()

        /// <summary>
        /// 设置盘点批的界面状态
        /// </summary>
        public void set_简易盘点批状态()
        {
            // When 盘点进度 equals 4, the count column is greyed and read-only, the difference filter
            // is forced on and correction is disabled. Otherwise the column is editable and
            // correction is enabled only if the grid has rows. Changing Checked raises
            // chk_只显示差异行_CheckedChanged, which saves and rebinds.
            if (this._oCurrentPanDianPi.盘点进度 == 4)
            {
                dgv_Main.Columns["盘点数量"].DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
                this.dgv_Main.Columns["盘点数量"].ReadOnly = true;
                this.chk_只显示差异行.Checked = true;
                this.btn_修正库存.Enabled = false;
            }
            else
            {
                dgv_Main.Columns["盘点数量"].DefaultCellStyle.BackColor = Color.White;
                this.dgv_Main.Columns["盘点数量"].ReadOnly = false;
                this.chk_只显示差异行.Checked = false;
                this.btn_修正库存.Enabled = this.dgv_Main.Rows.Count > 0;
            }
        }

        #endregion

        #region 界面事件  tab_Libs_SelectedTabChanged()

        /// <summary>
        /// The save runs before _oCurrentLib and _oCurrentPanDianPi are replaced, so it still
        /// refers to the previous tab's warehouse and batch.
        /// </summary>
        private void tab_Libs_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            if (this.IsInitOk == true)
            {
                // 1.保存数据.
                this.Save_盘点商品列表(null);

                // 2.获取当前选择的仓库.
                this._oCurrentLib = biz_Lib.Query_oByCond("ID = " + this.tab_Libs.SelectedTab.Tag.ToString());

                // 3.设置当前盘点批.
                this._oCurrentPanDianPi = set_当前盘点批(_oCurrentPanDian.盘点ID, _oCurrentLib.仓库ID);


                // 4.刷新列表.
                this.Refresh_盘点商品列表();

                this.set_简易盘点批状态();
            }
        }

        #endregion
        
        #region 界面事件   Frm_简易盘点_FormClosed()

        /// <summary>
        /// Grid contents are saved on every close, including the close that Shown triggers when
        /// initialization failed.
        /// </summary>
        private void Frm_简易盘点_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 1.保存列表中的数据.
            this.Save_盘点商品列表(null);

            if (this.FindForm() != null)
            {
                this.FindForm().Visible = false;
            }
        }
        #endregion

        #region 界面事件  chk_只显示差异行_CheckedChanged()

        /// <summary>
        /// Saving first keeps edits from being lost when the grid is rebound with the new filter.
        /// </summary>
        private void chk_只显示差异行_CheckedChanged(object sender, EventArgs e)
        {
            // 1.先保存列表中的数据.
            this.Save_盘点商品列表(null);

            // 2.开始绑定.
            this.Refresh_盘点商品列表();

            // The warehouse label and progress display are hidden while only difference rows are
            // shown.
            this.lb_当前仓库名称.Visible
= this.progressBar_盘点进度.Visible
= this.lb_进度条百分比.Visible
= !this.chk_只显示差异行.Checked;
        }
        #endregion
    }
}
