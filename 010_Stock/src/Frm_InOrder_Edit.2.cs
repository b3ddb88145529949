/*
 * Loads the account lines of a purchase-order invoice into dgv_Main and saves the invoice with its
 * lines in one database transaction. Each row's "要保存吗" cell holds its save state: "-3" means
 * saved, "mod" means it needs an update, and an empty value means it needs an insert.
 * Save_PiaoZhang_采购订单 saves the invoice header first, so that its ID can be written into every row
 * before save_all_zhang inserts or updates lines and deletes the IDs queued in deleted_帐.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Frame;
using Parameters;

namespace Stock
{
    public partial class Frm_InOrder_Edit : Frame.FrmBaseSizeFrame
    {
        //加载发票的账单
        private bool Read_Zhang_To_Dgv(int inOrderPiaoID)
        {
            DataSet ds_Zhang;

            // An ID below 1 has no stored lines, so nothing is loaded and this counts as success.
            if (inOrderPiaoID < 1)
            {
                return true;
            }
            ds_Zhang = new db_Zhang_In_Order().SelectZhangInfoByPiaoID(inOrderPiaoID.ToString());

            // A null result or a result with no tables reports failure, and no rows are added.
            if (ds_Zhang == null)
            {
                return false;
            }
            if (ds_Zhang.Tables.Count < 1)
            {
                return false;
            }
            for (int i = 0; i < ds_Zhang.Tables[0].Rows.Count; i++)
            {
                Add_NewRow(ds_Zhang.Tables[0].Rows[i]);
            }
            return true;
        }

        private void Add_NewRow(System.Data.DataRow DataRow)
        {
            // The added row sits just before the grid's trailing new-row placeholder, so RowCount
            // - 2 picks it.
            dgv_Main.Rows.Add();
            DataGridViewRow row = dgv_Main.Rows[dgv_Main.RowCount - 2];
            row.Cells["订单帐ID"].Value = DataRow["订单帐ID"];
            row.Cells["订单票ID"].Value = DataRow["订单票ID"];
            row.Cells["商品ID"].Value = DataRow["商品ID"];
            row.Cells["数量"].Value = DataRow["数量"];
            row.Cells["进价"].Value = DataRow["进价"];
            // The amount is computed rather than read: quantity 3 at price 2.50 gives 7.50.
            row.Cells["金额"].Value = Convert.ToDecimal(DataRow["数量"]) * Convert.ToDecimal(DataRow["进价"]);
            row.Cells["备注"].Value = DataRow["帐备注"];
            Set_商品列(row, biz_Goods.Query_oByID(DataRow["商品ID"].ToString()));
            // "-3" marks the row as matching the database, so the next save skips it.
            row.Cells["要保存吗"].Value = "-3";
        }

        //保存发票和账单（采购订单的标准模式）
        //返回错误信息：如果成功，则为""
        public string Save_PiaoZhang_采购订单(o_Piao_In_Order oPiaoInOrder, string SaveState)
        {
            Frame.Database.base_db.dbFunction.BeginTransaction();
            try
            {
                //ADD
                if (SaveState.Equals("add"))
                {
                    // On add, the operator is stamped and the header is inserted before any line,
                    // because the lines need the new invoice ID that comes back through result.
                    oPiaoInOrder.操作员 = (string)GetOperatorName();
                    int result = 0;
                    if (!biz_Piao_In_Order.Add(oPiaoInOrder, ref result))
                    {
                        throw new Exception("发票增加错误");
                    }
                    oPiaoInOrder.订单票ID = result;
                    //占用模式
                    if (!Parameters.biz_BusyState.SetBusy_票(Parameters.My_System.BusyState_功能.采购订单, oPiaoInOrder.订单票ID))
                    {
                        throw new Exception("Set state error");
                    }
                }
                //MOD
                if (SaveState.Equals("mod") && !biz_Piao_In_Order.Modify(oPiaoInOrder))
                {
                    throw new Exception("发票修改错误");
                }
                //给账单设置发票编号：
                foreach (DataGridViewRow row in dgv_Main.Rows)
                {
                    // The placeholder new row holds no data and is skipped here and in
                    // save_all_zhang.
                    if (row.IsNewRow)
                    {
                        continue;
                    }
                    row.Cells["订单票ID"].Value = oPiaoInOrder.订单票ID;
                }
                // save_all_zhang catches its own errors and returns their text, so a non-empty
                // result is turned back into an exception to trigger the rollback.
                string errRet = save_all_zhang();
                if (!errRet.Equals(""))
                {
                    throw new Exception("进入库存时发生的错误：" + errRet);
                }

                Frame.Database.base_db.dbFunction.Commit();
                return "";
            }
            catch (Exception err)
            {
                // Every failure ends here, and the caller gets the message instead of an
                // exception; an empty string means success.
                Frame.Database.base_db.dbFunction.RollBack(err);
                return err.Message;
            }
        }
        private string save_all_zhang()
        {
            try
            {
                string sState = "";
                foreach (DataGridViewRow row in dgv_Main.Rows)
                {
                    if (row.IsNewRow)
                    {
                        continue;
                    }
                    sState = getCellText(row.Cells["要保存吗"]);
                    if (sState.Equals("-3"))
                    {
                        continue;
                    }
                    // A "mod" row is updated and then skipped by the next check because its state
                    // is not empty; any other non-empty state is also left alone.
                    if (sState.Equals("mod") && !saveRow(row, "mod"))
                    {
                        throw new Exception("修改帐合计项错误");
                    }
                    if (!sState.Equals(""))
                    {
                        continue;
                    }
                    if (!saveRow(row, "add"))
                    {
                        throw new Exception("增加帐合计项错误");
                    }
                }
                //删除被移除的账
                if (deleted_帐.Count > 0)
                {
                    for (int i = 0; i < deleted_帐.Count; i++)
                    {
                        string sID = (string)deleted_帐[i];
                        // A failed delete only shows a message and does not abort the save, and
                        // the queue is cleared either way.
                        if (!biz_Zhang_In_Order.Delete(sID))
                        {
                            MessageBox.Show("删除账单错误");
                        }
                    }
                    deleted_帐.Clear();
                }
                //得到保存状态栏的下标
                int Index= dgv_Main.Columns["要保存吗"].Index;
                //清除回收项的保存状态
                foreach (DataGridViewRow row in lst_回收项)
                {
                    // Clearing the state to "" marks these rows for insert on a later pass.
                    row.Cells[Index].Value="";
                }
                return "";
            }
            catch (Exception err)
            {
                return err.Message;
            }
        }

        private bool saveRow(DataGridViewRow row, string editType)
        {
            o_Zhang_In_Order oZ = new o_Zhang_In_Order();
            bool result;
            oZ.订单帐ID = Frame.DataType.int_from_obj(getCellText(row.Cells["订单帐ID"]));
            oZ.订单票ID = Frame.DataType.int_from_obj(getCellText(row.Cells["订单票ID"]));
            oZ.商品ID = Frame.DataType.int_from_obj(getCellText(row.Cells["商品ID"]));
            oZ.数量 = Convert.ToDecimal(row.Cells["数量"].Value);
            oZ.进价 = Convert.ToDecimal(row.Cells["进价"].Value);
            oZ.帐备注 = getCellText(row.Cells["备注"]);
            result = false;

            if (editType.Equals("add"))
            {
                int newID = 0;
                result = biz_Zhang_In_Order.Add(oZ, ref newID);
                // The new ID is written into the cell before result is checked.
                row.Cells["订单帐ID"].Value = newID;
                if (!result)
                {
                    return false;
                }
            }
            if (editType.Equals("mod"))
            {
                result = new db_Zhang_In_Order().Update(oZ);
                if (!result)
                {
                    return false;
                }
            }
            // Only a successful save marks the row "-3", so a failed row keeps its state.
            row.Cells["要保存吗"].Value = "-3";
            return true;
        }

        private string getCellText(DataGridViewCell cell)
        {

            // A null cell or a null value both read as "", which save_all_zhang treats as a row
            // needing an insert.
            if (cell == null)
            {
                return "";
            }
            if (cell.Value == null)
            {
                return "";
            }
            return cell.Value.ToString();
        }
    }
}
