/*
 * Shows a menu of related functions when a button is right-clicked, and places a caption label
 * beside it. rightClick reads the button's permission ID from its name and looks up that
 * permission's related IDs through getRightByID, which queries the database. It then gets a menu
 * from createMenu, positions it in screen coordinates and the label in parent coordinates, and
 * shows both. Built menus are cached per permission ID. Each item is checked when the current
 * operator holds that permission. Closing the menu hides the label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;
using RightManage;
using Parameters;

namespace MainSpace
{
	public partial class MainForm : DevComponents.DotNetBar.Office2007Form, IInterAction
	{

		/// <summary>
		/// 指向左右键菜单
		/// </summary>
		/// <param name="btn1"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		private bool rightClick(MyButton btn1, EventArgs e)
		{
			ContextMenuStrip contextMenuStrip1; //右键菜单项
			
			System.Drawing.Point point1; //大按钮的屏幕坐标
			System.Drawing.Point point2; //大按钮的位置
			System.Drawing.Point point3; //父容器相对屏幕的偏移
			System.Drawing.Point point4; //小按钮右上角的屏幕坐标
			System.Drawing.Point point5; //菜单的显示坐标
			
			string str权限ID; //该按钮的权限ID 26_7
			string str关联ID; //该按钮的关联功能id 1,2,3,4，可以获取具体的关联过的功能menu，如果没有关联过，权限对象.关联ID = ""
			MouseEventArgs m1; //鼠标事件
			
			System.Drawing.Point point; //关联功能标签的坐标
			int int1; //标签加菜单的右边界
			int int2; //标签加菜单的下边界
			int int3; //父容器的宽度
			int int4; //父容器的高度
			
			// False means the event is left unhandled; every path past the mouse-event checks
			// returns true, even when no menu is shown.
			if (e == null)
			{
				return false;
			}
			if (e.GetType() != typeof(MouseEventArgs))
			{
				return false;
			}
			m1 = (MouseEventArgs)e;
			// A click with another button still continues when the button has focus.
			if (m1.Button != MouseButtons.Right) //判断是否右键点击
			{
				if (!btn1.Focused)
				{
					return false;
				}
			}
			
			// An empty ID or an empty related list ends the method quietly, but still counts as
			// handled.
			str权限ID = this.get权限ID(btn1);
			if (str权限ID == null || str权限ID.Length == 0)
			{
				return true;
			}
			str关联ID = this.get关联ID(str权限ID);
			if (str关联ID == null || str关联ID.Length == 0)
			{
				return true;
			}
			
			point1 = btn1.PointToScreen(new Point(0, 0)); //获取大按钮的坐标
			point2 = btn1.Location;
			// Gives the parent's screen offset: a button at screen (300,200) and location (20,10)
			// gives (280,190).
			point3 = new Point(point1.X - point2.X, point1.Y - point2.Y);
			point4 = btn1.lb_roule.PointToScreen(new Point(0, 0)); //获取小按钮的坐标
			// Moves to the small label's right edge, so the menu opens just beside it.
			point4.X = point4.X + btn1.lb_roule.Width;
			point5 = point4;
			
			contextMenuStrip1 = this.createMenu(str关联ID, str权限ID); //生成菜单
			contextMenuStrip1.VisibleChanged += this.contextMenuStrip1_VisibleChanged;
			contextMenuStrip1.MouseLeave += this.contextMenuStrip1_MouseLeave;
			contextMenuStrip1.Width = 150;
			
			// Converts to parent coordinates and lifts the label by its height less one, so it
			// sits directly above the menu.
			point = new Point(point4.X - point3.X, point4.Y - point3.Y - FrmButtons.lab_关联功能.Height + 1);
			int1 = point.X + contextMenuStrip1.Width;
			int2 = point.Y + contextMenuStrip1.Height;
			int3 = btn1.Parent.Width;
			int4 = btn1.Parent.Height;
			
			// Example: point.X 400 with menu width 150 gives 550; in a parent 500 wide, the menu
			// and label flip to the small label's left side.
			if (int1 > int3) //超出右边界时显示到小按钮左侧
			{
				point5.X = point4.X - contextMenuStrip1.Width - btn1.lb_roule.Width;
				point.X = point.X - contextMenuStrip1.Width - btn1.lb_roule.Width;
			}
			if (int2 > int4) //超出下边界时向上显示
			{
				point5.Y = point4.Y - contextMenuStrip1.Height;
				point.Y = point.Y - contextMenuStrip1.Height;
			}
			
			// The menu takes screen coordinates, and the label takes parent coordinates.
			contextMenuStrip1.Show(point5); //显示菜单
			FrmButtons.lab_关联功能.Width = contextMenuStrip1.Width; //设置显示区的大小
			FrmButtons.lab_关联功能.Location = point; //设置显示区的坐标
			FrmButtons.lab_关联功能.Visible = true;
			return true;
		}
		
		/// <summary>
		/// 右键菜单显示状态改变时调用，菜单关闭后隐藏关联功能
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void contextMenuStrip1_VisibleChanged(object sender, EventArgs e)
		{
			ContextMenuStrip contextMenuStrip; //右键菜单
			
			contextMenuStrip = (ContextMenuStrip)sender;
			// Reacts only to the hide transition.
			if (!contextMenuStrip.Visible)
			{
				FrmButtons.lab_关联功能.Visible = false; //是否显示关联功能
			}
		}
	
		/// <summary>
		/// 创建关联功能菜单，按权限ID缓存
		/// </summary>
		/// <param name="ids"></param>
		/// <param name="rightid"></param>
		/// <returns></returns>
		private ContextMenuStrip createMenu(string ids, string rightid)
		{
			ContextMenuStrip contextMenuStrip;
			string[] array;
			string text;
			o_Right o_Right;
			ToolStripMenuItem toolStripMenuItem;
			contextMenuStrip = new ContextMenuStrip();
			// The menu is built only on the first request for this permission ID; later calls
			// return the stored instance.
			if (!this.menuDictionary.ContainsKey(rightid))
			{
				// IDs are comma-separated; an ID that getRightByID cannot resolve adds no item.
				array = ids.Split(new char[]
				                  {
				                  	','
				                  });
				string[] array2 = array;
				for (int i = 0; i < array2.Length; i++)
				{
					text = array2[i];
					o_Right = this.getRightByID(text);
					if (o_Right != null)
					{
						toolStripMenuItem = new ToolStripMenuItem(o_Right.菜单标题, null, new EventHandler(this.menuItem_Click))
						{
							Checked = this.checkRight(o_Right.权限ID)
						};
						toolStripMenuItem.ForeColor = Color.Black;
						// menuItem_Click can read the permission ID from Tag.
						toolStripMenuItem.Tag = o_Right.权限ID;
						contextMenuStrip.Items.Add(toolStripMenuItem);
					}
				}
				this.menuDictionary.Add(rightid, contextMenuStrip);
				return contextMenuStrip;
			}
			contextMenuStrip = this.menuDictionary[rightid];
			contextMenuStrip.ShowCheckMargin = false;
			return contextMenuStrip;
		}
		
		/// <summary>
		/// 检查当前用户是否拥有该权限
		/// </summary>
		/// <param name="rightid"></param>
		/// <returns></returns>
		private bool checkRight(int rightid)
		{
			bool result;
			// Linear scan of the current operator's rights, returning true at the first matching
			// ID.
			os_Right os_Right = biz_Right.os_NowOperatorRights;
			o_Right[] objs = os_Right.objs;
			o_Right[] array = objs;
			for (int i = 0; i < array.Length; i++)
			{
				o_Right o_Right = array[i];
				if (o_Right.权限ID != rightid)
				{
					continue;
				}
				result = true;
				return result;
			}
			result = false;
			return result;
		}
		
		/// <summary>
		/// 获取按钮的权限
		/// </summary>
		/// <param name="btn1"></param>
		/// <returns></returns>
		private string get权限ID(MyButton btn1)
		{
			string text;
			
			// Example: a name "btn_26_7" gives "26_7"; a name without '_' gives -1+1=0, so the
			// whole name.
			text = btn1.Name.Substring(btn1.Name.IndexOf('_') + 1);
			return text;
		}
		
		/// <summary>
		/// 根据权限对象查找关联菜单的id，如果没有，返回""
		/// </summary>
		/// <param name="rightid"></param>
		/// <returns></returns>
		private string get关联ID(string rightid)
		{
			o_Right o_Right;
			if (rightid.Length == 0)
			{
				return "";
			}
			o_Right = this.getRightByID(rightid);
			// A missing right or a null related-ID field both yield "".
			if (o_Right == null || o_Right.关联功能ID == null)
			{
				return "";
			}
			return (string)o_Right.关联功能ID;
		}
		
		/// <summary>
		/// 获得权限对象
		/// </summary>
		/// <param name="rightid"></param>
		/// <returns></returns>
		public o_Right getRightByID(string rightid)
		{
			DataSet dataSet;
			os_Right os_Right;
			o_Right[] objs;
			// Only the first mapped row is used; an empty result returns null.
			dataSet = this.dbright.Select_oByID(rightid);
			os_Right = new os_Right();
			os_Right.Mapping(dataSet);
			objs = os_Right.objs;
			if (objs != null && objs.Length != 0)
			{
				o_Right o_Right = objs[0];
				return o_Right;
			}
			return null;
		}
	}
}
