/*
 * Part of the batch stocktaking form: it builds the list of stocktake detail objects from the rows
 * of dgv_Main for saving, and shows a status label while the loop runs. It also recalculates a
 * row's difference after cell edits, releases the stocktake busy state when the form closes, shows
 * a balloon tip over the print button, and disposes the form's components.
 */
using System;
using Frame;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Stock
{
    public partial class Frm_分批盘点 : FrmBaseSizeFrame
    {
        #region 通过datagridview中的数据，生成盘点表出来
        /// <summary>
        /// Returns null rather than an empty list when no batch is loaded, the grid has no rows, or
        /// 盘点进度 is 4 or 1, so callers must check for null.
        /// </summary>
        private List<Parameters.o_PanDianDetail> GetPiDetails_通过盘点表获取()
        {
            if (_oPanDianPi == null)
            {
                return null;
            }
            if (dgv_Main.Rows.Count < 1)
            {
                return null;
            }
            if (_oPanDianPi.盘点进度 == 4 || _oPanDianPi.盘点进度 == 1)
            {
                return null;
            }
            lb_保存提示.Visible = true;
            lb_保存提示.Text = "正在插入数据库,请稍等!";
            // Refresh repaints the label at once, because the loop below runs on the UI thread and
            // would hold back a normal repaint until it finishes.
            lb_保存提示.Refresh();
            System.Collections.Generic.List<Parameters.o_PanDianDetail> pds = new System.Collections.Generic.List<Parameters.o_PanDianDetail>();
            foreach (DataGridViewRow dr in dgv_Main.Rows)
            {
                if (Frame.DataType.string_from_obj(dr.Cells["商品名称"].Value) != "")
                {
                    continue;
                }
                Parameters.o_PanDianDetail p = new Parameters.o_PanDianDetail();
                // Rows with no stored detail ID keep the object's default 盘点明细ID.
                if (dr.Cells["盘点明细ID"].Value != null)
                {
                    p.盘点明细ID = int.Parse(dr.Cells["盘点明细ID"].Value.ToString());
                }
                p.盘点批ID = _oPanDianPi.盘点批ID;
                // Unlike the Frame.DataType helpers on the next lines, int.Parse and ToString
                // throw on an empty or non-numeric 商品ID and on a null 批号.
                p.商品ID = int.Parse(dr.Cells["商品ID"].Value.ToString());
                p.供应商ID = Frame.DataType.int_from_obj(dr.Cells["供应商ID"].Value);
                p.批号 = dr.Cells["批号"].Value.ToString();
                p.库存数量 = Frame.DataType.decimal_from_obj(dr.Cells["库存数量"].Value);
                p.盘点数量 = Frame.DataType.decimal_from_obj(dr.Cells["盘点数量"].Value);
                p.差异数量 = Frame.DataType.decimal_from_obj(dr.Cells["差异数量"].Value);
                if (dr.Cells["操作员"].Value != null)
                {
                    p.操作员 = dr.Cells["操作员"].Value.ToString();
                }
                pds.Add(p);
            }
            // The label is hidden only when the loop completes; if a parse throws, it stays
            // visible.
            lb_保存提示.Visible = false;
            return pds;
        }
        #endregion
        private void Frm_CheckLib_Edit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A non-null Tag is the signal for releasing the 盘点 busy state on close.
            if (this.Tag != null)
            {
                Parameters.My_System.忙状态控制.CancelBusy_票(Parameters.My_System.BusyState_功能.盘点);
            }
        }
        private void dgv_Main_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 means the event came from the header row.
            if (e.RowIndex >= 0)
            {
                string headerText = dgv_Main.Columns[e.ColumnIndex].HeaderText;
                if (headerText == "盘点数量")
                {
                    return;
                }
                // ToString throws if this cell's value is null.
                if (dgv_Main.Rows[e.RowIndex].Cells["商品名称"].Value.ToString() == "")
                {
                    return;
                }
                update_差异数量(e.RowIndex);
            }
        }

        private void btn_打印盘点表_MouseEnter(object sender, EventArgs e)
        {
            this.balloonTipBase.SetBalloonCaption(this.btn_打印盘点表, "打印");
            this.balloonTipBase.SetBalloonText(this.btn_打印盘点表, "打印作业表，盘点表，差异表");
            this.balloonTipBase.AutoCloseTimeOut = 3;
            this.balloonTipBase.ShowBalloon(this.btn_打印盘点表);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
