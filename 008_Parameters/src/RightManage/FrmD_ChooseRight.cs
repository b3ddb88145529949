/*
 * Lets the user tick one or more rights in a list and returns their ids. Before showing the
 * dialog, the caller sets _strRightType and _strNoShowRights. On load, these filter the query
 * whose results are bound to the grid. The grid is read-only, so clicking a 选择 cell flips its
 * value between 0 and 1 in code. OK gathers the ids of rows holding 1 into _strRightIDs, queries
 * them again, and closes with DialogResult.OK only if that query returns rows.
 */
using System;
using System.Windows.Forms;
using Frame;
using Parameters;

namespace RightManage
{
    public partial class FrmD_ChooseRight : FrmBaseDialog
    {
        /// <summary>
        /// Input filter: the right type to list; a blank value adds no type condition.
        /// </summary>
        public string _strRightType;
        /// <summary>
        /// Input: comma-separated ids placed as they are into a not in(...) list, e.g. "3,5".
        /// </summary>
        public string _strNoShowRights;
        /// <summary>
        /// Output: comma-separated ids of the ticked rows, written by the OK handler, e.g. "4,7".
        /// </summary>
        public string _strRightIDs;

        public FrmD_ChooseRight()
        {
            InitializeComponent();
            _strRightType = "";
            _strRightIDs = "";
            _strNoShowRights = "";
        }

        private void FrmD_ChooseRight_Load(object sender, EventArgs e)
        {
            // Only the designer columns are shown, each bound through its DataPropertyName.
            this.dgv_Right.AutoGenerateColumns = false;
            ReadAll_BizRights(_strRightType, _strNoShowRights);
            dgv_Right.Focus();
        }

        private void ReadAll_BizRights(string strRightType, string strNoShowRight)
        {
            string strConditions;
            strConditions = "";
            // Example: type A with ids 3,5 gives " [RightType]='A'   and [id] not in(3,5)"; quotes
            // in the type are doubled.
            if (_strRightType.Trim() != "")
            {
                strConditions = strConditions + " [RightType]='" + strRightType.Replace("'", "''") + "' ";
            }
            if (_strNoShowRights.Trim() != "")
            {
                strConditions = strConditions + "  and [id] not in(" + _strNoShowRights + ")";
            }

            db_Right bll_right = new db_Right();
            os_Right objsRight = biz_Right.QueryByCondition(strConditions);

            // A null or invalid result leaves the grid unbound and empty.
            if (objsRight == null)
            {
                return;
            }
            if (objsRight.isValid)
            {
                dgv_Right.DataSource = objsRight.objs;
            }  
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            string strRightNames;
            int iCount;
            strRightNames = "";
            //读取数据集
            if (dgv_Right.RowCount < 1)
            {
                return;
            }
            if (dgv_Right.SelectedRows.Count < 1)
            {
                return;
            }
            _strRightIDs = "";
            iCount = 0;
            foreach (DataGridViewRow row in dgv_Right.Rows)
            {
                if (row.Cells["选择"].Value == null)
                {
                    continue;
                }
                // Only a cell whose text is "1" counts as ticked, matching the column's TrueValue.
                if (row.Cells["选择"].Value.ToString() != "1")
                {
                    continue;
                }
                _strRightIDs = _strRightIDs + row.Cells["权限ID"].Value.ToString() + ",";
                strRightNames = strRightNames + row.Cells["业务权限名称"].Value.ToString() + ",";
                iCount++;
            }
            if (iCount == 0)
            {
                MessageBox.Show("请选择权限！");
                return;
            }
            // Drops the trailing comma, so "4,7," becomes "4,7"; the iCount check above ensures
            // the string is not empty.
            _strRightIDs = _strRightIDs.Substring(0, _strRightIDs.Length - 1);

            os_Right objsRight;
            // Queries the ticked ids again; if none of them is found, the dialog stays open.
            objsRight = biz_Right.QueryByCondition("id in(" + _strRightIDs + ")");
            if (objsRight == null || objsRight.objs == null || objsRight.objs.Length < 1)
            {
                MessageBox.Show("所选权限无效！");
                return;
            }
            
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void dgv_Right_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the grid confirms the selection the same way as the OK button.
                btn_Ok.PerformClick();
            }
        }

        private void dgv_Right_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int iChooseCell;
            if (dgv_Right.CurrentCell == null)
            {
                return;
            }
            if (dgv_Right.Columns[dgv_Right.CurrentCell.ColumnIndex].Name != "选择")
            {
                return;
            }
            // Header clicks have row index -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            iChooseCell = 0;
            if (dgv_Right.Rows[e.RowIndex].Cells["选择"].Value != null)
            {
                iChooseCell = DataType.strToInt(dgv_Right.Rows[e.RowIndex].Cells["选择"].Value.ToString());
            }
            // Flips 0 to 1 and 1 to 0; a null cell counts as 0 and becomes 1.
            dgv_Right.Rows[e.RowIndex].Cells["选择"].Value = 1 - iChooseCell;
        }

    }
}
