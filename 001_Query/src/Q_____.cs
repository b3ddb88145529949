/*
 * Drives a purchase query form: it picks a grouping mode, loads ticket line items and all purchase
 * details, lets the user pick suppliers, and offers serial lookup, printing and editing of
 * evaluations. The shared field _flowType links the grouping code: getValue_分组名称 sets it from
 * either grouping combo box, and AddCond and Show_分组查询 read it. Changing the selected row in the
 * ticket grid reloads that ticket's line items. The detail query rereads the grouping and then
 * reloads all details, with a row count and totals that also feed the grid tool button's header
 * and footer. Each supplier button stores its pick in its own field.
 */
using System;
using System.Data;
using System.Linq;
using Common;
using System.Windows.Forms;
using Frame;
using Parameters;
using DevComponents.DotNetBar.Controls;

namespace Query
{
    public partial class FrmQ_采购查询 : Frame.FrmBaseFrame
    {
        #region 查询条件
        /// <summary>
        /// 添加查询的分组条件
        /// </summary>
        /// <returns>条件字符串</returns>
        string AddCond()
        {
            // cond starts empty and only gets a group name for _flowType 0, 1 or 2; for example 2
            // returns "供应商". For -1 or any other value the caption still shows the date grouping,
            // but an empty string is returned.
            string cond = string.Empty;
            switch (_flowType)
            {
                case 0:
                    cond += "采购日期";
                    lb_Caption.Text = "分组查询  -->  采购日期";
                    break;
                case 1:
                    cond += "物料明细";
                    lb_Caption.Text = "分组查询  -->  物料明细";
                    break;
                case 2:
                    cond += "供应商";
                    lb_Caption.Text = "分组查询  -->  供应商";
                    break;
                default:
                    lb_Caption.Text = "分组查询  -->  采购日期";
                    break;
            }
            return cond;
        }
        #endregion

        #region 更新DGV
        /// <summary>
        /// 更新明细DGV
        /// </summary>
        void RefreshData_MingXi()
        {
            // With no current row, such as an empty grid or a cleared selection, the line items
            // are cleared instead of being looked up by an ID that isn't there.
            if (dgv_票.CurrentRow == null)
            {
                dgv_明细.DataSource = null;
                return;
            }

            // The 入库票ID cell of the selected ticket is passed as a string, and the first table of
            // the result becomes the line item source.
            System.Data.DataSet ds = new Parameters.db_Zhang_In().SelectZhangInfoByPiaoID(dgv_票.CurrentRow.Cells["入库票ID"].Value.ToString());
            if (ds == null)
            {
                dgv_明细.DataSource = null;
            }
            else
            {
                dgv_明细.DataSource = ds.Tables[0];

            }
        }

