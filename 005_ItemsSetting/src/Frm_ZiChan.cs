/*
 * Lists the finance asset records in a read-only grid and lets the user add, edit or delete them.
 * RefreshData clears the grid and refills it from the asset query. Every action that changes data
 * ends by calling it again, so the grid matches storage. Add and Modification both load the
 * selected record by its hidden ID column and pass it to the FrmD_InputZiChan dialog with an
 * operator-type flag. Only a result other than Cancel triggers the reload.
 */
using Common;
using Frame;
using Parameters;
using RightManage;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ItemsSetting
{
    /// <summary>
    /// 财务资产
    /// </summary>
    public class Frm_ZiChan : FrmBaseFrame
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Main;
        private DevComponents.DotNetBar.ButtonX btn_删除;
        private DevComponents.DotNetBar.ButtonX btn_修改;
        private DevComponents.DotNetBar.ButtonX btn_新增;
        private System.Windows.Forms.DataGridViewTextBoxColumn 资产分类ID;
        private System.Windows.Forms.DataGridViewImageColumn 资产分类图片;
        private System.Windows.Forms.DataGridViewTextBoxColumn 名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 停用;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注;

        /// <summary>
        /// Object name used in the delete confirmation and the lookup-failure message.
        /// </summary>
        private string _strObjectName = CommonUI.MESSAGE_INFO_财务管理_财务资产;
        public Frm_ZiChan()
        {
            InitializeComponent();
        }

        private void Frm_ZiChan_Load(object sender, EventArgs e)
        {
            // Columns come from the designer, and RefreshData fills rows by hand using each
            // column's name.
            dgv_Main.AutoGenerateColumns = false;

            this.RefreshData();


            // Puts keyboard focus on the grid once it is filled.
            dgv_Main.Select();
        }

        private void btn_查询_Click(object sender, EventArgs e)
        {
            this.RefreshData();
        }

        private void btn_新增_Click(object sender, EventArgs e)
        {
            this.Add(false);
            dgv_Main.Select();
        }

        private void btn_复制新增_Click(object sender, EventArgs e)
        {
            this.Add(true);
            dgv_Main.Select();
        }

        /// <summary>
        /// With IsCopyNew true, the selected row's record is loaded and handed to the dialog as a
        /// template. With false, the dialog gets null. Both cases pass the add operator type.
        /// </summary>
        private void Add(bool IsCopyNew)
        {
            Parameters.o_Finance_ZiChan o资产 = null;

            if (IsCopyNew)
            {
                //复制增加
                if (dgv_Main.RowCount < 1)
                {
                    // There is no row to copy from, so the method returns without opening the
                    // dialog.
                    return;
                }
                if (dgv_Main.SelectedRows.Count < 1)
                {
                    return;
                }
                // The record ID is read from the hidden 资产分类ID column, located by the column's
                // Name.
                string strID = dgv_Main.SelectedRows[0].Cells[(this.资产分类ID.Name)].Value.ToString();
                o资产 = (Parameters.o_Finance_ZiChan)Parameters.biz_Finance_ZiChan.Query_oByID(strID);
                if (o资产 == null)
                {
                    string strMessage = "增加" + _strObjectName + ",";
                    System.Windows.Forms.MessageBox.Show(strMessage);
                    return;
                }
            }

            Common.FrmD_InputZiChan fs = new Common.FrmD_InputZiChan();
            fs._oFinance_ZiChan = o资产;

            fs._strOperatorType = Enums._TypeOfAdd;
            // Cancel leaves the grid as it is; any other result reloads it.
            if (fs.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            this.RefreshData();
        }

        private void btn_修改_Click(object sender, EventArgs e)
        {
            this.Modification();
            dgv_Main.Select();
        }

        /// <summary>
        /// Edits the selected record and is also reached by double-clicking a cell. A fixed-asset
        /// record is refused with a message before the dialog opens.
        /// </summary>
        private void Modification()
        {
            if (dgv_Main.RowCount < 1)
                return;
            if (dgv_Main.SelectedRows.Count < 1)
                return;

            string strID = dgv_Main.SelectedRows[0].Cells[(this.资产分类ID.Name)].Value.ToString();
            Parameters.o_Finance_ZiChan o资产 = (Parameters.o_Finance_ZiChan)Parameters.biz_Finance_ZiChan.Query_oByID(strID);
            if (o资产 == null)
            {
                string strMessage = "增加" + _strObjectName + ",";
                System.Windows.Forms.MessageBox.Show(strMessage);
                return;
            }

            // A record whose category equals the fixed-asset constant cannot be edited here.
            if (o资产.资产类别 == Enums._TypeOfFinance_ZiChan_资产类别_固定)
            {
                System.Windows.Forms.MessageBox.Show(CommonUI.MESSAGE_INFO_CANNOT_MODIFICATION_固定资产_1);
                return;
            }

            // The same refusal applies to the literal category text, so a match on either check
            // stops the edit.
            if (o资产.资产类别 == "固定资产")
            {
                System.Windows.Forms.MessageBox.Show(CommonUI.MESSAGE_INFO_CANNOT_MODIFICATION_固定资产_1);
                return;
            }

            Common.FrmD_InputZiChan fs = new Common.FrmD_InputZiChan();
            fs._strOperatorType = Enums._TypeOfModification;
            fs._oFinance_ZiChan = o资产;

            if (fs.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            this.RefreshData();
        }

        /// <summary>
        /// Deletes the selected record after an OK/Cancel confirmation that names it.
        /// </summary>
        private void btn_删除_Click(object sender, EventArgs e)
        {
            dgv_Main.Select();

            if (dgv_Main.RowCount < 1)
            {
                return;
            }
            if (dgv_Main.SelectedRows.Count < 1)
            {
                return;
            }


            // The prompt joins prefix text, the object name, the row's 名称 cell and suffix text.
            // Only Cancel aborts.
            System.Windows.Forms.DialogResult r = System.Windows.Forms.MessageBox.Show(CommonUI.MESSAGE_INFO_MSG_tj + _strObjectName + dgv_Main.SelectedRows[0].Cells["名称"].Value.ToString() + CommonUI.MESSAGE_INFO_MSG_a6, CommonUI.MESSAGE_INFO_TITLE_TSB, System.Windows.Forms.MessageBoxButtons.OKCancel);
            if (r == System.Windows.Forms.DialogResult.Cancel)
                return;

            // The hidden cell value goes through string_from_obj and strToInt, and the resulting
            // int is passed to Delete as a string again.
            string strID = Frame.DataType.string_from_obj(dgv_Main.SelectedRows[0].Cells[(this.资产分类ID.Name)].Value);
            int i资产分类ID = Frame.DataType.strToInt(strID);

            // If Delete returns false, strInfo is non-empty and is shown. If it returns true,
            // strInfo is empty and the grid reloads.
            string strInfo = Parameters.biz_Finance_ZiChan.Delete(i资产分类ID.ToString()) ? "" : "删除失败";

            if (strInfo != "")
            {
                System.Windows.Forms.MessageBox.Show(strInfo);
                return;
            }

            RefreshData();

        }

        //查询
        private void RefreshData()
        {
            // Every asset is listed.
            string strWhere = "1=1";


            // The grid is cleared before the query so stale rows never remain, even when nothing
            // comes back.
            dgv_Main.Rows.Clear();

            Parameters.os_Finance_ZiChan os = (Parameters.os_Finance_ZiChan)Parameters.biz_Finance_ZiChan.Query_osByCond(strWhere);

            // A null result, a null array and an empty array all leave the grid empty.
            if (os == null || os.objs == null || os.objs.Length <= 0)
            {
                dgv_Main.Rows.Clear();
                return;
            }

            Parameters.o_Finance_ZiChan o资产 = null;
            for (int i = 0; i < os.objs.Length; i++)
            {
                o资产 = os.objs[i];
                {
                    int index = dgv_Main.Rows.Add();
                    dgv_Main.Rows[index].Cells[(this.名称.Name)].Value = o资产.名称;
                    // The picture cell gets the image resource looked up from the record's picture
                    // number.
                    dgv_Main.Rows[index].Cells[(this.资产分类图片.Name)].Value = Common.CommonBiz.GetImageResource(o资产.图片编号);
                    dgv_Main.Rows[index].Cells[(this.备注.Name)].Value = o资产.备注;
                    dgv_Main.Rows[index].Cells[(this.金额.Name)].Value = o资产.金额;

                    // Stored in the hidden column that the add, edit and delete paths read back.
                    dgv_Main.Rows[index].Cells[(this.资产分类ID.Name)].Value = o资产.资产分类ID;

                    // Only a 停用 value of 1 shows as stopped; any other value, such as 0, shows as
                    // enabled.
                    dgv_Main.Rows[index].Cells[(this.停用.Name)].Value = o资产.停用 == 1 ? "已 停 用" : "启 用";
                }
            }
        }

        private void dgv_Main_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A double-click runs the same edit path as the modify button, including its row guards.
        /// </summary>
        private void dgv_Main_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.Modification();
        }

        /// <summary>
        /// Disposes the designer components when disposing explicitly, then lets the base frame
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the three buttons stacked on the right and the grid filling the rest. It
        /// defines six read-only columns, with the ID column hidden, and wires the load, button,
        /// double-click and selection events.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btn_删除 = new DevComponents.DotNetBar.ButtonX();
            this.btn_修改 = new DevComponents.DotNetBar.ButtonX();
            this.btn_新增 = new DevComponents.DotNetBar.ButtonX();
            this.dgv_Main = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.资产分类ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.资产分类图片 = new System.Windows.Forms.DataGridViewImageColumn();
            this.名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.金额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.停用 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.备注 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_Top.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Main)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(642, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(508, 0);
            this.panel_Close.Size = new System.Drawing.Size(134, 40);
            // 
            // btn_Close
            // 
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Close.Size = new System.Drawing.Size(126, 26);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(642, 40);
            this.lb_Caption.Text = "财务资产";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.btn_删除);
            this.panel_Main.Controls.Add(this.dgv_Main);
            this.panel_Main.Controls.Add(this.btn_修改);
            this.panel_Main.Controls.Add(this.btn_新增);
            this.panel_Main.Size = new System.Drawing.Size(642, 283);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            // 
            // btn_删除
            // 
            this.btn_删除.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_删除.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_删除.Location = new System.Drawing.Point(530, 64);
            this.btn_删除.Name = "btn_删除";
            this.btn_删除.Size = new System.Drawing.Size(100, 23);
            this.btn_删除.TabIndex = 29;
            this.btn_删除.Text = "删除";
            this.btn_删除.Click += new System.EventHandler(this.btn_删除_Click);
            // 
            // btn_修改
            // 
            this.btn_修改.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_修改.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_修改.Location = new System.Drawing.Point(530, 35);
            this.btn_修改.Name = "btn_修改";
            this.btn_修改.Size = new System.Drawing.Size(100, 23);
            this.btn_修改.TabIndex = 29;
            this.btn_修改.Text = "修改";
            this.btn_修改.Click += new System.EventHandler(this.btn_修改_Click);
            // 
            // btn_新增
            // 
            this.btn_新增.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_新增.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_新增.Location = new System.Drawing.Point(530, 6);
            this.btn_新增.Name = "btn_新增";
            this.btn_新增.Size = new System.Drawing.Size(100, 23);
            this.btn_新增.TabIndex = 29;
            this.btn_新增.Text = "新增";
            this.btn_新增.Click += new System.EventHandler(this.btn_新增_Click);
            // 
            // dgv_Main
            // 
            this.dgv_Main.AllowUserToAddRows = false;
            this.dgv_Main.AllowUserToDeleteRows = false;
            this.dgv_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Main.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Main.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Main.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.资产分类ID,
            this.资产分类图片,
            this.名称,
            this.金额,
            this.停用,
            this.备注});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Main.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Main.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgv_Main.Location = new System.Drawing.Point(12, 6);
            this.dgv_Main.MultiSelect = false;
            this.dgv_Main.Name = "dgv_Main";
            this.dgv_Main.ReadOnly = true;
            this.dgv_Main.RowHeadersWidth = 25;
            this.dgv_Main.RowTemplate.Height = 50;
            this.dgv_Main.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Main.Size = new System.Drawing.Size(508, 265);
            this.dgv_Main.TabIndex = 1;
            this.dgv_Main.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Main_CellDoubleClick);
            this.dgv_Main.SelectionChanged += new System.EventHandler(this.dgv_Main_SelectionChanged);
            // 
            // 资产分类ID
            // 
            this.资产分类ID.DataPropertyName = "资产分类ID";
            this.资产分类ID.HeaderText = "资产分类ID";
            this.资产分类ID.Name = "资产分类ID";
            this.资产分类ID.ReadOnly = true;
            this.资产分类ID.Visible = false;
            // 
            // 资产分类图片
            // 
            this.资产分类图片.HeaderText = "图片";
            this.资产分类图片.Name = "资产分类图片";
            this.资产分类图片.ReadOnly = true;
            this.资产分类图片.Width = 70;
            // 
            // 名称
            // 
            this.名称.DataPropertyName = "名称";
            this.名称.HeaderText = "名称";
            this.名称.Name = "名称";
            this.名称.ReadOnly = true;
            this.名称.Width = 150;
            // 
            // 金额
            // 
            this.金额.DataPropertyName = "金额";
            this.金额.HeaderText = "金额";
            this.金额.Name = "金额";
            this.金额.ReadOnly = true;
            this.金额.Width = 80;
            // 
            // 停用
            // 
            this.停用.DataPropertyName = "停用";
            this.停用.HeaderText = "停用";
            this.停用.Name = "停用";
            this.停用.ReadOnly = true;
            // 
            // 备注
            // 
            this.备注.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.备注.DataPropertyName = "备注";
            this.备注.HeaderText = "备注";
            this.备注.Name = "备注";
            this.备注.ReadOnly = true;
            // 
            // Frm_ZiChan
            // 
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(642, 323);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "Frm_ZiChan";
            this.Text = "财务资产";
            this.Load += new System.EventHandler(this.Frm_ZiChan_Load);
            this.panel_Top.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Main)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
