/*
 * Handles UI events for the finance record form. The search events of both query controls reload
 * the form's data through RefreshData, and the intro label is kept centred in tabControlPanel5.
 * Centring is redone when the form is resized and when the intro tab is selected. The file also
 * releases the designer's components when the form is disposed.
 */
using Frame;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Finance
{
    /// <summary>
    /// 财务的登记表
    /// </summary>
    public partial class Frm_FinanceRecord : FrmBaseFrame
    {
        /// <summary>
        /// 触发筛选事件
        /// </summary>
        private void Query_资产查询_MagicQuery查询事件()
        {
            RefreshData();
        }

        /// <summary>
        /// 触发筛选事件
        /// </summary>
        private void Query_经营查询_MagicQuery查询事件()
        {
            RefreshData();
        }

        /// <summary>
        /// 当窗体大小变化时候，同时控制lb的位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_FinanceRecord_SizeChanged(object sender, EventArgs e)
        {
            set简介位于中心();
        }

        private void set简介位于中心()
        {
            int x,y;
            // Free space is panel size minus label size, and half of it is the centring offset.
            // For example, a 400-wide panel and a 100-wide label give x = 300, so the label sits
            // at 150. A label larger than the panel gives a negative offset.
            x = tabControlPanel5.Width - lb_简介.Width;
            y = tabControlPanel5.Height - lb_简介.Height;
            lb_简介.Location = new Point(x / 2, y / 2);
        }

        /// <summary>
        /// 点击到该页时，也要调整位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_Main_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            // Only switching to the intro tab re-centres the label.
            if(this.tabControl_Main.SelectedTab == this.tabItem_介绍)
            {
                set简介位于中心();
            }
        }

        #region 自动生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal. base.Dispose runs in
            // every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