        /// <summary>
        /// 更新全部明细DGV
        /// </summary>
        void RefreshData_AllMingXi()
        {
            // The " where 1=1" prefix keeps the clause well formed even when the text from
            // getMingXiCond is empty.
            System.Data.DataSet ds = new Parameters.db_Piao_In().selectPiaoZhangByCond(" where 1=1" + getMingXiCond());
            if (ds == null)
            {
                dgv_全部明细.DataSource = null;
                txt_明细合计.Text = "";
            }
            else
            {
                dgv_全部明细.DataSource = ds.Tables[0];
                txt_明细合计.Text = "共" + dgv_全部明细.Rows.Count + "条记录";
                // Totals are added only for columns that exist and are visible. 付款小计 uses "0.00"
                // and 金额 uses "#,##0.00", so 1234.5 shows as 1234.50 and 1,234.50. If both columns
                // are visible, two "合计:" parts are appended.
                if (dgv_全部明细.Columns.Contains("付款小计") && dgv_全部明细.Columns["付款小计"].Visible)
                {
                    txt_明细合计.Text = txt_明细合计.Text + "合计:" +
                                   CommFun.GetSumFrom_Dgv(dgv_全部明细, "付款小计", "").
                                       ToString("0.00");

                }
                if (dgv_全部明细.Columns.Contains("金额") && dgv_全部明细.Columns["金额"].Visible)
                {
                    txt_明细合计.Text = txt_明细合计.Text + "合计:" +
                                   CommFun.GetSumFrom_Dgv(dgv_全部明细, "金额", "").
                                       ToString("#,##0.00");
                }
            }

            // The header shows the picker's begin and end dates as yyyy-MM-dd. The footer copies
            // the summary text, which is empty when the query returned null.
            string ss = "本期购货共:" + dtp_日期_采购明细._BeginDate.ToString("yyyy-MM-dd") + " 至 " + dtp_日期_采购明细._EndDate.ToString("yyyy-MM-dd");
            dgvToolButton_采购明细.TheHeaderText = ss;
            dgvToolButton_采购明细.TheEndText = txt_明细合计.Text;
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 查询-供应商
        /// </summary>
        private void btn_供应商_Click(object sender, EventArgs e)
        {
            FrmD_ChooseSupplier frm = new FrmD_ChooseSupplier();
            // Adding suppliers is turned off in the chooser. The stored supplier and text box
            // change only when the dialog returns a supplier, so cancelling keeps the earlier
            // choice.
            frm._Allow_添加供应商 = false;
            frm.ShowDialog();
            if (frm.oSupplier != null)
            {
                _oSupplier_采购单 = frm.oSupplier;
                txt_供应商.Text = _oSupplier_采购单.ToString();
            }
        }

        /// <summary>
        /// 票DGV_行改变
        /// </summary>
        private void dgv_票_SelectionChanged(object sender, EventArgs e)
        {
            this.RefreshData_MingXi();
        }


        /// <summary>
        /// 查询-供应商_采购明细
        /// </summary>
        private void btn_供应商_采购明细_Click(object sender, EventArgs e)
        {
            FrmD_ChooseSupplier frm = new FrmD_ChooseSupplier();
            frm._Allow_添加供应商 = false;
            frm.ShowDialog();
            if (frm.oSupplier != null)
            {
                // The detail tab keeps its own supplier field, apart from the one used by the
                // ticket tab.
                _oSupplier_采购明细 = frm.oSupplier;
                txt_供应商_采购明细.Text = _oSupplier_采购明细.ToString();
            }
        }


        /// <summary>
        /// 分组查询
        /// </summary>
        private void cb_分组查询_SelectedIndexChanged(object sender, EventArgs e)
        {
            getValue_分组名称(cb_分组查询);
        }

        void Show_分组查询(int flowType)
        {
            // Both grouping combo boxes get the text that matches _flowType; 0, -1 and any other
            // value show 按日期.
            switch (_flowType)
            {
                case 1:
                    cb_分组查询.Text = "按明细";
                    cb_分组查询_采购明细.Text = "按明细";
                    break;
                case 2:
                    cb_分组查询.Text = "按供应商";
                    cb_分组查询_采购明细.Text = "按供应商";
                    break;
                default:
                    cb_分组查询.Text = "按日期";
                    cb_分组查询_采购明细.Text = "按日期";
                    break;
            }
        }

        /// <summary>
        /// 分组查询_采购明细改变
        /// </summary>
        private void cb_分组查询_采购明细_SelectedIndexChanged(object sender, EventArgs e)
        {
            getValue_分组名称(cb_分组查询_采购明细);
        }

        void getValue_分组名称(DevComponents.DotNetBar.Controls.ComboBoxEx Name)
        {
            string valueName = null;
            // Combo text maps to _flowType as 按供应商 → 2, 按日期 → 0 and 按明细 → 1. Any other text, empty
            // included, gives -1.
            switch ((valueName = Name.Text))
            {
                case "按供应商":
                    _flowType = 2;
                    break;
                case "按日期":
                    _flowType = 0;
                    break;
                case "按明细":
                    _flowType = 1;
                    break;
                default:
                    _flowType = -1;
                    break;
            }
        }


        /// <summary>
        /// 模糊查询
        /// </summary>
        private void txt_拼音码_TextChanged(object sender, EventArgs e)
        {
            txt_拼音码.Text = CommonBiz.To_过滤特殊字符(txt_拼音码.Text);
        }

        /// <summary>
        /// 模糊查询_采购明细
        /// </summary>
        private void txt_拼音码_明细_TextChanged(object sender, EventArgs e)
        {
            txt_拼音码明细.Text = CommonBiz.To_过滤特殊字符(txt_拼音码明细.Text);
        }

        /// <summary>
        /// 采购明细查询事件
        /// </summary>
        void Query_采购明细_MagicQuery查询事件()
        {
            // The grouping is read from the combo box before the refresh, so the current selection
            // takes effect.
            this.getValue_分组名称(cb_分组查询_采购明细);
            RefreshData_AllMingXi();
        }

        /// <summary>
        ///采购单查询事件
        /// </summary>
        void Query_采购单_MagicQuery查询事件()
        {
            this.getValue_分组名称(cb_分组查询);
            this.RefreshData_Piao();
        }

        /// <summary>
        /// 序列号查询
        /// </summary>
        private void btn_序列号_Click(object sender, EventArgs e)
        {
            // Opening the serial dialog requires a non-empty grid and a current row, since the 序列号
            // cell is read from that row.
            if (dgv_全部明细.Rows.Count < 1) { return; }
            if (dgv_全部明细.CurrentRow == null) { return; }
            FrmD_QuerySerial frm = new FrmD_QuerySerial();
            frm._str_序列号 = dgv_全部明细.CurrentRow.Cells["序列号"].Value.ToString();
            frm.ShowDialog();
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void btn_打印_Click(object sender, EventArgs e)
        {
            if (dgv_票.Rows.Count < 0) { return; }
            // Without a current row there is no ticket ID to print.
            if (dgv_票.CurrentRow == null) { return; }
            o_Piao_In m_adType = null;
            string ID = dgv_票.CurrentRow.Cells["入库票ID"].Value.ToString();
            // The ticket is reloaded by its ID. The print form gets the rows selected by that
            // ticket's 入库票ID, and 票号 is written into the form's matching control.
            m_adType = biz_Piao_In.Query_oByID(ID);
            if (m_adType != null)
            {
                Frm_PrintBase frm = new Frm_PrintBase("采购单", "", printType.其他);
                frm.fill_From_DataTable(new Parameters.db_Piao_In().selectPiaoZhangByCond(" where 入库票ID=" + m_adType.入库票ID).Tables[0]);
                frm.set_控件赋值("票号", m_adType.票号);
                frm.ShowDialog();
            }
            else
            {
                // A ticket that can't be found by ID gives an error box instead of opening the
                // print form.
                MessageBox.Show("没有找到条目", "找不到", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// 评价和回复
        /// </summary>
        private void btn_评价_Click(object sender, EventArgs e)
        {
            if (dgv_票.CurrentRow == null) return;
            o_Piao_In m_adType = null;

            if (dgv_票.Rows.Count < 1)
            {
                return;
            }
            else
            {
                m_adType = biz_Piao_In.Query_oByID(dgv_票.CurrentRow.Cells["入库票ID"].Value.ToString());
            }
            if (m_adType == null)
            {
                MessageBox.Show("没有找到条目");
                return;
            }
            Frm_InputDialog frm = new Frm_InputDialog();
            frm.CaptionText = "评价回复单";
            frm.returnText = m_adType.评价;
            // Cancelling leaves the evaluation as it was. The dialog opens with the stored 评价 text
            // filled in.
            if (frm.ShowDialog() == DialogResult.Cancel) { return; }
            string content = frm.returnText;
            // Input longer than 40 characters is cut to its first 40; a 55-character reply is
            // saved as 40.
            if (content.Length > 40)
            {
                content = content.Substring(0, 40);
            }
            m_adType.评价 = content;

            // Modify is told to update only the 评价 field. A failed save shows a message, but the
            // ticket grid is still refreshed afterwards.
            if (!biz_Piao_In.Modify(m_adType, "评价"))
            {
                MessageBox.Show("保存失败");
            }
            RefreshData_Piao();
        }
        #endregion 控件事件
    }
}
