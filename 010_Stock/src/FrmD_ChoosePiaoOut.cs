using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Parameters;

namespace Stock
{
    /// <summary>
    /// Choosing a sales slip (written from its callers, the sales-slip windows; Common has only the order chooser
    /// FrmD_ChoosePiaoOutOrder, whose members it follows): lists the slips of the last 90 days, of state _strPiaoState when
    /// given; with the constructor's flag true the list starts with the audited slips only. OK returns _strPiaoID.
    /// </summary>
    public class FrmD_ChoosePiaoOut : Form
    {
        public string _strPiaoID;
        public string _strPiaoType = "";
        public string _strPiaoState = "";
        private readonly bool _只看已审核;
        private readonly DataGridView dgv_票 = new DataGridView();

        public FrmD_ChoosePiaoOut(bool 只看已审核)
        {
            _只看已审核 = 只看已审核;
            this.Text = "选择销售单";
            this.ClientSize = new Size(640, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            dgv_票.SetBounds(10, 10, 620, 360);
            dgv_票.ReadOnly = true;
            dgv_票.AllowUserToAddRows = false;
            dgv_票.MultiSelect = false;
            dgv_票.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Button ok = new Button { Text = "确定" };
            ok.SetBounds(450, 380, 85, 28);
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(545, 380, 85, 28);
            this.Controls.AddRange(new Control[] { dgv_票, ok, cancel });
            this.CancelButton = cancel;
            this.Load += new EventHandler(FrmD_ChoosePiaoOut_Load);
            ok.Click += delegate
            {
                if (dgv_票.CurrentRow == null) return;
                _strPiaoID = dgv_票.CurrentRow.Cells["销售票ID"].Value.ToString();
                DialogResult = DialogResult.OK;
            };
            dgv_票.CellDoubleClick += delegate { ok.PerformClick(); };
        }

        private void FrmD_ChoosePiaoOut_Load(object sender, EventArgs e)
        {
            string cond = "日期>='" + DateTime.Today.AddDays(-90).ToString("yyyy-MM-dd") + "'";
            if (_只看已审核) cond += " and 票状态='销售出库'";
            else if (!string.IsNullOrEmpty(_strPiaoState)) cond += " and 票状态='" + _strPiaoState.Replace("'", "''") + "'";
            DataSet ds = new db_Piao_Out().SelectByCond(cond);
            if (ds != null) dgv_票.DataSource = ds.Tables[0];
        }
    }
}
