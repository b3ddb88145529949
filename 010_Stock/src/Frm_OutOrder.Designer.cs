using Frame;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Stock
{
  public partial class Frm_OutOrder : FrmBaseFrame
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btn_打开已完成_Click(object sender, EventArgs e)
    {
      if (this.lstv_已完成.Items.Count < 1 || this.lstv_已完成.SelectedItems.Count < 1)
        return;
      this._ClosePoint = FormPoint_To_ClosePoint(this.lstv_已完成, this._UserMousePostion);
      int num1 = int.Parse(this.lstv_已完成.SelectedItems[0].Text);
      Parameters.o_Piao_Out_Order out_O = Parameters.biz_Piao_Out_Order.Query_oByID(num1.ToString());
      if (out_O == null)
      {
        MessageBox.Show("当前选中的出库单未打开");
        this.refresh_List草稿();
        this.refresh_List已审核();
        this.refresh_List已完成();
        return;
      }
      if (out_O.状态 != "已完成")
      {
        MessageBox.Show("单据状态为：" + out_O.状态);
        this.refresh_List草稿();
        this.refresh_List已审核();
        this.refresh_List已完成();
        return;
      }
      int num4 = 0;
      if (Parameters.My_System.忙状态控制.TestBusy_票(Parameters.My_System.BusyState_功能.订单, out_O.订单票ID, ref num4))
      {
        MessageBox.Show("单据已被终端 " + (object) num4 + " 打开，不能重复打开！");
        return;
      }
      this.Open_订单票(Frm_OutOrder.State_窗口票状态.只读, out_O);
      this.lstv_已完成.Focus();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void lstv_已完成_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      this.btn_打开已完成.PerformClick();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void lstv_已完成_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Return)
        return;
      this.btn_打开已完成.PerformClick();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void lstv_已完成_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.lstv_已完成.SelectedItems.Count >= 1)
      {
        this.btn_反完成.Enabled = true;
        this.btn_打开已完成.Enabled = true;
      }
      else
      {
        this.btn_反完成.Enabled = false;
        this.btn_打开已完成.Enabled = false;
      }
      this.Refresh_list完成订单对应出库单();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btn_查询已完成_Click(object sender, EventArgs e)
    {
      this.refresh_List已完成();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btn_查看入库单_Click(object sender, EventArgs e)
    {
      if (this.lstv_出库单_完成订单.Items.Count < 1 || this.lstv_出库单_完成订单.SelectedItems.Count < 1)
        return;
      this._ClosePoint = FormPoint_To_ClosePoint(this.lstv_出库单_完成订单, this._UserMousePostion);
      int out_int = int.Parse(this.lstv_出库单_完成订单.SelectedItems[0].Text);
      Parameters.o_Piao_Out out_O1 = Parameters.biz_Piao_Out.Query_oByID(out_int.ToString());
      if (out_O1 == null)
      {
        MessageBox.Show("当前选中的出库单未打开");
        this.Refresh_list完成订单对应出库单();
        return;
      }
      int num2 = 0;
      if (Parameters.My_System.忙状态控制.TestBusy_票(Parameters.My_System.BusyState_功能.出库单, out_O1.销售票ID, ref num2))
      {
        MessageBox.Show("单据已被终端 " + (object) num2 + " 打开，不能重复打开！");
        return;
      }
      if (out_O1.票状态 == "草稿")
      {
        this.Open_出库单(Frm_OutOrder.State_窗口票状态.只读, out_O1);
        return;
      }
      this.Open_出库单(Frm_OutOrder.State_窗口票状态.修改, out_O1);
      this.Refresh_list完成订单对应出库单();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void lstv_入库单_完成订单_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Return)
        return;
      this.btn_查看入库单.PerformClick();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void lstv_入库单_完成订单_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      this.btn_查看入库单.PerformClick();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btn_草稿_Click(object sender, EventArgs e)
    {
      this.tab_订单.SelectedTab = this.tab_草稿;
      this.btn_草稿.BackgroundImage = (Image) Properties.Resources.ResourceManager.GetObject("按钮_选中");
      this.btn_已审核.BackgroundImage = (Image) Properties.Resources.ResourceManager.GetObject("按钮_未选中");
      this.btn_已完成.BackgroundImage = (Image) Properties.Resources.ResourceManager.GetObject("按钮_未选中");
      this.refresh_List草稿();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btn_已审核_Click(object sender, EventArgs e)
    {
      this.tab_订单.SelectedTab = this.tab_已审核;
      this.btn_草稿.BackgroundImage = (Image) Properties.Resources.ResourceManager.GetObject("按钮_未选中");
      this.btn_已审核.BackgroundImage = (Image) Properties.Resources.ResourceManager.GetObject("按钮_选中");
      this.btn_已完成.BackgroundImage = (Image) Properties.Resources.ResourceManager.GetObject("按钮_未选中");
      this.refresh_List已审核();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btn_已完成_Click(object sender, EventArgs e)
    {
      this.tab_订单.SelectedTab = this.tab_完成;
      this.btn_草稿.BackgroundImage = (Image) Properties.Resources.ResourceManager.GetObject("按钮_未选中");
      this.btn_已审核.BackgroundImage = (Image) Properties.Resources.ResourceManager.GetObject("按钮_未选中");
      this.btn_已完成.BackgroundImage = (Image) Properties.Resources.ResourceManager.GetObject("按钮_选中");
      this.refresh_List已完成();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btn_审核_Click(object sender, EventArgs e)
    {
      if (this.tab_订单.SelectedTab != this.tab_草稿)
      {
        MessageBox.Show("请先切换到草稿列表");
        return;
      }
      if (this.lstv_草稿.Items.Count < 1 || this.lstv_草稿.SelectedItems.Count < 1)
      {
        MessageBox.Show("请先选中要审核的订单");
        return;
      }
      if (this.lstv_草稿.SelectedItems.Count > 1)
      {
        MessageBox.Show("一次只能审核一张单据");
        return;
      }
      int num1 = int.Parse(this.lstv_草稿.SelectedItems[0].Text);
      Parameters.o_Piao_Out_Order out_O = Parameters.biz_Piao_Out_Order.Query_oByID(num1.ToString());
      if (out_O == null)
      {
        MessageBox.Show("发生错误的单据票ID为" + (object) num1);
        return;
      }
      string text = this.checkCode_审核(out_O.订单票ID);
      if (text != "")
      {
        MessageBox.Show(text);
        return;
      }
      if (MessageBox.Show("确定要审核选中的单据吗？", "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
        return;
      text = this.checkCode_审核(out_O.订单票ID);
      if (text != "")
      {
        MessageBox.Show(text);
        return;
      }
      out_O.状态 = "已审核";
      if (!new Parameters.db_Piao_Out_Order().Update(out_O, "状态"))
      {
        MessageBox.Show("审核失败!");
        return;
      }
      this.refresh_List草稿();
      this.refresh_List已审核();
      this.ReFresh_list审核订单对应出库单();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private string checkCode_审核(int int_订单票ID)
    {
      Parameters.o_Piao_Out_Order out_O = Parameters.biz_Piao_Out_Order.Query_oByID(int_订单票ID.ToString());
      if (out_O == null)
      {
        this.refresh_List草稿();
        this.refresh_List已审核();
        this.refresh_List已完成();
        return "当前选中的出库单未打开";
      }
      if (out_O.状态 != "草稿")
      {
        this.refresh_List草稿();
        this.refresh_List已审核();
        this.refresh_List已完成();
        return "单据状态为：" + out_O.状态;
      }
      int num4 = 0;
      if (Parameters.My_System.忙状态控制.TestBusy_票(Parameters.My_System.BusyState_功能.订单, out_O.订单票ID, ref num4))
        return "单据已被终端 " + (object) num4 + " 打开，不能重复打开！";
      if (out_O.录入日期.Date == DateTime.MinValue)
        return "请填写写据时间";
      if (out_O.顾客ID <= 0)
        return "请选择一个客户";
      string str1 = Check出库数量(out_O.订单票ID.ToString());
      if (str1 == "")
        return "";
      return str1 + "，不能审核";
    }
  }
}
