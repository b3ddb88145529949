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
            dgv_Main.Rows.Clear();

            //-读取表体
            if (inPiaoID < 1) return true;

            DataSet ds;
            ds = new db_Zhang_In().one_Query(inPiaoID.ToString());
            // A null result or no tables counts as a failed load; an ID below 1 returns earlier as
            // an empty receipt.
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
            // Rows.Add() on a grid that keeps a trailing new-row placeholder puts the added row
            // just before it, so the row just filled is at RowCount - 2; without that placeholder
            // this index would address the wrong row.
            DataGridViewRow dgvR = dgv_Main.Rows[dgv_Main.RowCount - 2];

            dgvR.Cells[fld_Zhang.ID_In].Value = DataRow[fld_Zhang.ID_In];
            dgvR.Cells[fld_Zhang.FromID_PiaoZhang].Value = DataRow[fld_Zhang.FromID_PiaoZhang];
            dgvR.Cells[fld_Zhang.BarCode].Value = DataRow[fld_Zhang.BarCode];
            dgvR.Cells[fld_Zhang.Spec].Value = DataRow[fld_Zhang.Spec];
            dgvR.Cells[fld_Zhang.Num].Value = DataRow[fld_Zhang.Num];
            dgvR.Cells[fld_Zhang.Unit_L1].Value = DataRow[fld_Zhang.Unit_L1];
            dgvR.Cells[fld_Zhang.GuiGe].Value = DataRow[fld_Zhang.GuiGe];
            dgvR.Cells[fld_Zhang.PiHao].Value = DataRow[fld_Zhang.PiHao];
            dgvR.Cells[fld_Zhang.ShengChanRiqi].Value = DataRow[fld_Zhang.ShengChanRiqi];
            dgvR.Cells[fld_Zhang.YouXiaoQi].Value = DataRow[fld_Zhang.YouXiaoQi];
            dgvR.Cells[fld_Zhang.撤扣率].Value = DataRow[fld_Zhang.撤扣率];
            dgvR.Cells[fld_Zhang.CatalogNum].Value = DataRow[fld_Zhang.CatalogNum];
            dgvR.Cells[fld_Zhang.Price_CB].Value = DataRow[fld_Zhang.Price_CB];
            dgvR.Cells[fld_Zhang.Price_YS].Value = DataRow[fld_Zhang.Price_YS];
            dgvR.Cells[fld_Zhang.XuHao].Value = DataRow[fld_Zhang.XuHao];
            dgvR.Cells[fld_Zhang.Price_PF].Value = DataRow[fld_Zhang.Price_PF];
            dgvR.Cells[fld_Zhang.Total_YS].Value = DataRow[fld_Zhang.Total_YS];
            dgvR.Cells[fld_Zhang.Total_PF].Value = DataRow[fld_Zhang.Total_PF];
            dgvR.Cells[fld_Zhang.Price_JXJ].Value = DataRow[fld_Zhang.Price_JinHuo];
            dgvR.Cells[fld_Zhang.FromID_Company].Value = DataRow[fld_Zhang.FromID_Company];
            dgvR.Cells[fld_Zhang.Total_JXJ].Value = DataRow[fld_Zhang.Total_JXJ];
            // Rows loaded from the database start as SAVED; a save turns them into UPDATE, while
            // rows typed in by the user have no state and are inserted.
            dgvR.Cells[fld_Zhang.RowState].Value = "SAVED";

            o_Goods o_goods = biz_Goods.SelAnRowUseBarCode(DataRow[fld_Zhang.BarCode].ToString());
            // A barcode with no matching goods item keeps the row's other values but leaves its
            // goods type cell empty.
            if (o_goods == null)
            {
                MessageBox.Show("退货商品未找到");
                return;
            }

            o_GoodsType o_goods_type = biz_GoodsType.SelAnRow("TypeCode='" + (o_goods.TypeCode ?? "").Replace("'", "''") + "'");
            if (o_goods_type == null) return;

            dgvR.Cells[fld_Zhang.ZiNeiJX].Value = o_goods_type.ZiNeiJX;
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
            My_System.Begin_Audit(MethodBase.GetCurrentMethod());
            try
            {
                o_Supplier os = biz_Supplier.one(oPiaoIn.FromID_Company.ToString());
                // A supplier that cannot be found forces office mode 0 before the header is
                // written.
                if (os == null) oPiaoIn.OfficeMode = 0;

                if (SaveState == "INSERT")
                {
                    oPiaoIn.PiaoHead = My_System.CalcPiaoHead(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    int PiaoID = 0;
                    if (!biz_Piao_In.Add(oPiaoIn, ref PiaoID))
                        throw new Exception("保存票据时出错!");

                    oPiaoIn.ID_In = PiaoID;
                    // This busy check follows Add, so the new receipt already exists when the
                    // check fails, and the error is returned as text.
                    if (!_myBusyState.Cam_BusyState(_oPiaoIn.ID_In))
                        throw new Exception("操作批号信息时:该批号正在操作");
                }
                
                //更改状态
                if(SaveState == "UPDATE" && !biz_Piao_In.ChangeBeiDanRenToOK(oPiaoIn))
                    throw new Exception("修改票据状态时出错！");

                int n = 1;
                foreach (DataGridViewRow row in this.dgv_Main.Rows)
                {
                    if (row.IsNewRow) continue;

                    row.Cells[fld_Zhang.FromID_PiaoZhang].Value = oPiaoIn.ID_In;
                    // Line numbers are reassigned from 1 in current grid order on every save, so
                    // gaps left by deleted rows close up.
                    row.Cells[fld_Zhang.XuHao].Value = n++;

                    if (oPiaoIn.PiaoType == "采购入库")
                        row.Cells[fld_Zhang.FromID_Company].Value = oPiaoIn.FromID_Company;

                    // A row whose state cell is null is still renumbered and linked to the receipt
                    // above, but its state is left alone; save_all_zhang reads it as an empty
                    // state and inserts it.
                    if (row.Cells[fld_Zhang.RowState].Value == null) continue;
                    // Every loaded row is rewritten on save, because its receipt ID, line number
                    // and supplier may have just changed.
                    if (row.Cells[fld_Zhang.RowState].Value.ToString() == "SAVED")
                        row.Cells[fld_Zhang.RowState].Value = "UPDATE";
                }

                // Lines are saved only after the header exists, since an inserted receipt gets its
                // ID from Add and every line needs that ID.
                string strSave = save_all_zhang();
                if (strSave != "") throw new Exception("保存表体时出错：" + strSave);

                // The header is saved once more after the lines, in a step that takes only the
                // receipt ID.
                string s = new db_Piao_In().save_one_by_sql(oPiaoIn.ID_In);
                if (s != "") throw new Exception(s);

                My_System.Message_Audit(MethodBase.GetCurrentMethod());

                return "";
            }
            catch (Exception ex)
            {
                My_System.Error_Audit(MethodBase.GetCurrentMethod(), ex);
                // Any failure is audited and returned as its message; an empty string means
                // success.
                return ex.Message;
            }
        }

        /// <summary>
        /// 保存票据表体
        /// </summary>
        /// <returns></returns>
        private string save_all_zhang() {
            try
            {
                foreach (DataGridViewRow dvr in this.dgv_Main.Rows)
                {
                    if (dvr.IsNewRow) continue;
                    string state = getCellText(dvr.Cells[fld_Zhang.RowState]);
                    // Unchanged rows are skipped; any state other than UPDATE or empty is skipped
                    // as well.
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

                if (deleted_帐.Count > 0)
                {
                    for (int i = 0; i < deleted_帐.Count; i++)
                    {
                        string s = (string)deleted_帐[i];
                        // A failed delete only shows a message and does not stop the save, and the
                        // list is cleared either way, so failed deletes are not retried.
                        if (!biz_Zhang_In.delete_one(s))
                        {
                            MessageBox.Show("删除帐时出错.");
                        }
                    }
                    deleted_帐.Clear();
                }

                // Columns are looked up by name once here, so a renamed column fails now rather
                // than inside the loop.
                int idx_RowState = dgv_Main.Columns[fld_Zhang.RowState].Index;
                int idx_ID_In = dgv_Main.Columns[fld_Zhang.ID_In].Index;
                int idx_FromID_PiaoZhang = dgv_Main.Columns[fld_Zhang.FromID_PiaoZhang].Index;
               
                // Recycled rows are reset to a fresh state with zero IDs, so a later save treats
                // them as new lines.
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
