using System;
using System.Windows.Forms;
using Frame;
namespace MainSpace
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class MainForm : DevComponents.DotNetBar.Office2007Form, Frame.IInterAction
    {
        #region 实体方法
        /// <summary>
        /// 加载事件
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            #region 加载数据库类型
            if (global_Set.is_仓库软件)
            {
                panel_TabBg.BackgroundImage = Resource.Background;
            }
            #endregion
            #region 加载数据库信息
            //加载数据库信息.
            if (global_Set.isAccessDatabase)
            {
                labelItem_数据库.Text = "数据库类型：<font color='red'>Access</font>";
                if (global_Set.en_版本名称 == en_软件版本.单机版)
                {
                    btn_资金.Image = Resource.按钮5_bmp;
                }
            }
            else
            {
                labelItem_数据库.Text = "数据库类型：<font color='red'>" + Frame.Database.base_db.dbFunction.conMsg.str_实例名或端口号 + "</font>";
                if ((Frame.Database.base_db.dbFunction.DbConnect1.State == System.Data.ConnectionState.Open))
                {
                    labelItem_数据库.Text = "数据库类型：<font color='red'>" + Frame.Database.base_db.dbFunction.conMsg.sServerName + "</font>";
                }
                else
                {
                    if (Frame.Database.base_db.dbFunction.conMsg.str_实例名或端口号.Length <= 0)
                    {
                        labelItem_数据库.Text = "数据库类型：<font color='red'>" + Frame.Database.base_db.dbFunction.conMsg.sServerName + "</font>";
                    }
                }
            }
            #endregion
            #region 界面图标
            if (global_Set.is_仓库软件)
            {
                this.Icon = new System.Drawing.Icon(global_Set.AppStartPath + @"\store.ico");
            }
            #endregion
			#region 加载用户个数
            int P = 私有变量.get用户个数();	//用户随机个数.
            //显示操作员。
			labelItem_操作员.Text = "操作员：" + 私有变量.get操作员名称();
            if (P > 0)
            {
                Parameters.o_Lib DLib = (Parameters.o_Lib)私有变量.get用户库(P.ToString());
            }
			#endregion
			#region IP定位
            if (global_Set.str_IP获取方式 == Type_IP获取方式.通过注册表获取.ToString())
			{
				labelItem_数据库.Text = "数据库类型：<font color='red'>" + global_Set.str_服务器IP + "</font>";
			}
			#endregion
            #region 按钮图片
            btn_应付.Image = Resource.按钮2_bmp;
            btn_应收.Image = Resource.按钮3_bmp;
            #endregion
            //设置功能按钮.
            global_Set.IInteraction = this;
            global_Set.Ctrl_现金 = btn_资金;
            global_Set.Ctrl_库存 = btn_库存;
            global_Set.Ctrl_应付 = btn_应付;
            global_Set.Ctrl_应收 = btn_应收;
            #region 页面权限.
            FrmButtons = new Frm_AllButtons(FrmAbout, FrmReg);		//也可在此构建窗体。
            if (私有变量.get当前用户() != null)
            {
                global_Set.IsHave_表格工具使用权 = 权限管理.f_是否有权限(私有变量.get当前用户(), "ref_编辑表格格式", "用户表格工具的显示权限");
            }
            Reload_整个界面(私有变量.get界面权限());
            #endregion
            #region 页面日期.
            labelItem_日期.Text = DateTime.Now.ToString("yyyy年MM月dd日");
            tim_TestDog.Enabled = true;
            tim_TestDog.Interval = 1200000;		//二十分钟执行一次。
            #endregion
        }
        #region 主菜单
        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void MenuItem_Close_Click(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                if (this.ActiveMdiChild.Name == "close") { this.ActiveMdiChild.Close(); }
            }
        }
        #endregion
		/// <summary>
		/// 设置菜单项。
		/// </summary>
		private void FormatMenu(ToolStripMenuItem menus)
		{
			for (int i = 0; i < menus.DropDownItems.Count; i++)
			{
				ToolStripMenuItem menu = null;
				if (menus.DropDownItems[i].GetType() == typeof(ToolStripMenuItem))
				{
					menu = (ToolStripMenuItem)menus.DropDownItems[i];
				}
				if (menu != null && menu.DropDownItems.Count > 0)
				{
					int separatorCount = 0;
					for (int j = 0; j < menu.DropDownItems.Count; j++)
					{
						if (menu.DropDownItems[j].GetType() == typeof(ToolStripSeparator))
						{
							separatorCount++;
						}
					}
					if (menu.DropDownItems.Count == separatorCount)
					{
						menus.DropDownItems.RemoveAt(i);
						i = -1;
						continue;
					}
				}
				if (i == (menus.DropDownItems.Count - 1))
				{
					if (menus.DropDownItems[i].GetType() == typeof(ToolStripSeparator))
					{
						menus.DropDownItems.RemoveAt(i);
						i = -1;
						continue;
					}
				}
				else if (menus.DropDownItems[i].GetType() == typeof(ToolStripSeparator) && menus.DropDownItems[i + 1].GetType() == typeof(ToolStripSeparator))
				{
					menus.DropDownItems.RemoveAt(i);
					i = -1;
					continue;
				}
				if (menu != null && menu.DropDownItems.Count > 0)
				{
					this.FormatMenu(menu);
				}
			}
		}

        #endregion
    }
}
