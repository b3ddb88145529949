/*
 * Lets the outbound order form move an order slip between the 草稿, 已审核 and 已完成 states from its
 * audited and completed lists. Each button handler takes the order slip ID from the selected list
 * item, loads the slip, asks for confirmation where it does, and hands the ID to a matching check
 * method. Each check method reloads the slip, tests its state and the busy lock, writes the new
 * state through db_Piao_Out_Order.Update, and refreshes the affected lists. A check method returns
 * an empty string on success and a message otherwise, and the handler shows any non-empty result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Finance;
using DevComponents.DotNetBar;
using Frame;
using Common;
using RightManage;
using Parameters;
namespace Stock
{
    public partial class Frm_OutOrder : FrmBaseFrame
    {
        /// <summary>
        /// Marks an audited order slip as completed. The ID comes from whichever list belongs to
        /// the selected tab, and the state change itself is done in chkeckCode_完成.
        /// </summary>
        private void btn_完成_Click(object sender, EventArgs e)
        {
            int int_订单票ID=0 ;
            Parameters.o_Piao_Out_Order drv_list = null;
            string str_返回 = "";
            // The two lists store the ID differently. The completed list keeps it in the item's
            // Text, while the audited list keeps it in the item's Tag.
            if (tab_订单.SelectedTab == tab_完成)
            {
                if (this.lstv_已完成.SelectedItems.Count<1)
                {
                    this.ShowMessageBoxWarning( "需要选择出库单邦定对应的产品列表!");
                    return;
                }
                // Convert.ToInt32 throws if the first selected item's Text is not an integer
                // string. For example, Text "1024" gives ID 1024.
                int_订单票ID = Convert.ToInt32(this.lstv_已完成.SelectedItems[0].Text);                
            }
            else
            {
                if (this.lstv_已审核.SelectedItems.Count < 1)
                {
                   this.ShowMessageBoxWarning( "没有选择邦定对应的产品列表!");
                    return;
                }
                int_订单票ID = Convert.ToInt32(this.lstv_已审核.SelectedItems[0].Tag.ToString());            
            }
            // The slip loaded here is used only for the confirmation text and to pass its ID on.
            // chkeckCode_完成 loads the slip again, so its state test sees the current stored value.
            drv_list = biz_Piao_Out_Order.Query_oByID(int_订单票ID.ToString());
            this.ShowMessageBoxWarning( "操作订单" + (int_订单票ID).ToString());

            //显示即将修改的票据
            if (str_返回 == "")
            {
                // On the audited tab the user must confirm before the completion runs. On any
                // other tab the same confirmation is asked, but the guard checks the audited list,
                // not the completed one.
                if (tab_订单.SelectedTab == tab_已审核)
                {
                    //已审核 ，按订单归类的
                    if (this.lstv_已审核.Items.Count < 1)
                    {
                        this.ShowMessageBoxWarning( "没有选择需要审核的票!");
                    }
                    else
                    {
                        if (this.ShowMessageBoxOkCancel(  "是否订单【" + (int_订单票ID.ToString()) + "】完成，还是取消？") != DialogResult.Cancel)
                        {
                            // An empty result means the update succeeded. Any other text is shown
                            // by the final warning below.
                            str_返回 =this. chkeckCode_完成((int)drv_list.订单票ID);
                            if (str_返回 == "")//成功
                            {
                                this.ShowMessageBoxWarning("订单【" + drv_list.订单票ID.ToString() + "】,完成操作成功。");                              
                            }
                        }
                    }
                    
                }
                else
                {
                    //出库单，按订单归类的
                    if (this.lstv_已审核.Items.Count < 1)
                    {
                        this.ShowMessageBoxWarning( "没有选择需要审核的票!");
                        return;
                    }
                    if (this.ShowMessageBoxOkCancel(  "是否订单【" + drv_list.订单票ID.ToString() + "】完成，还是取消？") != DialogResult.Cancel)
                    {
                        str_返回 = this.chkeckCode_完成((int)drv_list.订单票ID);
                    }
                }

            }                
            // Both branches return their error text through str_返回, so this single check reports
            // failures from either tab.
            if (str_返回 != "")
            {
                this.ShowMessageBoxWarning(str_返回);
            }
        }

        /// <summary>
        /// Moves one slip from 已审核 to 已完成 and returns an empty string on success or a message
        /// explaining the refusal. It is called with the ID already read from the list and reloads
        /// the slip itself.
        /// </summary>
        private string chkeckCode_完成(int int_订单票ID)
        {
           
            
                // A slip is closed only from the 已审核 state. Any other state, including one already
                // 已完成, returns the message without touching the record.
                Parameters.o_Piao_Out_Order drv_list = biz_Piao_Out_Order.Query_oByID(int_订单票ID.ToString());
                //已审核的票才能完成
                if (drv_list.状态 != "已审核")
                {
                    return "只有【" +  "已审核"  + "】状态才可以关闭。";
                }
                    int int_票 = 0;
                    // TestBusy_票 reports whether this slip is locked by the 订单供货票 function. When
                    // it is, it fills int_票 through the ref argument with the ticket number quoted
                    // in the message, and the method stops before writing.
                    if (Parameters.My_System.忙状态控制.TestBusy_票(Parameters.My_System.BusyState_功能.订单供货票, drv_list.订单票ID,ref int_票 ))
                    {
                        return "单号为[" + int_票.ToString() + "]的订单供货票已经在操作,请查询其操作员姓名出什么事情了?";
                    }
                   // The new state is set only on the in-memory object. Nothing is stored until
                   // Update succeeds below.
                   drv_list.状态="已完成";
                 

                    //保存并返送结果
                    int int_单返回= (new db_Piao_Out_Order().Update(drv_list) ? 1 : 0);
                    // Update's bool is mapped to 1 or 0, so any value above zero means the row was
                    // written.
                    if (int_单返回 > 0)
                    {
                        this.ShowMessageBoxWarning("订单供货票ID【" + drv_list.订单票ID + "】更新成功。");
                        // After completion only the completed list and its outbound-ticket view
                        // are reloaded. The slip is expected to leave the audited view without a
                        // reload of that list.
                        refresh_List已完成();
                        Refresh_list完成订单对应出库单();
                        return "";

                    }
                    else
                    {
                        return "订单供货票ID【" + drv_list.订单票ID + "】==出现错误，需要立刻通知开发公司处理*。";
                    }
            
        }

        /// <summary>
        /// Reverses a completion, taking the slip from 已完成 back to 已审核. It reads the ID the same
        /// way btn_完成_Click does.
        /// </summary>
        private void btn_反完成_Click(object sender, EventArgs e)
        {
            int int_订单票ID = 0;
            Parameters.o_Piao_Out_Order drv_list = null;
            string str_返回 = "";
            if (tab_订单.SelectedTab == tab_完成)
            {
                if (this.lstv_已完成.SelectedItems.Count < 1)
                {
                    this.ShowMessageBoxWarning("没有选择订单邦定对应的出库单!");
                    return;
                }
                int_订单票ID = Convert.ToInt32(this.lstv_已完成.SelectedItems[0].Text);              
            }
            else
            {

                if (this.lstv_已审核.SelectedItems.Count < 1)
                {
                    this.ShowMessageBoxWarning("没有选择出库单邦定对应的订单!");
                    return;
                }
                
                int_订单票ID = Convert.ToInt32(this.lstv_已审核.SelectedItems[0].Tag.ToString());
            }
       
            drv_list = biz_Piao_Out_Order.Query_oByID(int_订单票ID.ToString());


            this.ShowMessageBoxWarning("进入操作订单" + (int_订单票ID).ToString());
            //显示即将修改的票据
            if (str_返回 == "")//取消
            {             
                // Confirmation is asked only on the completed tab. From the audited tab the
                // reversal runs straight away once that list has items.
                if (tab_订单.SelectedTab == tab_完成)
                {
                    if (this.lstv_已完成.Items.Count < 1)
                    {
                        this.ShowMessageBoxWarning("没有选择需要反完成的票!");
                        return;
                    }
                    if (this.ShowMessageBoxOkCancel("是否撤销订单【" + drv_list.订单票ID.ToString() + "】的完成操作？") != DialogResult.Cancel)
                    {
                        str_返回 = this.checkCode_反完成((int)drv_list.订单票ID);
                    }
                }
                else
                {
                    if (this.lstv_已审核.Items.Count < 1)
                    {
                        this.ShowMessageBoxWarning("没有选择需要反完成的票!");
                        return;
                    }
                    str_返回 = this.checkCode_反完成((int)drv_list.订单票ID);
                }
            }           
            if (str_返回 != "")
            {
                // Failures here are shown as an error box, not as a warning.
                ShowMessageBoxError(str_返回);
            }
        }

        /// <summary>
        /// Moves one slip from 已完成 back to 已审核, returning an empty string on success. It uses the
        /// same busy-lock test and update path as chkeckCode_完成.
        /// </summary>
        private string checkCode_反完成(int int_订单票ID)
        {

            
                Parameters.o_Piao_Out_Order drv_list = biz_Piao_Out_Order.Query_oByID(int_订单票ID.ToString());
                //已完成的票才能反完成
                if (drv_list.状态 != "已完成")
                {
                    return "只有【" + "已完成" + "】状态才可以关闭。";
                }
                    int int_票 = 0;
                    if (Parameters.My_System.忙状态控制.TestBusy_票(Parameters.My_System.BusyState_功能.订单供货票, drv_list.订单票ID,ref int_票))
                    {
                        return "单号为[" + int_票.ToString() + "]的订单供货票已经在操作,请查询其操作员姓名出什么事情了?";
                    }
                    //由【已完成】变为已审核
                    drv_list.状态="已审核";
                 

                    //保存并返送结果
                    int int_单返回 = (new db_Piao_Out_Order().Update(drv_list) ? 1 : 0);
                    // The draft, audited and completed lists are all reloaded, because the slip
                    // reappears among the audited ones.
                    if (int_单返回 > 0)
                    {
                        this.ShowMessageBoxWarning("订单供货票ID【" + drv_list.订单票ID + "】更新成功。");
                        refresh_List草稿();
                        refresh_List已审核();
                        refresh_List已完成();
                        Refresh_list完成订单对应出库单();
                        return "";

                    }
                    else
                    {
                        return "订单供货票ID【" + drv_list.订单票ID + "】==出现错误，需要立刻通知开发公司处理*。";
                    }
            
        }

        /// <summary>
        /// Reverses an audit, returning an audited slip to 草稿. It runs only when the current
        /// operator holds the 订单反审核 right under 业务权限.
        /// </summary>
        private void btn_反审核_Click(object sender, EventArgs e)
        {
            // When no operator rights are loaded, result is false.
            bool result = biz_Right.os_NowOperatorRights != null && biz_Right.os_NowOperatorRights.HaveRight("业务权限", "订单反审核");
             // Without the right the handler does nothing and shows no message.
             if(result)
             {
           int int_订单票ID = 0;
            Parameters.o_Piao_Out_Order drv_list = null;
            string str_返回 = "";
            if (tab_订单.SelectedTab == tab_已审核)
            {
                if (this.lstv_已审核.SelectedItems.Count < 1)
                {
                    this.ShowMessageBoxWarning("没有选择票号对应的订单列表!" );
                    return;
                }
                // Stores the last recorded mouse position in the audited list's client
                // coordinates. This happens only on the audited tab, before the ID is read from
                // the item's Tag.
                _ClosePoint = this.lstv_已审核.PointToClient(_UserMousePostion);
                int_订单票ID = Convert.ToInt32(this.lstv_已审核.SelectedItems[0].Tag.ToString());
            }
            else
            {
                if (this.lstv_已完成.SelectedItems.Count < 1)
                {
                    this.ShowMessageBoxWarning("没有选择订单供货票邦定对应的出库单.");
                    return;
                }
                int_订单票ID = Convert.ToInt32(this.lstv_已完成.SelectedItems[0].Text);                
            }
       

            drv_list = biz_Piao_Out_Order.Query_oByID(int_订单票ID.ToString());
            // A missing slip stops the reversal with a warning. No check method is called in that
            // case.
            if (drv_list == null)
            {
                ShowMessageBoxWarning("操作订单对应的订单供货票时出现错误.需要联系客服人员。");
            }
            else
            {
                ShowMessageBoxWarning("进入操作订单" + (int_订单票ID).ToString());
                    //显示即将修改的票据
                    if (str_返回 == "")//取消
                    {                    
                             if (tab_订单.SelectedTab == tab_已审核)
                            {
                                //已审核 ，按订单归类的
                                if (this.lstv_已审核.Items.Count < 1)
                                {
                                    ShowMessageBoxWarning("没有选择需要反审核的票!");
                                    return;
                                }
                                
                                // As in the other handlers, only the audited tab asks for
                                // confirmation. The completed-tab path calls checkCode_反审核
                                // directly, which then rejects any slip not in 已审核.
                                if (this.ShowMessageBoxOkCancel( "是否撤销订单【" + drv_list.订单票ID.ToString() + "】的审核操作？") != DialogResult.Cancel)
                                {
                                    str_返回 = checkCode_反审核((int)drv_list.订单票ID);
                                }
                            }
                            else
                            {
                                if (this.lstv_已完成.Items.Count < 1)
                                {
                                    ShowMessageBoxWarning("没有选择需要反审核的票!");
                                    return;
                                }
                                str_返回 = checkCode_反审核((int)drv_list.订单票ID);
                            }
                       
                    }
                  
                    if (str_返回 != "")
                    {
                        ShowMessageBoxError(str_返回);
                    }
               
            }
             }         
        }

        /// <summary>
        /// Returns an audited slip to 草稿. It refuses when the slip is not 已审核, when the slip is
        /// locked, or when outbound tickets already reference it.
        /// </summary>
        private string checkCode_反审核(int int_订单票ID)
        {            
            Parameters.o_Piao_Out_Order drv_list = biz_Piao_Out_Order.Query_oByID(int_订单票ID.ToString());
            //已审核的票才能反审核
            if (drv_list.状态 != "已审核")
            {
                return "只有【" + "已审核" + "】状态才可以反审核。";
            }
            int int_票 = 0;
            // The busy lock is checked before the outbound lookup, so a locked slip reports the
            // lock first.
            if (Parameters.My_System.忙状态控制.TestBusy_票(Parameters.My_System.BusyState_功能.订单供货票, drv_list.订单票ID, ref int_票))
            {
                return "单号为[" + int_票.ToString() + "]的订单供货票已经在操作,请查询其操作员姓名出什么事情了?";
            }
           string str_票ID = drv_list.订单票ID.ToString();
            // The outbound tickets are searched with a condition built from the slip ID. For
            // example, ID 57 gives "订单票ID=57", and a non-null result counts as existing outbound
            // tickets.
            Parameters.os_Piao_Out drv = biz_Piao_Out.Query_osByCond("订单票ID=" + str_票ID);
            if (drv != null)
            {
                refresh_List已完成();
                // The completed list is refreshed before returning. The message quotes only the
                // first matching ticket's 销售票ID.
                return "票ID为[" + drv.objs[0].销售票ID + "]的出库票已经有新的操作,请查询其操作员姓名出什么事情了?";
            }


            //由【已审核】变为草稿
            drv_list.状态 = "草稿";

            //保存并返送结果
            int int_单返回 = (new db_Piao_Out_Order().Update(drv_list) ? 1 : 0);
            // On success the three state lists are reloaded, and so is the audited order's
            // outbound-ticket view, since the slip has left the audited state.
            if (int_单返回 > 0)
            {
                this.ShowMessageBoxWarning("订单供货票ID【" + drv_list.订单票ID + "】更新成功。");
                refresh_List草稿();
                refresh_List已审核();
                refresh_List已完成();
                this.ReFresh_list审核订单对应出库单();
                return "";
            }
            else
            {
                return "订单供货票ID【" + drv_list.订单票ID + "】==出现错误，需要立刻通知开发公司处理*。";
            }

        }
      
      
    }
}
