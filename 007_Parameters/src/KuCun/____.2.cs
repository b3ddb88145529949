/*
 * Moves stock between warehouses for a transfer slip in two stages. An outbound call takes stock
 * out of the source warehouse and sets the slip to "查询", and an inbound call adds it to the
 * destination warehouse and sets it to "审核". AuditingPiaoTo handles each detail line inside one
 * transaction. For each line it calls ZhangTo_增减库存, which builds a stock record with getNowLib,
 * saves it and, under average/FIFO costing, refreshes the cost. It then saves the line's serial
 * numbers. Any non-empty message is thrown, which rolls the whole transaction back.
 * DelToLib_PiaoZhang deletes an unaudited slip and its lines. The public methods return "" on
 * success and an error message otherwise.
 */
using System;
using Frame.Database;
using Frame;
using Parameters.ShangPin;

namespace Parameters.KuCun
{
	public class 调库管理
	{
		private const string s调出方式 = "调出";
		private const string s调入方式 = "调入";

		/// <summary>
		/// s调库方式 is matched with Contains. A value holding both words subtracts and adds in one
		/// call and ends as "审核". A value holding neither still runs the serial-number save, then
		/// throws at the status check and rolls back.
		/// </summary>
		public static string AuditingPiaoTo(string s调库票ID,string s调库方式)
		{
			o_Piao_To o调库 = (o_Piao_To)biz_Piao_To.Query_oByID(s调库票ID);

			if (o调库 == null)
			{
				return "调库票不存在！";
			}
			if ("审核".Equals(o调库.票状态))
			{
				return "票据已经审核不能再次做调库处理！";
			}
			// Only an exact "调出" is refused once the slip is in "查询", so the outbound stage cannot
			// run twice; inbound is still allowed from that state.
			if ("查询".Equals(o调库.票状态) && s调库方式 == s调出方式)
			{
				return "票据查询中不能做调库处理！";
			}

            os_Zhang_To os帐 = biz_Zhang_To.Query_osByCond("票ID=" + o调库.调库票ID.ToString());
            if (os帐 == null || os帐.objs == null)
            {
                return "调库明细单中没有数据！";
            }

            o_Zhang_To[] obj帐s = os帐.objs;
			if (obj帐s.Length < 1)
			{
				return "调库明细单中没有数据！";
			}
            base_db.dbFunction.BeginTransaction();

			try
			{
            decimal deci_调库金额 = 0;
            #region 生成帐
					foreach (o_Zhang_To o帐 in obj帐s)
					{
						string s;
						if (s调库方式.Contains(s调出方式))
						{
							if (global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString())
							{
								o帐.进价 = CommFun.To_四舍五入(成本核算.Get_平均成本价(o帐.商品ID.ToString()), 4);
								o帐.金额 = CommFun.To_四舍五入(o帐.进价 * o帐.数量, 2);
								if (!biz_Zhang_To.Modify(o帐, "ID"))
								{
									throw new Exception("修改调库帐金额失败！");
								}
								deci_调库金额 += o帐.金额;
							}

							// Passes true so the quantity is negated, and forbids new stock rows,
							// so the source warehouse must already hold a matching record.
							s = ZhangTo_增减库存(o帐, o调库.从仓库ID, 库存管理.Enum是否允许新增库存.禁止新增库存, true, DateTime.MinValue);
							if (s.Trim() != "")
							{
								throw new Exception(s);
							}
						}

						if (s调库方式.Contains(s调入方式))
						{
							DateTime dt = DateTime.MinValue;
							// Builds a negated record for the source warehouse as the lookup key
							// and copies its expiry date to the destination. MinValue means no
							// expiry was carried over.
							o_NowLib oNow = 库存管理.Select_NowLib(getNowLib(o帐, o调库.从仓库ID, true));
							if (oNow != null && oNow.有效期 != DateTime.MinValue)
							{
								dt = oNow.有效期;
							}

							s = ZhangTo_增减库存(o帐, o调库.到仓库ID, 库存管理.Enum是否允许新增库存.允许新增库存, false, dt);
							if (s.Trim() != "")
							{
								throw new Exception(s);
							}
						}

						s = 序列号.Save_ZhangTo_序列号(o帐, o调库.到仓库ID, s调库方式);
						if (s.Trim() != "")
						{
							throw new Exception(s);
						}
					}
            #endregion

            string s票状态 = "";
            if (s调库方式.Contains(s调出方式))
            {
                s票状态 = "查询";
            }
            if (s调库方式.Contains(s调入方式))
            {
                s票状态 = "审核";
            }
            if (s票状态 == "")
            {
                throw new Exception("调库方式不正确！");
            }
            o调库.票状态 = s票状态;

            if (global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString() && s调库方式 == s调出方式)
            {
                o调库.调库金额 = deci_调库金额;
            }

            if (!biz_Piao_To.Modify(o调库, "调库票ID"))
            {
                throw new Exception("修改调库数量金额失败！");
            }

			    db_Piao_To _db_Piao_To = new db_Piao_To();

            // Runs after all writes, so a mismatch between the slip and its lines still aborts and
            // rolls back.
            string s_check=_db_Piao_To.Check_票帐数据一致性(o调库.调库票ID);

            if (s_check != "")
            {
                throw new Exception(s_check);
            }

            base_db.dbFunction.Commit();

					return "";

				}
				catch (Exception ex)
				{
					base_db.dbFunction.RollBack(ex); 
					return ex.Message;
				}

		}

