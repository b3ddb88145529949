/*
 * Saves a sales-outbound ticket (票) and the ledger (帐) rows shown in dgv_Main, all inside one
 * database transaction. Save_PiaoZhang_销售出库 first checks that the ticket matches the form state.
 * It then validates every grid row with checkDgv_票帐ID一致性 and adds or modifies the ticket according
 * to _state_PiaoOut.State. Next it adds or modifies a ledger record per unsaved row, built by
 * return_ZhangByRow, processes the deleted_帐 list and resets the _lst_回收项 rows. Finally it writes
 * ticket ids and the "已保存" state back into the grid and commits. Any exception rolls the
 * transaction back, undoes the id changes and is returned as the message, while an empty return
 * means success.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;
using Parameters;
using RightManage;
using Finance;

namespace Stock
{
    public partial class Frm_OutLib_Edit
    {
        /// <summary>
        /// Returns "" on success or an error message; retrun_新增票ID receives a non-zero value only
        /// when a new ticket is added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string Save_PiaoZhang_销售出库(o_Piao_Out oPiaoOut, ref int retrun_新增票ID)
        {

            #region 检查当前数据库里面的单是不是--普通的编辑
            // Kept so the catch block can put the object's id back after Add has overwritten it.
            int old_ID = oPiaoOut.销售票ID;
            retrun_新增票ID = 0;

            // This mismatch returns before the transaction opens, so there is nothing to roll
            // back.
            if (oPiaoOut.销售票ID != this._state_PiaoOut.PiaoID)
            {
                return "---oPiaoOut.ID 与 _state_PiaoOut.PiaoID 不一致---";
            }
            #endregion

            // Every database call below runs in this transaction: the try block ends with Commit
            // and the catch block with RollBack.
            Frame.Database.base_db.dbFunction.BeginTransaction();

            string s1;
            try
            {
                #region 用户操作判断部分 -----------------
                // Validation pass made before any write; the first failing row logs the recent
                // user actions and throws, so the catch returns the check's message.
                foreach (DataGridViewRow dr1 in dgv_Main.Rows)
                {
                    if (dr1.IsNewRow == true)
                    {
                        continue;
                    }
                    string s2 = this.checkDgv_票帐ID一致性(dr1);
                    //--效验不通过则抛出异常
                    if (s2 != "")
                    {
                        Frame.SaveLog.Write_App(this.return_最近用户操作());
                        var e = new System.Exception(s2);
                        throw e;
                    }
                }
                #endregion -----------------

                #region 先处理好票表部分------------------
                // Unsaved ticket: Add, copy the new id into the object and mark it busy. Saved
                // ticket: Modify, and a false result throws. In any other state the ticket record
                // itself is not written.
                if (this._state_PiaoOut.State == Enum_State.未保存)
                {
                    oPiaoOut.操作员 = string.Concat("用户:", Frame.global_Set.sNowOperatorName);
                    if (Parameters.biz_Piao_Out.Add(oPiaoOut, ref retrun_新增票ID) != true)
                    {
                        throw (new NoSendMessageException("出库销售票Add---失败"));
                    }
                    
                    oPiaoOut.销售票ID = retrun_新增票ID;
                    if (Parameters.My_System.忙状态控制.SetBusy_票(this._myBusyState, oPiaoOut.销售票ID) != true)
                    {
                        throw (new System.Exception("---_myBusyState.AddCurrent---"));
                    }
                }
                else if (this._state_PiaoOut.State == Enum_State.已保存 && (Parameters.biz_Piao_Out.Modify(oPiaoOut, "") == false))
                {
                    //--票已经被删除
                    throw (new NoSendMessageException("出库销售票Edit---失败"));
                }
                #endregion
                
                #region 开始处理帐部分-------------------
                foreach (DataGridViewRow dr1 in dgv_Main.Rows)
                {
                    if (dr1.IsNewRow == true)
                    {
                        continue;
                    }
                    // The row state selects the action: "已保存" is skipped, "修改" modifies, and empty
                    // text adds. Any other text builds the object but neither branch runs.
                    string s行状态 = getCellText(dr1.Cells["colState"]);
                    if (s行状态 == "已保存")
                    {
                        continue;
                    }
                    //--帐
                    var o帐销售出库 = return_ZhangByRow(dr1, oPiaoOut.销售票ID);
                    if (s行状态 == "修改")
                    {
                        if (Parameters.biz_Zhang_Out.Modify(o帐销售出库, "") != true)
                        {
                            throw (new NoSendMessageException("帐销售出库Edit---失败"));
                        }
                    }
                    else if (s行状态 == "")
                    {
                        int newID = 0;
                        if (Parameters.biz_Zhang_Out.Add(o帐销售出库, ref newID) != true)
                        {
                            throw (new NoSendMessageException("帐销售出库Add---失败"));
                        }
                        o帐销售出库.销售帐ID = newID;

                        //--把新增ID 回写 到行里面
                        dr1.Cells["colZhangid"].Value = newID;
                    }
                }

                #region --回收项----

                //--DataGridView
                if (this.deleted_帐.Count > 0)
                {
                    // Each entry is cast to string; one failed related-item check aborts the whole
                    // save.
                    for (var j = 0; j <= (this.deleted_帐.Count - 1); j++)
                    {
                        var s1ID = (string)(this.deleted_帐[j]);
                        if (!return_删帐_检查关联项_成功否(s1ID))
                        {
                            throw (new NoSendMessageException("规格回收: 删帐-检查关联项失败，请联系管理员"));
                        }
                    }
                }
                #endregion

                
                #endregion

                #region --先删除部分规格回收项 , 同时还是要保持, 以前存的实际落数
                // A false result from Delete becomes the message "删除失败" and is thrown, so the
                // transaction rolls back.
                string result = (Parameters.biz_Piao_Out.Delete(oPiaoOut.销售票ID.ToString()) ? "" : "删除失败");
                if (result != "")
                {
                    throw (new System.Exception(result));
                }

                //--先清除列表，免得重复弹出确认
                if (this.deleted_帐.Count > 0)
                {
                    // Cleared only after the checks and the Delete call succeed; on an earlier
                    // failure the list is kept for the next attempt.
                    this.deleted_帐.Clear();
                }
                #endregion

                #region ---此时已经可以保证 对数据库操作都是正确的 ---

                #region ---先将已处理过的行 -表体部分的帐id 全置为0-----
                var state_Index = dgv_Main.Columns["colState"].Index;
                var zhang_ID = dgv_Main.Columns["colZhangid"].Index;
                var business_ID = dgv_Main.Columns["colPiaoid"].Index;
                // These rows lose their state and both ids, so a later save treats them as new
                // rows (empty state leads to Add).
                foreach (DataGridViewRow dr1 in this._lst_回收项)
                {
                    dr1.Cells[state_Index].Value = "";
                    dr1.Cells[zhang_ID].Value = 0;
                    dr1.Cells[business_ID].Value = 0;
                }
                #endregion

                #region ---再将当前正在编辑的【正在显示的行】的票id 回写 ----
                // Rows not yet saved get the ticket id and are marked "已保存", so the ledger pass of
                // the next save skips them.
                foreach (DataGridViewRow dr1 in dgv_Main.Rows)
                {
                    if (dr1.IsNewRow == true)
                    {
                        continue;
                    }
                    if (getCellText(dr1.Cells["colState"]) == "已保存")
                    {
                        continue;
                    }
                    dr1.Cells["colPiaoid"].Value = oPiaoOut.销售票ID;
                    dr1.Cells["colState"].Value = "已保存";
                }
                //--提交
                Frame.Database.base_db.dbFunction.Commit();
                #endregion

                #endregion
                s1 = "";//--保存成功标志
            }
            //---出错时,恢复数据
            catch (System.Exception ex)
            {
                // For a new ticket, Add replaced 销售票ID; this puts back the id that passed the
                // check at the start.
                oPiaoOut.销售票ID = old_ID;

                foreach (DataGridViewRow dr2 in dgv_Main.Rows)
                {
                    if (dr2.IsNewRow == true)
                    {
                        continue;
                    }
                    // Only rows whose state is still empty are cleared; "修改" and "已保存" rows keep
                    // the ids they already had.
                    if (getCellText(dr2.Cells["colState"]) != "")
                    {
                        continue;
                    }
                    dr2.Cells["colPiaoid"].Value = 0;
                    dr2.Cells["colZhangid"].Value = 0;
                }
                // The exception's message becomes the return value, telling the caller the save
                // did not happen.
                Frame.Database.base_db.dbFunction.RollBack(ex);
                s1 = ex.Message;
            }
            return s1;
        }
                    
        //--检查 票的ID 与 Grid里面的票ID
        //--检查 帐的ID 与 Grid里面的票ID
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string checkDgv_票帐ID一致性(DataGridViewRow dr1)
        {
            // Convert.ToInt32 turns a null cell value into 0, so an empty cell counts as having no
            // id.
            int i帐ID = Convert.ToInt32(dr1.Cells["colZhangid"].Value);
            int i票ID = Convert.ToInt32(dr1.Cells["colPiaoid"].Value);
            // Unsaved ticket: any row with a positive ledger or ticket id fails. Otherwise the
            // state test below returns "" for it.
            if (_state_PiaoOut.State == Enum_State.未保存)
            {
                if (i帐ID > 0)
                {
                    string s2 = "新增_row.Cell[colZhangid] 的 当前行 正常情况下应该为null值{0}";
                    // The placeholder is filled with 50 spaces.
                    s2 = s2.Replace("{0}", new string(' ', 50));
                    return s2;
                }
                if (i票ID > 0)
                {
                    return "新增_row.row_id 的 当前行 与 主表的票ID一致性 效验失败，新增状态下，row.row_id号应该为null";
                }
            }
            if (_state_PiaoOut.State != Enum_State.已保存)
            {
                return "";
            }
            string s1 = getCellText(dr1.Cells["colState"]);
            // Rows already stored need both ids ≥ 1 and the form's ticket id; for example, a row
            // holding ticket 7 fails while PiaoID is 8.
            if ((s1 == "修改") || (s1 == "已保存"))
            {
                if (i帐ID < 1)
                {
                    return "row.Cell[colZhangid] 的 当前行 帐ID 效验失败";
                }
                if (i票ID < 1)
                {
                    return "row.row_id 的 当前行 票ID 效验失败";
                }
                if (i票ID != _state_PiaoOut.PiaoID)
                {
                    return "row.row_id 的 当前行 与 主表的票ID一致性 效验失败";
                }
            }
            // Other non-empty states pass unchecked; an empty state marks a new row, which must
            // carry no ids.
            if (s1 != "")
            {
                return "";
            }
            if (i帐ID > 0)
            {
                string s3 = "row.Cell[colZhangid] 的 新增行 正常情况下应该为null值{0}";
                s3 = s3.Replace("{0}", new string(' ', 50));
                return s3;
            }
            if (i票ID > 0)
            {
                return "新增_row.row_id 的 当前行 与 主表的票ID一致性 效验失败，新增状态下，row.row_id号应该为null";
            }
            return "";
        }
  
        
        //--return OutLib_Zhang_Out MODEL
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private o_Zhang_Out return_ZhangByRow(DataGridViewRow row,int int_销售票ID)
        {
            // Builds a ledger model from one grid row's cells; the ticket id comes from the
            // caller, not from the row.
            o_Zhang_Out o帐销售出库 = new o_Zhang_Out();
            o帐销售出库.销售票ID = int_销售票ID;
            o帐销售出库.销售帐ID = Convert.ToInt32(getCellText(row.Cells["colZhangid"]));
            o帐销售出库.帐供应商ID = Convert.ToInt32(row.Cells["colProviderID"].Value);
            o帐销售出库.帐备注 = getCellText(row.Cells["colremark"]);
            o帐销售出库.商品ID = Convert.ToInt32(row.Cells["colProductID"].Value);
            string s1 = (string)row.Cells["colDate"].Value;
            o帐销售出库.卖价 = Convert.ToDecimal(row.Cells["colprice"].Value);
            if (s1 != "")
            {
                try {
                    // Text that fails to parse is ignored, and 时间 keeps the value the new object
                    // already had.
                    o帐销售出库.时间 = DateTime.Parse(s1);
                }
                catch {
                }
            }

            return o帐销售出库;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string getCellText(DataGridViewCell cell)
        {
            // A null cell or a null value both give "", so callers can compare state text without
            // null checks.
            if (cell == null)
            {
                return "";
            }
            else
            {
                if (cell.Value == null)
                {
                    return "";
                }
                else
                {
                    return cell.Value.ToString();

                }
            }
        }
    }
}
