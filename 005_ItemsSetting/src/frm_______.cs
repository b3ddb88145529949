using System;
using System.Data;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using Frame;

using Common;

namespace ItemsSetting
{
    public partial class Frm_默认进价管理 : FrmBaseFrame
    {
        public Frm_默认进价管理()
        {
            InitializeComponent();

            CaltedorFrm.Set_limit(this);
        }

        private void Frm_售价管理_Load(object sender, EventArgs e)
        {
            dgv_售价.AutoGenerateColumns = false;
            if ("执行".Equals(CaltedorFrm.frm_useinfo.info_实际权限))
            {
                dgv_售价.Columns.Remove("售价");
                dgv_售价.Columns.Remove("含税");
                dgv_售价.Columns.Remove("行数");
            }
            if ("售价管理".Equals(CaltedorFrm.frm_useinfo.info_实际权限))
            {
                dgv_售价.Columns.Remove("信息明细");
            }
            cb_是否特价.Text = "全部";
            Tree_售价.Set();
            Query_查询.Init();
            Refresh_dgv();
        }

        private void Frm_售价管理_Shown(object sender, EventArgs e)
        {
            txt_品名.Focus();
        }

        private void Frm_售价管理_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isDgv_数据修改了()
                && MessageBoxEx.Show("数据已修改未保存，是否退出？", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                btn_保存售价.PerformClick();
            }
        }

        private bool isDgv_数据修改了()
        {
            if (_dt_售价 == null)
            {
                return false;
            }
            foreach (DataGridViewRow dr in dgv_售价.Rows)
            {
                if (dr.Cells["EndTime"].Value.ToString() == "9999-12-31 23:59:59")
                {
                    return true;
                }
            }
            return false;
        }

        private void dgv_售价_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (dgv_售价.CurrentCell == null)
                {
                    return;
                }
                int columnIndex = dgv_售价.CurrentCell.ColumnIndex;
                if (columnIndex < dgv_售价.Columns.Count - 2)
                {
                    columnIndex++;
                    dgv_售价.CurrentCell = dgv_售价.CurrentRow.Cells[columnIndex];
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void Tree_售价_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Refresh_dgv();
        }

        private void Refresh_dgv()
        {
            string sql;
            Parameters.o_GoodsType o_GoodsType;

            if (isDgv_数据修改了()
                && MessageBoxEx.Show("数据已修改未保存，是否退出？", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                btn_保存售价.PerformClick();
            }

            sql = "SELECT GoodsId,信息明细,行数+1 行数,成本价,EndTime,售价,含税 FROM " + LoginInfoDAL.ModuleName_T_Goods + " WHERE 1=1";
            if (Tree_售价.CurrentNode != null
                && Tree_售价.CurrentNode.Level != 0
                && Tree_售价.CurrentNode.Tag != null)
            {
                o_GoodsType = (Parameters.o_GoodsType)Tree_售价.CurrentNode.Tag;
                if (o_GoodsType.GetTreeTopNo() > 0)
                {
                    sql += " AND 信息明细['类型'] LIKE '" + o_GoodsType.ToString() + "%'";
                }
            }
            if (txt_品名.Text.Trim() != "")
            {
                string name = txt_品名.Text.Trim().Replace("'", "''");
                sql += " AND (信息明细['品名'] LIKE '%" + name
                    + "%' OR 信息明细['拼音'] LIKE '%" + name + "%')";
            }
            if (txt_条码.Text.Trim() != "")
            {
                sql += " AND " + Parameters.db_Goods.Get条码条件(txt_条码.Text);
            }
            if (cb_是否特价.Text.Equals("特价"))
            {
                sql += " AND EndTime<='9999-1-1'";
            }
            if (cb_是否特价.Text.Equals("正价"))
            {
                sql += " AND EndTime='9999-1-1'";
            }
            sql += " AND " + Query_查询.QueryValueFilter;
            sql += " ORDER BY GoodsId";
            DataSet ds = new Parameters.db_Goods().GetDataSet(sql);
            if (ds != null)
            {
                _dt_售价 = ds.Tables[0];
            }
            else
            {
                _dt_售价 = null;
            }

            if (_dt_售价 == null)
            {
                dgv_售价.SetDataSource(null);
                txt_合计售价.Text = "";
                return;
            }
            dgv_售价.SetDataSource(_dt_售价);
            txt_合计售价.Text = "合计：" + _dt_售价.Rows.Count.ToString();
        }

        private void btn_保存售价_Click(object sender, EventArgs e)
        {
            if (dgv_售价.Rows.Count < 1)
            {
                return;
            }
            if (!isDgv_数据修改了())
            {
                MessageBoxEx.Show("没有需要保存的数据", "提示");
                return;
            }

            int goodsId;
            Parameters.o_Goods o_Goods;
            foreach (DataGridViewRow dr in dgv_售价.Rows)
            {
                if (dr.Cells["EndTime"].Value.ToString() == "9999-12-31 23:59:59")
                {
                    goodsId = int.Parse(dr.Cells["GoodsId"].Value.ToString());
                    if (goodsId >= 1)
                    {
                        o_Goods = Parameters.o_Goods.GetById(goodsId.ToString());
                        if (o_Goods != null)
                        {
                            o_Goods.成本价 = Convert.ToDouble(dr.Cells["成本价"].Value);
                            if (!o_Goods.UpdateField("成本价"))
                            {
                                MessageBoxEx.Show("保存失败：" + goodsId.ToString());
                            }
                        }
                    }
                }
            }
            XtraMessageBox.ShowAndLogSuccess("保存成功");
            _dt_售价 = null;
            Refresh_dgv();
        }

        private void dgv_售价_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBoxEx.Show("请录入正确格式的数据");
            if (dgv_售价.EditingControl != null)
            {
                dgv_售价.EditingControl.Text = "";
            }
            dgv_售价.Focus();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void dgv_售价_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv_售价.Columns[e.ColumnIndex].Name == "成本价")
            {
                dgv_售价.Rows[e.RowIndex].Cells["EndTime"].Value = "9999-12-31 23:59:59";
            }
        }

        private bool is选择记录()
        {
            foreach (DataGridViewRow dr in dgv_售价.Rows)
            {
                if (dr.Cells["选择"].Value != null && dr.Cells["选择"].Value.ToString() == "true")
                {
                    return true;
                }
            }
            return false;
        }
    }
}
