/*
 * Handles product-list form actions: rebuilding the pinyin code of every product, enabling or
 * disabling the selected products, opening the category editor and re-running the product query.
 * get_界面商品ID turns the grid's selected rows into one comma-joined ID string, which the enable and
 * disable handlers pass to Update_已停用. Most actions finish by calling RefreshData so the grid
 * shows the changed data.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Frame;
using Common;
using System.Runtime.CompilerServices;
using RightManage;
using System.Web.Services;

namespace ItemsSetting
{
	public partial class Frm_Goods : FrmBaseFrame
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void 重新生成所有商品拼音码ToolStripMenuItem_Click(object sender, EventArgs e)
			{
				try
				{
					#region 加载商品资料
					DataSet dsGoods = null;
					if (DialogResult.Cancel == MessageBox.Show("您确定要重新生成所有商品的拼音码吗?", "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
					{
						return;
					}
					// Loads the product rows through SelectByCond; if nothing comes back the
					// handler ends without any message.
					dsGoods = new Parameters.db_Goods().SelectByCond("");
					if (dsGoods == null || dsGoods.Tables[0].Rows.Count == 0)
					{
						return;
					}
					Frame.Frm_进度条 frm_Jdt = new Frame.Frm_进度条();
					frm_Jdt.Show();
					for (int i = 0; i < dsGoods.Tables[0].Rows.Count; i++)
					{
						//逐条拼音码更新
						string GoodsName = dsGoods.Tables[0].Rows[i]["品名"].ToString();
						string Py = My_数据转换.ShuRuMa(GoodsName);
						if (string.IsNullOrWhiteSpace(Py))
						{
							// A blank code for any name stops the whole loop; rows already written
							// keep their new codes, and the catch shows this message.
							throw new Exception("品名[" + GoodsName + "]生成的拼音码无效!");
						}
						Parameters.o_Goods o_goods = new Parameters.o_Goods();
						// Caps the stored code at 60 characters, so a 75-character code keeps only
						// its first 60.
						o_goods.拼音码 = Py.Length > 60 ? Py.Substring(0, 60) : Py;
						if (string.IsNullOrEmpty(o_goods.拼音码))
						{
							continue;
						}
						// Integer percent of rows processed: with 4 rows it reads 25, 50, 75, then
						// 100.
						frm_Jdt.AddValue(100, (i + 1) * 100 / dsGoods.Tables[0].Rows.Count);
						o_goods.商品ID = DataType.int_from_obj(dsGoods.Tables[0].Rows[i]["商品ID"]);
						// The object carries only the ID and the new code, with 拼音码 named as the
						// field to modify.
						Parameters.biz_Goods.Modify(o_goods, "拼音码");
					}
					frm_Jdt.Close();
					#endregion
					RefreshData();
					MessageBox.Show("重新生成所有商品的拼音码操作，执行完毕!");
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
				}
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Query_商品_MagicQuery查询事件()
			{
				RefreshData();  //查询商品
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string get_界面商品ID()
			{
				if (dgv_Main.SelectedRows.Count == 0)
					return "";

				// With rows 12 and 15 selected, the loop builds "12,15," and the trim below yields
				// "12,15".
				string all_selected_goodsId = "";
				for (int i = 0; i < dgv_Main.SelectedRows.Count; i++)
				{
					// Reads the 商品ID cell of every selected row, so a null cell value throws
					// here.
					string goodsId = dgv_Main.SelectedRows[i].Cells["商品ID"].Value.ToString();

					all_selected_goodsId += goodsId + ",";
				}

				all_selected_goodsId = all_selected_goodsId.TrimEnd(',');
				return all_selected_goodsId; ;
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void 启用商品ToolStripMenuItem_Click(object sender, EventArgs e)
			{
				string goodsid = get_界面商品ID();
				if (goodsid == "")
				{
					MessageBox.Show("请选择商品后再操作！");
					return;
				}

				if (DialogResult.Cancel == MessageBox.Show("您确定要启用该商品吗?", "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
				{
					return;
				}
				// The whole ID list is sent in one call with false as the new 已停用 value, and the
				// grid reloads only when the call reports success.
				if (new Parameters.db_Goods().Update_已停用(goodsid, false))
				{
					RefreshData();
				}
				else
				{
					MessageBox.Show("启用商品失败！");
				}
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void 停用商品ToolStripMenuItem_Click(object sender, EventArgs e)
			{
				string goodsid = get_界面商品ID();
				if (goodsid == "")
				{
					MessageBox.Show("请选择商品后再操作！");
					return;
				}

				if (DialogResult.Cancel == MessageBox.Show("您确定要停用该商品吗?", "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
				{
					return;
				}
				if (new Parameters.db_Goods().Update_已停用(goodsid, true)) //停用商品
				{
					RefreshData();
				}
				else
				{
					MessageBox.Show("停用商品失败！");
				}
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btn_编辑分类_Click(object sender, EventArgs e)
			{
				// ShowDialog blocks until the category editor closes, so the tree reloads after
				// any edits made there.
				new Frm_SetGoodType().ShowDialog(); GoodsTypeTree.Refresh_Tree(); //打开商品分类编辑界面
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txt_品名_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				RefreshData();
			}
		}
	}
}
