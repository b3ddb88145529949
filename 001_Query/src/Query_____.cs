/*
 * Handlers for a sales query form. The two query events read a grouping choice, then reload either
 * the ticket grid or the all-details grid. Buttons act on the current row of those grids to show
 * serial numbers, print, record a rating or show a product picture. The picture window is created
 * once, owned by this form, and refreshed on each detail-grid cell change once its handle exists.
 */
using System;
using System.Windows.Forms;

namespace Query
{
    public partial class FrmQ_销售查询 : Frame.FrmBaseFrame
    {   
        private void txt_拼音码_销售明细_TextChanged(object sender, EventArgs e)
        {
            // Assigning Text from inside its own TextChanged handler can raise this event again.
            this.txt_拼音码_销售明细.Text = Common.CommonBiz.To_过滤特殊字符(this.txt_拼音码_销售明细.Text);
        }

        private void Query_销售单_MagicQuery查询事件()
        {
            getValue_分组名称(cb_分组查询);

            this.RefreshData_Piao();
        }

        private void Query_销售明细_MagicQuery查询事件()
        {
            this.getValue_分组名称(cb_分组查询_销售明细);

            this.RefreshData_AllMingXi();
        }

        private void btn_序列号_Click(object sender, EventArgs e)
        {
            // Both guards return silently, so the serial dialog opens only when a detail row is
            // current.
            if (this.dgv_全部明细.Rows.Count < 1) return;
            if (this.dgv_全部明细.CurrentRow == null)  return;          

            Common.FrmD_QuerySerial _dlg = new Common.FrmD_QuerySerial();
            _dlg._str_序列号 = this.dgv_全部明细.CurrentRow.Cells["_col_序列号"].Value.ToString();
            _dlg.ShowDialog();
        }

        private void btn_打印_Click(object sender, EventArgs e)
        {
            if (this.dgv_票.CurrentRow == null) return;

            string iPiaoId = this.dgv_票.CurrentRow.Cells["kp_ID"].Value.ToString();

            // The ticket is reloaded by the grid's kp_ID, so printing uses its stored 销售票ID and
            // the grouping text now shown in cb_分组查询.
            Parameters.o_Piao_Out o票 = Parameters.biz_Piao_Out.Query_oByID(iPiaoId);
            if (o票 == null)
            {
                MessageBox.Show("sorry,未选中行...", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Common.ToPrint.print_销售单(o票.销售票ID, this.cb_分组查询.Text);
        }

        private void btn_评价_Click(object sender, EventArgs e)
        {
            if (this.dgv_票.CurrentRow == null) return;

            Parameters.o_Piao_Out o票 = Parameters.biz_Piao_Out.Query_oByID(this.dgv_票.CurrentRow.Cells["kp_ID"].Value.ToString());
            if (o票 == null)
            {
                MessageBox.Show("未找到该单据...");
                return;
            }

            Frame.Frm_InputDialog _dlg = new Frame.Frm_InputDialog();
            _dlg.CaptionText = "录入评价";
            _dlg.returnText = o票.评价;

            string _str_评价内容 = "";

            // Any result other than Cancel counts as confirmation.
            if (_dlg.ShowDialog() != DialogResult.Cancel)
                _str_评价内容 = _dlg.returnText;
            else
                return;
           
            // Caps the rating at 40 characters, so 55 typed characters keep the first 40.
            if (_str_评价内容.Length > 40)
                _str_评价内容 = _str_评价内容.Substring(0, 40);

            o票.评价 = _str_评价内容;

            // Only the 评价 field is named for saving, and the grid reloads whether or not the save
            // succeeded.
            if (!Parameters.biz_Piao_Out.Modify(o票, "评价"))
                MessageBox.Show("评价保存失败...");

            this.RefreshData_Piao();
        }

        private void btn_显示图片_Click(object sender, EventArgs e)
        {
            // Created on first click and then kept; AddOwnedForm ties its window to this form.
            if (this._FrmD_商品图片 == null)
            {
                this._FrmD_商品图片 = new Common.FrmD_商品图片();

                this._FrmD_商品图片._groupName = this.GetType().FullName;

                this.AddOwnedForm(this._FrmD_商品图片);
            }

            // With no current row, an empty id is passed.
            this._FrmD_商品图片.Show_图片(this.dgv_全部明细.CurrentRow == null ? "" : this.dgv_全部明细.CurrentRow.Cells["商品ID"].Value.ToString());
            this._FrmD_商品图片.Visible = true;

            // Returns focus to this form after the picture window is shown.
            this.Activate();
        }

        private void dgv_全部明细_CurrentCellChanged(object sender, EventArgs e)
        {
            // Once the picture window has a handle, each cell change re-runs the button click to
            // show the new row's picture.
            if (this._FrmD_商品图片 != null && this._FrmD_商品图片.IsHandleCreated)
            {
                this.btn_显示图片.PerformClick();
            }
        }
    }
}
