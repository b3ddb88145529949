// The customer-type list of the batch customer-type dialog (filled as Common's customer dialog fills its own
// type combo), and the customer-type maintenance window it opens (Common has none): a list of 顾客类型 rows
// whose name, discount and remark are edited in place; Parameters' 保存顾客类型 / 删除顾客类型 apply the rules
// (name required and unique, discount above 0 and at most 10, a type in use is not deleted).
using System;
using System.Data;
using System.Windows.Forms;
using Frame;
using Parameters;

namespace ItemsSetting
{
    public partial class FrmD_选择顾客类型
    {
        private void Refresh_顾客类型()
        {
            os_CustomerType types = biz_CustomerType.QueryAll();
            cb_顾客类型.DataSource = types == null ? null : types.objs;
            cb_顾客类型.DisplayMember = "类型名称";
            cb_顾客类型.ValueMember = "顾客类型ID";
        }
    }

    public class Frm_CustomerType : FrmBaseDialog
    {
        readonly DataGridView dgv = new DataGridView();

        public Frm_CustomerType()
        {
            Text = lb_Caption.Text = "顾客类型";
            dgv.Dock = DockStyle.Fill;
            dgv.AllowUserToAddRows = true;
            panel_Main.Controls.Add(dgv);
            Button btn_删除 = new Button { Text = "删除", Dock = DockStyle.Bottom };
            panel_Main.Controls.Add(btn_删除);
            Load += delegate { Refresh_类型(); };
            btn_删除.Click += delegate
            {
                if (dgv.CurrentRow == null || dgv.CurrentRow.IsNewRow)
                    return;
                string msg = biz_CustomerType.删除顾客类型(DataType.int_from_obj(dgv.CurrentRow.Cells["顾客类型ID"].Value));
                if (msg != "")
                    MessageBox.Show(msg);
                Refresh_类型();
            };
            btn_Ok.Click += delegate
            {
                dgv.EndEdit();
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    if (row.IsNewRow)
                        continue;
                    o_CustomerType o = new o_CustomerType();
                    o.顾客类型ID = DataType.int_from_obj(row.Cells["顾客类型ID"].Value);
                    o.类型名称 = DataType.string_from_obj(row.Cells["类型名称"].Value).Trim();
                    o.折扣 = DataType.decimal_from_obj(row.Cells["折扣"].Value);
                    o.备注 = DataType.string_from_obj(row.Cells["备注"].Value);
                    string msg = biz_CustomerType.保存顾客类型(o);
                    if (msg != "")
                    {
                        MessageBox.Show(msg);
                        DialogResult = DialogResult.None;
                        return;
                    }
                }
            };
        }

        void Refresh_类型()
        {
            DataSet ds = new db_CustomerType().SelectAll();
            dgv.DataSource = ds == null ? null : ds.Tables[0];
            if (dgv.Columns.Contains("顾客类型ID"))
                dgv.Columns["顾客类型ID"].ReadOnly = true;
        }
    }
}
