/*
 * Handles the toolbar buttons and grid keyboard navigation of a form for opening-stock inbound
 * slips. Auditing validates the slip, saves it, reloads it by ID, asks for confirmation and then
 * runs the purchase-inbound audit routine in opening-stock mode, which creates the opening stock.
 * After a successful audit the form switches to read-only. Deleting removes a saved slip, sets
 * `_isDel` and closes the form. Printing saves editable slips first so that the printout matches
 * the stored rows.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;
using Frame.MyControls;
using Parameters;
using DevComponents.DotNetBar.Controls;
using Common;
using DevComponents.Editors;
using RightManage;

namespace Stock
{
    public partial class Frm_InLib_INI_B : Frame.FrmBaseSizeFrame
    {
        #region 按钮Click处理事件


        /// <summary>
        /// Audits the slip in a fixed order: validation, save, reload, warehouse check, user
        /// confirmation, audit call, then reload again. Each failing step shows a message or simply
        /// returns, and the slip stays unaudited.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void btn_审核入库_Click(object sender, EventArgs e)
        {
            string msg;

            // Only draft slips can be audited, and any other status returns without a message.
            if (_oPiaoIn.票状态 != "草稿")
            {
                return;
            }

            if (_WindowState == "只读")
            {
                return;
            }

            // A slip with no grid rows falls through to the else branch, which reports that there
            // is nothing to audit.
            if (dgv_Main.Rows.Count >= 1)
            {
                if (!Check_结账日期(dtp_日期.Value))
                {
                    return;
                }

                msg = check_PiaoInfo();
                if (msg != "")
                {
                    MessageBox.Show(msg + "！", _oPiaoIn.票号);
                    // When the validation message mentions the warehouse, the normally hidden
                    // warehouse combo is shown and focused so the user can pick one.
                    if (msg.Contains("仓库"))
                    {
                        cb_仓库.Visible = true;
                        cb_仓库.Focus();
                    }
                    return;
                }

                // A non-empty detail message asks the user to save before auditing. OK continues
                // to the save below, and Cancel aborts.
                string zhangMsg = this.check_ZhangInfo();
                if (zhangMsg != "")
                {
                    if (MessageBox.Show(zhangMsg, "该单据未保存，是否保存后再审核？", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                    {
                        dgv_Main.Focus();
                        return;
                    }
                }

                // The save runs whether or not the detail check raised a message, so the audit
                // always works on stored data.
                msg = this.SavePiaoZhangData();
                if (msg != "")
                {
                    MessageBox.Show(msg, _oPiaoIn.票号);
                    dgv_Main.Focus();
                    return;
                }

                // Once saved, a new slip counts as an existing one, so later saves treat it as a
                // modification.
                if (_WindowState == "新增")
                {
                    _WindowState = "修改";
                }

                // The slip is re-read by ID so the audit uses the stored copy. Its date is cut to
                // midnight, dropping any time part.
                Parameters.o_Piao_In piaoIn = (Parameters.o_Piao_In)biz_Piao_In.Query_osByCond("ID=" + _oPiaoIn.入库票ID.ToString())?.objs[0];
                if (piaoIn == null)
                {
                    MessageBox.Show("修改失败" + ".", _oPiaoIn.票号, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                piaoIn.日期 = piaoIn.日期.Date;
                _oPiaoIn = piaoIn;

                // If the stored warehouse ID no longer resolves, the combo selection is cleared
                // and its now empty text is copied to `txt_仓库`.
                Parameters.o_Lib temp_oLib = (Parameters.o_Lib)biz_Lib.Query_oByID(_oPiaoIn.仓库ID.ToString());
                if (temp_oLib == null)
                {
                    cb_仓库.SelectedIndex = -1;
                    txt_仓库.Text = cb_仓库.Text;
                    MessageBox.Show("仓库名称错误！");
                    return;
                }

                if (MessageBox.Show("审核初始化入库单将生成初始化库存,确定操作？", "确认审核", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }

                // The audit is called with the opening-stock inbound mode. An empty `strMsg` means
                // success, and any other text is shown as an error.
                Parameters.stru_付款返回 tempStru = (Parameters.stru_付款返回)Parameters.CaiGou.采购入库.Auditing_采购入库_采购退货(piaoIn.入库票ID.ToString(), null, Parameters.Enum_库存初始化方式.初始化库存入库);
                string strMsg = tempStru.strMsg;
                if (strMsg != "")
                {
                    MessageBox.Show(strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // The slip is reloaded after the audit to pick up its new state before the
                // controls are locked.
                _oPiaoIn = (Parameters.o_Piao_In)biz_Piao_In.Query_oByID(piaoIn.入库票ID.ToString());
                _WindowState = "只读";
                setControlsReadOnly();

                PlayDongHua(_PiaoType, _oPiaoIn.入库金额, _oPiaoIn.欠款额);

                this.Refresh();
            }
            else
            {
                MessageBox.Show("单据无商品，无需审核。", _oPiaoIn.票号);
                dgv_Main.Focus();
                return;
            }
        }


        /// <summary>
        /// Deletes the slip unless it is already audited. A slip whose ID is 0 was never saved, so
        /// only the form closes. Otherwise the database delete runs first, and a failure keeps the
        /// form open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void btn_删除单据_Click(object sender, EventArgs e)
        {
            string msg;

            if (_oPiaoIn.票状态 == "已审核")
            {
                MessageBox.Show("状态错误" + ".", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (MessageBox.Show("确定要删除单据吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                if (_oPiaoIn.入库票ID != 0)
                {
                    int piaoid = _oPiaoIn.入库票ID;
                    msg = Parameters.CaiGou.采购入库.Delete_PiaoZhang_采购入库(piaoid.ToString());
                    if (msg != "")
                    {
                        MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    _oPiaoIn = null;
                }

                // `_isDel` is set before `Close` so code reacting to the close can tell that the
                // slip was deleted.
                _isDel = true;//删除成功
                this.Close();
            }
        }

        /// <summary>
        /// Prints the slip. In any state other than read-only it first saves and reloads the slip,
        /// so the print reads current database rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void btn_打印入库单_Click(object sender, EventArgs e)
        {
            string msg;

            if (_WindowState != "只读")
            {
                msg = SavePiaoZhangData();//保存表中的数据
                if (msg != "")
                {
                    MessageBox.Show(msg);
                    return;
                }

                Parameters.o_Piao_In informi = (Parameters.o_Piao_In)biz_Piao_In.Query_osByCond("ID=" + _oPiaoIn.入库票ID.ToString())?.objs[0];
                if (informi == null)
                {
                    MessageBox.Show("修改失败" + ".", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (_WindowState == "新增")//如果是从新增状态而来
                {
                    _WindowState = "修改";
                }
                _oPiaoIn = informi;
            }

            Common.Frm_PrintBase frm_Print = new Common.Frm_PrintBase("库存初始化入库单", "", Common.printType.其他);
            // The print data is the slip header joined with its rows, selected by `入库票ID`.
            frm_Print.fill_From_DataTable(new Parameters.db_Piao_In().selectPiaoZhangByCond(" where 入库票ID=" + _oPiaoIn.入库票ID).Tables[0]);
            frm_Print.ShowDialog();
        }


        #endregion

        #region 验证,设置控件只读
        /// <summary>
        /// Builds a probe detail object carrying only the slip ID and lets `CheckGoodsExist` decide
        /// from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool checkGoods(int piaoId)
        {
            Parameters.o_Zhang_In tempOZhangIn = new o_Zhang_In();
            tempOZhangIn.入库票ID = piaoId;
            return CheckGoodsExist(tempOZhangIn);
        }
        #endregion

        #region 键盘输入
        /// <summary>
        /// enter left right 的选中效果代码控制
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Left and Right move one cell within the grid when it has focus or is editing.
            // Returning true consumes the key.
            if (keyData == Keys.Left)
            {
                if (dgv_Main.Focused || dgv_Main.IsCurrentCellInEditMode)
                {
                    dgv_Main.A_MoveCell(-1, false);
                    return true;
                }
            }
            else if (keyData == Keys.Right)
            {
                if (dgv_Main.Focused || dgv_Main.IsCurrentCellInEditMode)
                {
                    dgv_Main.A_MoveCell(1, false);
                    return true;
                }
            }

            // Escape is swallowed while the grid has focus, so it does nothing there.
            if (dgv_Main.Focused && keyData == Keys.Escape)
            {
                return true;
            }

            // Enter advances one cell with the `true` flag of `A_MoveCell`. With no current cell,
            // Enter is left unhandled.
            if (keyData == Keys.Return)
            {
                if (dgv_Main.CurrentCell == null)
                {
                    return false;
                }
                if (dgv_Main.Focused || dgv_Main.IsCurrentCellInEditMode)
                {
                    dgv_Main.A_MoveCell(1, true);
                    return true;
                }
                return false;
            }
            // Returning false reports the key as not handled here. `base.ProcessCmdKey` is not
            // called.
            return false;
        }
        #endregion
    }
}
