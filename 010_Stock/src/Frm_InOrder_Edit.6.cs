/*
 * Handles the supplier prepayment button on the purchase-order edit form. It looks the selected
 * supplier up again, locks supplier payment entry for that supplier, and shows the shared payment
 * dialog. It then saves the returned prepayment, appends a note to the remarks box, optionally
 * prints the payment record, and disposes the form. The lock is released in the finally block
 * after the dialog step.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;
using Parameters;
using Parameters.My_System;
using Finance;
using RightManage;

namespace Stock
{
    /// <summary>
    /// 进货单录入修改窗体
    /// </summary>
    public partial class Frm_InOrder_Edit : Frame.FrmBaseSizeFrame
    {

        #region 供应商预付款

        private void btn_供应商预付款_Click(object sender, EventArgs e)
        {
            if (_oSupplier == null)
            {
                return;
            }
            if (_oSupplier.供应商ID == 0)
            {
                return;
            }
            int 供应商Id = _oSupplier.供应商ID;
            // The supplier is fetched again by ID; if nothing is found, the click does nothing.
            o_Supplier oSupplier = (o_Supplier)biz_Supplier.Query_oByID(供应商Id.ToString());
            if (oSupplier == null)
            {
                return;
            }
            // A lock already held is reported as a business conflict before any attempt is made to
            // set one.
            if (TestPaymentBusy(BusyState_收付款.供应商录入, oSupplier.供应商ID))
            {
                MessageBox.Show("业务冲突");
                return;
            }
            if (!SetPaymentBusy(BusyState_收付款.供应商录入, oSupplier.供应商ID))
            {
                MessageBox.Show("业务加锁失败");
                return;
            }
            Finance.FrmD_公共付款对话框 fp = new Finance.FrmD_公共付款对话框((enumFinanceRec.供应商付款), oSupplier, (o_Customer)null, 0m);
            fp._日期 = DateTime.Now.Date;
            try
            {
                if (fp.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                Parameters.stru_付款参数集 backPara = fp._stru_返回参数;
                Parameters.stru_付款返回 backPay = (Parameters.stru_付款返回)SaveSupplierPrepayment(backPara);
                // A non-blank message means the save failed, so the note and printing are skipped,
                // though finally still releases the lock.
                if (backPay.strMsg.Trim() != "")
                {
                    MessageBox.Show("付款失败");
                    return;
                }
                // For example, an amount of 500 paid by 现金 appends "预付款500元，现金；".
                string 备注 = string.Concat(new object[] { "预付款", backPara.金额, "元，", backPara.付款方式, "；" });
                cb_备注.Text = cb_备注.Text + 备注;
                if (fp._IsPrint)
                {
                    PrintPaymentRecord((o_YingSF_rec)QueryPaymentRecordById(backPay.Int_付款记录ID.ToString()), printType.其他);
                }
                // The form is disposed before finally runs, so the lock is released after closing.
                this.Dispose();//关闭本窗口;
                return;

            }
            finally
            {
                if (!CancelPaymentBusy(BusyState_收付款.供应商录入))

                {
                    MessageBox.Show("未对业务取消加锁");
                }
            }

        }
       
    }
        #endregion
}
