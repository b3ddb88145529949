/*
 * Runs the edit form for an outbound bill: on load, several modules set up buttons and the
 * display; when the form is shown, it builds a fresh data layer and either marks a new bill as
 * unsaved or loads an existing one. Loading is done by subscribers of ev_读数据到数据层 and, for bills
 * not yet audited, needs a busy lock on the bill ID. If loading fails, the form closes. Buttons
 * let the user add goods from the grid or by serial number.
 */
using System;
using System.Windows.Forms;
using Stock.OutLib;
using Frame;
using Parameters;

namespace Stock
{
    public partial class Frm_OutLib_EditX : Frame.FrmBaseSizeFrame
    {
        #region 事件
        /// <summary>
        /// Subscribers are combined into t instead of an automatic backing field.
        /// </summary>
        public event de_保存数据_EventHandler ev_保存数据
        {
            add { t += value; }
            remove { t -= value; }
        }
        /// <summary>
        /// Handlers combined into u are called by do_读数据到数据层 with the bill ID and whether the bill
        /// is audited.
        /// </summary>
        public event de_读数据到数据层_EventHandler ev_读数据到数据层
        {
            add { u += value; }
            remove { u -= value; }
        }
        #endregion 事件
        #region 框架级事件

        void Frm_OutLib_Edit_Load(object sender, EventArgs e)
        {
            mod_系统.ev_显示按钮(this);
            mod_销售票.ev_show(this);
            mod_顾客.do_显示有哪些按钮(this);
            mod_销售明细.ev_show(this);
            mod_按钮菜单.ev_showButton(this);
            if (m != null) m(this, "");
        }

        void Frm_OutLib_EditX_Shown(object sender, EventArgs e)
        {
            do_初始化窗口(this._state);

            // do_初始化窗口 sets this flag when loading fails, so the form closes instead of taking
            // focus.
            if (_Is窗口初始化时读数据错误) Close();
            else SetFirstFocus();
        }

        #endregion 框架级事件
        #region 几个初始化函数

        private void do_初始化窗口(Stock.OutLib.State_Piao state)
        {
            _o数据层 = new o_数据层();
            if (n != null) n(this, _state.PiaoID.ToString());

            // A new unsaved bill (ID 0) has nothing to load, so no read handlers run and the bill
            // number box only shows placeholder text.
            if (state.PiaoID == 0 && state.State == Enum_State.未保存)
            {
                txt_票号.Text = "自动生成";
                return;
            }

            string str_读数据 = do_读数据到数据层();
            if (!string.IsNullOrEmpty(str_读数据))
            {
                f_提示信息(str_读数据);
                _Is窗口初始化时读数据错误 = true;
                return;
            }
            else
            {
                if (q != null) q(this, "");
                // r is raised only for audited bills, after a successful read.
                if (r != null && _state.State == Enum_State.已审核) r(this, "");
            }
        }
        string do_读数据到数据层()
        {
            if (_state.PiaoID <= 0 || _state.State == Enum_State.未保存)
            {
                return "";
            }
            // The deep copy is taken before the handlers run, so that if they throw, _o数据层 is put
            // back to its state before the read.
            o_数据层 o = Frame.CommonX.DeepCopy<o_数据层>(_o数据层);
            try
            {
                bool is已审核 = _state.State == Enum_State.已审核;

                if (u != null) u(this, _state.PiaoID, is已审核);

                // Audited bills skip the busy lock. Any other bill must get the lock for its ID;
                // if it can't, a non-empty string is returned and the form closes.
                if (is已审核) return "";
                if (Parameters.My_System.忙状态控制.SetBusy_票(this._myBusyState, _state.PiaoID) == true) return "";

                f_提示信息("STR_11732" + _state.PiaoID.ToString(), true);
                return "STR_62128";
            }
            catch (Exception ex)
            {
                _o数据层 = o;
                f_提示信息("STR_11660" + ex.Message, true);
                return ex.Message;
            }
        }

        #endregion 几个初始化函数

        #region 操作

        void btn_顾客_Click(object sender, EventArgs e)
        {
            mod_顾客.do_选择一个客户();
        }

        #endregion 操作

        private void btn_用序列号选商品_Click(object sender, EventArgs e)
        {
            //打开一个框
            FrmD_用序列号选商品 dUserSerialItem = new FrmD_用序列号选商品();
            dUserSerialItem.str已使用序列号 = get_同商品序列号();
            dUserSerialItem.add_一行商品_通过序列号 = new FrmD_用序列号选商品.Add_一行商品_通过序列号(this.Add_一行商品_用序列号选择商品);
            dUserSerialItem.ShowDialog();
        }
        /// <summary>
        /// The error output ern19 is ignored, and an empty string is always returned to the dialog.
        /// </summary>
        string Add_一行商品_用序列号选择商品(Parameters.o_NowLib_serial oNowLib_serial, Parameters.o_NowLib oNowLib)
        {
            int ern19 = 0;
            mod_销售明细.do_新增一行商品_序列号选商品(oNowLib_serial.商品ID.ToString(), oNowLib_serial.序列号, oNowLib , out ern19);
            return "";
        }
        private void btn_选择商品_Click(object sender, EventArgs e)
        {
            string str = "";
            bool b = false;
            if (this.dgv_Main.CurrentRow != null && this.dgv_Main.CurrentRow.Cells["商品名称"].Value != null)
                str = this.dgv_Main.CurrentRow.Cells["商品名称"].Value.ToString();

            // b tells SelectGoods whether the current row is the grid's new-row placeholder.
            // EndEdit commits any pending cell edit before goods are selected.
            if (this.dgv_Main.CurrentRow != null && this.dgv_Main.CurrentRow.IsNewRow) b = true;

            this.dgv_Main.EndEdit();
            SelectGoods(str, b);

        }

    }

}
