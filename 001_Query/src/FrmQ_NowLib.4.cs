/*
 * Declares a single DataGridView text column field as part of the partial query form class.
 */
using System.Windows.Forms;

using Frame;
using Parameters;
using DevComponents.Editors;
using Common;
using DevComponents.DotNetBar;


namespace Query
{
	#region 实时库存查询类
	public partial class FrmQ_NowLib : FrmBaseFrame
	{
	    private DataGridViewTextBoxColumn 仓库名称;

	}
	#endregion
}
