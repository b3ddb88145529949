/*
 * Loads the detail rows of an inbound stock document into dgv_Main and saves the header and its
 * detail rows in one database transaction. Each grid row carries its save state in the 要保存吗 cell:
 * "SAVED" for rows loaded from the database, "UPDATE" for rows to rewrite, and empty for new rows.
 * Save_PiaoZhang_采购入库 writes the header, stamps every row with the header ID, sequence and
 * supplier, and then calls save_all_zhang to write the rows. The header totals are written last,
 * then the transaction commits. Any exception rolls back and returns its message, while an empty
 * string means success.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Parameters;
using DevComponents.DotNetBar;
using Common;
using Frame;
using RightManage;

namespace Stock
{
    public partial class Frm_InLib_Edit : FrmBaseSizeFrame
    {
        /// <summary>
        /// 载入表体
        /// </summary>
        /// <param name="inPiaoID"></param>
        /// <returns></returns>
        private bool Read_Zhang_To_Dgv(int inPiaoID)
        {
            // The grid is cleared first, so an ID below 1 (a new document) returns true with an
            // empty grid.
            dgv_Main.Rows.Clear();

            //-读取表体
            if (inPiaoID < 1) return true;

            DataSet ds;
            ds = new db_Zhang_In().SelectZhangInfoByPiaoID(inPiaoID.ToString());
            // A missing result returns false and leaves the grid empty.
            if (ds == null || ds.Tables.Count < 1) return false;

            for (int n = 0; n < ds.Tables[0].Rows.Count; n++)
            {
                DataRow row = ds.Tables[0].Rows[n];
                Add_NewRow(row);
            }
                       
            return true;
        }

        private void Add_NewRow(DataRow DataRow)
        {
            dgv_Main.Rows.Add();
            // Rows.Add inserts above the new-row placeholder, so the added row is second to last;
            // for example, after adding, RowCount 3 gives index 1.
            DataGridViewRow dgvR = dgv_Main.Rows[dgv_Main.RowCount - 2];

            dgvR.Cells["入库帐ID"].Value = DataRow["入库帐ID"];
            dgvR.Cells["入库票ID"].Value = DataRow["入库票ID"];
            dgvR.Cells["商品ID"].Value = DataRow["商品ID"];
            dgvR.Cells["数量"].Value = DataRow["数量"];
            dgvR.Cells["副数量"].Value = DataRow["副数量"];
            dgvR.Cells["批号"].Value = DataRow["批号"];
            dgvR.Cells["序列号"].Value = DataRow["序列号"];
            dgvR.Cells["有效期"].Value = DataRow["有效期"];
            dgvR.Cells["序号"].Value = DataRow["序号"];
            dgvR.Cells["进价"].Value = DataRow["进价"];
            dgvR.Cells["帐供应商ID"].Value = DataRow["帐供应商ID"];
            dgvR.Cells["金额"].Value = DataRow["金额"];
            // The 备注 cell takes the 帐备注 column of the data row.
            dgvR.Cells["备注"].Value = DataRow["帐备注"];
            // Loaded rows are marked "SAVED" so a later save treats them as existing records.
            dgvR.Cells["要保存吗"].Value = "SAVED";

            o_Goods o_goods = biz_Goods.Query_oByID(DataRow["商品ID"].ToString());
            // If the goods record is missing, the row keeps the copied values, but its goods
            // columns are left unset.
            if (o_goods == null)
            {
                MessageBox.Show("退货商品未找到");
                return;
            }
            Set_商品列(dgvR, o_goods);
        }

        #region 保存处理
        /// <summary>
        /// 保存采购入库单
        /// </summary>
        /// <param name="oPiaoIn"></param>
        /// <param name="SaveState"></param>
        /// <returns></returns>
        public string Save_PiaoZhang_采购入库(o_Piao_In oPiaoIn, string SaveState)
        {
            // The transaction opens before any write; every path below either commits or rolls
            // back.
            Frame.Database.base_db.dbFunction.BeginTransaction();
            try
            {
                // Supplier lookup uses the header's supplier ID as a string.
                o_Supplier os = biz_Supplier.Query_oByID(oPiaoIn.供应商ID.ToString());
                // A supplier that cannot be found is cleared before the header is
                // written.
                if (os == null) oPiaoIn.供应商ID = 0;

                // On insert, the header is timestamped and added, its new ID is copied back, and
                // the busy state is set on that ID; any failure throws into the rollback.
                if (SaveState == "INSERT")
                {
                    oPiaoIn.时间 = DateTime.Now;
                    int PiaoID = 0;
                    if (!biz_Piao_In.Add(oPiaoIn, ref PiaoID))
                        throw new Exception("保存票据时出错!");

                    oPiaoIn.入库票ID = PiaoID;
                    if (!Parameters.biz_BusyState.SetBusy_票(_myBusyState, oPiaoIn.入库票ID))
                        throw new Exception("操作批号信息时:该批号正在操作");
                }
                
                //更改状态
                if(SaveState == "UPDATE" && !biz_Piao_In.Modify(oPiaoIn, "供应商ID,仓库ID,入库方式,日期,票号,时间,操作员,采购员,品种数,入库金额,票状态,备注,单据号,订单票ID"))
                    throw new Exception("修改票据状态时出错！");

                // The sequence starts at 1 and counts every non-placeholder row in grid order,
                // including rows whose state cell is null.
                int n = 1;
                foreach (DataGridViewRow row in this.dgv_Main.Rows)
                {
                    if (row.IsNewRow) continue;

                    row.Cells["入库票ID"].Value = oPiaoIn.入库票ID;
                    row.Cells["序号"].Value = n++;

                    // Only for 采购入库 does each row take the header supplier, which may be 0 if the
                    // lookup above failed.
                    if (oPiaoIn.入库方式 == "采购入库")
                        row.Cells["帐供应商ID"].Value = oPiaoIn.供应商ID;

                    // Rows with a null state still get the ID and sequence but are not re-marked.
                    if (row.Cells["要保存吗"].Value == null) continue;
                    // Loaded rows become "UPDATE" so save_all_zhang rewrites them with the new ID
                    // and sequence.
                    if (row.Cells["要保存吗"].Value.ToString() == "SAVED")
                        row.Cells["要保存吗"].Value = "UPDATE";
                }

                string strSave = save_all_zhang();
                if (strSave != "") throw new Exception("保存表体时出错：" + strSave);

                // Only 品种数 and 入库金额 are written here, after the detail rows are saved.
                if (!biz_Piao_In.Modify(oPiaoIn, "品种数,入库金额")) throw new Exception("保存票据合计时出错!");

                Frame.Database.base_db.dbFunction.Commit();

                return "";
            }
            catch (Exception ex)
            {
                // The exception is passed to RollBack, and its message is returned to the caller.
                Frame.Database.base_db.dbFunction.RollBack(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// 保存票据表体
        /// </summary>
        /// <returns></returns>
        private string save_all_zhang() {
            // Returns "" on success or the error text; it opens no transaction of its own and runs
            // inside the caller's.
            try
            {
                foreach (DataGridViewRow dvr in this.dgv_Main.Rows)
                {
                    if (dvr.IsNewRow) continue;
                    string state = getCellText(dvr.Cells["要保存吗"]);
                    if (state == "SAVED") continue;

                    if (state == "UPDATE")
                    {
                        string strUpdate = saveRow(dvr, "UPDATE");
                        if (strUpdate != "") throw new Exception("修改帐时出错:" + strUpdate);
                    }
                    else if (state == "")
                    {
                        string strInsert = saveRow(dvr, "INSERT");
                        if (strInsert != "") throw new Exception("新增帐时出错:" + strInsert);
                    }
                }

                // A failed delete only shows a message and does not abort; the list is cleared
                // afterwards either way.
                if (deleted_帐.Count > 0)
                {
                    for (int i = 0; i < deleted_帐.Count; i++)
                    {
                        string s = (string)deleted_帐[i];
                        if (!biz_Zhang_In.Delete(s))
                        {
                            MessageBox.Show("删除帐时出错.");
                        }
                    }
                    deleted_帐.Clear();
                }

                int idx_RowState = dgv_Main.Columns["要保存吗"].Index;
                int idx_ID_In = dgv_Main.Columns["入库帐ID"].Index;
                int idx_FromID_PiaoZhang = dgv_Main.Columns["入库票ID"].Index;
               
                // Rows in lst_回收项 get an empty state and zero IDs, so if saved again they take the
                // INSERT branch.
                foreach (DataGridViewRow row in this.lst_回收项)
                {
                    row.Cells[idx_RowState].Value = "";
                    row.Cells[idx_ID_In].Value = 0;
                    row.Cells[idx_FromID_PiaoZhang].Value = 0;
                }

                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }


        #endregion
    }
}
