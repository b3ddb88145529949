/*
 * Loads the current-stock query form: on load it sets the filter defaults, reads the operator's
 * rights and removes grid columns the edition, settings and rights do not allow. It then builds
 * one tab per warehouse and loads the data. The rights are stored in fields before the column
 * removal and before InitLibItems, which reads the full-warehouse right. GetHaving builds the
 * HAVING clause that filters the summary query by stock quantity.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Parameters;
using RightManage;
using DevComponents.DotNetBar.Controls;
using System.Drawing.Drawing2D;
using Frame;
using Common;
using Finance;

namespace Query
{
    public partial class FrmQ_NowLib : FrmBaseFrame
    {
        public FrmQ_NowLib()
        {
            // InitializeComponent runs only outside design mode, so the grids and tabs used by
            // Load exist only at run time.
            if (!base.DesignMode)
            {
                this.InitializeComponent();
            }
        }

        private void FrmQ_NowLib_Load(object sender, EventArgs e)
        {
            this.dgv_汇总.Dock = DockStyle.Fill;
            this.cb_库存数量过滤.SelectedIndex = 0;
            this.cb_数量显示类型.SelectedIndex = 0;
            this.cb_商品停用.SelectedIndex = 0;
            this.tree_Goods.Refresh_Tree();
            this._IsHave_进价利润查看权 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "进价利润查看");
            this._ISHave_全仓库查询权 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "全仓库查询");
            // For any version name other than "Cloud", the NC columns are dropped from both the
            // detail and summary grids.
            if (NC版本名称 != "Cloud")
            {
                this.dgv_明细.Columns.Remove("NC号");
                this.dgv_明细.Columns.Remove("NC单号");
                this.dgv_汇总.Columns.Remove("NC编码");
                this.dgv_汇总.Columns.Remove("NC名称");
            }
            if (!is_启用序列号)
            {
                this.dgv_明细.Columns.Remove("序列号");
            }
            // Without the purchase-price/profit right, the cost, profit and amount columns are
            // removed from all four grids.
            if (!this._IsHave_进价利润查看权)
            {
                this.dgv_明细.Columns.Remove("进价成本");
                this.dgv_明细.Columns.Remove("利润");
                this.dgv_汇总.Columns.Remove("金额");
                this.dgv_汇总.Columns.Remove("进价");
                this.dgv_积压商品.Columns.Remove("进价成本");
                this.dgv_积压商品.Columns.Remove("成本金额");
                this.dgv_分组统计.Columns.Remove("颜色尺码总金额");
            }
            if (!global_Set.is_显示虚拟库存)
            {
                this.dgv_汇总.Columns.Remove("虚拟库存");
            }
            // 检查成本核算方式
            if (global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString())
            {
                // The Contains check is needed because the rights check above may already have
                // removed 金额, and removing a missing column name throws ArgumentException.
                if (this.dgv_汇总.Columns.Contains("金额"))
                {
                    this.dgv_汇总.Columns.Remove("金额");
                }
            }
            if (Frame.global_Set.en_版本名称 == en_软件版本.标准版)
            {
                this.btn_显示图片.Visible = false;
            }
            this.InitLibItems();
            this.RefreshData();
            this.Query_汇总.refresh_Dgv所有列();
            this.Query_明细.refresh_Dgv所有列();
            this.btn_序列号.Enabled = true;
        }

        private void InitLibItems()
        {
            //添加仓库级别的tab选项
            os_Lib oo = null;
            // " 1=1" is a neutral condition, so restrictions can be appended with " and"; for
            // example, LimitLibID 3 gives " 1=1 and 库号=3".
            string strgroup = " 1=1";
            if (!this._ISHave_全仓库查询权)
            {
                if (global_Set.LimitLibID != 0)
                {
                    if (global_Set.LimitLibID != 0)
                    {
                        strgroup = string.Concat(strgroup, " and 库号=", global_Set.LimitLibID.ToString());
                    }
                }
            }
            Image.GetThumbnailImageAbort callback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
            // The "全部" tab, with a null Tag, is added only when no warehouse restriction was
            // appended.
            if (strgroup == " 1=1")
            {
                DevComponents.DotNetBar.TabItem tabI_All = new DevComponents.DotNetBar.TabItem();
                tabI_All.Text = "全部";
                tabI_All.Tag = null;
                tabS_Libs.Tabs.Add(tabI_All);
                Image allImage = CommonBiz.GetImageResource("M27M28M29(141-165)");
                if (allImage != null)
                {
                    // Tab images are scaled to 30x30 thumbnails; the callback returns false, so
                    // thumbnail generation is never aborted.
                    tabI_All.Image = allImage.GetThumbnailImage(30, 30, callback, System.IntPtr.Zero);
                }
            }
            strgroup = strgroup + " order by 库号";

            oo = biz_Lib.Query_osByCond(strgroup);

            if (oo == null)
                return;
            // With no result or no rows the method returns early, leaving only the "全部" tab (if it
            // was added) and the warehouse combo untouched.
            if (oo.objs == null || oo.objs.Length < 1)
                return;

            o_Lib[] os_Libs = oo.objs;

            for (int i = 0; i < os_Libs.Length; i++)
            {
                object oj = os_Libs[i];
                o_Lib o = (o_Lib)oj;
                DevComponents.DotNetBar.TabItem tabI_Libs = new DevComponents.DotNetBar.TabItem();
                Image image = CommonBiz.GetImageResource(o.图片编号);
                if (image != null)
                {
                    tabI_Libs.Image = image.GetThumbnailImage(30, 30, callback, System.IntPtr.Zero);
                }

                tabI_Libs.Text = o.仓库名称;
                // The warehouse object is kept in Tag; the "全部" tab is told apart by its null Tag.
                tabI_Libs.Tag = o;
                tabS_Libs.Tabs.Add(tabI_Libs);
            }
            if (strgroup != " 1=1")
            {
                this.cb_仓库.SelectedValue = global_Set.LimitLibID;
                this.cb_仓库.Visible = false;
            }
            else
            {
                this.cb_仓库.Visible = true;
            }
        }

        /// <summary>
        /// GetThumbnailImage requires an abort delegate; this one always returns false.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return false;
        }

        /// <summary>
        /// 查询汇总时附加 库存数量过滤和数量 这两个参数对查询汇总数据进行过滤
        /// </summary>
        /// <returns></returns>
        private string GetHaving()
        {
            string NumFilter = "";
            // Detail queries take no HAVING clause, so an empty string is returned.
            if (this.radio_明细查询.Checked)
            {
                return NumFilter;
            }
            NumFilter = " HAVING " + this.Query_汇总.getHaving();
            if (this.txt_数量.Text.Trim() != "")
            {
                // For example, the operator ">" and the quantity "5" append " and SUM(库存数量)>5"; a
                // non-numeric quantity makes Convert.ToDecimal throw FormatException.
                NumFilter += " and SUM(库存数量)" + this.cb_库存数量过滤.Text + Convert.ToDecimal(this.txt_数量.Text.Trim());
            }
            return NumFilter;
        }
    }
}
