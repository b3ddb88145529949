/*
 * Loads and displays one stock-in ticket for editing or viewing. On load, ReLoad fetches the
 * ticket by _PiaoInID when _WindowState is "修改" or "只读". It builds a new draft when the state is
 * "新增" or that read fails. It then sets the permission flags and runs Init初始化通用外观, which writes
 * the grid, totals and header controls from the shared _oPiaoIn field. The "只读" state locks the
 * controls through setControlsReadOnly, and setControlsEdit reverses that lock. When the form is
 * shown, focus goes to the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Frame;
using Parameters;
using Parameters.My_System;
using Common;
namespace Stock
{
    public partial class Frm_InLib_INI_B : Frame.FrmBaseSizeFrame
    {
        /// <summary>
        /// Returns the form's current _oPiaoIn, which refresh_票显示 can replace with a newly read
        /// object, so callers should read it again after a refresh.
        /// </summary>
        public o_Piao_In _oPiaoInA
        {
            get
            {
                return _oPiaoIn;
            }
        }
        
        public Frm_InLib_INI_B()
        {
            InitializeComponent();
            // Sets the grid as the active control so it gets focus before SetFirstFocus runs on
            // Shown.
            this.ActiveControl = dgv_Main;
            dgv_Main.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_Main.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(198, 223, 254);
        }
    

        private void Frm_InLib_Edit_Load(object sender, EventArgs e)
        {
            ReLoad();
        }
        private void ReLoad()
        {
            // On a failed read the message is shown, and control falls through to the next check,
            // which replaces the null ticket with a new draft.
            if (_WindowState == "修改" || _WindowState == "只读")
            {
                _oPiaoIn = (o_Piao_In)biz_Piao_In.Query_oByID(_PiaoInID);
                if (_oPiaoIn == null)
                {
                    MessageBox.Show("自动读取出错", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            if (_WindowState == "新增" || _oPiaoIn == null)
            {
                // A fresh ticket gets the form's entry type and the draft status "草稿".
                _oPiaoIn = new o_Piao_In();
                _oPiaoIn.入库方式 = _PiaoType;
                _oPiaoIn.票状态 = "草稿";
            }
            if (global_Set.en_版本名称 == en_软件版本.标准版)
            {
                ToolStripMenuItem_显示图片.Enabled = false;
            }
            // All three flags are set to true here, before Init初始化通用外观 reads 日期修改权 for the date
            // picker.
            _IsHave_进价利润查看权 = true;
            _IsHave_日期修改权 = true;
            _IsHave_单据审核权 = true;
            if (!_IsHave_单据审核权)
            {
                btn_审核入库.Enabled = false;
            }
            // When _testOk is false, the price and amount columns cannot be edited.
            if (!Frame.fenverel_Code._testOk)
            {
                dgv_Main.Columns["进价"].ReadOnly = true;
                dgv_Main.Columns["金额"].ReadOnly = true;
            }
            // Must run after _oPiaoIn and the flags are set, because it reads both.
            Init初始化通用外观();
            if (_WindowState == "只读")
            {
                setControlsReadOnly();
            }
            _Is_InitOk = true;// 标记是否初始化成功
        }
    
        private void Frm_InLib_Edit_Shown(object sender, EventArgs e)
        {
           SetFirstFocus();
        }

        /// <summary>
        /// 初始化通用外观
        /// </summary>
        private void Init初始化通用外观()
        {
            dtp_日期.Enabled = _IsHave_日期修改权;
            dgv_Main.AutoGenerateColumns = false;
            // Passes the current ticket ID, which is the one just read or the one on the new
            // draft.
            Read_Zhang_To_Dgv(_oPiaoIn.入库票ID);
            set_刷新合计();
            if (_PiaoType == "采购入库" || _PiaoType == "定制单据")
            {
                cb_备注.option = "备注";
            }
            if (_WindowState == "修改" || _WindowState == "只读")
            {
                refresh_票显示();
            }
            if (_WindowState == "新增")
            {
                dtp_日期.Value = DateTime.Now;
                // A new ticket gets a number from the largest existing number in s_piao_in for the
                // current date.
                txt_票号.Text = "票号：" + Biz_Common.SelectMaxNum("s_piao_in", Biz_Common.CurrentDate());
                // A LimitLibID of 0 means no preset warehouse; txt_仓库 copies the combo text after
                // any selection.
                if (global_Set.LimitLibID != 0)
                {
                    cb_仓库.SelectedValue = global_Set.LimitLibID;
                }
                txt_仓库.Text = cb_仓库.Text;
                cb_备注.Text = "";
                txt_备注.Text = "";
            }
            if (_PiaoType == "采购入库" && !Frame.fenverel_Code._testOk)
            {
                dgv_Main.Columns["进价"].ReadOnly = true;
                // The grey background marks a locked column, and setControlsEdit uses this exact
                // colour to lock the column again.
                dgv_Main.Columns["进价"].DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            }
            dgvToolButton_表格设置.Text = "入库单表格设置";
        }


        /// <summary>
        /// 刷新票显示
        /// 重新读取_oPiaoIn
        /// 写控件
        /// </summary>
        private void refresh_票显示()
        {
            if (_oPiaoIn == null)
            {
                return;
            }
            // Reads the ticket again by its ID; if it is no longer found, both the old object and
            // the controls stay unchanged.
            int int_Row = _oPiaoIn.入库票ID;
            o_Piao_In oPiaoIn = (o_Piao_In)biz_Piao_In.Query_oByID(int_Row.ToString());
            if (oPiaoIn == null)
            {
                return;
            }
            _oPiaoIn = oPiaoIn;
            txt_票号.Text = _oPiaoIn.票号;
            dtp_日期.Value = _oPiaoIn.日期;
            txt_单据号.Text = _oPiaoIn.单据号;
            // A warehouse ID of 0 or less clears the combo selection instead of selecting an
            // entry.
            if (_oPiaoIn.仓库ID > 0)
            {
                cb_仓库.SelectedValue = _oPiaoIn.仓库ID;
                txt_仓库.Text = cb_仓库.Text;
            }
            else
            {
                cb_仓库.SelectedIndex = -1;
            }
            cb_备注.Text = _oPiaoIn.备注;
            txt_备注.Text = _oPiaoIn.备注;
        }

        /// <summary>
        /// 设置控件的状态为只读状态
        /// OK
        /// </summary>
        private void setControlsReadOnly()
        {
            cb_仓库.Enabled = false;
            dtp_日期.Enabled = false;
            btn_删除单据.Enabled = false;
            btn_审核入库.Enabled = false;
            // Printing stays enabled even when everything else is locked.
            btn_打印入库单.Enabled = true;
            cb_备注.Visible = false;
            btn_小资料.Visible = false;
            dtp_日期.Visible = false;
            ToolStripMenuItem_按金额计算单价.Enabled = false;
            // The date picker is hidden, so the date is shown as yyyy-MM-dd text.
            txt_日期.Text = dtp_日期.Value.ToString("yyyy-MM-dd");
            dgv_Main.ReadOnly = true;//这句是把表格变成只读
            dgv_Main.Columns["btn_删除行"].Visible = false;
            dgvToolButton_表格设置.Visible = false;
            dgv_Main.AllowUserToAddRows = false;
        }

        /// <summary>
        /// 控件转为编辑状态
        /// OK
        /// </summary>
        private void setControlsEdit()
        {
            cb_仓库.Enabled = true;
            dtp_日期.Enabled = true;
            btn_删除单据.Enabled = true;
            btn_审核入库.Enabled = true;
            cb_备注.Visible = true;
            btn_小资料.Visible = true;
            dtp_日期.Visible = true;
            ToolStripMenuItem_按金额计算单价.Enabled = true;
            txt_日期.Text = dtp_日期.Value.ToString("yyyy-MM-dd");
            dgv_Main.ReadOnly = false;
            dgv_Main.Columns["btn_删除行"].Visible = true;
            dgvToolButton_表格设置.Visible = true;
            dgv_Main.AllowUserToAddRows = true;
            // Locks the grey columns again after the grid-wide ReadOnly is cleared, so price
            // columns locked in Init stay uneditable.
            for (int int_Col = 0; int_Col < dgv_Main.ColumnCount; int_Col++)
            {
                if (dgv_Main.Columns[int_Col].DefaultCellStyle.BackColor == Color.FromArgb(224, 224, 224))
                {
                    dgv_Main.Columns[int_Col].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// 设置光标 在表格指定行列
        /// OK
        /// </summary>
        private void SetFirstFocus()
        {
            dgv_Main.Focus();

            // Only in the "修改" state is the current cell moved, to the 商家编码 column of the last
            // row; the Count check avoids indexing an empty grid.
            if (_WindowState == "修改")
            {
                dgv_Main.ClearSelection();
                if (this.dgv_Main.Rows.Count > 0)
                {
                    dgv_Main.CurrentCell = dgv_Main.Rows[this.dgv_Main.Rows.Count - 1].Cells["商家编码"];
                }
            }
        }
    }
}
