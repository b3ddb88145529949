/*
 * Sets up and loads a stock-out ticket editor form, which in both constructors is configured as a
 * sales ticket. Each constructor creates the ticket state, the collections for recycled rows,
 * deleted entries and the user-operation log, then builds the controls and initialises state,
 * optionally for a saved ticket ID. When the form loads, it records the operation, reads the
 * current operator's rights and uses them and system settings to show, hide or lock grid columns
 * and buttons. It then resets the window and, for a saved ticket, loads the ticket and customer
 * into shared fields, marks the ticket busy and locks it if audited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;      
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;
using Frame;
using Parameters;
using Parameters.My_System;

namespace Stock
{
    public partial class Frm_OutLib_Edit : Frame.FrmBaseSizeFrame
    {
        /// <summary>
        /// 创建新的
        /// </summary>
        public Frm_OutLib_Edit()
        {
            // The type is set before InitializeComponent and InitializeState run, so they and the
            // Load handler already see a sales ticket.
            _strOutLibType = "销售票";

            _state_PiaoOut = new State_PiaoOut();
            _IsHave_修改销售价权 = true;
            _lst_回收项 = new List<DataGridViewRow>();
            deleted_帐 = new System.Collections.ArrayList();
            // 101 is only the list's starting capacity; an ArrayList grows past it.
            list_用户操作 = new System.Collections.ArrayList(101);

            InitializeComponent();

            // No ticket ID is passed here, so whether anything is fetched is left to the Load
            // handler's check on PiaoID and state.
            this.InitializeState(this._state_PiaoOut);
        }

        /// <summary>
        /// 编辑已保存的
        /// 可能是未审核，也可能是已审核的
        /// </summary>
        /// <param name="PiaoID"></param>
        public Frm_OutLib_Edit(int PiaoID, bool is_已审核)
        {
            _strOutLibType = "销售票";

            _state_PiaoOut = new State_PiaoOut();
            _IsHave_修改销售价权 = true;
            _lst_回收项 = new List<DataGridViewRow>();
            deleted_帐 = new System.Collections.ArrayList();
            list_用户操作 = new System.Collections.ArrayList(101);

            InitializeComponent();

            this.InitializeState(this._state_PiaoOut, PiaoID);
            if (is_已审核)
            {
                // Only audited tickets get this extra toolbar state; unaudited ones keep the
                // default toolbar.
                this.MakeToolStripState(_state_PiaoOut);
            }

            // Load runs after the constructor and sets SelectionMode to CellSelect, so this
            // full-row selection does not remain once the form is shown.
            dgv_Main.SelectionMode = DataGridViewSelectionMode.FullRowSelect; dgv_Main.MultiSelect = false;

            dgv_Main.RowTemplate.DefaultCellStyle.BackColor = Color.FromArgb(198, 223, 254);
        } 

        /// <summary>
        /// 加载销售票的信息 _oPiaoOut
        /// 并 获得业务员信息
        /// 加载销售票明细
        /// 加载主顾客信息             
        /// 
        /// 回写全局变量
        /// </summary>
        private void Frm_OutLib_Edit_Load(object sender, EventArgs e)
        {
            dgv_Main.SelectionMode = DataGridViewSelectionMode.CellSelect;

            if (_strOutLibType == "str_11194")
            {
                _myBusyState = Parameters.My_System.BusyState_功能.其它出库;
            }
            if (_strOutLibType == "销售票")
            {
                _myBusyState = Parameters.My_System.BusyState_功能.销售开票;
            }

            // Logs opening the editor with the ticket type appended, for example the sales ticket
            // text.
            Write_用户操作("str_11206" + _strOutLibType);

            // With no rights object the null-conditional call gives null, and comparing with true
            // turns that into false, so every right below defaults to denied.
            _IsHave_修改销售价权 = (Parameters.biz_Right.os_NowOperatorRights?.HaveRight("str_6032", "str_11218") == true);
            _IsHave_低于进价销售权 = (Parameters.biz_Right.os_NowOperatorRights?.HaveRight("str_6032", "str_11234") == true);
            _IsHave_赠品销售权 = (Parameters.biz_Right.os_NowOperatorRights?.HaveRight("str_6032", "str_11252") == true);
            _IsHave_进价利润查看权 = (Parameters.biz_Right.os_NowOperatorRights?.HaveRight("str_6032", "str_6040") == true);
            _IsHave_日期修改权 = (Parameters.biz_Right.os_NowOperatorRights?.HaveRight("str_6032", "str_11266") == true);
            _IsHave_低于普通限价销售权 = (Parameters.biz_Right.os_NowOperatorRights?.HaveRight("str_6032", "str_11280") == true);
            _IsHave_单据审核权 = (Parameters.biz_Right.os_NowOperatorRights?.HaveRight("str_6032", "str_11302") == true);

            dgv_Main.AutoGenerateColumns = false;

            string strOperator = Frame.global_Set.str_本机业务员ID;
            cb_业务员.Text = strOperator;

            btn_按统一单价类型销售.Visible = false;
            if (_strOutLibType == "销售票" && Is_启用统一单价() && Get_统一单价类型() == "str_11356")
            {
                btn_按统一单价类型销售.Visible = true;
            }

            // The button text starts from a base label and gets one suffix for each column group
            // hidden below, so it reflects every restriction applied.
            dgvToolButton_表格设置.Text = "str_11368";
            if (!_IsHave_进价利润查看权)
            {
                dgvToolButton_表格设置.Text = dgvToolButton_表格设置.Text + "str_11540";
                dgv_Main.Columns["str_8816"].Visible = false;
            }
            dgv_Main.Columns["str_8750"].ReadOnly = true;
            dgv_Main.Columns["str_8750"].DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);

            if (!Is_显示扩展列())
            {
                dgv_Main.Columns["str_8760"].Visible = false;
                dgvToolButton_表格设置.Text = dgvToolButton_表格设置.Text + "str_11556";
            }

            if (Get_软件类型() != "str_2756")
            {
                dgv_Main.Columns["str_8722"].Visible = false;
                dgv_Main.Columns["str_8732"].Visible = false;
                dgvToolButton_表格设置.Text = dgvToolButton_表格设置.Text + "str_11568";
            }

            if (Frame.global_Set.en_版本名称 == Frame.en_软件版本.简易版)
            {
                ToolStripMenuItem_显示图片.Visible = false;
            }

            if (_strOutLibType == "销售票")
            {
                btn_用序列号选商品.Visible = true;
            }

            dtp_日期.Enabled = _IsHave_日期修改权;

            if (!_IsHave_修改销售价权)
            {
                if (_strOutLibType == "销售票")
                {
                    // Locking the column and greying its background go together, so a read-only
                    // cell also looks read-only.
                    dgv_Main.Columns["str_8664"].ReadOnly = true;
                    dgv_Main.Columns["str_8664"].DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
                }
                dgv_Main.Columns["str_8680"].ReadOnly = _IsHave_修改销售价权;
                dgv_Main.Columns["str_8680"].DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            }

            ToolStripMenuItem_非赠品.Visible = _IsHave_赠品销售权;
            ToolStripMenuItem_赠品.Visible = _IsHave_赠品销售权;
            ToolStripMenuItem_序列号.Visible = true;

            // Trim lets a type with stray spaces still match the sales ticket labels.
            lb_PiaoTitle.Text = _strOutLibType.Trim() == "销售票" ? "str_10876" : "str_11588";
            btn_销售收款.Text = _strOutLibType.Trim() == "销售票" ? "str_9054" : "str_11602";
            btn_打印销售单.Text = _strOutLibType.Trim() == "销售票" ? "str_11640" : "str_11620";

            // The reset runs before loading, so saved values are written into a cleared form.
            do_加载_上_窗口恢复默认状态();

            // A new or unsaved ticket skips loading entirely and keeps the reset state.
            if (_state_PiaoOut.PiaoID > 0 && _state_PiaoOut.State != Enum_State.未保存)
            {
                bool is_已审核 = _state_PiaoOut.State == Enum_State.已审核;
                string str_Error = do_加载_下_加载销售票和顾客_回写全局变量(_state_PiaoOut.PiaoID, is_已审核);
                // An empty string means success; on failure the flag is set and a message shown,
                // but the form stays open.
                if (str_Error != "")
                {
                    _Is加载票时发生异常 = true;
                    Frame.SaveLog.Write_App("str_11660" + str_Error);
                    MessageBox.Show(str_Error + "str_11678");
                }
            }

            if (!_IsHave_单据审核权)
            {
                // Without audit rights the collection button is disabled even after a ticket has
                // loaded.
                btn_销售收款.Enabled = false;
            }
        }

        private string do_加载_下_加载销售票和顾客_回写全局变量(int PiaoID, bool is_已审核)
        {
            // Failures travel up as message strings and success as an empty string, which the
            // caller tests.
            string rst_bool;

            o_Piao_Out oPiaoOut;
            o_Customer oCustomer;
            o_CustomerType oCustomerType;

            // A non-positive ID is rejected before any lookup, with an error the caller displays.
            if (PiaoID < 1)
            {//这个东西是不可能出现的
                return ("无法加载票据!");
            }
            //
            //加载销售票
            oPiaoOut = null;
            oCustomer = null;
            oCustomerType = null;
            rst_bool = do_加载销售票和顾客(PiaoID, ref oPiaoOut, ref oCustomer, ref oCustomerType);
            if (rst_bool != "")
            {
                return rst_bool;
            }

            //
            //这几个参数是一定存在于数据集中的。
            _oPiaoOut = oPiaoOut;
            _oCustomer = oCustomer;
            _oCustomerType = oCustomerType;

            // The order button appears only when the ticket carries a nonzero order ticket ID.
            if (_oPiaoOut.订单票ID == 0)
            {
                btn_标识订单未完成.Visible = false;
            }
            else
            {
                btn_标识订单未完成.Visible = true;
            }

            // If the busy mark cannot be set, the ID is logged and a warning shown, but loading
            // continues and the method still returns success.
            if (!Parameters.My_System.忙状态控制.SetBusy_票(_myBusyState, PiaoID))
            {
                Frame.SaveLog.Write_App("审核票据:" + PiaoID.ToString());
                MessageBox.Show("忙碌中！");
            }

            if (is_已审核)
            {
                // Locking happens last, after the fields and busy mark are in place.
                this.set_销售单不可编辑();
            }

            return "";
        }
    }
}
