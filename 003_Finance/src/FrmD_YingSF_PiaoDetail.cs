/*
 * Shows one payment record's per-ticket receivable or payable lines in a read-only grid, and opens
 * a selected ticket's own detail dialog. The caller sets the two public fields and then shows the
 * dialog. The Shown handler uses the mode to pick the caption and visible columns, then loads the
 * grid through db_YingSF_rec_detail. The button and a grid double-click both call ShowDetail,
 * which reads the selected row's hidden ticket ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Frame;
using Parameters;

namespace Finance
{
    public class FrmD_YingSF_PiaoDetail : FrmBaseDialog
    {
        #region 变量........................................
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_detail_One;
        private DevComponents.DotNetBar.ButtonX btn_查看明细;
        private DataGridViewTextBoxColumn 票ID;
        private DataGridViewTextBoxColumn 票号;
        private DataGridViewTextBoxColumn 日期;
        private DataGridViewTextBoxColumn 品种数;
        private DataGridViewTextBoxColumn 入库金额;
        private DataGridViewTextBoxColumn 销售金额_单位;
        private DataGridViewTextBoxColumn 付款额;
        private DataGridViewTextBoxColumn 收款额;
        private DataGridViewTextBoxColumn 欠款额;
        private DataGridViewTextBoxColumn 优惠额_明细;
        private DataGridViewTextBoxColumn 本次付款;
        private DataGridViewTextBoxColumn 本次收款;
        private DataGridViewTextBoxColumn 本次优惠;
        private DataGridViewTextBoxColumn 付款方式_明细;
        private DataGridViewTextBoxColumn 销售方式;
        private DataGridViewTextBoxColumn 入库方式;
        private DataGridViewTextBoxColumn 采购员;
        private DataGridViewTextBoxColumn 业务员;
        private DataGridViewTextBoxColumn 收款员;
        private DataGridViewTextBoxColumn 操作员_明细;

        /// <summary>
        /// Must be set before the dialog is shown. It goes through int.Parse, so it must hold an
        /// integer.
        /// </summary>
        public string _付款记录ID;
        /// <summary>
        /// Holds "REC" or "PAY" and picks the caption, the extra columns, the query mode and the
        /// ticket type opened. The empty check trims, but the mode comparisons are exact and
        /// case-sensitive.
        /// </summary>
        public string _收款或付款;
        #endregion

        #region 安装 / 关系程序 / 初始化..............................
        public FrmD_YingSF_PiaoDetail()
        {
            InitializeComponent();
            // With auto-generation off, the grid shows only the designer columns. Each one is
            // filled from the table column named by its DataPropertyName.
            dgv_detail_One.AutoGenerateColumns = false;

            _付款记录ID = "";
            _收款或付款 = "";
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            this.dgv_detail_One = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.票ID = new DataGridViewTextBoxColumn();
            this.票号 = new DataGridViewTextBoxColumn();
            this.日期 = new DataGridViewTextBoxColumn();
            this.品种数 = new DataGridViewTextBoxColumn();
            this.入库金额 = new DataGridViewTextBoxColumn();
            this.销售金额_单位 = new DataGridViewTextBoxColumn();
            this.付款额 = new DataGridViewTextBoxColumn();
            this.收款额 = new DataGridViewTextBoxColumn();
            this.欠款额 = new DataGridViewTextBoxColumn();
            this.优惠额_明细 = new DataGridViewTextBoxColumn();
            this.本次付款 = new DataGridViewTextBoxColumn();
            this.本次收款 = new DataGridViewTextBoxColumn();
            this.本次优惠 = new DataGridViewTextBoxColumn();
            this.付款方式_明细 = new DataGridViewTextBoxColumn();
            this.销售方式 = new DataGridViewTextBoxColumn();
            this.入库方式 = new DataGridViewTextBoxColumn();
            this.采购员 = new DataGridViewTextBoxColumn();
            this.业务员 = new DataGridViewTextBoxColumn();
            this.收款员 = new DataGridViewTextBoxColumn();
            this.操作员_明细 = new DataGridViewTextBoxColumn();
            this.btn_查看明细 = new DevComponents.DotNetBar.ButtonX();
            this.panel_Bottom.SuspendLayout();
            this.panel_BottomBtn.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_detail_One)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new Point(10, 8);
            this.btn_Cancel.Text = "关闭";
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new Point(-117, 8);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.btn_查看明细);
            this.panel_Bottom.Location = new Point(0, 251);
            this.panel_Bottom.Size = new Size(844, 44);
            this.panel_Bottom.Controls.SetChildIndex(this.btn_查看明细, 0);
            this.panel_Bottom.Controls.SetChildIndex(this.panel_BottomBtn, 0);
            // 
            // panel_BottomBtn
            // 
            this.panel_BottomBtn.Location = new Point(723, 0);
            this.panel_BottomBtn.Size = new Size(121, 44);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new Size(844, 40);
            this.lb_Caption.Text = "应收应付明细";
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new Point(747, 0);
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new Size(844, 40);
            this.panel_Top.Style.Alignment = StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = Color.White;
            this.panel_Top.Style.BackColor2.Color = Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.dgv_detail_One);
            this.panel_Main.Size = new Size(844, 295);
            this.panel_Main.Style.Alignment = StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            this.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
            this.panel_Main.Controls.SetChildIndex(this.dgv_detail_One, 0);
            // 
            // dgv_detail_One
            // 
            this.dgv_detail_One.AllowUserToAddRows = false;
            this.dgv_detail_One.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dgv_detail_One.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_detail_One.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_detail_One.Columns.AddRange(new DataGridViewColumn[] {
            this.票ID,
            this.票号,
            this.日期,
            this.品种数,
            this.入库金额,
            this.销售金额_单位,
            this.付款额,
            this.收款额,
            this.欠款额,
            this.优惠额_明细,
            this.本次付款,
            this.本次收款,
            this.本次优惠,
            this.付款方式_明细,
            this.销售方式,
            this.入库方式,
            this.采购员,
            this.业务员,
            this.收款员,
            this.操作员_明细});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgv_detail_One.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_detail_One.Dock = DockStyle.Fill;
            this.dgv_detail_One.GridColor = Color.FromArgb(208, 215, 229);
            this.dgv_detail_One.Location = new Point(0, 0);
            this.dgv_detail_One.MultiSelect = false;
            this.dgv_detail_One.Name = "dgv_detail_One";
            this.dgv_detail_One.ReadOnly = true;
            this.dgv_detail_One.RowHeadersWidth = 25;
            this.dgv_detail_One.RowTemplate.Height = 23;
            this.dgv_detail_One.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_detail_One.Size = new Size(844, 251);
            this.dgv_detail_One.TabIndex = 52;
            this.dgv_detail_One.DoubleClick += new EventHandler(this.dgv_detail_One_DoubleClick);
            // 
            // 票ID
            // 
            this.票ID.DataPropertyName = "票ID";
            this.票ID.HeaderText = "票ID";
            this.票ID.Name = "票ID";
            this.票ID.ReadOnly = true;
            this.票ID.Visible = false;
            // 
            // 票号
            // 
            this.票号.DataPropertyName = "票号";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.票号.DefaultCellStyle = dataGridViewCellStyle3;
            this.票号.HeaderText = "票号";
            this.票号.Name = "票号";
            this.票号.ReadOnly = true;
            // 
            // 日期
            // 
            this.日期.DataPropertyName = "日期";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "yyyy-MM-dd";
            this.日期.DefaultCellStyle = dataGridViewCellStyle4;
            this.日期.HeaderText = "日期";
            this.日期.Name = "日期";
            this.日期.ReadOnly = true;
            this.日期.Width = 80;
            // 
            // 品种数
            // 
            this.品种数.DataPropertyName = "品种数";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.品种数.DefaultCellStyle = dataGridViewCellStyle5;
            this.品种数.HeaderText = "品种数";
            this.品种数.Name = "品种数";
            this.品种数.ReadOnly = true;
            this.品种数.Width = 55;
            // 
            // 入库金额
            // 
            this.入库金额.DataPropertyName = "入库金额";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.入库金额.DefaultCellStyle = dataGridViewCellStyle6;
            this.入库金额.HeaderText = "入库金额";
            this.入库金额.Name = "入库金额";
            this.入库金额.ReadOnly = true;
            this.入库金额.Visible = false;
            this.入库金额.Width = 75;
            // 
            // 销售金额_单位
            // 
            this.销售金额_单位.DataPropertyName = "销售金额";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.销售金额_单位.DefaultCellStyle = dataGridViewCellStyle7;
            this.销售金额_单位.HeaderText = "销售金额";
            this.销售金额_单位.Name = "销售金额_单位";
            this.销售金额_单位.ReadOnly = true;
            this.销售金额_单位.Visible = false;
            this.销售金额_单位.Width = 75;
            // 
            // 付款额
            // 
            this.付款额.DataPropertyName = "付款额";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.付款额.DefaultCellStyle = dataGridViewCellStyle8;
            this.付款额.HeaderText = "已付款额";
            this.付款额.Name = "付款额";
            this.付款额.ReadOnly = true;
            this.付款额.Visible = false;
            this.付款额.Width = 75;
            // 
            // 收款额
            // 
            this.收款额.DataPropertyName = "收款额";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            this.收款额.DefaultCellStyle = dataGridViewCellStyle9;
            this.收款额.HeaderText = "已收款额";
            this.收款额.Name = "收款额";
            this.收款额.ReadOnly = true;
            this.收款额.Visible = false;
            this.收款额.Width = 75;
            // 
            // 欠款额
            // 
            this.欠款额.DataPropertyName = "欠款额";
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.欠款额.DefaultCellStyle = dataGridViewCellStyle10;
            this.欠款额.HeaderText = "欠款额";
            this.欠款额.Name = "欠款额";
            this.欠款额.ReadOnly = true;
            this.欠款额.Width = 75;
            // 
            // 优惠额_明细
            // 
            this.优惠额_明细.DataPropertyName = "优惠额";
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.优惠额_明细.DefaultCellStyle = dataGridViewCellStyle11;
            this.优惠额_明细.HeaderText = "优惠金额";
            this.优惠额_明细.Name = "优惠额_明细";
            this.优惠额_明细.ReadOnly = true;
            this.优惠额_明细.Width = 75;
            // 
            // 本次付款
            // 
            this.本次付款.DataPropertyName = "本次付款";
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.本次付款.DefaultCellStyle = dataGridViewCellStyle12;
            this.本次付款.HeaderText = "本次付款";
            this.本次付款.Name = "本次付款";
            this.本次付款.ReadOnly = true;
            this.本次付款.Visible = false;
            this.本次付款.Width = 75;
            // 
            // 本次收款
            // 
            this.本次收款.DataPropertyName = "本次收款";
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            this.本次收款.DefaultCellStyle = dataGridViewCellStyle13;
            this.本次收款.HeaderText = "本次收款";
            this.本次收款.Name = "本次收款";
            this.本次收款.ReadOnly = true;
            this.本次收款.Visible = false;
            this.本次收款.Width = 75;
            // 
            // 本次优惠
            // 
            this.本次优惠.DataPropertyName = "本次优惠";
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            this.本次优惠.DefaultCellStyle = dataGridViewCellStyle14;
            this.本次优惠.HeaderText = "本次优惠";
            this.本次优惠.Name = "本次优惠";
            this.本次优惠.ReadOnly = true;
            this.本次优惠.Width = 75;
            // 
            // 付款方式_明细
            // 
            this.付款方式_明细.DataPropertyName = "付款方式";
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.付款方式_明细.DefaultCellStyle = dataGridViewCellStyle15;
            this.付款方式_明细.HeaderText = "付款方式";
            this.付款方式_明细.Name = "付款方式_明细";
            this.付款方式_明细.ReadOnly = true;
            this.付款方式_明细.Width = 70;
            // 
            // 销售方式
            // 
            this.销售方式.DataPropertyName = "销售方式";
            this.销售方式.HeaderText = "销售方式";
            this.销售方式.Name = "销售方式";
            this.销售方式.ReadOnly = true;
            this.销售方式.Visible = false;
            // 
            // 入库方式
            // 
            this.入库方式.DataPropertyName = "入库方式";
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.入库方式.DefaultCellStyle = dataGridViewCellStyle16;
            this.入库方式.HeaderText = "入库方式";
            this.入库方式.Name = "入库方式";
            this.入库方式.ReadOnly = true;
            this.入库方式.Visible = false;
            this.入库方式.Width = 70;
            // 
            // 采购员
            // 
            this.采购员.DataPropertyName = "采购员";
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.采购员.DefaultCellStyle = dataGridViewCellStyle17;
            this.采购员.HeaderText = "采购员";
            this.采购员.Name = "采购员";
            this.采购员.ReadOnly = true;
            this.采购员.Visible = false;
            this.采购员.Width = 70;
            // 
            // 业务员
            // 
            this.业务员.DataPropertyName = "业务员";
            this.业务员.HeaderText = "业务员";
            this.业务员.Name = "业务员";
            this.业务员.ReadOnly = true;
            this.业务员.Visible = false;
            // 
            // 收款员
            // 
            this.收款员.DataPropertyName = "收款员";
            this.收款员.HeaderText = "收款员";
            this.收款员.Name = "收款员";
            this.收款员.ReadOnly = true;
            this.收款员.Visible = false;
            // 
            // 操作员_明细
            // 
            this.操作员_明细.DataPropertyName = "操作员";
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.操作员_明细.DefaultCellStyle = dataGridViewCellStyle18;
            this.操作员_明细.HeaderText = "操作员";
            this.操作员_明细.Name = "操作员_明细";
            this.操作员_明细.ReadOnly = true;
            this.操作员_明细.Width = 70;
            // 
            // btn_查看明细
            // 
            this.btn_查看明细.AccessibleRole = AccessibleRole.PushButton;
            this.btn_查看明细.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btn_查看明细.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btn_查看明细.Location = new Point(617, 8);
            this.btn_查看明细.Name = "btn_查看明细";
            this.btn_查看明细.Size = new Size(100, 30);
            this.btn_查看明细.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_查看明细.TabIndex = 6;
            this.btn_查看明细.Text = "查看明细";
            this.btn_查看明细.Click += new EventHandler(this.btn_查看明细_Click);
            // 
            // FrmD_YingSF_PiaoDetail
            // 
            this.AcceptButton = null;
            this.ClientSize = new Size(844, 335);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.Name = "FrmD_YingSF_PiaoDetail";
            this.Text = "查看明细";
            this.Shown += new EventHandler(this.FrmD_YingSF_PiaoDetail_Shown);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_BottomBtn.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_detail_One)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void FrmD_YingSF_PiaoDetail_Shown(object sender, EventArgs e)
        {
            // If either input is blank, the dialog closes before any query runs.
            if (_付款记录ID.Trim() == "" || _收款或付款.Trim() == "")
            {
                this.Close();
                return;
            }

            if (_收款或付款 == "REC")
            {
                lb_Caption.Text = "应收账款明细";
                // Columns are found by Name, not DataPropertyName. This one is named 销售金额_单位 but
                // binds to 销售金额.
                dgv_detail_One.Columns["销售金额_单位"].Visible = true;
                dgv_detail_One.Columns["收款额"].Visible = true;
                dgv_detail_One.Columns["销售方式"].Visible = true;
                dgv_detail_One.Columns["本次收款"].Visible = true;
                dgv_detail_One.Columns["本次优惠"].Visible = true;
            }
            else if (_收款或付款 == "PAY")
            {
                lb_Caption.Text = "应付账款明细";
                dgv_detail_One.Columns["入库金额"].Visible = true;
                dgv_detail_One.Columns["付款额"].Visible = true;
                dgv_detail_One.Columns["入库方式"].Visible = true;
                dgv_detail_One.Columns["本次付款"].Visible = true;
                dgv_detail_One.Columns["本次优惠"].Visible = true;
            }

            // Any other non-empty mode keeps only the default columns and still runs the query.
            db_YingSF_rec_detail _db_YingSF_rec_detail = new db_YingSF_rec_detail();
            DataSet ds = (DataSet)_db_YingSF_rec_detail.SelectYingSF_detailByCond(int.Parse(_付款记录ID), _收款或付款);

            // A null result clears the grid instead of leaving rows bound.
            if (ds != null)
            {
                dgv_detail_One.DataSource = ds.Tables[0];
            }
            else
            {
                dgv_detail_One.DataSource = null;
            }
        }

        private void btn_查看明细_Click(object sender, EventArgs e)
        {
            ShowDetail();
        }

        private void dgv_detail_One_DoubleClick(object sender, EventArgs e)
        {
            ShowDetail();
        }

        /// <summary>
        /// 查看明细
        /// </summary>
        private void ShowDetail()
        {
            // With no rows or no selection, nothing opens.
            if (dgv_detail_One.RowCount < 1) { return; }
            if (dgv_detail_One.SelectedRows.Count < 1) { return; }

            string 票ID;
            // MultiSelect is off and whole rows are selected, so SelectedRows[0] is the single
            // chosen row. Its hidden 票ID cell supplies the key.
            if (dgv_detail_One.SelectedRows[0].Cells["票ID"].Value == null) { return; }
            票ID = dgv_detail_One.SelectedRows[0].Cells["票ID"].Value.ToString();
            if (票ID.Trim() == "") { return; }

            FrmD_PiaoDetail _FrmD_PiaoDetail;
            // REC opens the ticket as a sales ticket and PAY as a purchase ticket. Other modes
            // open nothing.
            if (_收款或付款 == "REC")
            {
                _FrmD_PiaoDetail = new FrmD_PiaoDetail();
                _FrmD_PiaoDetail._票类型 = FrmD_PiaoDetail.PiaoType.销售票;
                _FrmD_PiaoDetail._票ID  = 票ID;
                _FrmD_PiaoDetail.ShowDialog();
            }
            else if (_收款或付款 == "PAY")
            {
                _FrmD_PiaoDetail = new FrmD_PiaoDetail();
                _FrmD_PiaoDetail._票类型 = FrmD_PiaoDetail.PiaoType.采购票;
                _FrmD_PiaoDetail._票ID = 票ID;
                _FrmD_PiaoDetail.ShowDialog();
            }
        }
    }
}
