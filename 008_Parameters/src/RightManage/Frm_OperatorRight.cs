/*
 * Builds a checkbox tree of menu items and marks which rights an operator holds. CreateTreeNode
 * adds top-level items from a DataView, hiding some according to global_Set, and CreateTreeNodeBy
 * adds each item's children recursively from the enabled rights table. Selected_控件按钮 checks nodes
 * that match the operator's own rights, or colors red the nodes for the role's rights when the
 * operator has no valid set. Node tags hold menu item codes as strings, which are parsed as
 * integers to compare with right IDs, and the root must be tree_Menu.Nodes[0].
 */
using Frame;
using Parameters;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RightManage
{
	public partial class Frm_OperatorRight : Frame.FrmBaseFrame
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void tab_Right_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Re-marking happens only when the operator ID is positive.
			int operatorId = get_操作员ID();
			if (operatorId > 0)
			{
				Selected_菜单按钮(operatorId);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Selected_控件按钮(int iOperatorID)
		{
			// Nothing is marked until _IsInitOk is set.
			if (!_IsInitOk)
			{
				return;
			}
			os_Right oS_Right = (os_Right)QueryRightsByOperator("", iOperatorID.ToString());
			if (oS_Right != null && oS_Right.isValid)
			{
				// The ID list is passed by ref because FindNodeExt_New removes each ID once it is
				// matched.
				ArrayList arrayList = new ArrayList();
				for (int i = 0; i < oS_Right.objs.Length; i++)
				{
					arrayList.Add(oS_Right.objs[i].权限ID);
				}
				FindNodeExt_New((TreeNode)tree_Menu.Nodes[0], ref arrayList, "提示菜单项");
			}
			else
			{
				// With no valid operator-level rights, the role's rights are shown in red instead
				// of as checks.
				AddTreeRoleRight(iOperatorID);
			}
		}

		/// <summary>
		/// 根据DataView生成TreeView
		/// </summary>
		/// <param name="dv"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateTreeNode(DataView dv, TreeNode tnParent)
		{
			// FindRows only works if the caller has sorted dv on the parent-code column, and it
			// matches that key against tnParent.Tag.
			DataRowView[] array = (DataRowView[])dv.FindRows(tnParent.Tag);
			if (array.Length == 0)
			{
				return;
			}
			TreeNode treeNode = null;
			DataRowView[] array2 = array;
			foreach (DataRowView dataRowView in array2)
			{
				string text = dataRowView["菜单项名称"].ToString();
				// The financial analysis item appears only under the default cost method (the one
				// global_Set reads when none is set).
				if (text == "财务分析" && global_Set.str_成本核算 != Type_成本核算.平均价格或先进先出法.ToString())
				{
					continue;
				}
				// Upload and download items are shown only with an Access database.
				if (!global_Set.isAccessDatabase)
				{
					if (text == "数据上载" || text == "数据下载")
					{
						continue;
					}
				}
				if (global_Set.en_版本名称 == en_软件版本.e_LANLALIO_4S_NET)
				{
					// In this edition, network settings and any item whose name contains these
					// substrings are left out.
					if (text == "网络设置" || text.Contains("微信") || text.Contains("短信") || text.Contains("公众号"))
					{
						continue;
					}
				}
				treeNode = (TreeNode)tnParent.Nodes.Add(text);
				treeNode.Tag = dataRowView["菜单项编码"].ToString();
				treeNode.Checked = false;
				CreateTreeNodeBy(treeNode);
			}
		}

		/// <summary>
		/// 根据DataView生成TreeView
		/// </summary>
		/// <param name="tnParent"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateTreeNodeBy(TreeNode tnParent)
		{
			// The enabled-rights table is queried again for every node, so building the tree costs
			// one query per node.
			db_Right db_Right2 = new db_Right();
			DataSet dataSet = db_Right2.SelectByCond("isUsed=1", "");
			if (dataSet == null)
			{
				return;
			}
			if (dataSet.Tables[0] == null)
			{
				return;
			}
			DataView dataView = dataSet.Tables[0].DefaultView;
			// FindRows needs this sort key. Each child takes its caption from the 子菜单 column, and
			// the recursion stops at a code that no row names as its parent.
			dataView.Sort = "上级菜单编码";
			DataRowView[] array = (DataRowView[])dataView.FindRows(tnParent.Tag);
			if (array.Length == 0)
			{
				return;
			}
			TreeNode treeNode = null;
			DataRowView[] array2 = array;
			foreach (DataRowView dataRowView in array2)
			{
				treeNode = (TreeNode)tnParent.Nodes.Add(dataRowView["子菜单"].ToString());
				treeNode.Tag = dataRowView["菜单项编码"].ToString();
				treeNode.Checked = false;
				CreateTreeNodeBy(treeNode);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetTreeAll(TreeNode tnParent, bool chked, Color color1)
		{
			tnParent.Checked = chked;
			tnParent.ForeColor = color1;
			foreach (TreeNode treeNode in tnParent.Nodes)
			{
				SetTreeAll(treeNode, chked, color1);
			}
		}

		/// <summary>
		/// Compares as strings, e.g. rightID "12" matches 权限ID 12. A null set gives false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isSelect(os_Right osRight, string rightID)
		{
			if (osRight == null)
			{
				return false;
			}
			o_Right[] objs = osRight.objs;
			foreach (o_Right oRight in objs)
			{
				if (rightID == oRight.权限ID.ToString())
				{
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private TreeNode FindNodeExt_New(TreeNode tnParent, ref ArrayList Array_RightID, string sFunction)
		{
			if (tnParent == null)
			{
				return null;
			}
			try
			{
				for (int i = 0; i < Array_RightID.Count; i++)
				{
					int rightId = (int)Array_RightID[i];
					// A tag that does not parse throws. The catch swallows the error and the
					// search still goes on into the node's children.
					if (int.Parse((string)tnParent.Tag) != rightId)
					{
						continue;
					}
					if (sFunction == "提示菜单项")
					{
						tnParent.Checked = true;
					}
					if (sFunction == "角色菜单项")
					{
						tnParent.ForeColor = Color.Red;
					}
					Array_RightID.RemoveAt(i);
				}
			}
			catch
			{
			}
			TreeNode result = null;
			// Children are visited in order, and the first non-null result ends the walk.
			foreach (TreeNode treeNode in tnParent.Nodes)
			{
				result = FindNodeExt_New(treeNode, ref Array_RightID, sFunction);
				if (result != null)
				{
					break;
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private TreeNode FindNodeExt(TreeNode tnParent, int iRightID, string sFunction)
		{
			if (tnParent == null)
			{
				return null;
			}
			try
			{
				// Depth-first: a node whose tag is "105" matches iRightID 105. It is marked and
				// returned, and its children are not searched.
				if (int.Parse((string)tnParent.Tag) == iRightID)
				{
					if (sFunction == "提示菜单项")
					{
						tnParent.Checked = true;
					}
					if (sFunction == "角色菜单项")
					{
						tnParent.ForeColor = Color.Red;
					}
					return tnParent;
				}
			}
			catch
			{
			}
			TreeNode result = null;
			foreach (TreeNode treeNode in tnParent.Nodes)
			{
				result = FindNodeExt(treeNode, iRightID, sFunction);
				if (result != null)
				{
					break;
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddTreeRoleRight(int iOperatorID)
		{
			os_Right oS_Right = (os_Right)biz_Right.QueryRoleRight(iOperatorID.ToString());
			if (oS_Right == null)
			{
				return;
			}
			// Each role right starts a new search from the root.
			for (int i = 0; i < oS_Right.objs.Length; i++)
			{
				int rightId = oS_Right.objs[i].权限ID;
				FindNodeExt((TreeNode)tree_Menu.Nodes[0], rightId, "角色菜单项");
			}
		}
	}
}
