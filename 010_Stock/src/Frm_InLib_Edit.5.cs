/*
 * Loads a purchase receipt into the edit form and handles what the user can do with it. It reloads
 * the receipt header from storage into the controls, switches the form between read-only and
 * editable modes, and picks the first focused control. It also prints, deletes the receipt and
 * chooses a supplier. The current receipt is kept in _oPiaoIn and the mode in _WindowState.
 * Refreshing and printing replace _oPiaoIn with a copy queried by its ID, while deleting sets it
 * to null before closing.
 */
using System;
using System.Windows.Forms;
using Parameters;
using DevComponents.DotNetBar;
using System.Data;
using Common;
using DevComponents.Editors;
namespace Stock
{
    /// <summary>
    /// 进货单－编辑
    /// </summary>
    public partial class Frm_InLib_Edit : Frame.FrmBaseSizeFrame
    {
        #region 加载编辑内容
        //进货单
        //更新票的显示
        void refresh_票显示()
        {
            // With no receipt loaded there is nothing to refresh, so the controls keep what they
            // show.
            if (_oPiaoIn == null)
            {
                return;
            }
            int iD = _oPiaoIn.入库票ID;
            // Re-reads the receipt by ID so the controls show stored values; if the query returns
            // null, _oPiaoIn and the controls stay unchanged.
            o_Piao_In o = (o_Piao_In)biz_Piao_In.Query_oByID(iD.ToString());
            if (o == null)
            {
                return;
            }
            this._oPiaoIn = o;
            this.txt_票号.Text = _oPiaoIn.票号;
            this.dtp_日期.Value = _oPiaoIn.日期;
            this.cb_采购员.Text = _oPiaoIn.采购员;
            this.txt_采购员.Text = this.cb_采购员.Text;
            this.txt_单据号.Text = _oPiaoIn.单据号;
            // A warehouse ID of zero or less means none is set, so the selection is cleared, and
            // txt_仓库 is updated only when an ID is set.
            if (_oPiaoIn.仓库ID > 0)
            {
                this.cb_仓库.SelectedValue = _oPiaoIn.仓库ID;
                this.txt_仓库.Text = this.cb_仓库.Text;
            }
            else
            {
                this.cb_仓库.SelectedIndex = -1;
            }
            this.cb_备注.Text = _oPiaoIn.备注;
            this.txt_备注.Text = _oPiaoIn.备注;
        }

        //设置控件的可操作性 － 
        void setControlsReadOnly()
        {
            this.dtp_日期.Enabled = this.cb_采购员.Enabled = this.cb_仓库.Enabled = this.txt_供应商IME.Enabled = false;
            this.btn_审核入库.Enabled = false;
            this.btn_删除单据.Enabled = false;
            this.btn_供应商.Enabled = false;
            this.btn_打印入库单.Enabled = true;
            // Hides the editing helpers and the date picker; txt_日期 then shows the date as
            // formatted text instead.
            this.cb_备注.Visible = this.btn_小资料.Visible = this.btn_选择商品.Visible = this.btn_从Excel导入.Visible = this.dtp_日期.Visible = false;
            this.ToolStripMenuItem_按金额计算单价.Visible = false;
            this.txt_日期.Text = this.dtp_日期.Value.ToString("yyyy年MM月dd日");
            this.txt_供应商IME.Set只读状态(false);
            this.dgv_Main.ReadOnly = true;
            this.dgv_Main.Columns["btn_删除行"].Visible = false;

            //样式
            this.dgvToolButton_表格设置.Visible = false;
            this.dgv_Main.AllowUserToDeleteRows = false;
            // Clears the recycle list and resets the button caption, so collected items are
            // dropped on entering read-only mode.
            this.lst_回收项.Clear();
            this.btn_回收站.Enabled = false;
            this.btn_回收站.Text = "回收站";
            // The more-functions button is shown and the un-approve item enabled only here;
            // setControlsEdit reverses both.
            this.btn_更多功能.Visible = this.btnI_反审核当前单据.Enabled = true;
        }

        //设置控件的可操作性 － 
        void setControlsEdit()
        {
            this.dtp_日期.Enabled = this.cb_采购员.Enabled = this.cb_仓库.Enabled = this.txt_供应商IME.Enabled = true;
            this.btn_审核入库.Enabled = true;
            this.btn_删除单据.Enabled = true;
            this.btn_供应商.Enabled = true;
            // Permissions then narrow what was just enabled: approving and changing the date each
            // need their own flag.
            if (!this._IsHave_单据审核权)
            {
                this.btn_审核入库.Enabled = false;
            }
            if (!this._IsHave_日期修改权)
            {
                this.dtp_日期.Enabled = false;
            }
            this.cb_备注.Visible = this.btn_小资料.Visible = this.btn_选择商品.Visible = this.dtp_日期.Visible = true;

            this.ToolStripMenuItem_按金额计算单价.Visible = true;
            this.txt_日期.Text = this.dtp_日期.Value.ToString("yyyy年MM月dd日");
            this.txt_供应商IME.Set只读状态(true);
            this.dgv_Main.ReadOnly = false;
            this.dgv_Main.Columns["btn_删除行"].Visible = true;
            //样式
            this.dgvToolButton_表格设置.Visible = true;
            this.dgv_Main.AllowUserToDeleteRows = true;
            // The grid is made editable as a whole, then each column styled with back color
            // 224,224,224 is set read-only again so it stays locked.
            for (int i = 0; i < this.dgv_Main.ColumnCount; i++)
            {
                if (this.dgv_Main.Columns[i].DefaultCellStyle.BackColor == System.Drawing.Color.FromArgb(224, 224, 224))
                {
                    this.dgv_Main.Columns[i].ReadOnly = true;
                }
            }
            this.btn_回收站.Enabled = true;
            this.btn_更多功能.Visible = false;
            this.btnI_反审核当前单据.Enabled = false;
        }

