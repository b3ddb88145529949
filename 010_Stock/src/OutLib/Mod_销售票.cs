using System;
using System.Windows.Forms;
using Parameters;

namespace Stock.OutLib
{
    /// <summary>
    /// The slip header of Frm_OutLib_EditX (the window hands itself to it; no piece defined it, written from the
    /// window's calls and its events): reads the slip into the data layer, shows it, takes the header from the
    /// window and saves it before the lines (Mod_销售明细 registers after it).
    /// </summary>
    public class Mod_销售票
    {
        private Frm_OutLib_EditX frm;

        public const string 保存字段 = "顾客ID,日期,时间,操作员,业务员,销售方式,品种数,销售金额,成本金额,利润,票状态,备注,仓库ID";

        public void ev_show(Frm_OutLib_EditX frm_OutLib)
        {
            frm = frm_OutLib;
            frm.ev_读数据到数据层 += new Frm_OutLib_EditX.de_读数据到数据层_EventHandler(do_读数据到数据层);
            frm.ev_从数据层显示数据 += new Frm_OutLib_EditX.de_从数据层显示数据_EventHandler(do_从数据层显示数据);
            frm.ev_初始化_窗口恢复默认状态 += new Frm_OutLib_EditX.de_初始化_窗口恢复默认状态_EventHandler(do_窗口恢复默认状态);
            frm.ev_保存数据 += new Frm_OutLib_EditX.de_保存数据_EventHandler(do_保存数据);
        }

        private void do_窗口恢复默认状态(Frm_OutLib_EditX f, string e)
        {
            f.dtp_日期.Value = DateTime.Now;
            f.cb_备注.Text = "";
            if (f.cb_仓库.Items.Count > 0 && f.cb_仓库.SelectedIndex < 0) f.cb_仓库.SelectedIndex = 0;
        }

        private void do_读数据到数据层(Frm_OutLib_EditX f, int 销售票ID, bool is_已审核)
        {
            o_Piao_Out o = biz_Piao_Out.Query_oByID(销售票ID.ToString());
            if (o == null) throw new Exception("销售单不存在：" + 销售票ID);
            f._o数据层.oPiao = o;
        }

        private void do_从数据层显示数据(Frm_OutLib_EditX f, string e)
        {
            o_Piao_Out o = f._o数据层.oPiao;
            f.txt_票号.Text = o.票号;
            if (o.日期 > DateTime.MinValue) f.dtp_日期.Value = o.日期;
            f.cb_业务员.Text = o.业务员;
            f.cb_备注.Text = o.备注;
            if (o.仓库ID > 0) f.cb_仓库.SelectedValue = o.仓库ID;
        }

        /// <summary>Takes the header the user entered into the data layer's slip.</summary>
        public void do_读取窗口数据(Frm_OutLib_EditX f)
        {
            o_Piao_Out o = f._o数据层.oPiao;
            o.顾客ID = f._o数据层.oCustomer.顾客ID;
            o.日期 = f.dtp_日期.Value.Date;
            o.时间 = DateTime.Now;
            o.操作员 = Frame.global_Set.sNowOperatorName;
            o.业务员 = f.cb_业务员.Text;
            o.备注 = f.cb_备注.Text;
            o.销售方式 = f._type_销售方式;
            o.仓库ID = Convert.ToInt32(f.cb_仓库.SelectedValue ?? 0);
            if (string.IsNullOrEmpty(o.票状态)) o.票状态 = "销售收款";
        }

        /// <summary>Saves the header (new slip: adds it and gives it a number); the lines are saved after it.</summary>
        private void do_保存数据(Frm_OutLib_EditX f, string e)
        {
            o_Piao_Out o = f._o数据层.oPiao;
            o.品种数 = 0; o.销售金额 = 0; o.成本金额 = 0;
            foreach (DataGridViewRow r in f.dgv_Main.Rows)
            {
                Row_Data rd = r.Tag as Row_Data;
                if (r.IsNewRow || rd == null) continue;
                o.品种数++;
                o.销售金额 += rd.o计算结果.金额;
                o.成本金额 += rd.o计算结果.成本金额;
            }
            o.利润 = o.销售金额 - o.成本金额;
            if (o.销售票ID == 0)
            {
                if (string.IsNullOrEmpty(o.票号)) o.票号 = "XS" + DateTime.Now.ToString("yyyyMMddHHmmss");
                int id = 0;
                if (!biz_Piao_Out.Add(o, ref id)) throw new Exception("销售单保存失败");
                o.销售票ID = id;
            }
            else if (!biz_Piao_Out.Modify(o, 保存字段)) throw new Exception("销售单保存失败");
        }
    }
}
