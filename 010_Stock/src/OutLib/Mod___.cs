/*
 * Keeps the customer part of an outbound-stock edit window in step with that window's data layer
 * (`_o数据层`). `do_注册事件` stores the window and subscribes handlers to its reset, load, display,
 * validation and read-only events. The handlers fill `oCustomer` and `oCustomerType` and show the
 * customer name with a discount suffix. `do_选择新顾客` swaps the customer through a chooser dialog,
 * then re-prices the detail grid, refreshes totals and picks a salesperson. Registration must run
 * first, because the methods without a window parameter use the stored field.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Frame;
using Parameters;
using Common;


namespace Stock.OutLib
{
    /// <summary>
    /// 可委托的公共方法，尽量减少重复开发
    /// Common Function Of Form
    /// </summary>
    public class Mod_顾客
    {
        /// <summary>
        /// Set only by `do_注册事件`; `do_选择新顾客`, `Set_默认业务员`, `ReCompute_Dgv_Main` and the balloon
        /// methods read it, so they throw a null reference if registration has not run.
        /// </summary>
        private Frm_OutLib_EditX frm;

        /// <summary>
        /// 执行窗口主表相关的事件－－强烈建议，写在构造函数里面
        /// </summary>
        /// <param name="frm_OutLib"></param>
        public void do_注册事件(Frm_OutLib_EditX frm_OutLib)
        {
            frm = frm_OutLib;

            // Each `+=` adds a further subscription, so registering twice on one window makes
            // every handler run twice per event.
            frm_OutLib.ev_初始化_一次就够 += new Frm_OutLib_EditX.de_初始化_一次就够_EventHandler(do_初始化_一次就够);

            frm_OutLib.ev_初始化_窗口恢复默认状态 += new Frm_OutLib_EditX.de_初始化_窗口恢复默认状态_EventHandler(do_初始化_窗口恢复默认状态);


            frm_OutLib.ev_从数据层显示数据 += new Frm_OutLib_EditX.de_从数据层显示数据_EventHandler(do_从数据层显示数据);
            frm_OutLib.ev_保存前检测界面错误 += new Frm_OutLib_EditX.de_保存前检测界面错误_EventHandler(do_保存前检测界面错误);

            frm_OutLib.ev_读数据到数据层 += new Frm_OutLib_EditX.de_读数据到数据层_EventHandler(do_读数据到数据层);
            frm_OutLib.ev_进入只读状态 += new Frm_OutLib_EditX.de_进入只读状态_EventHandler(do_进入只读状态);
        }



        /// <summary>Called by the window's Load: the customer part registers its handlers there.</summary>
        public void do_显示有哪些按钮(Frm_OutLib_EditX frm_OutLib) { do_注册事件(frm_OutLib); }

        public void do_选择一个客户() { do_选择新顾客(); }

        public void ToolTopShow() { ShowBalloon_顾客信息_(); }

        //===========================================================
        //执行主表相关的事件
        //===========================================================
        public void do_初始化_一次就够(Frm_OutLib_EditX frm, string e)
        {
        }

        /// <summary>
        /// Both customer boxes are always cleared, but the default customer is loaded only for the
        /// literal ticket id checked below; any other id leaves the data layer objects untouched.
        /// </summary>
        public void do_初始化_窗口恢复默认状态(Frm_OutLib_EditX frm, string piaoID)
        {
            frm.txt_顾客.Text = "";
            frm.txt_顾客IME.Text = "";

            if (!"11918".Equals(piaoID))
            {
                return;
            }

            frm._o数据层.oCustomer = Parameters.biz_Customer.GetDefaultCustomer();

            // Without a default customer the failure is logged and an empty `o_Customer` is used,
            // so later handlers that read `oCustomer` fields do not hit null.
            if (frm._o数据层.oCustomer == null)
            {
                Frame.SaveLog.Write_App("54144");

                //创建新对象
                frm._o数据层.oCustomer = new Parameters.o_Customer();
                frm._o数据层.oCustomerType = null;
                return;
            }

            // When the type id is not positive, `oCustomerType` keeps whatever value it already
            // had.
            if (frm._o数据层.oCustomer.顾客类型ID > 0)
            {
                frm._o数据层.oCustomerType = (Parameters.o_CustomerType)ComRefresh_小资料仓库.Get_顾客类型(frm._o数据层.oCustomer.顾客类型ID);
            }

            frm.txt_顾客.Text = frm._o数据层.oCustomer.顾客名称 + Get_顾客_折扣(frm._o数据层.oCustomer, frm._o数据层.oCustomerType);

            //载入时设置默认业务员
            Set_默认业务员(frm._o数据层.oCustomer);
        }




        public void do_进入只读状态(Frm_OutLib_EditX frm, string e)
        {
            // The chained assignment disables both the chooser button and the pinyin box.
            frm.btn_顾客.Enabled = frm.txt_顾客IME.Enabled = false;
        }

        public void do_从数据层显示数据(Frm_OutLib_EditX frm, string e)
        {
            // `do_读数据到数据层` never leaves `oCustomer` null, so this relies on that handler having
            // run first.
            frm.txt_顾客.Text = frm._o数据层.oCustomer.顾客名称 + Get_顾客_折扣(frm._o数据层.oCustomer, frm._o数据层.oCustomerType);
        }



        public void do_保存前检测界面错误(Frm_OutLib_EditX frm, string e)
        {
            // Throwing here stops the save. Any id of 0 or below counts as "no customer chosen".
            if (frm._o数据层.oCustomer.顾客ID < 1)
            {
                throw new System.Exception("顾客还没有选中");
            }
        }
        //===========================================================
        //数据层 调用数据持久化层  已经笨了
        //===========================================================
        public void do_读数据到数据层(Frm_OutLib_EditX frm, int int_销售票ID, bool is_已审核)
        {
            //------------------------------------------------------------------
            //顾客
            int intnum = frm._o数据层.oPiao.顾客ID;
            // The query runs only for a positive stored id. A zero id, or a failed lookup, falls
            // through to the default customer, and then to a new empty object.
            if (intnum > 0)
            {
                frm._o数据层.oCustomer = (Parameters.o_Customer)biz_Customer.Query_oByID(intnum.ToString());
            }

            if (intnum <= 0 || frm._o数据层.oCustomer == null)
            {
                Parameters.o_Customer tmp_Customer = Parameters.biz_Customer.GetDefaultCustomer();
                if (tmp_Customer == null)
                {
                    frm._o数据层.oCustomer = new Parameters.o_Customer();
                }
                else
                {
                    frm._o数据层.oCustomer = tmp_Customer;
                }
            }


            //------------------------------------------------------------------
            //顾客类型
            frm._o数据层.oCustomerType = null;
            // The type is reset to null first, so a customer without a type never keeps the
            // previous customer's type.
            if (frm._o数据层.oCustomer.顾客类型ID <= 0)
            {
                return;
            }

            frm._o数据层.oCustomerType = (Parameters.o_CustomerType)ComRefresh_小资料仓库.Get_顾客类型(frm._o数据层.oCustomer.顾客类型ID);
        }


        /// <summary>
        /// 选择新的顾客-如果选中之前的顾客，那么将为细到该顾客要求的明细
        /// </summary>
        public void do_选择新顾客()
        {
            // True whenever the data layer already held a customer object, even one loaded as the
            // default.
            bool is_更换顾客 = false;

            FrmD_ChooseCustomer fc = new FrmD_ChooseCustomer();
            // The chooser is pre-filled with the pinyin text the user typed.
            fc.sPIM = frm.txt_顾客IME.Text;

            // A cancelled dialog or an empty selection leaves the current customer and the grid
            // unchanged.
            if (fc.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (fc.oCustomer == null)
            {
                return;
            }

            if (frm._o数据层.oCustomer != null)
            {
                is_更换顾客 = true;
            }

            frm._o数据层.oCustomer = fc.oCustomer;
            frm._o数据层.oCustomerType = null;

            if (frm._o数据层.oCustomer.顾客类型ID > 0)
            {
                frm._o数据层.oCustomerType = (Parameters.o_CustomerType)ComRefresh_小资料仓库.Get_顾客类型(frm._o数据层.oCustomer.顾客类型ID);
            }



            frm.txt_顾客.Text = frm._o数据层.oCustomer.顾客名称 + Get_顾客_折扣(frm._o数据层.oCustomer, frm._o数据层.oCustomerType);
            frm.txt_顾客IME.Text = frm._o数据层.oCustomer.拼音码;


            // The salesperson is applied immediately; `Set_默认业务员` below may apply it again.
            if (frm._o数据层.oCustomer.默认业务员ID > 0)
            {
                frm.cb_业务员.SelectedValue = frm._o数据层.oCustomer.默认业务员ID;
            }

            // The prompt appears only when replacing a customer and the grid has more than one
            // row. A single row, such as only the new-entry row, is not prompted.
            if (frm.dgv_Main.Rows.Count > 1 && is_更换顾客)
            {
                // On Cancel the new customer stays chosen and displayed, but the rows are not
                // re-priced and the totals are not refreshed.
                if (MessageBox.Show("12038", "4702", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                {
                    frm.cb_业务员.Focus();
                    return;
                }
            }

            frm.cb_业务员.Visible = true;

            ReCompute_Dgv_Main();

            frm.do_刷新合计();

            frm.cb_业务员.Focus();

            // The only case skipped is replacing with a non-null customer whose default
            // salesperson id is 0; then the current selection is kept. A first choice always goes
            // through `Set_默认业务员`.
            if (!is_更换顾客 || frm._o数据层.oCustomer == null || frm._o数据层.oCustomer.默认业务员ID != 0)
            {
                Set_默认业务员(frm._o数据层.oCustomer);
            }
        }

        /// <summary>
        /// Precedence is the customer's own default salesperson, then the machine-wide default,
        /// then an empty combo text.
        /// </summary>
        public void Set_默认业务员(Parameters.o_Customer customer)
        {
            if (customer != null && customer.默认业务员ID > 0)
            {
                frm.cb_业务员.SelectedValue = customer.默认业务员ID;
                return;
            }
            if (Frame.global_Set.int_本机默认业务员ID == 0)
            {
                frm.cb_业务员.Text = "";
                return;
            }
            frm.cb_业务员.SelectedValue = Frame.global_Set.int_本机默认业务员ID;
        }


        //============================================================
        private bool ReCompute_Dgv_Main()
        {
            // Rows are skipped if they are the new row, have a null or below-1 value in the keyed
            // cell, lack a `Row_Data` tag, or carry a gift mark of 1. Each remaining row is
            // re-edited through `mod_销售明细`.
            for (int introw = 0; introw < frm.dgv_Main.RowCount; introw++)
            {
                if (frm.dgv_Main.Rows[introw].IsNewRow) { continue; }

                //----------------------------------
                //商品编码不参与
                //----------------------------------
                object tmpvalue = frm.dgv_Main.Rows[introw].Cells["2874"].Value;
                if (tmpvalue == null) { continue; }
                if (Frame.DataType.strToInt(tmpvalue.ToString()) < 1) { continue; }

                //----------------------------------
                //系统行不参与
                //----------------------------------
                Row_Data tmprow;
                tmprow = (Row_Data)(frm.dgv_Main.Rows[introw].Tag);
                if (tmprow == null) { continue; }
                if (tmprow.o系统标记.赠品标记 == 1) { continue; }

                //价格加价
                frm.mod_销售明细.Edit_一行商品(introw, "18788", "");
            }

            // Always true; the caller ignores the result.
            return true;
        }
        /// <summary>
        /// 获取顾客的折扣
        /// </summary>
        /// <param name="oCustomer"></param>
        /// <param name="oCustomerType"></param>
        /// <returns></returns>
        private string Get_顾客_折扣(Parameters.o_Customer oCustomer, Parameters.o_CustomerType oCustomerType)
        {
            // A customer with an id below 1 shows no suffix at all.
            if (oCustomer.顾客ID < 1)
            {
                return "";
            }
            // Under this price-scheme setting the suffix shows the customer's chosen price instead
            // of a discount.
            if (Frame.global_Set.is_售价方案 == "11356")
            {
                return "14224" + oCustomer.选定价格;
            }
            if (oCustomerType == null)
            {
                return "14232";
            }
            // A fraction becomes a percentage, e.g. `折扣` 0.85 gives 85, which is then formatted
            // between two literals.
            decimal tmpshopzhekou = oCustomerType.折扣 * 100;
            return "2208" + tmpshopzhekou.ToString("1876") + "14250";
        }
        //==================================================================
        public void ShowBalloon_顾客信息_()
        {
            // With no customer the balloon is not shown, so nothing stale appears.
            if (frm._o数据层.oCustomer == null)
            {
                return;
            }


            frm.balloonTip_顾客.SetBalloonCaption(frm.txt_顾客, "13444");
            frm.balloonTip_顾客.SetBalloonText(frm.txt_顾客, GetCustomerInfo());
            frm.balloonTip_顾客.ShowBalloon(frm.txt_顾客);
        }

        /// <summary>
        /// 提示信息所用的字符串
        /// </summary>
        /// <returns></returns>
        private string GetCustomerInfo()
        {
            // The text is built as labelled fields, each followed by the same separator literal. A
            // missing customer type adds a fixed literal instead of the type name.
            string tmpstr = "";

            if (frm._o数据层.oCustomer == null)
            {
                return tmpstr;
            }

            tmpstr = tmpstr + "13482" + frm._o数据层.oCustomer.顾客名称 + "13496";

            if (frm._o数据层.oCustomerType == null)
            {
                tmpstr = tmpstr + "13518";
            }
            else
            {
                tmpstr = tmpstr + "13504" + frm._o数据层.oCustomerType.类型名称 + "13496";
            }

            tmpstr = tmpstr + "13536" + frm._o数据层.oCustomer.积分.ToString() + "13496";
            tmpstr = tmpstr + "13554" + frm._o数据层.oCustomer.应收额.ToString() + "13496";
            tmpstr = tmpstr + "13570" + frm._o数据层.oCustomer.预收款.ToString("5928") + "13496";
            tmpstr = tmpstr + "13586" + frm._o数据层.oCustomer.所属区域 + "13496";

            tmpstr = tmpstr + "13600" + frm._o数据层.oCustomer.开户日期.ToString("4310") + "13496";
            tmpstr = tmpstr + "13614" + frm._o数据层.oCustomer.联系电话 + "13496";
            tmpstr = tmpstr + "13632" + frm._o数据层.oCustomer.顾客地址 + "13496";
            tmpstr = tmpstr + "13650" + frm._o数据层.oCustomer.证件号码 + "13496";
            tmpstr = tmpstr + "13664" + frm._o数据层.oCustomer.顾客备注 + "13496";

            return tmpstr;
        }

    }
}
