// Layout of FrmQ_YingShouFu: its designer code (InitializeComponent) is missing from the sources; this one builds the
// controls the form declares, places them plainly in the base form's panel_Main and joins the handlers its
// pieces define to their controls' events.
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Common;
using Frame;
using Parameters;

namespace Finance
{
    public partial class FrmQ_YingShouFu
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This is the kind of record the window lists. It starts as 未选择 and the combo's handler
        /// switches it between 应收 and 应付.
        /// </summary>
        private YingSF _yingSF;
        private o_Customer _oCustomer;
        private o_Supplier _oSupplier;
        private System.Windows.Forms.ComboBox cb_应收应付;
        private System.Windows.Forms.CheckBox ck_顾客或供应商;
        private System.Windows.Forms.CheckBox ck_显示作废记录;
        private DevComponents.DotNetBar.ButtonX btn_单位;
        private Frame.TextBoxLine txt_单位;
        private DevComponents.DotNetBar.ButtonX btn_作废;
        private Common.MagicQuery Query_万能查询;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Main_All;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_detail_All;
        private Frame.TextBoxLine txt_付款_All;
        private Frame.TextBoxLine txt_明细;
        /// <summary>
        /// InitializeComponent adds the combo items without setting SelectedIndex, so the selection
        /// handler does not run here and the window starts at 未选择 with no list loaded.
        /// </summary>
        public FrmQ_YingShouFu()
        {
            InitializeComponent();
            _yingSF = YingSF.未选择;
        }

        // The conditions every list of this window starts from (the kind filter and the query box add to it).
        private string getCommonSelectCond()
        {
            return "1=1";
        }

        // 应收 or 应付: the kind of records the window lists.
        private void cb_应收应付_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 1 is 应付. Index 0, and -1 when the selection is cleared, both fall to 应收.
            _yingSF = cb_应收应付.SelectedIndex == 1 ? YingSF.应付 : YingSF.应收;
            // A unit picked for one kind does not carry over when the kind changes.
            _oCustomer = null; _oSupplier = null; txt_单位.Text = "";
            Refresh_Dgv_Main_All();
        }

        /// <summary>
        /// dgv_Main_All is added to panel_Main first, and WinForms docks controls from the last
        /// added to the first. So bar2, dgv_detail_All and bar1 claim their edges first, and the
        /// main grid fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cb_应收应付 = new System.Windows.Forms.ComboBox();
            this.ck_顾客或供应商 = new System.Windows.Forms.CheckBox();
            this.ck_显示作废记录 = new System.Windows.Forms.CheckBox();
            this.btn_单位 = new DevComponents.DotNetBar.ButtonX();
            this.txt_单位 = new Frame.TextBoxLine();
            this.btn_作废 = new DevComponents.DotNetBar.ButtonX();
            this.Query_万能查询 = new Common.MagicQuery();
            this.dgv_Main_All = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgv_detail_All = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.txt_付款_All = new Frame.TextBoxLine();
            this.txt_明细 = new Frame.TextBoxLine();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            this.cb_应收应付.Name = "cb_应收应付"; this.cb_应收应付.Width = 140;
            this.ck_顾客或供应商.Name = "ck_顾客或供应商"; this.ck_顾客或供应商.Text = "按单位"; this.ck_顾客或供应商.AutoSize = true; this.ck_顾客或供应商.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.ck_显示作废记录.Name = "ck_显示作废记录"; this.ck_显示作废记录.Text = "显示作废记录"; this.ck_显示作废记录.AutoSize = true; this.ck_显示作废记录.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.btn_单位.Name = "btn_单位"; this.btn_单位.Text = "选择单位"; this.btn_单位.AutoSize = true;
            this.txt_单位.Name = "txt_单位"; this.txt_单位.Width = 140;
            this.btn_作废.Name = "btn_作废"; this.btn_作废.Text = "作废"; this.btn_作废.AutoSize = true;
            this.Query_万能查询.Name = "Query_万能查询";
            this.dgv_Main_All.Name = "dgv_Main_All";
            this.dgv_detail_All.Name = "dgv_detail_All";
            this.txt_付款_All.Name = "txt_付款_All"; this.txt_付款_All.Width = 500;
            this.txt_明细.Name = "txt_明细"; this.txt_明细.Width = 200;
            this.dgv_Main_All.Dock = System.Windows.Forms.DockStyle.Fill;
            System.Windows.Forms.FlowLayoutPanel bar1 = new System.Windows.Forms.FlowLayoutPanel();
            bar1.Dock = System.Windows.Forms.DockStyle.Top; bar1.AutoSize = true; bar1.WrapContents = true;
            bar1.Controls.AddRange(new System.Windows.Forms.Control[] { this.cb_应收应付, this.ck_顾客或供应商, this.txt_单位, this.btn_单位, this.ck_显示作废记录, this.btn_作废, this.Query_万能查询 });
            this.dgv_detail_All.Dock = System.Windows.Forms.DockStyle.Bottom;
            System.Windows.Forms.FlowLayoutPanel bar2 = new System.Windows.Forms.FlowLayoutPanel();
            bar2.Dock = System.Windows.Forms.DockStyle.Bottom; bar2.AutoSize = true; bar2.WrapContents = true;
            bar2.Controls.AddRange(new System.Windows.Forms.Control[] { this.txt_付款_All, this.txt_明细 });
            this.panel_Main.Controls.Add(this.dgv_Main_All);
            this.panel_Main.Controls.Add(bar1);
            this.panel_Main.Controls.Add(this.dgv_detail_All);
            this.panel_Main.Controls.Add(bar2);
            this.cb_应收应付.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cb_应收应付.Items.AddRange(new object[] { "应收", "应付" });
            this.dgv_detail_All.Height = 160;
            this.dgv_Main_All.ReadOnly = this.dgv_detail_All.ReadOnly = true; this.dgv_Main_All.AllowUserToAddRows = this.dgv_detail_All.AllowUserToAddRows = false;
            this.dgv_Main_All.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Query_万能查询.MagicQuery查询事件 += this.Query_万能查询_MagicQuery查询事件;
            this.cb_应收应付.SelectedIndexChanged += this.cb_应收应付_SelectedIndexChanged;
            this.dgv_Main_All.SelectionChanged += this.dgv_Main_All_SelectionChanged;
            this.btn_单位.Click += this.btn_单位_Click;
            this.btn_作废.Click += this.btn_作废_Click;
            this.dgv_detail_All.DoubleClick += this.dgv_detail_All_DoubleClick;
            this.dgv_detail_All.CellMouseUp += this.dgv_detail_All_CellMouseUp;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Name = "FrmQ_YingShouFu";
            this.Text = "应收应付";
            this.lb_Caption.Text = "应收应付";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