        public static o_NowLib getNowLib(o_Zhang_To oZhangTo, int Int_仓库ID,bool bl_数量成本取反)
        {
            o_NowLib oNewLib = new o_NowLib();
            oNewLib.仓库ID = Int_仓库ID;
            oNewLib.商品ID = oZhangTo.商品ID;

            oNewLib.进价 = oZhangTo.进价;
            oNewLib.批号 = oZhangTo.批号;
            // Negation turns an outbound 数量 of 5 into -5, and 副数量 is negated the same way.
            oNewLib.数量 = oZhangTo.数量 * (bl_数量成本取反 ? -1 : 1);
            oNewLib.副数量 = oZhangTo.副数量 * (bl_数量成本取反 ? -1 : 1);
            oNewLib.供应商ID = oZhangTo.帐供应商ID;

        return oNewLib;
        }

        private static string ZhangTo_增减库存(object oZhangTo, int Int_仓库ID, 库存管理.Enum是否允许新增库存 Enum_是否允许新增库存,bool bl_数量成本取反, DateTime dt有效期)
        {            
        o_NowLib oNowLib = getNowLib((o_Zhang_To)oZhangTo, Int_仓库ID, bl_数量成本取反);
        if (dt有效期 != DateTime.MinValue)
        {
            oNowLib.有效期 = dt有效期;
        }

            // Only the inbound path, which may create stock rows, stamps the entry date.
            if (Enum_是否允许新增库存 == 库存管理.Enum是否允许新增库存.允许新增库存)
        {
            oNowLib.入库日期 = Biz_Common.CurrentDate();
        }

        string sResult = 库存管理.SaveNowLib(oNowLib, Enum_是否允许新增库存, false);
         if (sResult.Trim() != "")
			{
				return sResult;
			}

        if (global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString())
        {
            // The cost refresh gets the line amount with the same sign as the quantity, negative
            // for outbound.
            sResult = 成本核算.ComputeAndRefresh_成本核算(((o_Zhang_To)oZhangTo).商品ID.ToString(), ((o_Zhang_To)oZhangTo).金额 * (bl_数量成本取反 ? -1 : 1));
            if (sResult.Trim() != "")
            {
                return sResult;
            }
        }
			
				return "";
        }

		/// <summary>
		/// 调库删票删帐
		/// </summary>
		/// <param name="oPiaoToID">调库票ID</param>
		/// <returns></returns>
		public static string DelToLib_PiaoZhang(string oPiaoToID)
		{
			DBConnect db连接 = base_db.dbFunction;
                db连接.BeginTransaction();
			try
			{
				// The lookup runs inside the transaction so these failures also reach RollBack.
				// The detail lines are deleted before the slip header.
				o_Piao_To o调库票 = (o_Piao_To)biz_Piao_To.Query_oByID(oPiaoToID);
				if (o调库票 != null)
				{
					if ("审核".Equals(o调库票.票状态))
					{
					throw new Exception("调库票：" + o调库票.票号.ToString() + "已审核不能做删票删帐处理！");
					}
				}
				else
				{
				throw new Exception("调库票：" + oPiaoToID + "已经不存在！");
				}
				if (!biz_Zhang_To.DeleteByPiao(oPiaoToID))
				{
				throw new Exception("调库票：" + o调库票.票号.ToString() + "已经不存在或删票帐失败！");
				}

				if (!biz_Piao_To.Delete(oPiaoToID))
				{
				throw new Exception("调库票：" + o调库票.票号.ToString() + " 在调库票主表中不存在或删票帐失败！");
				}

                db连接.Commit();
				return "";

			}
			catch (Exception ex)
			{
			base_db.dbFunction.RollBack(ex);
				return ex.Message;
			}
		}

	}
}
