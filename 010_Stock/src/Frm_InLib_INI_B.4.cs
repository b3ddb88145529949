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


        [MethodImpl(MethodImplOptions.NoInlining)]
        void btn_审核入库_Click(object sender, EventArgs e)
        {
            string msg;

            // Audit only applies to unaudited slips; any other state returns silently.
            if (_oPiaoIn.审核状态 != "未审核")
            {
                return;
            }

            if (_WindowState == "view")
            {
                return;
            }

            if (dgv_Main.Rows.Count >= 1)
            {
                if (!checkDate(dtp_日期.Value))
                {
                    return;
                }

                msg = check_PiaoInfo();
                if (msg != "")
                {
                    MessageBox.Show(msg + "！", _oPiaoIn.单据编号);
                    // When the message is about the warehouse, show the combo box so it can be
                    // corrected at once.
                    if (msg.Contains("仓库"))
                    {
                        cb_仓库.Visible = true;
                        cb_仓库.Focus();
                    }
                    return;
                }

                string zhangMsg = this.check_ZhangInfo();
                if (zhangMsg != "")
                {
                    // Only OK carries on; Cancel, or closing the box, keeps the unsaved slip and
                    // returns focus to the grid.
                    if (MessageBox.Show(zhangMsg, "该单据未保存，是否保存后再审核？", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                    {
                        dgv_Main.Focus();
                        return;
                    }
                }

                // Always save before auditing, even when check_ZhangInfo reported nothing, so the
                // stored lines match the grid.
                msg = this.SavePiaoZhangData();
                if (msg != "")
                {
                    MessageBox.Show(msg, _oPiaoIn.单据编号);
                    dgv_Main.Focus();
                    return;
                }

                // Once saved, an added slip exists in storage, so later saves must treat it as a
                // modification.
                if (_WindowState == "add")
                {
                    _WindowState = "modify";
                }

                // Re-read the slip by ID after saving so the checks and the audit run on the
                // stored record, not on the in-memory copy the form was editing.
                Parameters.o_Piao_In piaoIn = (Parameters.o_Piao_In)GetPiaoIn("ID=" + _oPiaoIn.ID.ToString());
                if (piaoIn == null)
                {
                    MessageBox.Show("修改失败" + ".", _oPiaoIn.单据编号, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Keep only the date part of 制单日期 so the time of day does not carry into the
                // audited record.
                piaoIn.制单日期 = piaoIn.制单日期.Date;
                _oPiaoIn = piaoIn;

                // The warehouse stored on the slip must still resolve; if not, reset the combo box
                // so the user can pick another.
                Parameters.o_Lib temp_oLib = (Parameters.o_Lib)GetLib(_oPiaoIn.仓库ID.ToString());
                if (temp_oLib == null)
                {
                    ResetLibComboBox(cb_仓库);
                    txt_仓库.Text = cb_仓库.Text;
                    MessageBox.Show("仓库名称错误！");
                    return;
                }

                if (MessageBox.Show("审核初始化入库单将生成初始化库存,确定操作？", "确认审核", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }

                // Audit creates the opening stock; any non-empty strMsg means it was refused, so
                // the form stays editable and unaudited.
                Parameters.stru_付款返回 tempStru = (Parameters.stru_付款返回)ini_storage(piaoIn.ID.ToString(), null, Parameters.Enum_库存初始化方式.初始化库存入库);
                string strMsg = tempStru.strMsg;
                if (strMsg != "")
                {
                    MessageBox.Show(strMsg, Msg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Reload by ID after a successful audit so the form shows the audit state written
                // by ini_storage.
                _oPiaoIn = (Parameters.o_Piao_In)GetPiaoInById(piaoIn.ID.ToString());
                _WindowState = "view";
                setControlsReadOnly();

                PlayDongHua(_PiaoType, _oPiaoIn.制单人, _oPiaoIn.仓库名称);

                this.Refresh();
            }
            else
            {
                MessageBox.Show("单据无商品，无需审核。", _oPiaoIn.单据编号);
                dgv_Main.Focus();
                return;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        void btn_删除单据_Click(object sender, EventArgs e)
        {
            string msg;

            if (_oPiaoIn.审核状态 == "已审核")
            {
                MessageBox.Show("状态错误" + ".", Msg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (MessageBox.Show("确定要删除单据吗？", Msg, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // An ID of 0 means the slip was never saved, so there is nothing stored to remove
                // and the form just closes.
                if (_oPiaoIn.ID != 0)
                {
                    int piaoid = _oPiaoIn.ID;
                    msg = RemovePaiCheckInWaitData(piaoid.ToString());
                    if (msg != "")
                    {
                        MessageBox.Show(msg, Msg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // Clear the reference once the stored slip is removed so nothing later uses a
                    // deleted record.
                    _oPiaoIn = null;
                }

                // Tells the caller that the slip was deleted when the form closes.
                _isDel = true;//删除成功
                this.Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void btn_打印入库单_Click(object sender, EventArgs e)
        {
            string msg;

            // A slip in view state is already stored and is printed as is; otherwise save first so
            // the print reflects the grid.
            if (_WindowState != "view")
            {
                msg = SavePiaoZhangData();//保存表中的数据
                if (msg != "")
                {
                    MessageBox.Show(msg);
                    return;
                }

                Parameters.o_Piao_In informi = (Parameters.o_Piao_In)GetPiaoIn("ID=" + _oPiaoIn.ID.ToString());
                if (informi == null)
                {
                    MessageBox.Show("修改失败" + ".", Msg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (_WindowState == "add")//如果是从新增状态而来
                {
                    _WindowState = "modify";
                }
                _oPiaoIn = informi;
            }

            PrintPiao(GetPrintData(_PiaoInID), Common.printType.正打印);
        }


        #endregion

        #region 验证,设置控件只读
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool checkGoods(int piaoId)
        {
            Parameters.o_Zhang_In tempOZhangIn = new o_Zhang_In();
            tempOZhangIn.单据ID = piaoId;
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
            // Left and Right move between grid cells even during editing, instead of moving the
            // caret in the cell editor.
            if (keyData == Keys.Left)
            {
                if (dgv_Main.Focused || dgv_Main.IsCurrentCellInEditMode)
                {
                    MoveCurrentCell(dgv_Main, -1, false);
                    return true;
                }
            }
            else if (keyData == Keys.Right)
            {
                if (dgv_Main.Focused || dgv_Main.IsCurrentCellInEditMode)
                {
                    MoveCurrentCell(dgv_Main, 1, false);
                    return true;
                }
            }

            // Swallow Escape while the grid has focus so it does not reach the form.
            if (dgv_Main.Focused && keyData == Keys.Escape)
            {
                return true;
            }

            if (keyData == Keys.Return)
            {
                // With no current cell there is nowhere to move, so Enter falls through to default
                // handling.
                if (dgv_Main.CurrentCell == null)
                {
                    return false;
                }
                if (dgv_Main.Focused || dgv_Main.IsCurrentCellInEditMode)
                {
                    // Enter moves to the next cell; the true argument is the only difference from
                    // the Right-arrow call.
                    MoveCurrentCell(dgv_Main, 1, true);
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion
    }
}
