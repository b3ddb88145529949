/*
 * Handles goods selection, the checks run before collection, and the collection button for the
 * sales outbound (销售出库) and sales return (销售退货) bill form. SelectGoods sets up FrmD_SelectGoodsX
 * from _strOutLibType, the customer and the warehouse. It then either lets the dialog batch-fill
 * dgv_Main or adds one row. btn_销售收款_Click runs isOk_收款前检查 and shows FrmD_销售_Pay. It then reloads
 * _oPiaoOut and saves in a fixed order: SavePiaoZhangData, Auditing_Trans_销售审核, set_销售单不可编辑,
 * Save_OPiaoData. Both methods read the form state _strOutLibType, _oCustomer, _oPiaoOut,
 * _state_PiaoOut and dgv_Main.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Common;
using Parameters;
using Frame;

using DevComponents.DotNetBar;
using System.Data.SqlClient;

using RightManage;
using Finance;

namespace Stock
{
    /// <summary>
    /// 负责 销售售出商品 （出库）的窗口
    /// 负责 销售退货商品 （退货）的窗口
    /// </summary>
    public partial class Frm_OutLib_Edit : Frame.FrmBaseSizeFrame
    {
        #region 按钮事件

        #region 选择商品相关
        /// <summary>
        /// 跳出商品选择窗口
        /// </summary>
        private void SelectGoods(string strCode)
        {
            FrmD_SelectGoodsX frm = new FrmD_SelectGoodsX();
            frm._IniCode = strCode;

            if (_state_PiaoOut.State != Enum_State.已审核)
            {
            }
            else
            {
                // Only a bill in the 已审核 state reaches this call; it selects the dgv_Main row
                // matched through the 商家编码 column before the dialog opens.
                select_Row_byCode(dgv_Main, this.商家编码.Name, false);
            }
            switch (_strOutLibType)
            {
                case "销售出库":
                    frm.set_窗口功能类型(enum_选择商品类型.销售出库);

                    // setRedColorRow_赠品 runs each time the dialog raises do_销售出库_对赠品标记为红色字体; the
                    // return path does not attach it.
                    frm.do_销售出库_对赠品标记为红色字体 += (new FrmD_SelectGoodsX.BoiledEventHandler(setRedColorRow_赠品));

                    #region 跳出窗口
                    // Both customer-type branches pass the same 顾客ID; a null customer shows a
                    // message, focuses txt_顾客IME and never opens the dialog.
                    if (_oCustomer != null)
                    {
                        if (_oCustomer.顾客类型ID == 0)
                        {
                            frm.set_顾客ID(_oCustomer.顾客ID);
                        }
                        else
                        {
                            frm.set_顾客ID(_oCustomer.顾客ID);
                        }
                    }
                    else
                    {
                        MessageBox.Show("出库单供应商不能为null！");
                        txt_顾客IME.Focus(); return;
                    }
                    #endregion

                    // A null SelectedValue becomes 0 before conversion, so an empty warehouse box
                    // passes warehouse 0.
                    frm.set_仓库ID(Convert.ToInt32(cb_仓库.SelectedValue ?? 0));

                    // Any result other than OK leaves the grid unchanged.
                    if (frm.ShowDialog() != DialogResult.OK) { return; }

                    o_Goods oGoods = frm._oGoods;
                    int nNum = frm._int_仓库ID;
                    o_NowLib oNowLib = frm._oNowLib;
                    // A warehouse ID above zero from the dialog makes it write rows into dgv_Main
                    // itself through the ref grid. Zero or less adds the single returned item, or
                    // refocuses the customer box when no item came back.
                    if (nNum > 0)
                    {
                        //如果没有选择1号库，则执行用户修改（其实可以允许用户批量增加商品）
                        frm.set_批量添加(ref this.dgv_Main, _strOutLibType);

                        Write_用户操作("在选择商品窗口选择" + oGoods.品名 + "商品");
                        break;
                    }
                    else
                    {
                        if (oGoods != null)
                        {
                            Add_一行商品_用商品选择窗口(oGoods, oNowLib);

                            Write_用户操作("在选择商品窗口选择" + oGoods.品名 + "商品");
                        }
                        else
                        {
                            txt_顾客IME.Focus(); return;
                        }
                        break;
                    }
                case "销售退货":
                    // Returns use the 全部商品 selection type. Whatever _int_仓库ID comes back, the
                    // single returned item is added through Add_一行商品_用商品选择窗口.
                    frm.set_窗口功能类型(enum_选择商品类型.全部商品);
                    #region 跳出窗口
                    frm.set_顾客ID(_oCustomer.顾客ID);
                    #endregion

                    frm.set_仓库ID(Convert.ToInt32(cb_仓库.SelectedValue ?? 0));

                    if (frm.ShowDialog() != DialogResult.OK) { return; }

                    oGoods = frm._oGoods;
                    nNum = frm._int_仓库ID;
                    oNowLib = frm._oNowLib;

                    //如果没有选择1号库，则执行用户修改（其实可以允许用户批量增加商品）
                    if (oGoods != null)
                    {
                        Add_一行商品_用商品选择窗口(oGoods, oNowLib);

                        Write_用户操作("在选择商品窗口选择" + oGoods.品名 + "商品");
                    }
                    else
                    {
                        txt_顾客IME.Focus(); return;
                    }

                    break;
                default:
                    // Any other _strOutLibType only shows a message; nothing is added.
                    MessageBox.Show("选择商品在出库类型中找不到方法！");
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 验证数据
        /// </summary>
        /// <returns></returns>
        private bool isOk_收款前检查()
        {
            // Checks run in a fixed order and the first one that trips stops validation with
            // false, so later checks never see a grid the earlier ones rejected.
            string strRt = "";

            #region 货号重复 和正负数判断
            strRt = check_FMhaoNull();
            if (MyCommon.isStrNull(strRt, ""))
            {
                dgv_Main.Focus(); return false;
            }
            #endregion

            strRt = check_PiaoInfo();
            if (MyCommon.isStrNull(strRt, "")) 
            {
                return false;
            }

            // A customer ID below 1 is rejected even though a customer object exists.
            if (_oCustomer == null || _oCustomer.顾客ID < 1)
            {
                MessageBox.Show("供应商信息为空，请重新选择（特殊：供应商编码使用0）");
                setFocus(this.txt_顾客IME);
                return false;
            }

            // This check's result is compared against "sucsess" rather than the empty string used
            // by the checks around it.
            strRt = check_PriceOut();
            if (MyCommon.isStrNull(strRt, "sucsess"))
            {
                return false;
            }

            strRt = check_ZhangInfo();
            if (MyCommon.isStrNull(strRt, ""))
            {
                return false;
            }

            strRt = check_PriceEnough();
            // Here a true result does not stop validation. For outbound bills it leads to the
            // multi-barcode, per-customer-level price check, which must also pass. Returns skip
            // it.
            if (MyCommon.isStrNull(strRt, "sucsess"))
            {
                switch (_strOutLibType)
                {
                    case "销售出库":
                        strRt = check_多批发码多客户级别的价格(dgv_Main, _oPiaoOut);
                        if (MyCommon.isStrNull(strRt, "sucsess"))
                        {
                            setFocus(dgv_Main);

                            break;
                        }
                        else
                        {
                            return false;
                        }
                    case "销售退货":
                        break;
                    default:
                        break;
                }
            }

            #region 低价销售判断并提示
            // The low-price prompt appears only when the returned table and the grid both have
            // rows; choosing Cancel in it aborts the collection.
            DataTable tbl_低价销售 = check_低价销售_退货必须负数量();
            if (tbl_低价销售 != null && tbl_低价销售.Rows.Count > 0)
            {
                if (MyCommon.DGV_行数(dgv_Main) > 0)
                {
                    FrmD_整单提示 frm = new FrmD_整单提示();
                    {
                        frm._dt = tbl_低价销售;
                        switch (_strOutLibType)
                        {
                            case "销售出库":
                                // Outbound prompts show 收款额 and return prompts show 销售金额, both
                                // formatted F0, so 12.6 prints as "13".
                                frm._str_提示 = "单号为" + _oPiaoOut.票号.ToString() + "\r\n出库总数量 " + _oPiaoOut.收款额.ToString("F0") + " 共" + MyCommon.DGV_行数(dgv_Main) + "品，低价销售";
                                break;
                            case "销售退货":
                                frm._str_提示 = "单号为" + _oPiaoOut.票号.ToString() + "\r\n退货总数量 " + _oPiaoOut.销售金额.ToString("F0") + " 共" + MyCommon.DGV_行数(dgv_Main) + "品，低价退货";
                                break;
                            default:
                                break;
                        }
                        // The prompt is opened with _is_询问 set to false.
                        frm._is_询问 = false;
                    }
                    if (frm.ShowDialog() == DialogResult.Cancel) { return false; }
                }
            }
            else
            {
                tbl_低价销售 = null;
            }
            #endregion

            return true;
        }

        /// <summary>
        /// 销售收款，单据状态之改了之后，保存的时候，就会要求再过一次权限窗口！
        /// </summary>
        private void btn_销售收款_Click(object sender, EventArgs e)
        {
            if (isOk_收款前检查() == false) { return; }

            Write_用户操作("在线开单界面进行销售收款");

            #region 弹出付款文字框，录入金额和应收，写单据的时候，会自动计算实收
            string strRt;
            FrmD_销售_Pay frm = new FrmD_销售_Pay();
            {

                // The pay dialog gets the bill ID, the bill date without its time part, and 销售金额
                // as the amount due.
                frm._PiaoType = _strOutLibType; //销售出库、销售退货

                frm._票ID = this._state_PiaoOut.PiaoID;
                frm._日期 = this._oPiaoOut.时间.Date;
                frm._YingShouFuJinE = this._oPiaoOut.销售金额;
                frm._oCustomer = this._oCustomer;
                switch (_strOutLibType)
                {
                    case "销售出库":
                        // Outbound bills are treated as POS sales in the pay dialog; returns are
                        // not.
                        frm._IS_POS销售 = true;
                        break;
                    case "销售退货":
                        frm._IS_POS销售 = false;
                        break;
                    default:
                        break;
                }

            }
            DialogResult drt = frm.ShowDialog();

            //不保存
            if (drt == DialogResult.Cancel)
            {
                dgv_Main.Focus(); return;
            }

            strRt = "";
            // A positive PiaoID reloads _oPiaoOut through biz_Piao_Out.Query_oByID before saving;
            // zero or less keeps the in-memory object.
            int n状态 = this._state_PiaoOut.PiaoID;
            if (n状态 >0)
            {
                this._oPiaoOut = biz_Piao_Out.Query_oByID(n状态.ToString());
            }

            // SavePiaoZhangData runs first; if its result trips the check, the audit below never
            // runs.
            strRt = SavePiaoZhangData();

            if (MyCommon.isStrNull(strRt, ""))
            {
                MessageBox.Show("销售收款与票表自动关联保存："+"区域坏了！"+Environment.NewLine+strRt);
                return;
            }

            // The audit uses stru_销售收款 filled by the pay dialog, and its result is logged by
            // SaveLog.Write_App before being checked.
            strRt = Parameters.XiaoShou.销售出库.Auditing_Trans_销售审核(frm.stru_销售收款);
            Frame.SaveLog.Write_App(strRt);

            if (MyCommon.isStrNull(strRt, ""))
            {
                MessageBox.Show("销售收款自动保存失败，请【保存】附带保存");
                return;
            }

            // The bill is locked once the audit succeeds and before Save_OPiaoData, so it stays
            // locked even when that save then fails.
            set_销售单不可编辑();

            strRt = Save_OPiaoData();

            if (MyCommon.isStrNull(strRt, ""))
            {

                #region 开钱箱
                // POS printing happens only when the pay dialog's _IsPrint is true.
                bool _IsPrint = frm._IsPrint;
                if (_IsPrint == true)
                {
                    printOut_POS(this._oPiaoOut, Common.printType.其他);
                }
                #endregion

                Show_WaitFormClose();
                // Both branches show the same message, but when _testHenHao is true the method
                // returns before writing the user-operation log.
                if (Common.testSomething._testHenHao == false)
                {
                    MessageBox.Show("收款成功，票据保存成功。保存的票为票ID：" + _state_PiaoOut.PiaoID + "应收：" + _oPiaoOut.销售金额.ToString() + "实收：" + this._oPiaoOut.收款额.ToString("F0"));
                }
                else
                {
                    MessageBox.Show("收款成功，票据保存成功。保存的票为票ID：" + _state_PiaoOut.PiaoID + "应收：" + _oPiaoOut.销售金额.ToString() + "实收：" + this._oPiaoOut.收款额.ToString("F0"));
                    return;
                }

                Write_用户操作("收款：" + frm.stru_销售收款.deci_收款额 + "\r\n单据日志：" + Frame.global_Set.sNowOperatorName + "进行保存，状态为：" + _state_PiaoOut.State.ToString());
            }
            else
            {
                // This message still reports collection as successful, because by this point the
                // audit has already run.
                MessageBox.Show("收款成功，票据保存失败。(" + strRt.ToString() + ") " + "保存的票为票ID：" + _state_PiaoOut.PiaoID + "应收：" + _oPiaoOut.销售金额.ToString() + "实收：" + this._oPiaoOut.收款额.ToString("F0"));
            }
            #endregion

        }
        #endregion
    }
}
