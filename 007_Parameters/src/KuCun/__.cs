/*
 * Saves and deletes inventory stock-take (盘点) records: the stock-take head, its batches (盘点批) and
 * their detail rows. Each method opens a transaction through Frame.Database.base_db.dbFunction and
 * throws on the first failed write. On any exception it rolls back and returns the exception
 * message; on success it commits and returns an empty string. New_简易盘点批 can leave the transaction
 * to its caller. PanDian_SaveAndAuditing writes loss and overflow inbound tickets with their
 * lines, then hands each ticket to 采购入库.Auditing_报损报溢 inside the same transaction.
 */
using Frame;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Parameters.KuCun
{
    public static class 盘点
    {
        public static string DelCheckLibRecord(string oPanDianID)
        {
            Frame.Database.base_db.dbFunction.BeginTransaction();
            try
            {
                // The lookup runs inside the transaction, so a missing head is reported through
                // the same rollback-and-return path as a failed delete.
                o_PanDian oPanDian = (o_PanDian)biz_PanDian.Query_oByID(oPanDianID);
                if (oPanDian == null)
                    throw new Exception("该盘点不存在，请核对：" + oPanDianID);
                // Removes the rows that carry this 盘点ID first, then the batch rows, and the head
                // last, so the head is gone only after every dependent delete has reported
                // success.
                if (!biz_PanDianDetail.DeleteByCond("and " + o_PanDianPi.ProName_盘点ID + "=" + oPanDian.盘点ID))
                    throw new Exception("删除参与盘点产品表失败，请联系相关人员");
                if (!biz_PanDianPi.DeleteByCond("and " + o_PanDianPi.ProName_盘点ID + "=" + oPanDian.盘点ID))
                    throw new Exception("删除盘点批表失败，请核查：");
                if (!biz_PanDian.Delete(oPanDianID))
                    throw new Exception("删除盘点表失败，请核查：" + oPanDian.盘点ID);
                Frame.Database.base_db.dbFunction.Commit();

                return "";
            }
            catch (Exception ex)
            {
                Frame.Database.base_db.dbFunction.RollBack(ex);
                return ex.Message;
            }
        }
        public static string SavePanDian_Pi(o_PanDianPi oPanDianPi, List<o_PanDianDetail> osPanDianDetail, string SaveState,Frame.Frm_进度条 _frm_进度条 )
        {
            Frame.Database.base_db.dbFunction.BeginTransaction();
            try
            {
                // SaveState selects the head write: "增" adds the batch and "改" modifies it. Any
                // other value skips the head and only processes the detail rows.
                if (SaveState == "增")
                {
                    if (!biz_PanDianPi.Add(oPanDianPi))
                        throw new Exception("盘点批主表添加失败");
                }
                if (SaveState == "改")
                {
                    if (!biz_PanDianPi.Modify(oPanDianPi))
                        throw new Exception("盘点批表修改失败");
                }
                if (osPanDianDetail != null)
                {
                    // count is 1-based, so with 10 details the third row reports AddValue(10, 3)
                    // and the last reports AddValue(10, 10).
                    int count = 0;
                    foreach (o_PanDianDetail mPanDetail in osPanDianDetail)
                    {
                        count++;
                        if (_frm_进度条 != null)
                        {
                            _frm_进度条.AddValue(osPanDianDetail.Count, count);
                        }
                        // An ID below 1 marks a row not yet stored. It is stamped with the batch's
                        // current 盘点批ID before the insert so it attaches to this batch.
                        if (mPanDetail.盘点明细ID < 1)
                        {
                            mPanDetail.盘点批ID = oPanDianPi.盘点批ID;
                            if (!biz_PanDianDetail.Add(mPanDetail))
                                throw new Exception("盘点产品明细添加失败");
                        }
                        else
                        {
                            // A row flagged 是否清空 is not modified field by field. A direct UPDATE
                            // zeroes only 检查账存 and 检查数量 on the matching row whose 删除 is null or 0,
                            // and leaves its other fields unchanged.
                            if (mPanDetail.是否清空)
                            {
                                string sql = "Update " + mPanDetail.TableName +
                                             " Set 检查账存=0, 检查数量=0 Where isnull(删除) =0 And 盘点明细ID=" +
                                             mPanDetail.盘点明细ID;
                                if (!Frame.Database.base_db.dbFunction.ExecuteSQL(sql))
                                    throw new Exception("更新盘点明细表出现问题");
                            }
                            else if (!biz_PanDianDetail.Modify(mPanDetail))
                                throw new Exception("盘点产品明细修改失败");
                        }
                    }
                }
                Frame.Database.base_db.dbFunction.Commit();
                return "";
            }
            catch (Exception ex)
            {
                Frame.Database.base_db.dbFunction.RollBack(ex);
                return ex.Message;
            }
        }
        /// <summary>
        /// atribute:简易盘点形成盘点批记录
        /// </summary>
        /// <param name="oPanDianPi"></param>
        /// <param name="区分供应商"></param>
        /// <param name="区分批号"></param>
        /// <param name="is开启事务">是否开启事务 提供外部开启的判断值</param>
        /// <returns></returns>
        public static string New_简易盘点批(o_PanDianPi oPanDianPi, int 区分供应商, int 区分批号, bool is开启事务 = true)
        {
            // When is开启事务 is false, the caller owns the transaction. This method then neither
            // commits nor rolls back, and a non-empty return tells the caller to roll back itself.
            if (is开启事务)
                Frame.Database.base_db.dbFunction.BeginTransaction();
            try
            {
                // A batch without an ID is inserted, and the new key comes back through ref inId.
                // The key must be stored on the object before the SQL below, which embeds 盘点批ID.
                if (oPanDianPi.盘点批ID < 1)
                {
                    int inId = 0;
                    if (!biz_PanDianPi.Add(oPanDianPi, ref inId))
                        throw new Exception("盘点批主表添加失败");
                    oPanDianPi.盘点批ID = inId;
                }
                else if (!biz_PanDianPi.Modify(oPanDianPi))
                    throw new Exception("盘点批表修改失败");

                // The SQL template is filled by replacing bracketed tokens. For example, with
                // 区分供应商 = 1 and 区分批号 = 0, the supplier token gets the supplier field, [批号] gets
                // the default, and [区分批号] becomes empty.
                string sql = "[简易盘点批SQL]";
                sql = sql.Replace("[区分供应商]", 区分供应商 == 1 ? "[供应商字段]" : "");
                sql = sql.Replace("[批号]", 区分批号 == 1 ? "[批号字段]" : "[批号默认]");
                sql = sql.Replace("[区分批号]", 区分批号 == 1 ? "[批号字段]" : "");
                // 仓库ID and 盘点批ID are inserted as plain integer text, so both must already be set.
                // After an insert, 盘点批ID holds the key returned by Add.
                sql = sql.Replace("[仓库ID]", oPanDianPi.仓库ID.ToString());
                sql = sql.Replace("[盘点批ID]", oPanDianPi.盘点批ID.ToString());
                // A failed statement after a successful head write still throws, so when this
                // method owns the transaction the head insert or modify is rolled back too.
                if (!Frame.Database.base_db.dbFunction.ExecuteSQL(sql))
                    throw new Exception("盘点批添加成功，但手持信息修改未成功");
                if (is开启事务)
                    Frame.Database.base_db.dbFunction.Commit();
                return "";
            }
            catch (Exception ex)
            {
                if (is开启事务)
                    Frame.Database.base_db.dbFunction.RollBack(ex);
                return ex.Message;
            }
        }
        /// <summary>
        /// atribute:分批盘点形成盘点批记录
        /// </summary>
        /// <param name="oPanDianPi"></param>
        /// <param name="cond"></param>
        public static string New_分批盘点(o_PanDianPi oPanDianPi, string cond)
        {
            Frame.Database.base_db.dbFunction.BeginTransaction();
            try
            {
                // The add-or-modify step matches New_简易盘点批, so 盘点批ID is valid before it is placed
                // into the SQL.
                if (oPanDianPi.盘点批ID < 1)
                {
                    int inId = 0;
                    if (!biz_PanDianPi.Add(oPanDianPi, ref inId))
                        throw new Exception("盘点批主表添加失败");
                    oPanDianPi.盘点批ID = inId;
                }
                else if (!biz_PanDianPi.Modify(oPanDianPi))
                    throw new Exception("盘点批表修改失败");
                string sql = "[分批盘点SQL]";
                // Unlike New_简易盘点批, the supplier split comes from the global setting Is_启用库存区分供应商
                // rather than from a parameter.
                sql = sql.Replace("[区分供应商]", global_Set.Is_启用库存区分供应商 ? "[供应商字段]" : "");
                // cond is placed into the template verbatim, so it must already be SQL text that
                // fits the [条件] position.
                sql = sql.Replace("[条件]", cond);
                sql = sql.Replace("[盘点批ID]", oPanDianPi.盘点批ID.ToString());
                if (!Frame.Database.base_db.dbFunction.ExecuteSQL(sql))
                    throw new Exception("盘点批添加成功，但手持信息修改未成功");
                Frame.Database.base_db.dbFunction.Commit();
                return "";
            }
            catch (Exception ex)
            {
                Frame.Database.base_db.dbFunction.RollBack(ex);
                return ex.Message;

            }
        }
        public static string SavePanDian_简易盘点(o_PanDianPi oPanDianPi, List<o_PanDianDetail> osPanDianDetail)
        {
            Frame.Database.base_db.dbFunction.BeginTransaction();
            try
            {
                // Only detail rows are written here; the batch head is neither added nor modified.
                if (osPanDianDetail != null)
                {
                    foreach (o_PanDianDetail mPanDetail in osPanDianDetail)
                    {
                        if (mPanDetail.盘点明细ID < 1)
                        {
                            mPanDetail.盘点批ID = oPanDianPi.盘点批ID;
                            // A failed add or modify shows a message box and does not throw. The
                            // loop continues, the transaction commits, and the method returns an
                            // empty string.
                            if (!biz_PanDianDetail.Add(mPanDetail))
                                MessageBox.Show("盘点产品明细添加失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            if (!biz_PanDianDetail.Modify(mPanDetail))
                                MessageBox.Show("盘点产品明细修改失败", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                Frame.Database.base_db.dbFunction.Commit();
                return "";
            }
            catch (Exception ex)
            {
                Frame.Database.base_db.dbFunction.RollBack(ex);
                return ex.Message;
            }
        }
        public static string DelCheckLibPi(o_PanDianPi oPanDianPi)
        {
            Frame.Database.base_db.dbFunction.BeginTransaction();
            try
            {
                // The null check sits inside the try, so a null batch also goes through RollBack
                // and comes back as the returned message.
                if (oPanDianPi == null)
                    throw new Exception("该盘点批不存在，请核对！ ");
                // Detail rows are deleted by 盘点批ID before the batch row. If that delete reports
                // failure, the batch is left in place and the else branch throws.
                if (biz_PanDianDetail.DeleteByCond("and " + o_PanDianDetail.ProName_盘点批ID + "=" + oPanDianPi.盘点批ID))
                {
                    int iPanDian = oPanDianPi.盘点批ID;
                    // The batch key is passed to Delete as text. The error message reports the
                    // parent 盘点ID, not the batch ID.
                    if (!biz_PanDianPi.Delete(iPanDian.ToString()))
                        throw new Exception("in" + oPanDianPi.盘点ID + "中删除失败，请相关人员检查");
                }
                else
                {
                    throw new Exception("删除参与盘点产品表失败，请联系相关人员");
                }
                Frame.Database.base_db.dbFunction.Commit();
                return "";
            }
            catch (Exception ex)
            {
                Frame.Database.base_db.dbFunction.RollBack(ex);
                return ex.Message;
            }
        }
        ///<summary>
        ///报残/报溢
        ///盘点审核调用此函数
        ///</summary>
        public static string PanDian_SaveAndAuditing(o_Piao_In oPiaoInPA, List<o_Zhang_In> lst_ZhangInP, o_Piao_In oPiaoInN, List<o_Zhang_In> lst_ZhangInN, Frame.Frm_进度条 _frm_进度条)
        {
            // The P ticket is the object returned by DeepCopy, and 入库票ID is written to that
            // object, not to oPiaoInPA.
            o_Piao_In oPiaoInP = Frame.CommonX.DeepCopy<o_Piao_In>(oPiaoInPA);
            int temp_count = 0;
            // total is computed before BeginTransaction, so a null list throws here and reaches
            // the caller instead of being returned as a message.
            int total = lst_ZhangInP.Count + lst_ZhangInN.Count;
            Frame.Database.base_db.dbFunction.BeginTransaction();
            try
            {
                #region 报损账
                // An empty list skips its ticket entirely, so no header is written without lines.
                // The P block is labelled 报损 and the N block 报溢.
                if (lst_ZhangInP.Count > 0)
                {
                    int id = 0;
                    if (!biz_Piao_In.Add(oPiaoInP, ref id))
                        throw new Exception("报损报溢添加" + oPiaoInP.入库方式 + "账失败！");
                    // The new 入库票ID must be set before the loop, because each line copies it to
                    // link to this ticket.
                    oPiaoInP.入库票ID = id;

                    foreach (var oZhangIn in lst_ZhangInP)
                    {
                        // temp_count is shared by both loops. With 3 P lines and 2 N lines, total
                        // is 5 and the N loop reports 4 and 5.
                        temp_count++;
                        if (_frm_进度条 != null)
                        {
                            _frm_进度条.AddValue(total, temp_count);
                        }
                        oZhangIn.入库票ID = oPiaoInP.入库票ID;
                        if (!biz_Zhang_In.Add(oZhangIn))
                            throw new Exception("报损报溢添加" + oPiaoInP.入库方式 + "账条目失败！");
                    }
                    string strJs = "";//-报损报溢
                    // The posting call runs inside this transaction, and a non-empty result
                    // throws. A posting failure therefore also rolls back the ticket and lines
                    // written above.
                    strJs = Parameters.CaiGou.采购入库.Auditing_报损报溢(oPiaoInP, _frm_进度条);
                    if (strJs != "")
                        throw new Exception("报损报溢,相应账生成失败：" + strJs);
                }
                #endregion
                #region 报溢账
                if (lst_ZhangInN.Count > 0)
                {
                    int id = 0;
                    // Only the N ticket gets a new 票号 here, from Biz_Common.SelectMaxNum for
                    // s_piao_in and the current date. The P ticket keeps the 票号 already on its
                    // copy.
                    oPiaoInN.票号 = Biz_Common.SelectMaxNum("s_piao_in", Biz_Common.CurrentDate());
                    if (!biz_Piao_In.Add(oPiaoInN, ref id))
                        throw new Exception("报损报溢添加" + oPiaoInN.入库方式 + "账失败！");
                    oPiaoInN.入库票ID = id;

                    foreach (var oZhangIn in lst_ZhangInN)
                    {
                        temp_count++;
                        if (_frm_进度条 != null)
                        {
                            _frm_进度条.AddValue(total, temp_count);
                        }
                        // Each N line is linked to the N ticket's new 入库票ID, so it stays separate
                        // from the P ticket written above.
                        oZhangIn.入库票ID = oPiaoInN.入库票ID;
                        if (!biz_Zhang_In.Add(oZhangIn))
                            throw new Exception("报损报溢添加" + oPiaoInN.入库方式 + "账条目失败！");
                    }
                    string strJs = "";//-报损报溢
                    // The N ticket is posted the same way as the P ticket, and a non-empty result
                    // rolls back both tickets.
                    strJs = Parameters.CaiGou.采购入库.Auditing_报损报溢(oPiaoInN, _frm_进度条);
                    if (strJs != "")
                        throw new Exception("报损报溢,相应账生成失败：" + strJs);
                }
                #endregion
                // The commit runs only after both blocks succeed, so the loss and overflow entries
                // are stored together or not at all.
                Frame.Database.base_db.dbFunction.Commit();
                return "";
            }
            catch (Exception ex)
            {
                Frame.Database.base_db.dbFunction.RollBack(ex);
                return ex.Message;
            }
        }
    }
}
