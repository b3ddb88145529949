/*
 * Shows the records returned by biz_Lib.QueryAll in a read-only, single-row-select grid and lets
 * the user add, edit or delete them through FrmD_InputLib dialogs. RefreshData fills the rows by
 * hand, column by column, instead of through data binding. Edit and delete read the selected row's
 * hidden ID cell, whose name is built from _strObjectName. Add and edit call RefreshData again
 * only when the dialog is not cancelled. Delete first asks biz_Lib.is_删除仓库 whether the record may
 * be removed, then asks the user to confirm, then deletes and refreshes.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using Frame;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Common;
using Parameters;


namespace ItemsSetting
{
    public class Frm_Lib : FrmBaseFrame
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridViewX dgv_Main;
        private ButtonX btn_删除;
        private ButtonX btn_修改;
        private ButtonX btn_新增;
        private DataGridViewTextBoxColumn 仓库ID;
        private DataGridViewImageColumn 仓库图片;
        private DataGridViewTextBoxColumn 仓库名称;
        private DataGridViewTextBoxColumn 已停用;
        private DataGridViewTextBoxColumn 备注;

        /// <summary>
        /// Set in the constructor and used both in messages and to build the ID column name "仓库ID",
        /// so changing it also changes which cell is read.
        /// </summary>
        private String _strObjectName;
        public Frm_Lib()
        {
            InitializeComponent();
            _strObjectName = "仓库";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            this.btn_删除 = new ButtonX();
            this.btn_修改 = new ButtonX();
            this.btn_新增 = new ButtonX();
            this.dgv_Main = new DataGridViewX();
            this.仓库ID = new DataGridViewTextBoxColumn();
            this.仓库图片 = new DataGridViewImageColumn();
            this.仓库名称 = new DataGridViewTextBoxColumn();
            this.已停用 = new DataGridViewTextBoxColumn();
            this.备注 = new DataGridViewTextBoxColumn();
            this.panel_Top.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Main)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new Size(642, 40);
            this.panel_Top.Style.Alignment = StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = Color.White;
            this.panel_Top.Style.BackColor2.Color = Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new Point(519, 0);
            this.panel_Close.Size = new Size(123, 40);
            // 
            // btn_Close
            // 
            this.btn_Close.Size = new Size(115, 26);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new Size(642, 40);
            this.lb_Caption.Text = "仓库管理";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.btn_删除);
            this.panel_Main.Controls.Add(this.dgv_Main);
            this.panel_Main.Controls.Add(this.btn_修改);
            this.panel_Main.Controls.Add(this.btn_新增);
            this.panel_Main.Size = new Size(642, 283);
            this.panel_Main.Style.Alignment = StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            // 
            // btn_删除
            // 
            this.btn_删除.AccessibleRole = AccessibleRole.PushButton;
            this.btn_删除.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_删除.Location = new Point(526, 64);
            this.btn_删除.Name = "btn_删除";
            this.btn_删除.Size = new Size(100, 23);
            this.btn_删除.TabIndex = 29;
            this.btn_删除.Text = "删除";
            this.btn_删除.Click += new EventHandler(this.btn_删除_Click);
            // 
            // btn_修改
            // 
            this.btn_修改.AccessibleRole = AccessibleRole.PushButton;
            this.btn_修改.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_修改.Location = new Point(526, 35);
            this.btn_修改.Name = "btn_修改";
            this.btn_修改.Size = new Size(100, 23);
            this.btn_修改.TabIndex = 29;
            this.btn_修改.Text = "修改";
            this.btn_修改.Click += new EventHandler(this.btn_修改_Click);
            // 
            // btn_新增
            // 
            this.btn_新增.AccessibleRole = AccessibleRole.PushButton;
            this.btn_新增.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_新增.Location = new Point(526, 6);
            this.btn_新增.Name = "btn_新增";
            this.btn_新增.Size = new Size(100, 23);
            this.btn_新增.TabIndex = 29;
            this.btn_新增.Text = "新增";
            this.btn_新增.Click += new EventHandler(this.btn_新增_Click);
            // 
            // dgv_Main
            // 
            this.dgv_Main.AllowUserToAddRows = false;
            this.dgv_Main.AllowUserToDeleteRows = false;
            this.dgv_Main.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("宋体", 10.5F);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.False;
            this.dgv_Main.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgv_Main.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Main.Columns.AddRange(new DataGridViewColumn[] {
            this.仓库ID,
            this.仓库图片,
            this.仓库名称,
            this.已停用,
            this.备注});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("宋体", 10.5F);
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.ControlText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dgv_Main.DefaultCellStyle = cellStyle;
            this.dgv_Main.GridColor = Color.FromArgb(208, 215, 229);
            this.dgv_Main.Location = new Point(12, 6);
            this.dgv_Main.MultiSelect = false;
            this.dgv_Main.Name = "dgv_Main";
            this.dgv_Main.ReadOnly = true;
            this.dgv_Main.RowHeadersWidth = 25;
            this.dgv_Main.RowTemplate.Height = 50;
            this.dgv_Main.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Main.Size = new Size(500, 265);
            this.dgv_Main.TabIndex = 1;
            this.dgv_Main.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv_Main_CellDoubleClick);
            // 
            // 仓库ID
            // 
            this.仓库ID.DataPropertyName = "仓库ID";
            this.仓库ID.HeaderText = "仓库ID";
            this.仓库ID.Name = "仓库ID";
            this.仓库ID.ReadOnly = true;
            this.仓库ID.Visible = false;
            // 
            // 仓库图片
            // 
            this.仓库图片.HeaderText = "仓库图片";
            this.仓库图片.Name = "仓库图片";
            this.仓库图片.ReadOnly = true;
            this.仓库图片.Width = 70;
            // 
            // 仓库名称
            // 
            this.仓库名称.DataPropertyName = "仓库名称";
            this.仓库名称.HeaderText = "仓库名称";
            this.仓库名称.Name = "仓库名称";
            this.仓库名称.ReadOnly = true;
            this.仓库名称.Width = 200;
            // 
            // 已停用
            // 
            this.已停用.DataPropertyName = "已停用";
            this.已停用.HeaderText = "已停用";
            this.已停用.Name = "已停用";
            this.已停用.ReadOnly = true;
            this.已停用.Width = 60;
            // 
            // 备注
            // 
            this.备注.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.备注.DataPropertyName = "备注";
            this.备注.HeaderText = "备注";
            this.备注.Name = "备注";
            this.备注.ReadOnly = true;
            // 
            // Frm_Lib
            // 
            this.ClientSize = new Size(642, 323);
            this.Font = new Font("宋体", 10.5F);
            this.Name = "Frm_Lib";
            this.Text = "仓库管理";
            this.Load += new EventHandler(this.FrmQ_Lib_Load);
            this.panel_Top.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Main)).EndInit();
            this.ResumeLayout(false);
        }

        private void FrmQ_Lib_Load(object sender, EventArgs e)
        {
            // Rows are added by RefreshData rather than bound, so only the five designer columns
            // are used.
            dgv_Main.AutoGenerateColumns = false;
            RefreshData();
        }

        #region 查询

        private void btn_查询_Click(object sender, EventArgs e)
        {
            RefreshData();
        }


        #endregion

        #region 新增

        private void btn_新增_Click(object sender, EventArgs e)
        {
            Add(false);
        }

        /// <summary>
        /// With IsCopyNew true, the dialog gets the selected record but still runs as "新增"; with
        /// false, _oLib stays null and the dialog starts empty. The 新增 button passes false.
        /// </summary>
        private void Add(Boolean IsCopyNew)
        {
            o_Lib oRd = null;
            if (IsCopyNew == true)
            {
                if (dgv_Main.RowCount < 1) { return; }

                if (dgv_Main.SelectedRows.Count < 1) { return; }

                // The 仓库ID column is hidden but still holds the value that RefreshData wrote.
                String strID = dgv_Main.SelectedRows[0].Cells[_strObjectName + "ID"].Value.ToString();
                oRd = (o_Lib)biz_Lib.Query_oByID(strID);
                if (oRd == null) { MessageBox.Show("找不到：" + "[" + _strObjectName + "]的数据！"); return; }
            }

            FrmD_InputLib oFrm = new FrmD_InputLib();

            oFrm._oLib = oRd;
            oFrm._strOperatorType = "新增";

            // Any result other than Cancel is taken as a saved change and reloads the whole grid.
            if (oFrm.ShowDialog() == DialogResult.Cancel) { return; } RefreshData();

        }

        #endregion

        #region 修改

        private void btn_修改_Click(object sender, EventArgs e)
        {
            Modification();
        }
        private void Modification()
        {
            if (dgv_Main.RowCount < 1) { return; }

            if (dgv_Main.SelectedRows.Count < 1) { return; }

            String strID = dgv_Main.SelectedRows[0].Cells[_strObjectName + "ID"].Value.ToString();
            o_Lib o = (o_Lib)biz_Lib.Query_oByID(strID);
            if (o == null) { MessageBox.Show("找不到：" + "[" + _strObjectName + "]的数据！"); return; }

            FrmD_InputLib oFrm = new FrmD_InputLib();

            oFrm._oLib = o;
            oFrm._strOperatorType = "修改";


            if (oFrm.ShowDialog() == DialogResult.Cancel) { return; } RefreshData();
        }

        #endregion

        #region 删除

        private void btn_删除_Click(object sender, EventArgs e)
        {
            if (dgv_Main.RowCount < 1) { return; }
            if (dgv_Main.SelectedRows.Count < 1) { return; }
            String strID = dgv_Main.SelectedRows[0].Cells[_strObjectName + "ID"].Value.ToString();
            // A non-empty string is the reason the delete is refused; it is shown, and the user is
            // never asked to confirm.
            String r = biz_Lib.is_删除仓库(Frame.DataType.strToInt(strID));
            if (r != "")
            {
                MessageBox.Show(r);
                return;
            }
            if (MessageBox.Show("是否删除“" + _strObjectName + dgv_Main.SelectedRows[0].Cells["仓库名称"].Value.ToString() + "”？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel) { return; }
            // A false result leaves the grid as it was; the grid is only reloaded after a
            // successful delete.
            if (biz_Lib.Delete(strID) == false) { MessageBox.Show("删除失败"); return; } RefreshData();
        }

        #endregion

        #region 刷新数据

        private void RefreshData()
        {

            os_Lib os = (os_Lib)biz_Lib.QueryAll();

            // A null result, a null array and an empty array all end with an empty grid.
            if (os == null) { dgv_Main.Rows.Clear(); return; }
            if (os.objs == null) { dgv_Main.Rows.Clear(); return; }
            if (os.objs.Length <= 0) { dgv_Main.Rows.Clear(); return; }

            DataGridViewX Vx = dgv_Main;

            Vx.Rows.Clear();

            o_Lib[] objs = os.objs;

            for (int i = 0; i < objs.Length; i++)
            {
                o_Lib o = objs[i];
                int iRow = Vx.Rows.Add();//创建行
                Vx.Rows[iRow].Cells["仓库ID"].Value = o.仓库ID;
                // The image is looked up from 图片编号 through CommonBiz.GetImageResource for each
                // row.
                Vx.Rows[iRow].Cells["仓库图片"].Value = Common.CommonBiz.GetImageResource(o.图片编号);
                Vx.Rows[iRow].Cells["仓库名称"].Value = o.仓库名称;
                // Only the value 1 shows the text; any other value leaves the cell blank.
                Vx.Rows[iRow].Cells["已停用"].Value = (o.已停用 == 1) ? "已停用" : "";
                Vx.Rows[iRow].Cells["备注"].Value = o.备注;
            }
        }
        #endregion



        /// <summary>
        /// A double-click opens the same edit path as the 修改 button and works on the selected row,
        /// not on the clicked cell's index.
        /// </summary>
        private void dgv_Main_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Modification();
        }






    }
}
