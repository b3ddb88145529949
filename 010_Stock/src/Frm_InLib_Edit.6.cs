/*
 * Handles approval of an inbound stock document in the edit form, along with a supplier
 * consistency check, goods selection and recomputing purchase prices. The approve handler runs a
 * chain of guards: status, window state, detail rows, closing date, header fields, account entries
 * and line details. It then saves the document and its entries, reloads the document from storage
 * and validates it again before calling the shared approval routine. Purchase and other inbound
 * types only ask for confirmation, while return types open a payment dialog whose parameters feed
 * the approval call and an optional receipt print.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DevComponents.Editors;
using DevComponents.DotNetBar;
using Frame;
using Common;
using Parameters;

using Finance;


namespace Stock
{
    public partial class Frm_InLib_Edit : FrmBaseSizeFrame
    {
        #region

        /// <summary>
        /// 审核单据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_审核入库_Click(object sender, EventArgs e)
        {
            // Already-approved documents and read-only windows leave without any message.
            if (_oPiaoIn.票状态 == "已审核") return;
            if (_WindowState == "只读") return;

            // One row or fewer counts as no goods entered.
            if (dgv_Main.Rows.Count <= 1)
            {
                MessageBox.Show("请录入商品明细", _oPiaoIn.入库方式);
                dgv_Main.Focus();
                return;
            }
            if (!Check_结账日期(dtp_日期.Value)) return;

            // An empty string means the header passed. The message text picks the control to
            // focus; if it names several fields, the last matching Focus call wins.
            string strError = check_PiaoInfo();
            if (strError != "")
            {
                MessageBox.Show(strError + "！", _oPiaoIn.入库方式);
                if (strError.Contains("供应商")) txt_供应商IME.Focus();
                if (strError.Contains("采购员"))
                {
                    cb_采购员.DroppedDown = true;
                    cb_采购员.Focus();
                }
                if (strError.Contains("仓库"))
                {
                    cb_仓库.DroppedDown = true;
                    cb_仓库.Focus();
                }
                return;
            }

            // This check signals success with "OK", unlike the other checks, which return an empty
            // string.
            string strZhang = check_ZhangInfo();
            if (strZhang != "OK")
            {
                MessageBox.Show("账目信息有误，请检查。", _oPiaoIn.入库方式);
                dgv_Main.Focus();
                return;
            }

            // Only purchase receipts get the per-line detail check.
            if (_PiaoType == "采购入库")
            {
                strError = Check_明细(dgv_Main);
                if (strError != "")
                {
                    MessageBox.Show(strError + "，请修改后再审核。", _oPiaoIn.入库方式);
                    dgv_Main.Focus();
                    return;
                }
            }

            // The document and its entries are saved before the stock and supplier checks, so they
            // stay stored even if a later step cancels. A new window becomes 修改 after this save.
            strError = SavePiaoZhangData();
            if (strError != "")
            {
                MessageBox.Show(strError, _oPiaoIn.入库方式);
                dgv_Main.Focus();
                return;
            }
            if (_WindowState == "新增") _WindowState = "修改";

            if (_PiaoType == "采购入库" || _PiaoType == "采购退货")
            {
                // Stock is checked in 审核 mode only for purchase receipts and purchase returns.
                if (!Check_库存(_oPiaoIn.入库票ID.ToString(), _oPiaoIn.仓库ID.ToString(), "审核")) return;
            }
            if (_PiaoType == "采购退货")
            {
                if (!Check_供应商(_oPiaoIn.入库票ID.ToString(), _oPiaoIn.供应商ID.ToString())) return;
            }

            // The document is reloaded by its ID so the remaining checks and approval use stored
            // values, with the date cut to the day.
            o_Piao_In piaoIn = biz_Piao_In.Query_osByCond("id=" + _oPiaoIn.入库票ID.ToString())?.objs[0];

            piaoIn.日期 = piaoIn.日期.Date;

            if (piaoIn == null)
            {
                MessageBox.Show("读取票据失败。", _oPiaoIn.入库方式, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            _oPiaoIn = piaoIn;

            strError = Check_Piao_In(_oPiaoIn.入库票ID, _oPiaoIn.入库方式, false);
            if (strError != "")
            {
                MessageBox.Show(strError, _oPiaoIn.入库方式);
                dgv_Main.Focus();
                return;
            }

            // If the warehouse no longer exists, the selection and its mirror text box are cleared
            // so the user must choose again.
            o_Lib lib = biz_Lib.Query_oByID(_oPiaoIn.仓库ID.ToString());
            if (lib == null)
            {
                cb_仓库.ResetText();
                txt_仓库.Text = cb_仓库.Text;
                MessageBox.Show("仓库不存在，请重新选择仓库。");
                return;
            }

            bool isPrint = false;
            stru_付款参数集 payParas = new stru_付款参数集();
            // checkGoods returns true when the goods data has a problem.
            if (_PiaoType == "采购入库" || _PiaoType == "其他入库")
            {
                if (checkGoods(_oPiaoIn.入库票ID))
                {
                    MessageBox.Show("存货信息有误，请修正后再审核。");
                    return;
                }
                if (MessageBox.Show("确定要审核该" + _PiaoType + "单据么？", "", MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;
            }
            else
            {
                // Sales return payment is the default record type, switched to a purchase return
                // receipt for 采购退货. The amount offered is the reloaded document's 入库金额.
                enumFinanceRec financeRec = enumFinanceRec.销售退货付款;
                if (_PiaoType == "采购退货") financeRec = enumFinanceRec.采购退货收款;

                FrmD_公共付款对话框 frmPay = new FrmD_公共付款对话框(financeRec, _oSupplier, null, piaoIn.入库金额);
                frmPay._日期 = dtp_日期.Value.Date;
                frmPay._str_备注 = "";
                if (frmPay.ShowDialog() == DialogResult.Cancel) return;

                payParas = frmPay._stru_返回参数;
                isPrint = frmPay._IsPrint;
            }

            string strMsg = "";
            stru_付款返回 payReturn = new stru_付款返回();
            // Return types keep the whole result because its payment record ID is needed for
            // printing. Other types use only the message.
            if (_PiaoType == "销售退货" || _PiaoType == "采购退货")
            {
                payReturn = Parameters.CaiGou.采购入库.Auditing_采购入库_采购退货(piaoIn.入库票ID.ToString(), payParas, Enum_库存初始化方式.无);
                strMsg = payReturn.strMsg;
            }
            else
                strMsg = Parameters.CaiGou.采购入库.Auditing_采购入库_采购退货(piaoIn.入库票ID.ToString(), payParas, Enum_库存初始化方式.无).strMsg;

            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            _oPiaoIn = biz_Piao_In.Query_oByID(piaoIn.入库票ID.ToString());
            // Under average-price or FIFO costing, purchase receipt rows are reloaded from the
            // stored entries and the totals are recomputed.
            if (_PiaoType == "采购入库" && global_Set.str_成本核算 == Type_成本核算.平均价格或先进先出法.ToString())
            {
                dgv_Main.Rows.Clear();
                Read_Zhang_To_Dgv(_oPiaoIn.入库票ID);
                set_刷新合计();
            }

            _WindowState = "只读";
            setControlsReadOnly();

            // isPrint can only be true after the payment dialog, so printing happens only for
            // return types.
            if (isPrint)
                Common.ToPrint.print_收付款(biz_YingSF_rec.Query_oByID(payReturn.Int_付款记录ID.ToString()), printType.其他);

            Refresh();
        }
     
        /// <summary>
        /// 修正存货
        /// </summary>
        /// <param name="piaoId">票ID</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkGoods(int piaoId)
        {
            // Builds an entry object holding only the document ID and returns the validator's
            // result as is.
            o_Zhang_In _oZhang_In = new o_Zhang_In();
            _oZhang_In.入库票ID = piaoId;

            return Check_Piao_Zhang_oZhang_In(_oZhang_In);

        }
        /// <summary>
        /// 检验供应商
        /// </summary>
        /// <param name="str_票id">票id</param>
        /// <param name="str_票供应商id">票的供应商id</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Check_供应商(string str_票id,string str_票供应商id)
        {
            DataSet myds = new DataSet();
            // The query lists entries whose supplier differs from the document's supplier. A null
            // result or no rows passes at once.
            myds = (DataSet)new db_Zhang_In().Select_票张供应商不符(str_票id,str_票供应商id);
            if (myds == null || myds.Tables[0].Rows.Count == 0) return true;

            if (myds.Tables[0].Rows.Count == 1)
            {
                // A single mismatch is confirmed with OK/Cancel, and Cancel stops approval.
                if (MessageBox.Show(myds.Tables[0].Rows[0]["帐供应商ID"].ToString() + "与票据供应商" + str_票供应商id + "不一致，要继续审核么？", "供应商确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return false;
            }
            else
            {
                // Several mismatches are shown in a list dialog. Any result other than Cancel lets
                // approval continue.
                FrmD_整单提示 _FrmD_整单提示 = new FrmD_整单提示();
                _FrmD_整单提示._dt = myds.Tables[0];
                _FrmD_整单提示._str_提示 = "该票下存在产地不同的存货！请逐一存货确认。";

                if (_FrmD_整单提示.ShowDialog()!= DialogResult.Cancel) return true;
                else return false;
            }
           
            return true;
            
        }
        /// <summary>
        /// 选择商品
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_选择商品_Click(object sender, EventArgs e)
        {
            // Passes the current row's 商家编码 to the selector, or an empty string when no row is
            // current.
            string strGhid = "";
            if (dgv_Main.CurrentRow != null)
                strGhid = getCellText(dgv_Main.CurrentRow.Cells["商家编码"]);
            

            SelectGoods( strGhid);
            
        }
        /// <summary>
        /// 重新计算进价
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void set_重新计算进价()
        {
            #region zz
            // Nothing is done when there is no supplier, when the supplier's discount is zero, or
            // when there are no detail rows.
            if (_oSupplier != null && _oSupplier.采购折扣 == 0) return;

            if (_oSupplier == null) return;

            if (dgv_Main.Rows.Count <= 1) return;

            if (MessageBox.Show("没有确认当前审核票据的往来供应商时重新计算进价可能会出错。\n要进行重新计算么？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                return;

            for (int i = 0; i < dgv_Main.Rows.Count ; i++)
            {

                // Each filled row reloads its goods record by 商品ID and reapplies the supplier
                // discount from that record's default purchase price. The editable new row is
                // skipped.
                if (!dgv_Main.Rows[i].IsNewRow)
                {
                    o_Goods _oGoods = biz_Goods.Query_oByID(dgv_Main.Rows[i].Cells["商品ID"].Value.ToString());
                    set_采购折扣核算进价及金额(i, _oGoods.默认进价);
                }
                
            }

            // Totals are refreshed once, after all rows have been repriced.
            set_刷新合计();

            #endregion
        }


        #endregion


    }
}
