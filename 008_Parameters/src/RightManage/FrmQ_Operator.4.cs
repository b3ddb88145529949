/*
 * Deletes the operator in the current grid row after the user confirms, and filters the operator
 * grid by password or username text through db_Operator.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;

namespace RightManage
{
    public partial class FrmQ_Operator : FrmBaseFrame
    {
        /// <summary>
        /// 删除选中的操作员
        /// </summary>
        private void insterByTarget()
        {
            // A selected row is required, but the operator used is the one in CurrentRow, whose
            // Tag is cast to o_Operator.
            if (dgvShow.SelectedRows.Count > 0)
            {
                #region 获得操作员信息
                Parameters.o_Operator operatorInfo = (Parameters.o_Operator)dgvShow.CurrentRow.Tag;
                #endregion

                #region 删除操作员
                if (MessageBox.Show(string.Concat("您确认删除在操作员'", operatorInfo.姓名, "'吗?"), "提示信息", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // The grid is reloaded only when Delete returns true; otherwise nothing on
                    // screen changes.
                    if (Parameters.biz_Operator.Delete(operatorInfo.操作员ID.ToString()))
                    {
                        this.setListViewAndcount();
                    }
                }
                #endregion
            }
            else
            {
                MessageBox.Show("请选择操作员！", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            }
        }

        private void _search()
        {
            // If the password box still holds the literal 密码, the filter uses the username box.
            if (txtPasssword.Text.Trim() != "密码")
            {
                // Single quotes are doubled so the typed text stays inside the SQL literal: o'b
                // becomes '%o''b%'. Only the first returned table is bound.
                dgvShow.DataSource = (new Parameters.db_Operator()).SelectAllByCond(" AND operator.passwd like  '%" + this.txtPasssword.Text.Trim().Replace("'", "''") + "%'").Tables[0];
            }
            else
            {
                dgvShow.DataSource = (new Parameters.db_Operator()).SelectAllByCond(" AND operator.username like  '%" + this.txtUsername.Text.Trim().Replace("'", "''") + "%'").Tables[0];
            }
        }
    }
}
