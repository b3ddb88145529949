/*
 * Builds price-label tables from the goods grid and hands them to the modal label-printing dialog,
 * and keeps the goods picture window in step with the grid. There are three print paths: the
 * current row only, every row in the grid, and the form field _dt_价签, which the add handler fills
 * over several clicks and the print-choice item later passes on. Each path reads the UPC cell,
 * drops its first and last characters when it starts with "(", splits the rest on commas and adds
 * one label row per code, copying the other goods columns into each row. The picture handlers pass
 * the current row's 商品ID, or "-1" when there is no current row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Frame;
using Common;
using Parameters;
using RightManage;
using DevComponents.DotNetBar;

namespace ItemsSetting
{
    public partial class Frm_Goods : FrmBaseFrame
    {
        /// <summary>
        /// Prints the list built up by MenuItem_添加到价签打印列表_Click. The dialog gets the same DataTable
        /// object, not a copy, so any rows added so far are included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void MenuItemPrintChoice_Click(object sender, EventArgs e)
        {
            FrmD_价签打印 frm = new FrmD_价签打印();
            frm._dt_商品 = this._dt_价签;
            frm.ShowDialog();
        }

        /// <summary>
        /// Builds labels for the current grid row only. The RowCount check stops an empty grid
        /// before any cell is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void MenuItemPrint1_Click(object sender, EventArgs e)
        {
            if (this.dgv_Main.RowCount == 0)
            {
                MessageBoxEx.Show("请选中你要打印的那行");
                return;
            }

            DataTable dt_价签 = this.Create_价签表();

            DataRow dr = null;
            string str_UPC = this.dgv_Main.CurrentRow.Cells[ItSettingHelper.UPC].Value.ToString();
            // Example: "(111,222)" has length 9, so Substring(1, 7) gives "111,222", and Split
            // then gives two codes and two label rows. Only the leading "(" is tested; the last
            // character is dropped whatever it is.
            if (str_UPC.StartsWith("("))
            {
                str_UPC = str_UPC.Substring(1, str_UPC.Length - 2);
            }
            string[] strArray_超市条码 = str_UPC.Split(',');
            // Every row added here repeats the same goods fields and differs only in its UPC
            // value.
            for (int i = 0; i < strArray_超市条码.Length; i++)
            {
                dr = dt_价签.Rows.Add();
                dr[ItSettingHelper.商品名称] = this.dgv_Main.CurrentRow.Cells[ItSettingHelper.商品名称].Value.ToString();
                dr[ItSettingHelper.规格] = this.dgv_Main.CurrentRow.Cells[ItSettingHelper.规格].Value.ToString();
                dr[ItSettingHelper.产地] = this.dgv_Main.CurrentRow.Cells[ItSettingHelper.产地].Value.ToString();
                dr[ItSettingHelper.价签出处] = this.dgv_Main.CurrentRow.Cells[ItSettingHelper.价签出处].Value.ToString();
                dr[ItSettingHelper.价格标签] = this.dgv_Main.CurrentRow.Cells[ItSettingHelper.价格标签].Value.ToString();
                dr[ItSettingHelper.单位] = this.dgv_Main.CurrentRow.Cells[ItSettingHelper.单位].Value.ToString();
                dr[ItSettingHelper.会员价] = Convert.ToDecimal(this.dgv_Main.CurrentRow.Cells[ItSettingHelper.会员价].Value);
                dr[ItSettingHelper.售价] = Convert.ToDecimal(this.dgv_Main.CurrentRow.Cells[ItSettingHelper.售价].Value);
                dr[ItSettingHelper.促销价] = Convert.ToDecimal(this.dgv_Main.CurrentRow.Cells[ItSettingHelper.促销价].Value);
                dr[ItSettingHelper.原价] = Convert.ToDecimal(this.dgv_Main.CurrentRow.Cells[ItSettingHelper.原价].Value);
                dr[ItSettingHelper.UPC] = strArray_超市条码[i];
            }
            if (dt_价签.Rows.Count < 1)
            {
                MessageBoxEx.Show("当前商品没有可打印的价签");
                return;
            }

            FrmD_价签打印 frm = new FrmD_价签打印();
            frm._dt_商品 = dt_价签;
            frm.ShowDialog();
        }

        /// <summary>
        /// Builds labels for every row in the grid, not just the selected ones, into a new local
        /// table. Nothing is kept for later prints.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void MenuItemPrintDuo_Click(object sender, EventArgs e)
        {
            if (this.dgv_Main.RowCount == 0)
            {
                MessageBoxEx.Show("请选中你要打印的那行");
                return;
            }

            DataTable _dt_价签 = this.Create_价签表();

            string[] strArray = null;
            string str_价签 = "";
            int i = 0;
            DataRow dr = null;
            // Example: three rows whose UPC cells hold 1, 2 and 1 codes give 4 label rows, in grid
            // order.
            foreach (DataGridViewRow row in this.dgv_Main.Rows)
            {
                str_价签 = row.Cells[ItSettingHelper.UPC].Value.ToString();
                if (str_价签.StartsWith("("))
                {
                    str_价签 = str_价签.Substring(1, str_价签.Length - 2);
                }
                strArray = str_价签.Split(',');
                for (i = 0; i < strArray.Length; i++)
                {
                    dr = _dt_价签.Rows.Add();
                    dr[ItSettingHelper.商品名称] = row.Cells[ItSettingHelper.商品名称].Value.ToString();
                    dr[ItSettingHelper.规格] = row.Cells[ItSettingHelper.规格].Value.ToString();
                    dr[ItSettingHelper.价签出处] = row.Cells[ItSettingHelper.价签出处].Value.ToString();
                    dr[ItSettingHelper.价格标签] = row.Cells[ItSettingHelper.价格标签].Value.ToString();
                    dr[ItSettingHelper.产地] = row.Cells[ItSettingHelper.产地].Value.ToString();
                    dr[ItSettingHelper.单位] = row.Cells[ItSettingHelper.单位].Value.ToString();
                    dr[ItSettingHelper.会员价] = Convert.ToDecimal(row.Cells[ItSettingHelper.会员价].Value);
                    dr[ItSettingHelper.售价] = Convert.ToDecimal(row.Cells[ItSettingHelper.售价].Value);
                    dr[ItSettingHelper.促销价] = Convert.ToDecimal(row.Cells[ItSettingHelper.促销价].Value);
                    dr[ItSettingHelper.原价] = Convert.ToDecimal(row.Cells[ItSettingHelper.原价].Value);
                    dr[ItSettingHelper.UPC] = strArray[i];
                }
            }
            if (_dt_价签.Rows.Count < 1)
            {//选中无效格子时
                MessageBoxEx.Show("没有可打印的价签");
                return;
            }
            FrmD_价签打印 frm = new FrmD_价签打印();
            frm._dt_商品 = _dt_价签;
            frm.ShowDialog();
        }

        /// <summary>
        /// Appends the current row's labels to the shared _dt_价签 field, so that
        /// MenuItemPrintChoice_Click can print everything collected so far. Unlike the two direct
        /// print paths, it returns silently when there is no current row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void MenuItem_添加到价签打印列表_Click(object sender, EventArgs e)
        {
            if (this.dgv_Main.CurrentRow == null)
            {
                return;
            }

            if (this._dt_价签 == null)
            {//多次打印,保留上一次打印DT 
                this._dt_价签 = this.Create_价签表();
            }

            DataRow dr = null;
            // The UPC text is parsed the same way as in the direct print paths, so one goods row
            // can add several labels.
            string str_UPC = this.dgv_Main.CurrentRow.Cells[ItSettingHelper.UPC].Value.ToString();
            if (str_UPC.StartsWith("("))
            {
                str_UPC = str_UPC.Substring(1, str_UPC.Length - 2);
            }
            string[] strArray_UPC = str_UPC.Split(',');
            for (int i = 0; i < strArray_UPC.Length; i++)
            {
                dr = this._dt_价签.Rows.Add();
                // Only this path fills the 条码 column. Labels built by the other two handlers leave
                // it unset.
                dr[ItSettingHelper.条码] = this.dgv_Main.CurrentRow.Cells[ItSettingHelper.条码].Value.ToString();
                dr[ItSettingHelper.商品名称] = this.dgv_Main.CurrentRow.Cells[ItSettingHelper.商品名称].Value.ToString();
                dr[ItSettingHelper.规格] = this.dgv_Main.CurrentRow.Cells[ItSettingHelper.规格].Value.ToString();
                dr[ItSettingHelper.价签出处] = this.dgv_Main.CurrentRow.Cells[ItSettingHelper.价签出处].Value.ToString();
                dr[ItSettingHelper.价格标签] = this.dgv_Main.CurrentRow.Cells[ItSettingHelper.价格标签].Value.ToString();
                dr[ItSettingHelper.产地] = this.dgv_Main.CurrentRow.Cells[ItSettingHelper.产地].Value.ToString();
                dr[ItSettingHelper.单位] = this.dgv_Main.CurrentRow.Cells[ItSettingHelper.单位].Value.ToString();
                dr[ItSettingHelper.会员价] = Convert.ToDecimal(this.dgv_Main.CurrentRow.Cells[ItSettingHelper.会员价].Value);
                dr[ItSettingHelper.售价] = Convert.ToDecimal(this.dgv_Main.CurrentRow.Cells[ItSettingHelper.售价].Value);
                dr[ItSettingHelper.促销价] = Convert.ToDecimal(this.dgv_Main.CurrentRow.Cells[ItSettingHelper.促销价].Value);
                dr[ItSettingHelper.原价] = Convert.ToDecimal(this.dgv_Main.CurrentRow.Cells[ItSettingHelper.原价].Value);
                dr[ItSettingHelper.UPC] = strArray_UPC[i];
            }
            // The count is the total size of the accumulated table, not the number just added.
            // Example: 2 rows already listed plus a row with 3 codes shows 5.
            MessageBox.Show("已添加到价签打印列表，共 " + this._dt_价签.Rows.Count.ToString() + " 条");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgv_Main_SelectionChanged(object sender, EventArgs e)
        {
            // The picture is refreshed only while its window is shown. With no current row "-1"
            // (no goods) is passed.
            if (this._FrmD_商品图片.Visible)
            {
                this._FrmD_商品图片.Show_图片(this.dgv_Main.CurrentRow == null ? "-1" : this.dgv_Main.CurrentRow.Cells["商品ID"].Value.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_更多功能_Click(object sender, EventArgs e)
        {
            // Opens the function menu at the button's origin, dropping to the left.
            this.Menu_功能.Show(this.btn_更多功能, new Point(), ToolStripDropDownDirection.Left);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MenuItem_显示图片_Click(object sender, EventArgs e)
        {
            // The picture is loaded right after the window is made visible.
            // dgv_Main_SelectionChanged only refreshes a window that is already visible, so
            // otherwise the picture would stay out of date until the selection changed. A window
            // that is already visible is left alone.
            if (!this._FrmD_商品图片.Visible)
            {
                this._FrmD_商品图片.Visible = true;
                this._FrmD_商品图片.Show_图片(this.dgv_Main.CurrentRow == null ? "-1" : this.dgv_Main.CurrentRow.Cells["商品ID"].Value.ToString());
            }
        }
    }
}
