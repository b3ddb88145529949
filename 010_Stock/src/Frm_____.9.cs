/*
 * Handles the buttons of the batch stock-count form: creating a count batch, saving its grid
 * details, moving it through count stages and printing its sheets. The shared field _oPanDianPi
 * holds the current batch, and every handler except creation returns early when it is null. A
 * batch moves from stage 1 to 2 when counts are entered and from 2 to 3 when recounts are entered;
 * entering counts again from stage 3 returns it to 2. Each save goes through SavePanDian_Pi with
 * the rows collected from the grid, and then InitPiDetail reloads the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;
using Frame;
using Parameters;

namespace Stock
{
    public partial class Frm_分批盘点 : FrmBaseSizeFrame
    {
        #region 事件处理
        /// <summary>
        /// 新建批盘点
        /// </summary>
        private void btn_新建批盘点_Click(object sender, EventArgs e)
        {
            #region 选取新盘点表，获取SQL
            // A fresh batch object replaces the current one before the dialog opens, so cancelling
            // the dialog leaves _oPanDianPi as this new empty object instead of the earlier batch.
            _oPanDianPi = new Parameters.o_PanDianPi();
            string sql = "";
            string windowType = A.S(2762);
            FrmI_NewPanDian frm = new FrmI_NewPanDian();
            frm._sWindowType = windowType;
            frm._oLib = _oLib;
            frm._oPanDian = this._oPanDian;
            // Only an OK result continues; the dialog then supplies both the created batch and the
            // SQL that picks its items.
            if (frm.ShowDialog() != DialogResult.OK)
                return;

            _oPanDianPi = frm._oPanDianPi;//获得建立的批
            sql = frm._sSQL;
            #endregion

            #region 根据SQL往数据库插入盘点表
            // Any non-empty message means the insert did not succeed; it is shown and nothing
            // further runs.
            string msg = Parameters.KuCun.盘点.New_分批盘点(_oPanDianPi, sql);
            if (msg != "")
            {
                MessageBox.Show(msg);
                return;
            }

            decimal PanDianWan = 0;
            // The batch rows are queried by appending the batch ID to the query text, and one
            // column is summed; a null DataSet leaves the sum at 0.
            DataSet dataSet = Frame.Database.base_db.dbFunction.GetDataSet(A.S(44776) + _oPanDianPi.盘点批ID);
            if (dataSet != null && dataSet.Tables[0] != null)
                PanDianWan = Frame.CommFun.GetSumFromDataTable(dataSet.Tables[0], A.S(16118));

            // A zero sum means the batch holds nothing to count, so the batch that was just
            // created is deleted rather than kept empty.
            if (PanDianWan == 0)
            {
                //没有盘点数据，删除刚建立的批
                int _iPanDianPiID = _oPanDianPi.盘点批ID;
                Parameters.KuCun.盘点.DelCheckLibPi(_oPanDianPi);
                MessageBox.Show(A.S(44798), A.S(4702), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The warehouse quantity becomes the bar total only when it is non-zero; otherwise the
            // bar keeps its earlier total.
            decimal LibHuoWan = biz_NowLib.QueryShuLiang_ByCond(A.S(16342) + _oLib.仓库ID);
            if (LibHuoWan != 0)
                CountBar.Total = LibHuoWan;

            // The batch is added to CountBar using its summed quantity and its ID.
            CountBar.AddProgress(_cColorOne, _oPanDianPi.批名称, PanDianWan, _oPanDianPi.盘点批ID);
            #endregion
        }

        /// <summary>
        /// 保存盘点表
        /// </summary>
        private void btn_保存盘点表_Click(object sender, EventArgs e)
        {
            if (dgv_Main.Rows.Count < 1)
                return;

            if (_oPanDianPi == null)
                return;

            // The current cell is recorded before saving because InitPiDetail reloads the grid.
            // Afterwards the same cell is selected again, or the last row if the grid got shorter:
            // row 7 with only 5 rows left selects row 4.
            int iRowIndex = dgv_Main.CurrentCellAddress.Y;
            int iColumnIndex = dgv_Main.CurrentCellAddress.X;

            string PanDianType = A.S(2692);
            // No progress form is passed, so the save runs without one.
            string _sMsg = Parameters.KuCun.盘点.SavePanDian_Pi(_oPanDianPi, GetPiDetails_通过盘点表获取(), PanDianType, (Frm_进度条)null);
            if (_sMsg != "")
            {
                MessageBox.Show(_sMsg, A.S(4702), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            InitPiDetail();

            //恢复保存前的当前单元格
            if (iRowIndex >= dgv_Main.Rows.Count)
                dgv_Main.CurrentCell = dgv_Main.Rows[dgv_Main.Rows.Count - 1].Cells[iColumnIndex];
            else
                dgv_Main.CurrentCell = dgv_Main.Rows[iRowIndex].Cells[iColumnIndex];
        }

        /// <summary>
        /// 录入盘点结果
        /// </summary>
        private void btn_录入盘点数_Click(object sender, EventArgs e)
        {
            if (_oPanDianPi == null)
                return;

            // Counts can be entered only from stage 1 or stage 3.
            if (_oPanDianPi.盘点进度 != 1 && _oPanDianPi.盘点进度 != 3)
                return;

            // The stage is changed on the shared object before the save, so SavePanDian_Pi stores
            // the new stage together with the details.
            _oPanDianPi.盘点进度 = 2;

            // Details are saved only when the grid has rows; an empty grid is refused.

            if (dgv_Main.Rows.Count > 0)
            {
                string PanDianType = A.S(2692);
                string _sMsg = Parameters.KuCun.盘点.SavePanDian_Pi(_oPanDianPi, GetPiDetails_通过盘点表获取(), PanDianType, (Frm_进度条)null);
                if (_sMsg != "")
                {
                    MessageBox.Show(_sMsg, A.S(4702), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            else
            {
                MessageBox.Show(A.S(17414), A.S(4702), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //盘点数列可编辑
            dgv_Main.Columns[A.S(16130)].ReadOnly = false;
            dgv_Main.Columns[A.S(16130)].DefaultCellStyle.BackColor = _cColorFour;

            CountBar.CurrentItem.BackColor = _cColorTwo;

            SetBtnsEnable();//设置按钮为禁用和可用

            InitPiDetail();
        }

        /// <summary>
        /// 录入复盘结果
        /// </summary>
        private void btn_录入复盘数_Click(object sender, EventArgs e)
        {
            if (_oPanDianPi == null)
                return;

            // Recounts can be entered only from stage 2, and a successful save moves the batch to
            // stage 3.
            if (_oPanDianPi.盘点进度 != 2)
                return;

            _oPanDianPi.盘点进度 = 3;

            string PanDianType = A.S(2692);
            string msg = Parameters.KuCun.盘点.SavePanDian_Pi(_oPanDianPi, GetPiDetails_通过盘点表获取(), PanDianType, (Frm_进度条)null);
            if (msg != "")
            {
                MessageBox.Show(msg, A.S(4702), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            CountBar.CurrentItem.BackColor = _cColorThree;

            SetBtnsEnable();

            InitPiDetail();
        }

        /// <summary>
        /// 打印盘点表
        /// </summary>
        private void btn_打印盘点表_Click(object sender, EventArgs e)
        {
            if (_oPanDianPi == null)
                return;
            // A negative batch ID is treated as no batch, and nothing is printed.
            if (_oPanDianPi.盘点批ID < 0)
                return;
            if (IsAllowToPrint(_oPanDianPi.盘点批ID, A.S(44830)))
            { PrintPanDianTable(_oPanDianPi.盘点批ID, o_PanDian.PanDian, A.S(44830)); }
        }

        /// <summary>
        /// 打印复盘表
        /// </summary>
        private void btn_打印复盘表_Click(object sender, EventArgs e)
        {
            if (_oPanDianPi == null)
                return;

            if (IsAllowToPrint(_oPanDianPi.盘点批ID, A.S(44840)))
            { PrintPanDianTable(_oPanDianPi.盘点批ID, o_PanDian.PanDian, A.S(44840)); }
        }
        #endregion

        /// <summary>
        /// 判断打印表格之前是否已有盘点明细
        /// </summary>
        /// <returns></returns>
        private bool IsAllowToPrint(int PanDianPiID, string PanDianType)
        {
            // Printing is allowed when at least one detail row exists for the batch; a null
            // DataSet returns false.
            db_PanDianDetail db = new db_PanDianDetail();
            DataSet ds = db.GetPiDetailByPanDianPiID(PanDianPiID, o_PanDian.PanDian);

            if (ds == null) return false;
            if (ds.Tables[0].Rows.Count >= 1)
                return true;
            else
                return false;
        }
    }
}
