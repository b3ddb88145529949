/*
 * Loads, shows, deletes and prints a warehouse transfer document in an edit form. On Load,
 * operator rights decide whether price columns, date editing and the audit button are available.
 * InitPiaoState then either fills _oPiaoTo from the database for "Maximized" or "Normal" windows,
 * or creates a new unaudited one for "PianLiChuKu". Only when _oPiaoTo exists are its lines read
 * into the grid, totals refreshed and read-only mode applied. Delete and print both work from
 * _oPiaoTo: delete removes the stored document by its ID, while print first saves, then reloads
 * the saved document and prints it by ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Finance;
using DevComponents.DotNetBar;
using Frame;
using RightManage;
using Parameters;

namespace Stock
{
    public partial class Frm_ToLib_Edit : FrmBaseSizeFrame
    {
        public Frm_ToLib_Edit()
        {
            // The two collections are created before InitializeComponent, so they already exist
            // when designer code and later handlers run.
            lst_回收项 = new List<DataGridViewRow>();
            deleted_帐 = new ArrayList();
            InitializeComponent();
        }

        public o_Piao_To _oPiaoToA
        {
            get { return _oPiaoTo; }
        }

        private void Frm_ToLib_Edit_Load(object sender, EventArgs e)
        {
            dgv_Main.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_Main.RowTemplate.DefaultCellStyle.BackColor = Color.FromArgb(198, 223, 254);
            if (Frame.global_Set.en_版本名称 == en_软件版本.服装版)
            {
                ToolStripMenuItem_显示图片.Visible = false;
            }
            splitC_Main.Panel2Collapsed = true;

            // Each flag holds the result of a HaveRight check. When the first flag is false, the
            // 进价 and 金额 columns, the amount label and box are hidden, and the export caption
            // changes.
            _IsHave_进价利润查看权 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "chk_调库不显示进价详细");
            _IsHave_日期修改权 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "chk_调库日期修改");
            _IsHave_单据审核权 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "chk_调入单审核");
            if (!_IsHave_单据审核权)
            {
                btn_审核.Enabled = false;
            }

            cb_备注.option = "申请单摘要库";
            cb_备注.ContentType = Common.EnumContentType.SmallDoc;

            cb_备注.Text = "";
            txt_备注.Text = cb_备注.Text;
            cb_备注.Visible = false;

            // InitPiaoState must run before the null check below, because it is the only step here
            // that sets _oPiaoTo.
            InitPiaoState(_WindowState, _PiaoToID);
            dgv_Main.AutoGenerateColumns = false;
            if (!_IsHave_进价利润查看权)
            {
                dgv_Main.Columns["进价"].Visible = false;
                dgv_Main.Columns["金额"].Visible = false;
            }

            // A null document means it was deleted by someone else or the transfer had no
            // warehouses. The form then stays empty, and _IsInitOk is never set to true.
            if (_oPiaoTo == null)
            {
                return;
            }
            Read_Zhang_To_Dgv(_oPiaoTo.调库票ID);
            set_刷新合计();
            if (_WindowState == "Normal")
            {
                setPiaoReadOnly();
            }
            btn_回收站.TextColor = Color.FromName("Red");
            btn_回收站.Text = "作废";
            dtp_日期.Enabled = _IsHave_日期修改权;

            {
                if (_oPiaoTo == null)
                {
                    btn_审核.Text = "审核";
                }
                else
                {
                    if (_oPiaoTo.票状态 == "未审核")
                    {
                        btn_审核.Text = "审核";
                    }
                    // An audited document is locked like a Normal window, and the audit button
                    // switches to the reverse action.
                    if (_oPiaoTo.票状态 == "审核")
                    {
                        setPiaoReadOnly();
                        btn_审核.Text = "反审核";
                        btn_审核.Enabled = true;
                    }
                }
            }

            if (!_IsHave_进价利润查看权)
            {
                lb_金额.Visible = txt_调库金额.Visible = false;
            }
            ToolStripMenuItem_序列号.Visible = true;
            _IsInitOk = true;

            #region 列设置
            dgvToolButton_表格设置.ExcelCaption = "调库单";
            // The caption gains one suffix for each condition. For example, the "system" operator
            // without the price right gets "调库单_system_不显示进价".
            if (Frame.global_Set.sNowOperatorName == "system")
            {
                dgvToolButton_表格设置.ExcelCaption = dgvToolButton_表格设置.ExcelCaption + "_system";
            }
            if (!_IsHave_进价利润查看权)
            {
                dgvToolButton_表格设置.ExcelCaption = dgvToolButton_表格设置.ExcelCaption + "_不显示进价";
            }
            #endregion
        }

        /// <summary>
        /// The first check uses the parameter, but the second uses the _WindowState field. Load
        /// passes that same field, so both checks see the same value.
        /// </summary>
        private void InitPiaoState(string WindowState, string piaoID)
        {
            if (WindowState == "Maximized" || WindowState == "Normal")
            {
                _oPiaoTo = biz_Piao_To.Query_oByID(piaoID);
                if (_oPiaoTo == null)
                {
                    MessageBoxEx.Show("该单据已被别人删除，请查询后再进行修改。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                txt_票号.Text = _oPiaoTo.票号;
                dtp_日期.Value = _oPiaoTo.日期;
                _oLibFrom = biz_Lib.Query_oByID(_oPiaoTo.从仓库ID.ToString());
                _oLibTo = biz_Lib.Query_oByID(_oPiaoTo.到仓库ID.ToString());
                if (_oLibFrom != null && _oLibTo != null)
                {
                    lb_从仓库.Text = _oLibFrom.仓库名称;
                    lb_到仓库.Text = _oLibTo.仓库名称;
                }
                cb_备注.Text = _oPiaoTo.备注;
                txt_备注.Text = _oPiaoTo.备注;
            }

            if (_WindowState == "PianLiChuKu")
            {
                // This branch does not load the warehouses itself. It needs _oLibFrom and _oLibTo
                // to be set already; otherwise no document is created.
                if (_oLibFrom == null || _oLibTo == null)
                {
                    return;
                }
                _oPiaoTo = new o_Piao_To();
                _oPiaoTo.票状态 = "未审核";
                dtp_日期.Value = Biz_Common.CurrentDate(); ;
                // The number shown is a placeholder made from "自动获取" plus the current date. It is
                // not a stored document number.
                txt_票号.Text = "自动获取" + Biz_Common.CurrentDate();
                if (_oLibFrom != null)
                {
                    if (_oLibTo != null)
                    {
                        lb_从仓库.Text = _oLibFrom.仓库名称;
                        lb_到仓库.Text = _oLibTo.仓库名称;
                    }
                }
            }
        }

        private void Frm_ToLib_Edit_Shown(object sender, EventArgs e)
        {
            if (_WindowState != "Normal")
            {
                dgv_Main.ClearSelection();
                dgv_Main.Focus();
            }
            if (_WindowState == "Maximized")
            {
                dgv_Main.Focus();
                // The cursor lands on the 商家编码 cell of the last row, which is ready for entering
                // the next item.
                dgv_Main.CurrentCell = dgv_Main.Rows[dgv_Main.Rows.Count - 1].Cells["商家编码"];
            }
        }

        private void btn_删除单据_Click(object sender, EventArgs e)
        {
            if (_oPiaoTo.票状态 == "已作废")
            {
                MessageBoxEx.Show("该单据非正常单据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (_WindowState == "PianLiChuKu")
            {
                if (MessageBoxEx.Show("确定删除该调库单吗？", "删除确认", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
                _isDel = true;
                Close();
            }
            // An ID of 0 means the document was never stored, so there is nothing to delete in the
            // database.
            if (_oPiaoTo.调库票ID == 0)
            {
                return;
            }
            if (MessageBoxEx.Show("确定删除该调库单吗？", "删除确认", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            int zhuId = _oPiaoTo.调库票ID;
            // An empty string means the delete succeeded. Any other text is an error message, and
            // it is shown to the user without closing the form.
            string str = Parameters.KuCun.调库管理.DelToLib_PiaoZhang(zhuId.ToString());
            if (str != "")
            {
                MessageBoxEx.Show(str, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // _oPiaoTo is cleared and _isDel is set before closing, so the form no longer holds
            // the removed document.
            _oPiaoTo = null;
            _isDel = true;
            Close();
        }

        private void btn_打印调库单_Click(object sender, EventArgs e)
        {
            // When printing requires a check, only Normal windows may print.
            if (Frame.global_Set.isPrintMustCheck && _WindowState != "Normal")
            {
                MessageBoxEx.Show("当前状态不能打印单据！");
                return;
            }
            // The document is saved before printing. SaveNowPiao returns "" on success, and any
            // other text is shown as the error.
            string str = SaveNowPiao();
            if (!string.Equals(str, ""))
            {
                MessageBoxEx.Show(str);
                return;
            }
            // The saved document is reloaded by ID, so the print uses the stored state. _oPiaoTo
            // and _PiaoToID are replaced by the reloaded values.
            Parameters.o_Piao_To oPiao = biz_Piao_To.Query_oByID(_oPiaoTo.调库票ID.ToString());
            if (oPiao == null)
            {
                MessageBoxEx.Show("保存错误", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            _oPiaoTo = oPiao;
            _PiaoToID = oPiao.调库票ID.ToString();
            if (string.Equals(_PiaoToID, ""))
            {
                MessageBoxEx.Show("不存在单据！");
                return;
            }
            if (_PiaoToID != null)
            {
                Print_调库单(_PiaoToID);

            }
            else
            {
                MessageBoxEx.Show("不存在单据！");
            }
        }
    }
}
