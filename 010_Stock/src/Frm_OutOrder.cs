/*
 * Handles the out-order form's list and toolbar events. Double-click or Enter on a list is routed
 * to the matching button's click, so opening logic lives in one handler. Selecting in lstv_已审核
 * sets the buttons' enabled state and refreshes the list shown for the selected order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Frame;

namespace Stock
{
	public partial class Frm_OutOrder : Frame.FrmBaseFrame
	{
//============================================================================================
		#region 工具题委托事件

        private void btn_新票_Click(object sender, System.EventArgs e)
        {
            // Centre of lstv_草稿 shifted by 14 and 34. For example, a 200×100 list gives (114, 84),
            // which the next line converts to screen coordinates.
            _ClosePoint = new System.Drawing.Point(14 + lstv_草稿.Size.Width / 2, 34 + lstv_草稿.Size.Height / 2);
            _ClosePoint = lstv_草稿.PointToScreen(_ClosePoint);
            Open_订单票(Frm_OutOrder.State_窗口票状态.新增, null);
            lstv_草稿.Focus();
        }


		private void lstv_草稿_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btn_打开草稿.PerformClick();
		}

       
		private void lstv_草稿_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyData includes modifiers, so only a bare Enter matches, not Shift+Enter.
			if(e.KeyData == Keys.Enter)
			{
				btn_打开草稿.PerformClick();
			}
		}

		private void lstv_已审核_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			btn_查看已审核.PerformClick();

		}

		private void lstv_已审核_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyData == Keys.Enter)
			{
				btn_查看已审核.PerformClick();
			}
		}

		private void lstv_已审核_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (lstv_已审核.SelectedItems.Count >= 1)
            {
                btn_完成.Enabled = true;
                btn_查看已审核.Enabled = true;
                btn_删除已审核.Enabled = true;
                btn_新入库票.Enabled = true;
            }
            else
            {
                btn_完成.Enabled = false;
                btn_查看已审核.Enabled = false;
                btn_删除已审核.Enabled = false;
                btn_新入库票.Enabled = false;
            }
            // Set from the permission flag whatever the selection is.
            btn_反审核.Enabled = _isHave_单据反审核权;
            ReFresh_list审核订单对应出库单();
		}

      
		#endregion 

	
	}
}
