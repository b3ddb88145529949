/*
 * Deletes a purchase order, creates a purchase receipt with its lines, and checks purchase and
 * sales orders for repeated products. The two write methods start a transaction on
 * Frame.Database.base_db.dbFunction and commit only after every step succeeds. Any exception rolls
 * back and returns its message, and an empty string means success. ParseID turns string IDs into
 * the integers placed in query conditions.
 */
using System;
using System.Data;
namespace Parameters.CaiGou
{
    public static class 采购订单
    {
        public static string Delete_采购订单(string oPiaoInOrderID)
        {
            os_Piao_In _iD = null;
            Frame.Database.base_db.dbFunction.BeginTransaction();
            try
            {
                o_Piao_In_Order _OrderPiao = (o_Piao_In_Order)biz_Piao_In_Order.Query_oByID(oPiaoInOrderID);
                if (_OrderPiao == null) { throw new Exception("秤台运行存在问题！订单票(" + oPiaoInOrderID + ")可以找不到！"); }
                // A finished receipt status blocks deletion outright; an empty status skips the
                // reference check entirely.
                switch (_OrderPiao.状态)
                {
                    case "入库完成票":
                        throw new Exception("订单票(" + _OrderPiao.票号 + ")已经入库了，该票删除后，可能会导致财务等数据不一致！");
                    case "": break;
                    default:
                        // Any other status deletes only if no receipt ticket row points at this
                        // order ID.
                        _iD = (os_Piao_In)biz_Piao_In.Query_osByCond("订单票ID=" + _OrderPiao.订单票ID);
                        if (_iD != null && _iD.objs.Length > 0) { throw new Exception("订单票ID为("+oPiaoInOrderID+")的数据，已经参与过别的表的运算，不可以删除！"); }
                        break;
                }
               
                // Detail rows go first and the order header second, so a failure in either leaves
                // nothing committed.
                if (new db_Zhang_In_Order().DeleteByCond("订单票ID=" + ParseID(oPiaoInOrderID))) 
                { 
                    if (biz_Piao_In_Order.Delete(oPiaoInOrderID)) Frame.Database.base_db.dbFunction.Commit();
                    else throw new Exception("订单票(" + _OrderPiao.票号 + ")删除失败！"); return "";
                }
                else { throw new Exception("订单票(" + _OrderPiao.票号 + ")明细删除失败！"); }
               
            }
            catch (Exception ex)
            {
                Frame.Database.base_db.dbFunction.RollBack(ex);
                return ex.Message;
            }
        }
        public static string New_采购入库单(o_Piao_In oPiaoInN, o_Zhang_In[] oZhangInArray)
        {
            Frame.Database.base_db.dbFunction.BeginTransaction();
            try
            {
                int _PiaoID = 0;
                
                // Add reports the new ticket's ID through the ref argument, and the lines below
                // stamp it on each item.
                if (biz_Piao_In.Add(oPiaoInN, ref _PiaoID)) 
                {
                    oPiaoInN.入库票ID = _PiaoID;
                    // The ticket must be marked busy before any line is written; if that fails,
                    // the header insert is rolled back too.
                    if (Parameters.My_System.忙状态控制.SetBusy_票(My_System.BusyState_功能.采购入库, _PiaoID))
                    {
                        // Lines are numbered in array order from 1, so three items get 1, 2 and 3.
                        // An empty array commits the header alone.
                        int _Seq = 1;
                        foreach (o_Zhang_In _o in oZhangInArray)
                        {
                            _o.入库票ID = _PiaoID;
                            _o.序号 = _Seq++;
                            if (!biz_Zhang_In.Add(_o)) throw new Exception("出库单添加失败！");
                        }
                    }
                    else throw new Exception("票号已经打印，请联系秤台研发人员！");
                }
                else throw new Exception("采购入库单生成失败！");
                Frame.Database.base_db.dbFunction.Commit();
                return "";
                
            }
            catch (Exception ex)
            {
                
                Frame.Database.base_db.dbFunction.RollBack(ex);
                return ex.Message;
            }
        }
        public static DataTable Check_采购订单单品唯一性(string str_订单票ID)
        {
            DataTable _Table = new DataTable();
            _Table.Columns.Add("票号", typeof(System.String));
            _Table.Columns.Add("商品名称", typeof(System.String));
            // Duplicates are looked up only when the order has at least one detail line. Otherwise
            // the table gets a single row whose 票号 is empty and whose 商品名称 holds the "no products"
            // message.
            os_Zhang_In_Order _osZhangIn = (os_Zhang_In_Order)biz_Zhang_In_Order.Query_osByCond("订单票ID=" + ParseID(str_订单票ID));
            if (_osZhangIn != null && _osZhangIn.objs.Length >= 1)
            { 
                DataSet _dsDbTemp = new db_Zhang_In_Order().Select_重复商品(Frame.DataType.int_from_obj(str_订单票ID));
                if (_dsDbTemp != null)
                {
                    foreach (DataRow _row in _dsDbTemp.Tables[0].Rows)
                    {
                        DataRow _rowTemp = _Table.NewRow();
                        _rowTemp["票号"] = _row["票号"].ToString() + _row["商品名称"];
                        _rowTemp["商品名称"] = "入库单";
                        _Table.Rows.Add(_rowTemp);
                    }

                }
            }
            else
            {
                DataRow _rowTemp = _Table.NewRow();
                _rowTemp["票号"] = "";
                _rowTemp["商品名称"] = "订单中没有商品！";
                _Table.Rows.Add(_rowTemp);
            }
            return _Table;
        }
        public static string Check_销售订单单品唯一性(string str_订单票ID)
        {
            os_Zhang_Out_Order _o = (os_Zhang_Out_Order)biz_Zhang_Out_Order.Query_osByCond("订单票ID=" + ParseID(str_订单票ID));
            if (_o != null && _o.objs.Length >= 1)
            {
                // Each pair is compared once, and the first repeat is returned. For 商品ID values 5,
                // 7, 5, the pair i=0, j=2 matches and the message names 5.
                for (int i = 0; i < _o.objs.Length; i++)
                {
                    for (int j = i + 1; j < _o.objs.Length; j++)
                    {
                        if (_o.objs[i].商品ID == _o.objs[j].商品ID) { return "订单中存在相同的商品！请对编号(" + _o.objs[j].商品ID + ")对应的商品进行修改！"; }
                    }
                }
                return "";
            }
            return "订单中没有商品！";
        }
        /// <summary>
        /// A failed parse leaves 0, so "abc" becomes 0 and "12" becomes 12. A non-numeric ID
        /// therefore queries 订单票ID=0.
        /// </summary>
        private static int ParseID(string strID)
        {
            int _id;
            int.TryParse(strID, out _id);
            return _id;
        }
    }
}