        //设置控件的第一焦点 － 
        void SetFirstFocus()
        {
            // The grid takes focus first as a fallback; later branches may move focus to the
            // supplier box, the warehouse box or a grid cell.
            this.dgv_Main.Focus();
            if (this._PiaoType.Equals("销售") || this._PiaoType.Equals("采购退货"))
            {
                this.txt_供应商IME.Focus();
                this.txt_供应商IME.Select();
            }
            if (this._PiaoType.Equals("采购") || this._PiaoType.Equals(GetString(17008)))
            {
                // In read-only mode the warehouse box is hidden; otherwise it is shown and focused
                // only when Frame.global_Set.LimitLibID is 0.
                if (this._WindowState.Equals("只读"))
                {
                    this.cb_仓库.Visible = false;
                }
                else if (Frame.global_Set.LimitLibID == 0)
                {
                    this.cb_仓库.Visible = true;
                    this.cb_仓库.Focus();
                    this.cb_仓库.Select();
                }
            }
            if (this._WindowState.Equals("修改"))
            {
                this.dgv_Main.Select();
                // The check is needed because an empty grid has no last row to select.
                if (this.dgv_Main.Rows.Count > 0)
                {
                    this.dgv_Main.CurrentCell = this.dgv_Main.Rows[this.dgv_Main.Rows.Count - 1].Cells["商家编码"];
                }
            }
        }
        #endregion
        #region 进货单 －　业务

        //打印
        private void btn_打印入库单_Click(object sender, EventArgs e)
        {
            if (this._WindowState != "只读")
            {
                // Pending edits are saved first, and a non-empty returned string is an error
                // message that stops the print.
                string a = SavePiaoZhangData();
                if (a != "")
                {
                    MessageBox.Show(a);
                    return;
                }
                // Reloads the saved receipt so printing uses stored values; a null result shows an
                // error and aborts.
                o_Piao_In o = (o_Piao_In)biz_Piao_In.Query_oByID(_oPiaoIn.入库票ID.ToString());
                if (o == null)
                {
                    MessageBox.Show(GetString(12944), GetString(4702), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (this._WindowState.Equals(GetString(2762)))
                {
                    this._WindowState = "修改";
                }
                this._oPiaoIn = o;
            }
            Common.Frm_PrintBase frm_Print = new Common.Frm_PrintBase(_PiaoType + "单", "", Common.printType.其他);
            // The print data is queried by receipt ID; in read-only mode this uses _oPiaoIn as
            // already loaded, without saving.
            frm_Print.fill_From_DataTable(new db_Piao_In().selectPiaoZhangByCond(" where 入库票ID=" + _oPiaoIn.入库票ID).Tables[0]);
            frm_Print.ShowDialog();
        }



        //删除单据
        private void btn_删除单据_Click(object sender, EventArgs e)
        {
            string a;
            int iD;
            // A receipt whose status equals GetString(6572) is refused with a message and is not
            // deleted.
            if (_oPiaoIn.票状态.Equals(GetString(6572)))
            {
                MessageBox.Show(GetString(29210), GetString(4702), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (MessageBox.Show(GetString(29236), GetString(4702), MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            // An ID of 0 means the receipt was never stored, so the form just closes; a non-empty
            // string from the delete call keeps the form open.
            if (_oPiaoIn.入库票ID != 0)
            {
                iD = _oPiaoIn.入库票ID;
                a = (string)Parameters.CaiGou.采购入库.Delete_PiaoZhang_采购入库(iD.ToString());
                if (a != "")
                {
                    //提示字符串内容
                    MessageBox.Show(a, GetString(4702), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                _oPiaoIn = null;
            }
            this._isDel = true;
            this.Close();
        }

        //供应商
        private void btn_供应商_Click(object sender, EventArgs e)
        {
            Common.FrmD_ChooseSupplier form = new FrmD_ChooseSupplier();
            form.sPIM = this.txt_供应商IME.Text;
            // On cancel the supplier is unchanged and the box text is selected for retyping.
            if (form.ShowDialog() != DialogResult.OK)
            {
                this.txt_供应商IME.SelectAll();
                this.txt_供应商IME.Select();
                return;
            }
            // On OK the chosen supplier replaces _oSupplier, and its name and 拼音码 fill the text
            // boxes before SetSupplierInfo runs.
            this._oSupplier = form.oSupplier;
            this.txt_供应商.Text = this._oSupplier.名称;
            this.txt_供应商IME.Text = this._oSupplier.拼音码;
            this.SetSupplierInfo();
            if (this._PiaoType.Equals("销售"))
            {
                this.set_重新计算进价();
            }
            // For 销售 and 采购退货 the buyer box is shown and focus moves to it.
            if (this._PiaoType.Equals("销售") || this._PiaoType.Equals("采购退货"))
            {
                this.cb_采购员.Visible = true;
                this.cb_采购员.Select();
            }
        }
        #endregion

    }
}
