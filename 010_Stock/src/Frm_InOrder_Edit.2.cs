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

            // An id below 1 means there is no stored invoice yet, so there is nothing to load and
            // this counts as success.
            if (inOrderPiaoID < 1)
            {
                return true;
            }
            ds_Zhang = DataQuery.Data_Check.get_Data_DataSet(new db_Zhang_In_Order(), inOrderPiaoID.ToString(), "");

            // A null or empty result is reported as a load failure rather than as an empty
            // invoice.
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
            dgv_Main.Rows.Add();
            // The grid keeps its blank new-entry row last, so the row just added sits second from
            // the end.
            DataGridViewRow row = dgv_Main.Rows[dgv_Main.RowCount - 2];
            row.Cells[列名_帐编码.Text].Value = DataRow[列名_帐编码.Text];
            row.Cells[列名_发票编号.Text].Value = DataRow[列名_发票编号.Text];
            row.Cells[列名_会计科目_id.Text].Value = DataRow[列名_会计科目_id.Text];
            row.Cells[列名_会计科目.Text].Value = DataRow[列名_会计科目.Text];
            row.Cells[列名_分类_id.Text].Value = DataRow[列名_分类_id.Text];
            row.Cells[列名_分类.Text].Value = DataRow[列名_分类.Text];
            row.Cells[列名_数量.Text].Value = DataRow[列名_数量.Text];
            row.Cells[列名_摘要_id.Text].Value = DataRow[列名_摘要_id.Text];
            row.Cells[列名_单价.Text].Value = DataRow[列名_单价.Text];
            row.Cells[列名_摘要.Text].Value = DataRow[列名_摘要.Text];
            row.Cells[列名_计量.Text].Value = DataRow[列名_计量.Text];
            row.Cells[列名_金额.Text].Value = DataRow[列名_金额.Text];
            row.Cells[列名_支付方式.Text].Value = DataRow[列名_支付方式.Text];
            row.Cells[列名_供应商.Text].Value = DataRow[列名_供应商.Text];
            row.Cells[列名_操作员.Text].Value = DataRow[操作人.Name];
            row.Cells[列名_操作时间.Text].Value = DataRow[列名_操作时间.Text];
            row.Cells[列名_金额_id.Text].Value = DataRow[列名_金额_id.Text];
            // "-3" marks a row as already stored, so save_all_zhang skips it until it is edited.
            row.Cells[列名_保存成功.Text].Value = "-3";
        }

        //保存发票和账单（采购订单的标准模式）
        //返回错误信息：如果成功，则为""
        public string Save_PiaoZhang_采购订单(o_Piao_In_Order oPiaoInOrder, string SaveState)
        {
            // Invoice and bill line writes share one action, so any throw below undoes both.
            My_System.BeginAction();
            try
            {
                //ADD
                if (SaveState.Equals("add"))
                {
                    oPiaoInOrder.制单人 = "|" + My_System.现时间;
                    int result = 0;
                    if (!biz_Piao_In_Order.Add(oPiaoInOrder, ref result))
                    {
                        throw new Exception("发票增加错误");
                    }
                    // The id returned by the add is needed before the busy state is set and before
                    // the rows are stamped below.
                    oPiaoInOrder.发票编号 = result;
                    //占用模式
                    if (!My_System.SetBusyState(My_System.BusyState_功能.采购订单, oPiaoInOrder.ToString()))
                    {
                        throw new Exception("Set state error");
                    }
                }
                //MOD
                if (SaveState.Equals("mod") && !biz_Piao_In_Order.Mod(oPiaoInOrder))
                {
                    throw new Exception("发票修改错误");
                }
                //给账单设置发票编号：
                foreach (DataGridViewRow row in dgv_Main.Rows)
                {
                    if (row.IsNewRow)
                    {
                        continue;
                    }
                    // Every real row gets the invoice number, including new invoices, whose number
                    // comes from the add above. Only rows marked for saving write it to the
                    // database.
                    row.Cells[列名_发票编号.Text].Value = oPiaoInOrder.ToString();
                }
                string errRet = save_all_zhang();
                if (!errRet.Equals(""))
                {
                    throw new Exception("进入库存时发生的错误：" + errRet);
                }

                My_System.EndAction();
                return "";
            }
            catch (Exception err)
            {
                My_System.AbortTransaction(err);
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
                    sState = getCellText(row.Cells[列名_保存成功.Text]);
                    // Row state drives the save: "-3" is skipped, "mod" is updated, "" is
                    // inserted, and any other value is left untouched.
                    if (sState.Equals("-3"))
                    {
                        continue;
                    }
                    if (sState.Equals("mod") && !saveRow(row, "mod"))
                    {
                        throw new Exception("修改帐合计项错误");
                    }
                    // A "mod" row that saved successfully also ends up here and continues, so it
                    // is never inserted a second time.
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
                    // A failed delete only shows a message and does not roll back the transaction,
                    // and the list is cleared either way.
                    for (int i = 0; i < deleted_帐.Count; i++)
                    {
                        string sID = (string)deleted_帐[i];
                        if (!biz_Zhang_In_Order.Delete(sID))
                        {
                            MessageBox.Show("删除账单错误");
                        }
                    }
                    deleted_帐.Clear();
                }
                //得到保存状态栏的下标
                int Index= dgv_Main.Columns[列名_保存成功.Text].DisplayIndex;
                //清除回收项的保存状态
                foreach (DataGridViewRow row in lst_回收项)
                {
                    // Recycled rows get an empty state, so they are inserted again as new bill
                    // lines on the next save.
                    row.Cells[Index].Value="";
                }
                return "";
            }
            catch (Exception err)
            {
                // Errors come back as text; Save_PiaoZhang_采购订单 turns a non-empty text into an
                // exception that aborts the whole transaction.
                return err.Message;
            }
        }

        private bool saveRow(DataGridViewRow row, string editType)
        {
            o_Zhang_In_Order oZ = new o_Zhang_In_Order();
            bool result;
            oZ.账单编号 = commonData.StrTypeConvert.Str2Int(getCellText(row.Cells[列名_帐编码.Text]));
            oZ.发票编号 = commonData.StrTypeConvert.Str2Int(getCellText(row.Cells[列名_发票编号.Text]));
            oZ.账单栏目编号 = commonData.StrTypeConvert.Str2Int(getCellText(row.Cells[列名_会计科目_id.Text]));
            oZ.账单数量 = Convert.ToDouble(row.Cells[列名_数量.Text].Value);
            oZ.账单单价 = Convert.ToDouble(row.Cells[列名_单价.Text].Value);

            if (row.Cells[列名_操作员.Text].Value != null)
            {
                oZ.操作人 = row.Cells[列名_操作员.Text].Value.ToString();
            }
            result = false;

            if (editType.Equals("add"))
            {
                int newID = 0;
                result = biz_Zhang_In_Order.Add(oZ, ref newID);
                // The new key is written back so a later "mod" save of this row targets the
                // inserted record.
                row.Cells[列名_帐编码.Text].Value = newID;
                if (!result)
                {
                    return false;
                }
            }
            if (editType.Equals("mod"))
            {
                result = biz_Zhang_In_Order.Mod(oZ);
                if (!result)
                {
                    return false;
                }
            }
            // Only rows that saved successfully are marked "-3"; a failure leaves the state as it
            // was, so the row is retried on the next save.
            row.Cells[列名_保存成功.Text].Value = "-3";
            return true;
        }

        private string getCellText(DataGridViewCell cell)
        {

            // Missing cells and empty values both read as "", which save_all_zhang treats as a row
            // to insert.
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
