/*
 * Validates an inbound stock slip's header, moves grid rows to a recycle list and back, and edits
 * a row's serial numbers through dialogs. A row deleted through the delete column goes into
 * lst_回收项, and any 入库帐ID it held goes into deleted_帐. Restoring from the recycle menu adds the row
 * back to dgv_Main with 入库帐ID cleared. The serial-number menu opens only on a saved row whose 商品ID
 * is at least 1, and the dialog it shows depends on _WindowState and _PiaoType.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Common;
using Frame;
using DevComponents.DotNetBar;

namespace Stock
{
	public partial class Frm_InLib_Edit : FrmBaseSizeFrame
	{
		/// <summary>
		/// Builds one message line per failed check, so an empty return means the header is valid;
		/// slip types not named below get no checks at all.
		/// </summary>
		private string check_PiaoInfo()
		{
			string _str_错误 = "";

			//这些数据不能为空
			if (_PiaoType == "采购入库" || _PiaoType == "采购退货")
			{
				// The supplier counts as complete only when the object exists, the text box is
				// filled and its 供应商ID is at least 1.
				if (_oSupplier == null || txt_供应商.Text == "" || _oSupplier.供应商ID < 1)
					_str_错误 += "供应商信息不完整.\r\n";

				if (txt_采购员.Text == "")
					_str_错误 += "没有填写采购员.\r\n";

				if (txt_仓库.Text == "")
					_str_错误 += "没有选择仓库.\r\n";
			}
			else if (_PiaoType == "领入" || _PiaoType == "其它入库")
			{
				if (txt_仓库.Text == "")
					_str_错误 += "没有选择仓库.\r\n";
			}

			return _str_错误;
		}

		/// <summary>
		/// 表格内做删除所用
		/// </summary>
		private void dgv_Main_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			dgv_Main_DeleteRowForMouse(sender, e);
		}

		/// <summary>
		/// 点击删除列时把行移入回收站
		/// </summary>
		private void dgv_Main_DeleteRowForMouse(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex < 0) return;
			if (e.ColumnIndex < 0) return;

			// Only clicks in the btn_删除行 column delete anything, and the grid's placeholder new
			// row is never removed.
			if (dgv_Main.Columns[e.ColumnIndex].Name != "btn_删除行") return;
			if (dgv_Main.Rows[e.RowIndex].IsNewRow) return;

			// Commits any cell still being edited before the row is read and removed.
			dgv_Main.EndEdit();
			btn_Close.Focus();

			DataGridViewRow _dgvr = dgv_Main.Rows[e.RowIndex];
			Convert.ToInt32(_dgvr.Cells["商品ID"].Value);
			// Only rows holding a 商品ID are kept for restoring; the first one turns the recycle
			// button red and changes its text.
			if (getCellText(_dgvr.Cells["商品ID"]) != "")
			{
				if (lst_回收项.Count == 0)
				{
					btn_回收站.ForeColor = ColorTranslator.FromHtml("#C00000");
					btn_回收站.Text = "回收站(有可恢复的行)";
				}

				lst_回收项.Add(_dgvr);
				ShowFlyTip("已移入回收站, 可点击回收站按钮恢复.", null, btn_回收站, MousePosition.X - 120, MousePosition.Y, 0d, 0d);
			}

			// A row that already had a ledger ID is recorded in deleted_帐 whether or not it was
			// recycled.
			if (getCellText(_dgvr.Cells["入库帐ID"]) != "")
				deleted_帐.Add(getCellText(_dgvr.Cells["入库帐ID"]));

			dgv_Main.Rows.RemoveAt(e.RowIndex);
			// Totals and the goods-picker button position depend on the rows left, so both are
			// refreshed after removal.
			set_刷新合计();
			ReSet_btn_选择商品_position();
			dgv_Main.Focus();
		}

		#region 回收站相关操作

		/// <summary>
		/// 回收站
		/// </summary>
		private void btn_回收站_Click(object sender, EventArgs e)
		{
			if (lst_回收项.Count < 1) return;

			contextMenuStrip_回收站.Items.Clear();
			int _index_编号 = dgv_Main.Columns["入库帐ID"].Index;
			int _index_型号 = dgv_Main.Columns["品名"].Index;
			foreach (DataGridViewRow _dgvr in lst_回收项)
			{
				// Each menu item reads "入库帐ID - 品名" and keeps the row itself in Tag for the click
				// handler.
				ToolStripMenuItem _tsmi = new ToolStripMenuItem(_dgvr.Cells[_index_编号].Value.ToString()
					+ " - " + _dgvr.Cells[_index_型号].Value.ToString());
				_tsmi.Click += new EventHandler(toolStripMenuItem_Click);
				contextMenuStrip_回收站.Items.Add(_tsmi);
				_tsmi.Tag = _dgvr;
			}

			contextMenuStrip_回收站.Show(btn_回收站, new Point(btn_回收站.Width, 0), ToolStripDropDownDirection.AboveLeft);
		}

		private void toolStripMenuItem_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
			if (tsmi.Tag == null)
			{
				MessageBox.Show("已经删除了.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			DataGridViewRow _dgvr = (DataGridViewRow)tsmi.Tag;
			ShowFlyTip("已从回收站恢复到表格.", btn_回收站, dgv_Main, 0d, 0d, 0d, 0d);
			// The restored row is added back as a new row, so clearing 入库帐ID keeps it from
			// carrying the ID already queued in deleted_帐.
			dgv_Main.Rows.Add(_dgvr);
			_dgvr.Cells["入库帐ID"].Value = "";
			set_刷新合计();

			lst_回收项.Remove(_dgvr);
			// When the last row is restored, the button returns to black with its plain caption.
			if (lst_回收项.Count == 0)
			{
				btn_回收站.ForeColor = ColorTranslator.FromHtml("#000000");
				btn_回收站.Text = "回收站";
			}
		}

		#endregion


		#region 序列号相关

		/// <summary>
		/// 序列号
		/// </summary>
		private void ToolStripMenuItem_序列号_Click(object sender, EventArgs e)
		{
			int _int_ID = 0;
			decimal _deci_商品数量 = 0;
			decimal _deci_进价 = 0;
			string _str_序列号 = "";
			Parameters.o_Goods _oGoods;

			if (dgv_Main.CurrentRow == null) return;

			int _index_序列 = dgv_Main.Columns["序列号"].Index;
			int _index_数量 = dgv_Main.Columns["数量"].Index;
			int _index_单价 = dgv_Main.Columns["进价"].Index;

			_int_ID = Convert.ToInt32(dgv_Main.CurrentRow.Cells["商品ID"].Value);
			_deci_商品数量 = Convert.ToDecimal(dgv_Main.CurrentRow.Cells[_index_数量].Value);
			_deci_进价 = Convert.ToDecimal(dgv_Main.CurrentRow.Cells[_index_单价].Value);
			_str_序列号 = dgv_Main.CurrentRow.Cells[_index_序列].Value.ToString();

			// The cells are converted first, so this check only rejects an ID below 1 after those
			// conversions succeed.
			if (_int_ID < 1) return;

			_oGoods = Parameters.biz_Goods.Query_oByID(_int_ID.ToString());
			if (_oGoods == null)
			{
				MessageBox.Show("找不到商品资料, ID: " + _int_ID + ".");
				return;
			}

			if (_oGoods.启用序列号 == 0)
			{
				MessageBox.Show("此商品不需要管理序列号，无需设置.");
				return;
			}

			// A read-only window only shows the stored serials and never writes them back.
			if (_WindowState == "只读")
			{
				FrmD_QuerySerial _frm_查询序列 = new FrmD_QuerySerial();
				_frm_查询序列._str_序列号 = _str_序列号;
				_frm_查询序列.ShowDialog();
				return;
			}

			// Inbound types type new serials; return and 领入 types pick existing ones, filtered by
			// goods, warehouse, quantity and price. Closing either dialog without OK leaves the
			// cell unchanged.
			if (_PiaoType == "采购入库" || _PiaoType == "其它入库")
			{
				FrmD_InputSerial _frm_输入序列 = new FrmD_InputSerial();
				_frm_输入序列._str_序列号s = _str_序列号;
				if (_frm_输入序列.ShowDialog() != DialogResult.OK) return;

				dgv_Main.CurrentRow.Cells[_index_序列].Value = _frm_输入序列._str_序列号s;
			}
			else if (_PiaoType == "采购退货" || _PiaoType == "领入")
			{
				FrmD_SelectSerial _frm_序列号 = new FrmD_SelectSerial();
				_frm_序列号._int_商品ID = _int_ID;
				_frm_序列号._str_序列号s = _str_序列号;
				_frm_序列号._deci_商品数量 = _deci_商品数量;
				_frm_序列号._int_仓库ID = Convert.ToInt32(cb_仓库.SelectedValue);
				_frm_序列号._deci_进价 = _deci_进价;
				if (_frm_序列号.ShowDialog() != DialogResult.OK) return;

				dgv_Main.CurrentRow.Cells[_index_序列].Value = _frm_序列号._str_序列号s;
			}
		}

		#endregion


		//右击序列号操作之前
		private void contextMenuStrip_设置序列号_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancels the menu unless the current row is a real row with a 商品ID of at least 1.
			if (dgv_Main.RowCount < 1)
			{
				e.Cancel = true;
				return;
			}

			if (dgv_Main.CurrentRow == null || dgv_Main.CurrentRow.IsNewRow)
			{
				e.Cancel = true;
				return;
			}

			if (Convert.ToInt32(dgv_Main.CurrentRow.Cells["商品ID"].Value) < 1)
				e.Cancel = true;
		}


	}
}
