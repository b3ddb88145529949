/*
 * Static helpers that each forward exactly one call to the form's collaborators. They cover
 * setting a balloon tip's text, writing single fields of an in-order object, reading the current
 * operator name, testing, setting and cancelling a payment busy state, saving a supplier
 * prepayment, trimming and concatenating text, and looking up and printing a payment record. None
 * of them validates or transforms its arguments. Several return object, so callers must cast the
 * result.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Stock
{
    public partial class Frm_InOrder_Edit : Frame.FrmBaseSizeFrame
    {
        /// <summary>
        /// Every helper in this class carries NoInlining, so the JIT keeps each one as a separate
        /// call instead of merging it into its caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBalloonText(DevComponents.DotNetBar.BalloonTip balloonTip, System.Windows.Forms.Control control, string text)
        {
            balloonTip.SetBalloonText(control, text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRemark(Parameters.o_Piao_In_Order order, string remark)
        {
            // The value is stored as given, with no trimming or null check. The setters below
            // follow the same pattern, writing one field of the passed order and returning
            // nothing.
            order.备注 = remark;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHandler(Parameters.o_Piao_In_Order order, string handler)
        {
            order.经办人 = handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWarehouseId(Parameters.o_Piao_In_Order order, int warehouseId)
        {
            // The id is written as passed; no check ties it to an existing warehouse here.
            order.仓库ID = warehouseId;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOperatorName()
        {
            // Returns whatever the shared static holds at the moment of the call, typed as object,
            // so a caller casts it before handing it to SetOperator.
            return Frame.global_Set.sNowOperatorName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetOperator(Parameters.o_Piao_In_Order order, string operatorName)
        {
            order.操作员 = operatorName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSupplierId(Parameters.o_Piao_In_Order order, int supplierId)
        {
            order.供应商ID = supplierId;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDeliveryDate(Parameters.o_Piao_In_Order order, DateTime deliveryDate)
        {
            order.交货日期 = deliveryDate;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVarietyCount(Parameters.o_Piao_In_Order order, int varietyCount)
        {
            order.品种数 = varietyCount;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetOrderAmount(Parameters.o_Piao_In_Order order, decimal amount)
        {
            order.订单金额 = amount;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetOrderNumber(Parameters.o_Piao_In_Order order, string orderNumber)
        {
            order.单据号 = orderNumber;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool TestPaymentBusy(Parameters.My_System.BusyState_收付款 state, int id)
        {
            // Only asks the shared busy-state controller whether the state is busy for this id; it
            // does not claim the state.
            return Parameters.My_System.忙状态控制.TestBusy_收付款(state, id);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SetPaymentBusy(Parameters.My_System.BusyState_收付款 state, int id)
        {
            // The controller's bool is passed back unchanged, so the caller decides what a false
            // result means.
            return Parameters.My_System.忙状态控制.Set_Busy_收付款(state, id);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SaveSupplierPrepayment(Parameters.stru_付款参数集 paymentParameters)
        {
            // The save routine's result comes back typed as object, and callers must cast it to
            // use it.
            return Parameters.CaiWu.预收预付.Save_Transact_供应商_预付款(paymentParameters);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimText(string text)
        {
            // A null text throws NullReferenceException here, because Trim is called on it
            // directly.
            return text.Trim();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatAll(object[] parts)
        {
            // string.Concat treats null elements as empty strings, but a null array throws
            // ArgumentNullException.
            return string.Concat(parts);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object QueryPaymentRecordById(string id)
        {
            // The id is passed through as a string, and the result comes back typed as object.
            return Parameters.biz_YingSF_rec.Query_oByID(id);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PrintPaymentRecord(Parameters.o_YingSF_rec record, Common.printType printType)
        {
            // The record and print type go straight to the shared print routine.
            Common.ToPrint.print_收付款(record, printType);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CancelPaymentBusy(Parameters.My_System.BusyState_收付款 state)
        {
            // Unlike the test and set helpers, cancelling takes only the state and no id.
            return Parameters.My_System.忙状态控制.CancelBusy_收付款(state);
        }
    }
}
