/*
 * Records a payment against a supplier's outstanding debt from a form whose grid, chart series,
 * amount fields and detail lists are filled elsewhere in the class. The add button checks the
 * inputs and builds a payment record, plus one detail record per item in the chart's first series.
 * It adjusts the supplier's prepaid balance, asks for confirmation with an optional receipt, and
 * saves everything in one call. After a successful save it builds a spoken summary from the grid
 * rows, plays it on a background thread, and prints the stored record. The payment and detail
 * lists it hands to the save are form fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Common;
using Parameters;

using Frame;
using System.Collections.Generic;
using Frame.MyControls;
using DevComponents.DotNetBar;
using System.Drawing.Printing;
using RightManage;
using System.Threading;


namespace Finance
{
    public partial class Frm_SuppliePiaoPay : Frame.FrmBaseSizeFrame
    {
        public Frm_SuppliePiaoPay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Turns on double buffering and makes the grid use only its designed columns, then sets up
        /// its row count and row-number display.
        /// </summary>
        private void Frm_SuppliePiaoPay_Load(object sender, EventArgs e)
        {
            this.SetAll_双缓存();

            dataGridView_收付款.AutoGenerateColumns = false;

            dataGridView_收付款.GetListCount();
            dataGridView_收付款.CreatRowNumber();

        }

         

        /// <summary>
        /// Gathers the form state into one parameter set, so the inputs must be checked first; any
        /// failed check returns before anything is saved.
        /// </summary>
        private void btnAdd_欠款付款_Click_1(object sender, EventArgs e)
        {
            stru_付款参数集 _stru_付款参数集_欠款 = new stru_付款参数集();

            if (this.dataGridView_收付款.RowCount < 1)
                return;

            // "重要" counts as no payment method, the same as an empty box; the dropdown is opened
            // so one can be picked.
            if (付款方式.Text == "重要" || 付款方式.Text == "")
            {
                MessageBox.Show("请输入付款方式");
                付款方式.DroppedDown = true;
                return;
            }


            if (this.付款日期.Value.Date > DateTime.Now.Date)
            {
                MessageBox.Show("日期出错，请检查！");
                return;
            }

           

            o_Supplier _o_Supplier供应商;

            o_YingFK_rec o_付款 = new o_YingFK_rec();
            o_YingFK_deatil_rec o_付款详情 = new o_YingFK_deatil_rec();


            _stru_付款参数集_欠款.o_付款 = o_付款;
            _stru_付款参数集_欠款.o_付款详情 = o_付款详情;
            // The supplier is looked up by the combo box's selected ID; the same object is kept
            // both in the parameter set and in a local variable.
            _stru_付款参数集_欠款.o_供应商 = _o_Supplier供应商 = biz_Supplier.Query_oByID(this.comboBox_供应商ID.SelectedValue.ToString());
            _stru_付款参数集_欠款.plRec_付款 = this.plRec_付款;
            _stru_付款参数集_欠款.plRecDetail_付款详情 = this.plRecDetail_付款详情;
            _stru_付款参数集_欠款.南浔祥记独有付款详情参数 = null;
            _stru_付款参数集_欠款.小票参数集 = null;



            o_付款.单据日期 = this.付款日期.Value.Date;
            o_付款.供应商ID = int.Parse(this.comboBox_供应商ID.SelectedValue.ToString());
            o_付款.付款方式 = 付款方式.Text.ToString();
            o_付款.制单人 = RightManage.biz_Operator.m_CurOperator.姓名;
            o_付款.制单人ID = RightManage.biz_Operator.m_CurOperator.Id;
            o_付款.单据时间 = DateTime.Now;
            o_付款.单据号 = "";
            o_付款.状态ID = (int)EN_字典_状态.正常;
            o_付款.备注 = this.txtMemo_收付款.Text.Trim();

            // The amount may not exceed the outstanding total; for example, with a total of 500
            // and 600 entered, the field is reset to 500 and the click ends unsaved.
            if (Decimal.Parse(付款金额.Text) > 要付款金额总计)
            {
                MessageBox.Show("付款金额大于欠款额");
                付款金额.Value = 要付款金额总计;
                return;
            }

            o_付款.付款部分金额 = Decimal.Parse(付款金额.Text);
            // The remaining debt is the debt minus the amount paid now; for example, a debt of 100
            // with 40 paid leaves 60.
            o_付款.欠款部分金额 = o_付款.欠款金额 - o_付款.付款部分金额;
            o_付款.付款总计 = o_付款.部分付款额 + o_付款.预付款使用额;

            o_付款.付款部分金额合计 = o_付款.欠款部分金额 + o_付款.部分付款额;


            //更改供应商的预付款

            _o_Supplier供应商.预付款额 = _o_Supplier供应商.预付款额 + Decimal.Parse(this.txtboxPreReceived_应付供应商.Text) - Decimal.Parse(this.txtPrePaid_使用预付款.Text);




            #region 详情处理

            // Each point in the chart's first series holds an item_付款详情; its fields are copied
            // into a new detail record and appended to the shared detail list that the save
            // receives.
            item_付款详情 ttt = null;

            for (int i = 0; i < this.二维图表1.Series[0].YValues.Length; i++)
            {
                o_YingFK_deatil_rec onw付款详情 = new o_YingFK_deatil_rec();

                ttt = (item_付款详情)(this.二维图表1.Series[0].YValues.GetValue(i));

                onw付款详情.进货单ID = ttt.进货单ID;
                onw付款详情.付款部分金额 = ttt.付款部分金额;
                onw付款详情.欠款部分金额 = ttt.欠款部分金额;
                onw付款详情.备注 = ttt.备注;
                onw付款详情.欠款金额 = ttt.欠款金额;
                onw付款详情.是否欠款结清 = ttt.是否欠款结清;

                plRecDetail_付款详情.Add(onw付款详情);
            }
            #endregion

            _stru_付款参数集_欠款.南浔祥记独有付款详情参数 = null;
            _stru_付款参数集_欠款.款型 = EN_ZhangKuanLeiXing.付款欠款;
            _stru_付款参数集_欠款.欠款支付类型 = EN_欠款支付类型.付款;
            _stru_付款参数集_欠款.是否使用预付款 = checkBox_PreReceived.Checked;

            DialogResult result;

            result = MessageBox.Show(

                     "供应商：[" + _o_Supplier供应商.名称 + "]\r\n" +
                     "本次付款额：" + Decimal.Parse(付款金额.Text).ToString("F2") + "\r\n" +
                     "本次实付款额：" + o_付款.部分付款额.ToString("F2") + "\r\n" +

                     " \r\n" +
                     "保存结果：\r\n" +
                     "确定打印小票？是（Yes）否（No）取消操作（Cancel）"

                      , "确认付款", MessageBoxButtons.YesNoCancel);

            // Cancel stops here, but the supplier balance and detail list above have already been
            // changed in memory.
            if (result == DialogResult.Cancel)
                return;

            // Only Yes builds receipt parameters, with separate copies of the detail records; on
            // No the receipt set stays null and the save runs without it.
            if (result == DialogResult.Yes)
            {
                小票参数集 o_小票参数集 = new 小票参数集();

                o_YingFK_rec oo付款 = new o_YingFK_rec();
                o_YingFK_deatil_rec oo付款详情 = new o_YingFK_deatil_rec();

                // This assigns the same payment record rather than a copy, so the receipt sees
                // every value set on o_付款.
                oo付款 = o_付款;

                List<o_YingFK_deatil_rec> lis付款详情 = new List<o_YingFK_deatil_rec>();

                item_付款详情 oItem付款详情 = null;

                for (int i = 0; i < this.二维图表1.Series[0].YValues.Length; i++)
                {
                    o_YingFK_deatil_rec ooo付款详情 = new o_YingFK_deatil_rec();

                    oItem付款详情 = (item_付款详情)(this.二维图表1.Series[0].YValues.GetValue(i));

                    ooo付款详情.进货单ID = oItem付款详情.进货单ID;
                    ooo付款详情.付款部分金额 = oItem付款详情.付款部分金额;
                    ooo付款详情.欠款部分金额 = oItem付款详情.欠款部分金额;
                    ooo付款详情.欠款金额 = oItem付款详情.欠款金额;
                    ooo付款详情.备注 = oItem付款详情.备注;
                    ooo付款详情.是否欠款结清 = oItem付款详情.是否欠款结清;

                    lis付款详情.Add(ooo付款详情);
                }
                o_小票参数集.list付款详情 = lis付款详情;

                o_小票参数集.onw付款记录 = oo付款;

                o_小票参数集.onw供应商 = _o_Supplier供应商;

                _stru_付款参数集_欠款.小票参数集 = o_小票参数集;
            }

            // The transactional save reports failure by returning null.
            if (CaiWu.期初收付款.Save_Transact_供应商_付期初欠款(_stru_付款参数集_欠款) == null)
            {
                MessageBox.Show("保存失败");

                return;
            }

            

            防止连续输入.已经输入保存过的数据();

            string strAlertMessage;

            #region 详情处理

            

            int int列数 = this.dataGridView_收付款.ColumnCount;
            int int行数 = this.dataGridView_收付款.Rows.Count;

            int int当前行 = 0;

            string str全部语音信息 = "";

            // The row index int当前行 moves in step with i; each row whose paid-amount cell is
            // non-zero adds its alert text to the spoken message.
            for (int i = 0; i < int行数; i++)
            {
                strAlertMessage = CommonFunction.GetAlertMessage_付款(o_付款, (decimal)(this.dataGridView_收付款.Rows[int当前行].Cells["欠款"].Value), _o_Supplier供应商.预付款额);

                // A row whose cell holds the error text ends the method here, after the save but
                // before the voice and print steps.
                if (this.dataGridView_收付款.Rows[int当前行].Cells["付款欠款部分金额"].Value.ToString() == "本次付款金额错误")
                {
                    MessageBox.Show("本次付款金额有误");
                    return;
                }

                if (Decimal.Parse(this.dataGridView_收付款.Rows[int当前行].Cells["付款欠款部分金额"].Value.ToString()) != 0)
                {
                    str全部语音信息 = str全部语音信息 + strAlertMessage;
                }

                int当前行++;
            }


            // Both branches run the same body: it refreshes the supplier's name, then plays the
            // payment announcement.
            if (_o_Supplier供应商.名称.EndsWith("电镀") || _o_Supplier供应商.名称.StartsWith("示例"))
            {
                Thread thr = new Thread(delegate()
                {
                    _stru_付款参数集_欠款.o_供应商.返回较完整名称();

                    Common.CommonFunction.PlayAction(_o_Supplier供应商.名称, "付款，" +
                        _o_Supplier供应商.部分名称 + "，" +
                        o_付款.付款部分金额.ToString("F2") +
                        str全部语音信息);
                })
                {
                    // As a background thread, playback does not keep the process alive when the
                    // form's application exits.
                    IsBackground = true
                };

                thr.Start();
            }
            else
            {
                Thread thr = new Thread(delegate()
                {
                    _stru_付款参数集_欠款.o_供应商.返回较完整名称();

                    Common.CommonFunction.PlayAction(_o_Supplier供应商.名称, "付款，" +
                        _o_Supplier供应商.部分名称 + "，" +
                        o_付款.付款部分金额.ToString("F2") +
                        str全部语音信息);
                });

                thr.IsBackground = true;
                thr.Start();
            }

            #endregion



            // Reads back the stored record by the payment's ID after the save and prints it only
            // if the lookup finds it.
            o_YingSF_rec o_YingFK_rec_App = biz_YingSF_rec.Query_oByID(_stru_付款参数集_欠款.o_付款.ID.ToString());

            if (o_YingFK_rec_App != null)
            {
                ToPrint.print_收付款(o_YingFK_rec_App, printType.Payment_账务系统_付款);
            }
           

            防止连续输入.已经输入保存过的数据();
        }

         
        /// <summary>
        /// Flags an empty payment method as required and cancels the focus change, so the user
        /// stays on the field.
        /// </summary>
        private void 付款方式_Validating(object sender, CancelEventArgs e)
        {
            if (this.付款方式.Text == "")
            {
                this.errorProvider1.SetError(this.付款方式, "必填");
                e.Cancel = true;
            }
        }
    }
}
