#pragma warning disable 1591

namespace Finance
{
    partial class FrmD_CustomerPay
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.components = new System.ComponentModel.Container();
            this.m_btn_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.m_btn_Okay = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtCheckNumber = new System.Windows.Forms.TextBox();
            this.m_txtCheckAmount = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_gv_PayItemList = new System.Windows.Forms.DataGridView();
            this.m_ck_AutoPayment = new System.Windows.Forms.CheckBox();
            this.m_Column_Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_MatchRecordRefNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_BillIDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_commentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_Column_TransactionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_completeDatedatagri = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_Column_PayMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_Column_Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_Paymoneydatagri = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_gv_PayItemList)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btn_Cancel
            // 
            this.m_btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btn_Cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.m_btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btn_Cancel.Location = new System.Drawing.Point(13, 344);
            this.m_btn_Cancel.Name = "m_btn_Cancel";
            this.m_btn_Cancel.Size = new System.Drawing.Size(98, 26);
            this.m_btn_Cancel.TabIndex = 10;
            this.m_btn_Cancel.Click += new System.EventHandler(this.btn_Cacle_Click);
            // 
            // m_btn_Okay
            // 
            this.m_btn_Okay.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_btn_Okay.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.m_btn_Okay.Location = new System.Drawing.Point(415, 344);
            this.m_btn_Okay.Name = "m_btn_Okay";
            this.m_btn_Okay.Size = new System.Drawing.Size(98, 26);
            this.m_btn_Okay.TabIndex = 9;
            this.m_btn_Okay.Click += new System.EventHandler(this.btn_Okay_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "付款方式：";
            // 
            // m_txtCheckNumber
            // 
            this.m_txtCheckNumber.BackColor = System.Drawing.Color.White;
            this.m_txtCheckNumber.Location = new System.Drawing.Point(83, 10);
            this.m_txtCheckNumber.Name = "m_txtCheckNumber";
            this.m_txtCheckNumber.ReadOnly = true;
            this.m_txtCheckNumber.Size = new System.Drawing.Size(104, 22);
            this.m_txtCheckNumber.TabIndex = 12;
            // 
            // m_txtCheckAmount
            // 
            this.m_txtCheckAmount.BackColor = System.Drawing.Color.White;
            this.m_txtCheckAmount.ForeColor = System.Drawing.Color.Red;
            this.m_txtCheckAmount.Location = new System.Drawing.Point(284, 10);
            this.m_txtCheckAmount.Name = "m_txtCheckAmount";
            this.m_txtCheckAmount.ReadOnly = true;
            this.m_txtCheckAmount.Size = new System.Drawing.Size(91, 22);
            this.m_txtCheckAmount.TabIndex = 13;
            this.m_txtCheckAmount.Text = "0.00";
            this.m_txtCheckAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(199, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "應收帳款：";
            // 
            // m_gv_PayItemList
            // 
            this.m_gv_PayItemList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gv_PayItemList.BackgroundColor = System.Drawing.Color.White;
            this.m_gv_PayItemList.ColumnHeadersHeight = 30;
            this.m_gv_PayItemList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_Column_Index,
            this.m_MatchRecordRefNumber,
            this.m_BillIDColumn,
            this.m_commentColumn,
            this.m_Column_TransactionDate,
            this.m_completeDatedatagri,
            this.m_Column_PayMoney,
            this.m_Column_Balance,
            this.m_Paymoneydatagri});
            this.m_gv_PayItemList.Location = new System.Drawing.Point(12, 36);
            this.m_gv_PayItemList.Name = "m_gv_PayItemList";
            this.m_gv_PayItemList.ReadOnly = true;
            this.m_gv_PayItemList.RowHeadersVisible = false;
            this.m_gv_PayItemList.RowTemplate.Height = 28;
            this.m_gv_PayItemList.RowTemplate.ReadOnly = true;
            this.m_gv_PayItemList.Size = new System.Drawing.Size(496, 298);
            this.m_gv_PayItemList.TabIndex = 15;
            this.m_gv_PayItemList.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.m_gv_PayItemList_EditingControlShowing);
            // 
            // m_ck_AutoPayment
            // 
            this.m_ck_AutoPayment.AutoSize = true;
            this.m_ck_AutoPayment.Checked = true;
            this.m_ck_AutoPayment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ck_AutoPayment.Location = new System.Drawing.Point(395, 13);
            this.m_ck_AutoPayment.Name = "m_ck_AutoPayment";
            this.m_ck_AutoPayment.Size = new System.Drawing.Size(110, 16);
            this.m_ck_AutoPayment.TabIndex = 16;
            this.m_ck_AutoPayment.Text = "自動依序核銷金額";
            this.m_ck_AutoPayment.UseVisualStyleBackColor = true;
            this.m_ck_AutoPayment.CheckedChanged += new System.EventHandler(this.m_ck_AutoPayment_CheckedChanged);
            // 
            // m_Column_Index
            // 
            this.m_Column_Index.DataPropertyName = "Index_Number";
            this.m_Column_Index.HeaderText = "";
            this.m_Column_Index.MaxInputLength = 20;
            this.m_Column_Index.Name = "m_Column_Index";
            this.m_Column_Index.ReadOnly = true;
            this.m_Column_Index.Width = 30;
            // 
            // m_MatchRecordRefNumber
            // 
            this.m_MatchRecordRefNumber.DataPropertyName = "RecordNumber";
            this.m_MatchRecordRefNumber.HeaderText = "帳單編號";
            this.m_MatchRecordRefNumber.Name = "m_MatchRecordRefNumber";
            this.m_MatchRecordRefNumber.ReadOnly = true;
            this.m_MatchRecordRefNumber.Width = 90;
            // 
            // m_BillIDColumn
            // 
            this.m_BillIDColumn.DataPropertyName = "RecordSpec";
            this.m_BillIDColumn.HeaderText = "專案編號";
            this.m_BillIDColumn.Name = "m_BillIDColumn";
            this.m_BillIDColumn.ReadOnly = true;
            // 
            // m_commentColumn
            // 
            this.m_commentColumn.DataPropertyName = "Comment";
            this.m_commentColumn.HeaderText = "專案名稱";
            this.m_commentColumn.Name = "m_commentColumn";
            this.m_commentColumn.ReadOnly = true;
            // 
            // m_Column_TransactionDate
            // 
            this.m_Column_TransactionDate.DataPropertyName = "TransactionDate";
            dataGridViewCellStyle1.Format = "d";
            this.m_Column_TransactionDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_Column_TransactionDate.HeaderText = "開票日期";
            this.m_Column_TransactionDate.Name = "m_Column_TransactionDate";
            this.m_Column_TransactionDate.ReadOnly = true;
            // 
            // m_completeDatedatagri
            // 
            this.m_completeDatedatagri.DataPropertyName = "CompleteDate";
            dataGridViewCellStyle2.Format = "d";
            this.m_completeDatedatagri.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_completeDatedatagri.HeaderText = "完工日期";
            this.m_completeDatedatagri.Name = "m_completeDatedatagri";
            this.m_completeDatedatagri.ReadOnly = true;
            // 
            // m_Column_PayMoney
            // 
            this.m_Column_PayMoney.DataPropertyName = "PaidAmount";
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Blue;
            this.m_Column_PayMoney.DefaultCellStyle = dataGridViewCellStyle5;
            this.m_Column_PayMoney.HeaderText = "總請款";
            this.m_Column_PayMoney.MaxInputLength = 10;
            this.m_Column_PayMoney.Name = "m_Column_PayMoney";
            this.m_Column_PayMoney.ReadOnly = true;
            this.m_Column_PayMoney.Width = 80;
            // 
            // m_Column_Balance
            // 
            this.m_Column_Balance.DataPropertyName = "ModifyDate";
            this.m_Column_Balance.HeaderText = "未收款";
            this.m_Column_Balance.Name = "m_Column_Balance";
            this.m_Column_Balance.ReadOnly = true;
            this.m_Column_Balance.Width = 80;
            // 
            // m_Paymoneydatagri
            // 
            this.m_Paymoneydatagri.DataPropertyName = "BalanceAmount";
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Red;
            this.m_Paymoneydatagri.DefaultCellStyle = dataGridViewCellStyle6;
            this.m_Paymoneydatagri.HeaderText = "請款金額";
            this.m_Paymoneydatagri.Name = "m_Paymoneydatagri";
            this.m_Paymoneydatagri.ReadOnly = true;
            this.m_Paymoneydatagri.Width = 80;
            // 
            // FrmD_CustomerPay
            // 
            this.AcceptButton = this.m_btn_Okay;
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.PageTabList;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(520, 382);
            this.Controls.Add(this.m_gv_PayItemList);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_txtCheckAmount);
            this.Controls.Add(this.m_txtCheckNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_btn_Cancel);
            this.Controls.Add(this.m_btn_Okay);
            this.Controls.Add(this.m_ck_AutoPayment);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.Name = "FrmD_CustomerPay";
            this.Text = "收款支票";
            this.Load += new System.EventHandler(this.FrmD_CustomerPay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_gv_PayItemList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX m_btn_Cancel;
        private DevComponents.DotNetBar.ButtonX m_btn_Okay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_txtCheckNumber;
        private System.Windows.Forms.TextBox m_txtCheckAmount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView m_gv_PayItemList;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_Column_Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_MatchRecordRefNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_BillIDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_commentColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_Column_TransactionDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_completeDatedatagri;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_Column_PayMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_Column_Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_Paymoneydatagri;
        private System.Windows.Forms.CheckBox m_ck_AutoPayment;
    }
}
