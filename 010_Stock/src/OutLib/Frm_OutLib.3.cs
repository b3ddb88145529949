/*
 * Lists inbound stock bills in dgv_List and lets the user narrow, reset and open them. Filter
 * state is kept in ClassLibQuery's filter collections and in t_ym.zSql; setdgvSeach sets the
 * StockID filter and then asks t_ym.getdgvSearch to reload the grid. Tile picks in listView1 write
 * a TranType or GetType filter before that reload. Grid double-clicks and F1–F7 open
 * Frm_OutLibChange by setting its static BillCode and Id first and then calling MdiFormShow. The
 * clear and reset buttons run du_Image, resetState and setdgvSeach in that order and then refill
 * the date range.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Frame;

namespace Stock.OutLib
{
    /// <summary>
    /// 入库单查询
    /// </summary>
    public partial class Frm_OutLib : FrmBaseFrame
    {
        #region ==========变量定义=========

        /// <summary>
        ///  单据类型 1 入库单
        /// </summary>
        public int i_TranType = 1;

        /// <summary>
        /// Holds the name filters and sub-filters that setdgvSeach, setGetType and resetState
        /// change; the same instance lives as long as the form.
        /// </summary>
        public clsOutLibQuery ClassLibQuery = new clsOutLibQuery();
     
        #endregion
                
        #region ==========窗体初始加载事件==========

        /// <summary>
        /// Re-queries the grid whenever this handler runs.
        /// </summary>
        private void Frm_RuKuQuery_Activated(object sender, EventArgs e) {
            setdgvSeach();
        }

        /// <summary>
        /// Stock id taken from currentRow's StockCode cell; 0 means no StockID filter is applied.
        /// </summary>
        int _nStockID = 0;

        /// <summary>
        /// Keeps the id of the selected row, or 0 when no row is selected, and passes it to
        /// getdgvSearch along with the reload.
        /// </summary>
        void setdgvSeach()  {
            int i_id = 0;
            if (this.dgv_List.SelectedRows.Count > 0) {
                i_id = ntjdg.getdgvSelectCurCell(this.dgv_List, "id");
            }
            // Reset on every call, so a stock id from an earlier row is never reused.
            _nStockID = 0;
            if (currentRow != null) {
                // A DBNull StockCode leaves _nStockID at 0, so no stock filter is added.
                if (currentRow.Cells["StockCode"].Value != System.DBNull.Value)
                    _nStockID = convertType.ToInt(currentRow.Cells["StockCode"].Value);
            }
            // Removing before the conditional Add means an old StockID filter is dropped whenever
            // the current stock id is 0 or missing, and at most one entry is added per call.
            this.ClassLibQuery.objNameFilter.Remove("StockID");
            if (_nStockID > 0)
                this.ClassLibQuery.objNameFilter.Add("StockID", "=", _nStockID, "", 0);
            t_ym.getdgvSearch(this.dgv_List, i_id);
        }

        /// <summary>
        /// Does nothing when no tile is selected. A tile in the group named 入库类型 sets TranType; a
        /// tile in any other group sets GetType. Either way its Tag is converted with
        /// convertType.ToInt, and the grid is then reloaded.
        /// </summary>
        void setGetType() {
            if (this.listView1.SelectedItems.Count == 0)
                return;

            if (this.listView1.SelectedItems[0].Group.Name.Trim() == "入库类型")
                ClassLibQuery.StockQuery.objNameFilter["TranType"].objValue = convertType.ToInt(this.listView1.SelectedItems[0].Tag.ToString());
            else 
                ClassLibQuery.StockQuery.objNameFilter["GetType"].objValue = convertType.ToInt(this.listView1.SelectedItems[0].Tag.ToString());

           setdgvSeach();
        }

        bool i_flag = false;

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e) {
            setGetType();
        }
        #endregion

        #region ==========通过方向健选择仓库==========

        /// <summary>
        /// Enter on a tile applies the same filter as a double-click.
        /// </summary>
        private void listView1_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                setGetType();
            }
        }
        #endregion

        #region==========弹出新修改界面==========

        private void dgv_List_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            du_MdiClient(this.dgv_List, this.dgv_BillCode.Index);
        }

        /// <summary>
        /// 弹出新修改界面
        /// </summary>
        private void du_MdiClient(DataGridView dg1, int cell_id) {
            // Returns when dg1 has no selected row. The cells are then read from dgv_List's
            // selected row.
            if (dg1.SelectedRows.Count == 0) return;

            // Maps the shown type text to an Id: 采购入库单→1, 其他入库单→3, 批发入库单→5, 批发退货单→6, 调仓入库单→7, and
            // any other text→1. For example, a row showing 批发退货单 opens with Id 6.
            Frm_OutLibChange.BillCode = this.dgv_List.SelectedRows[0].Cells[this.dgv_BillCode.Index].Value.ToString();
            if (this.dgv_List.SelectedRows[0].Cells[this.dgv_Trantype.Index].Value.ToString() == "采购入库单")
                Frm_OutLibChange.Id = 1;
            else if (this.dgv_List.SelectedRows[0].Cells[this.dgv_Trantype.Index].Value.ToString() == "其他入库单")
                Frm_OutLibChange.Id = 3;
            else if (this.dgv_List.SelectedRows[0].Cells[this.dgv_Trantype.Index].Value.ToString() == "批发入库单")
                Frm_OutLibChange.Id = 5;
            else if (this.dgv_List.SelectedRows[0].Cells[this.dgv_Trantype.Index].Value.ToString() == "批发退货单")
                Frm_OutLibChange.Id = 6;
            else if (this.dgv_List.SelectedRows[0].Cells[this.dgv_Trantype.Index].Value.ToString() == "调仓入库单")
                Frm_OutLibChange.Id = 7;
            else
                Frm_OutLibChange.Id = 1;

            // Both static fields are set before MdiFormShow is called. Nothing follows this call,
            // so a false result only ends the method.
            if (!this.MdiFormShow("Frm_OutLibChange", module_Ms.GetAssemblyName(this.Text) + ".Frm_OutLibChange"))
                return;
        }
        #endregion

        #region ==========事件响应==========
        /// <summary>
        /// When newTextChanged is set and i_resultRow points at a row, that row is deselected.
        /// </summary>
        private void textBoxExt2_TextChanged(object sender, EventArgs e) {
            if (newTextChanged) {
                if (i_resultRow == -1) {
                }
                else
                    this.dgv_List.Rows[i_resultRow].Selected = false;
            }
        }

        int i_resultRow = -1;
        #endregion

        #region ==========文本框文字改变时==========
        /// <summary>
        /// Clears i_lxuan and i_resultRow and raises newTextChanged; any exception from the
        /// selection attempt below is swallowed.
        /// </summary>
        private void textChanged(object sender, EventArgs e) {
            i_lxuan = 0;
            this.newTextChanged = true;
            i_resultRow = -1;

            try {
                this.dgv_List.Rows[i_resultRow].Selected = true;
                this.dgv_List.FirstDisplayedScrollingRowIndex = this.dgv_List.SelectedRows[0].Index;
            }
            catch {
            }
        }
        #endregion

        #region ==========创建查询条件==========
        /// <summary>
        /// Does nothing when the grid is empty. Otherwise it opens the criteria dialog, which
        /// reports back through AcceptTqM.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e) {
            if (this.dgv_List.Rows.Count < 1) return;

            eventAcceptTqM accept = new eventAcceptTqM(this.AcceptTqM);
            module_quickUI.NewCriteria(accept, this.Text + "查询", this.t_ym);
        }

        /// <summary>
        /// delete removes the saved criterion derInt, save stores code under 查询类别, and search
        /// reloads the grid with derInt; any other value is ignored.
        /// </summary>
        void AcceptTqM(Frame.enum_TqM2 tqm, string code, int derInt) {
            if (tqm == Frame.enum_TqM2.delete) { 
                this.t_ym.delete(derInt);
                return;
            }

            if (tqm == Frame.enum_TqM2.save) {
                this.t_ym.save(code, "查询类别");
                return;
            }

            if (tqm == Frame.enum_TqM2.search) { 
                this.t_ym.getdgvSearch(this.dgv_List, derInt);
                return;
            }
        }
        #endregion

        #region ==========奇偶行换色==========

        /// <summary>
        /// The row at i_resultRow gets the blue highlight. Other rows alternate by index parity:
        /// row 0 is even and gets (255,236,201), row 3 is odd and gets (241,244,248).
        /// </summary>
        private void dgv_List_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) {
            if (e.RowIndex == i_resultRow) {
                this.dgv_List.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(212, 232, 247);
                this.dgv_List.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
            }
            else {
                if (e.RowIndex % 2 == 0) {
                    this.dgv_List.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(255, 236, 201);
                    this.dgv_List.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
                }
                else {
                    this.dgv_List.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(241, 244, 248);
                    this.dgv_List.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
                }
            }
        }
        #endregion

        #region ==========恢复默认项==========
        /// <summary>
        /// Also clears the sort columns. Because resetState empties zSql before setdgvSeach, the
        /// reload does not use the date clause built by buttonX7_Click. The dates are refilled only
        /// after the reload.
        /// </summary>
        private void buttonX6_Click(object sender, EventArgs e) {
            du_Image();

            this.t_ym.getServerSearch();
            this.t_ym.TableQuery.sortColList.Clear();
            resetState();
            setdgvSeach();

            // The start date comes from clsPub.sDate(2), converted and written as short-date text;
            // the end date is set from sDateEnd.
            this.dateTimeInput1.Text = convertType.ToDateTime(Pub_Class.clsPub.sDate(2)).ToShortDateString();
            this.dateTimeInput2.Value = Pub_Class.clsPub.sDateEnd();
        }

        /// <summary>
        /// Each call flips brushKind between 入库类型 and 入库形式 and highlights the matching "all" tile
        /// in red. Because resetState runs right after this, it clears the filter named by the new
        /// brushKind value. For example, 入库类型 becomes 入库形式, so GetType is the filter that is reset.
        /// </summary>
        void du_Image() {
            if (brushKind == "入库类型") {
                listView1.Items["StockType"].ForeColor = Color.FromArgb(4, 110, 167);
                listView1.Items["StockType"].Selected = false;

                this.listView1.Items["所有入库类型"].ForeColor = Color.Red;
                this.listView1.Items["所有入库类型"].Selected = true;
                brushKind = "入库形式";
            }
            else if (brushKind == "入库形式") {
                listView1.Items["GetType"].ForeColor = Color.FromArgb(4, 110, 167);
                listView1.Items["GetType"].Selected = false; 

                this.listView1.Items["所有入库形式"].ForeColor = Color.Red;
                this.listView1.Items["所有入库形式"].Selected = true;

                brushKind = "入库类型";
            }
            else {
                // Any other brushKind selects the first tile, so listView1 must hold at least one
                // item here.
                listView1.SelectedIndices.Clear();
                listView1.Items[0].Selected = true;
                listView1.SelectedItems[0].ForeColor = Color.Red;
            }

            i_lxuan  = 0;
        }
        #endregion

        #region ==========重设状态==========

        /// <summary>
        /// Zeroes the filter that matches brushKind, drops all sub-filters and empties zSql.
        /// </summary>
        void resetState() {
            if (brushKind == "入库类型") {
                this.ClassLibQuery.objNameFilter["TranType"].objValue = 0;
            }
            else if (brushKind == "入库形式") {
                this.ClassLibQuery.objNameFilter["GetType"].objValue = 0;
            }

            this.ClassLibQuery.subFilter.chkQuery_subFilterList.Clear();
            this.t_ym.zSql = "";
        }

        #endregion

        #region ==========快捷功能键==========
        /// <summary>
        /// F1–F7 open a new bill whose Id equals the key number; other keys are ignored.
        /// </summary>
        private void Frm_OutLib_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F1) {
                this.i_TranType = 1;
                du_MdiClient(1);
                return;
            }

            if (e.KeyCode == Keys.F2) {
                this.i_TranType = 2;
                du_MdiClient(2);
                return;
            }

            if (e.KeyCode == Keys.F3) {
                this.i_TranType = 3;
                du_MdiClient(3);
                return;
            }

            if (e.KeyCode == Keys.F4) {
                this.i_TranType = 4;
                du_MdiClient(4);
                return;
            }

            if (e.KeyCode == Keys.F5) {
                this.i_TranType = 5;
                du_MdiClient(5);
                return;
            }

            if (e.KeyCode == Keys.F6) {
                this.i_TranType = 6;
                du_MdiClient(6);
                return;
            }

            if (e.KeyCode == Keys.F7) {
                this.i_TranType = 7;
                du_MdiClient(7);
                return;
            }
        }
        #endregion

        #region==========显示详细单据==========
        /// <summary>
        /// 显示详细单据
        /// </summary>
        private void du_MdiClient(int i) {
            // An empty BillCode tells the opened form there is no existing bill. Id takes the key
            // number, so F2 gives Id 2.
            Frm_OutLibChange.BillCode = "";

            this.i_TranType = i;
            Frm_OutLibChange.Id = this.i_TranType;

            if (!this.MdiFormShow("Frm_OutLibChange", module_Ms.GetAssemblyName(this.Text) + ".Frm_OutLibChange"))
                return;
        }
        #endregion

        #region ==========查询数据==========
        private void buttonX7_Click(object sender, EventArgs e) {
            this.dgv_List.Focus();

            // Runs from 00:00:00 on the start day through 23:59:00 on the end day, so records
            // after 23:59:00 on the end day are excluded. If the date text cannot be parsed, the
            // result depends on convertType.ToDateTime.
            this.t_ym.zSql = " 率属性 <> 0 And 供对 <> 0 " +
                     "　　and outtime >= '" + convertType.ToDateTime(this.dateTimeInput1.Text).ToString("yyyy-MM-dd") + " 00:00:00'" +
                     "　　and outtime <= '" + convertType.ToDateTime(this.dateTimeInput2.Text).ToString("yyyy-MM-dd") + " 23:59:00'";

            this.buttonX6.Focus();
            de_Query();
        }
        #endregion

        #region ==========

        private void buttonX4_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Runs the same reset sequence as buttonX6_Click, in the same order.
        /// </summary>
        private void buttonX5_Click(object sender, EventArgs e) {
            du_Image();
            this.t_ym.getServerSearch();
            this.t_ym.TableQuery.sortColList.Clear();
            resetState();
            setdgvSeach();

            this.dateTimeInput1.Text = convertType.ToDateTime(Pub_Class.clsPub.sDate(2)).ToShortDateString();
            this.dateTimeInput2.Value = Pub_Class.clsPub.sDateEnd();
        }
        #endregion
    }
}
