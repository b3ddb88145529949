/*
 * Audits, un-audits, deletes and creates inbound tickets (o_Piao_In) and their ledger rows in the
 * database. Each public entry point follows one pattern: open a transaction through
 * base_db.dbFunction, do its work, then commit. On any exception it rolls back and returns the
 * exception message, so an empty string or an empty strMsg means success. Auditing a purchase
 * ticket resolves new goods, applies each formal ledger row to stock, cost and serial status
 * through ZhangIn_增减库存, records the payment and checks ticket/ledger consistency. Un-auditing
 * applies the same rows with negated sign and voids the payment record. The private helpers and
 * Auditing_报损报溢 open no transaction of their own and run inside the caller's.
 */
using System;
using System.Runtime.CompilerServices;
using Frame;
using Frame.Database;

using Parameters.ShangPin;


namespace Parameters.CaiGou
{
    /// <summary>
    /// Has no fields. Shared state lives only in the database and in the transaction begun through
    /// base_db.dbFunction, which no method receives as a parameter.
    /// </summary>
    public static class 采购入库
    {
        /// <summary>
        /// 整单退货审核
        /// </summary>
        /// <param name="str票ID">票ID</param>
        /// <param name="Struct_付款">付款参数</param>
        /// <param name="enum_库存初始化方式">库存初始化方式</param>
        /// <returns>返回结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static stru_付款返回 Auditing_采购入库_采购退货(string str票ID, stru_付款参数集 Struct_付款, Enum_库存初始化方式 enum_库存初始化方式)
        {
            // Starts with an empty result. On failure, strMsg is overwritten with the exception
            // message, but any Int_付款记录ID already set by Save_供应商_对采购票收款 stays in the struct.
            stru_付款返回 temp_struct_付款返回 = new stru_付款返回();

            // Declared outside the try block so the catch can close the progress window if a
            // failure occurs after it was shown.
            Frame.Frm_进度条 frm_进度条 = null;

            // The transaction is opened before the ticket is read. This lets the status change,
            // stock changes, payment records and consistency check all roll back together.
            base_db.dbFunction.BeginTransaction();

            try
            {
                //得到入库票
                o_Piao_In oPiaoIn = (o_Piao_In)biz_Piao_In.Query_oByID(str票ID);
                // A missing ticket throws here; the catch below turns it into the returned strMsg.
                if (oPiaoIn == null)
                    throw new Exception(Frame.Language.txtReader.Instance().GetValueByKey(329776));
                // Auditing is allowed only when the status equals the text under key 81540. Any
                // other status aborts, so auditing the same ticket twice fails at this check.
                if (oPiaoIn.票状态 != Frame.Language.txtReader.Instance().GetValueByKey(81540))
                    throw new Exception(Frame.Language.txtReader.Instance().GetValueByKey(101292));

                //锁票
                oPiaoIn.票状态 = Frame.Language.txtReader.Instance().GetValueByKey(317690);
                // The new status (key 317690) is saved before any stock is touched.
                // UnAuditing_采购入库_采购退货 and Delete_PiaoZhang_采购入库 test for this same text.
                if (!biz_Piao_In.Modify(oPiaoIn, Frame.Language.txtReader.Instance().GetValueByKey(87530)))
                    throw new Exception(Frame.Language.txtReader.Instance().GetValueByKey(102028));

                // In these two initialization modes the ticket's rows are first held in the
                // Zhang_InNew table. Goods IDs are resolved and unit and brand items added from
                // those rows, and then the formal Zhang_In rows are rebuilt from them. The bool
                // results of the two Add_small_items calls are not checked.
                if (enum_库存初始化方式 == Enum_库存初始化方式.新商品入库 || enum_库存初始化方式 == Enum_库存初始化方式.库存初始化方式A)
                {
                    //核对商品ID，对于商品ID=0的记录进行生成商品ID，生成商品表记录
                    AddNewGoods_UpdateGoodsID_throwException(oPiaoIn);
                    Add_small_items_单位(oPiaoIn);
                    Add_small_items_品牌(oPiaoIn);

                    //删除已有的正式台账
                    if (biz_Zhang_In.Query_oByCond(Frame.Language.txtReader.Instance().GetValueByKey(120808) + oPiaoIn.入库票ID.ToString()) != null)
                    {
                        db_Zhang_In db_in = new db_Zhang_In();
                        // Formal rows already present for this ticket are deleted before
                        // Create_正式入库票明细 regenerates them, so repeated generation does not stack
                        // rows. The delete uses the same condition text (key 120808) that the
                        // helpers use to read the new-ledger rows.
                        if (!db_in.DeleteByCond(Frame.Language.txtReader.Instance().GetValueByKey(120808) + oPiaoIn.入库票ID.ToString()))
                            throw new Exception(Frame.Language.txtReader.Instance().GetValueByKey(329790));
                    }

                    db_Zhang_InNew db_zin = new db_Zhang_InNew();
                    // Builds the formal ledger rows for the ticket from the new ledger, passing
                    // the ticket's supplier ID. A false result aborts the audit.
                    if (!db_zin.Create_正式入库票明细(oPiaoIn.入库票ID.ToString(), oPiaoIn.供应商ID))
                        throw new Exception(Frame.Language.txtReader.Instance().GetValueByKey(329816));
                }

                // Loads the formal rows. A null result, a null array and an empty array all abort
                // with the same message, so a ticket with no rows cannot be audited.
                os_Zhang_In osZhangIn = (os_Zhang_In)biz_Zhang_In.Query_osByCond(Frame.Language.txtReader.Instance().GetValueByKey(85980) + oPiaoIn.入库票ID.ToString());
                if (osZhangIn == null)
                    throw new Exception(Frame.Language.txtReader.Instance().GetValueByKey(329838));
                if (osZhangIn.objs == null)
                    throw new Exception(Frame.Language.txtReader.Instance().GetValueByKey(329838));
                if (osZhangIn.objs.Length < 1)
                    throw new Exception(Frame.Language.txtReader.Instance().GetValueByKey(329838));

                string msg = "";
                // Starts at 1 because the progress window is first set to (total, 0) below, and
                // each processed row then advances it by one.
                int count = 1;

                //是否显示进度条
                if (osZhangIn.objs.Length > 200 && !Frame.global_Set.isApp)
                {
                    // Shown only when there are more than 200 rows and global_Set.isApp is false.
                    // Otherwise frm_进度条 stays null and every progress call is skipped.
                    frm_进度条 = new Frm_进度条();
                    frm_进度条._str_标题 = Frame.Language.txtReader.Instance().GetValueByKey(329862);
                    frm_进度条.Show();
                    frm_进度条.AddValue(osZhangIn.objs.Length, 0);
                }

                // The rows are applied one at a time. The first non-empty message from a stock or
                // serial update throws, which rolls back every row already applied.
                foreach (o_Zhang_In oZhangIn in osZhangIn.objs)
                {
                    // Zero-quantity rows are skipped only on tickets whose 新商品标志 is 12, the flag
                    // New_入库单_库存初始化方式B sets. On other tickets, zero rows still pass through the
                    // stock update.
                    if (oZhangIn.数量 == 0 && oPiaoIn.新商品标志 == 12)
                        continue;

                    // count advances only for rows that are processed, so skipped rows leave the
                    // bar short of the total.
                    if (frm_进度条 != null)
                        frm_进度条.AddValue(osZhangIn.objs.Length, count++);

                    //三大库存金额的增减变化
                    msg = ZhangIn_增减库存(oZhangIn, oPiaoIn.仓库ID,
                        oPiaoIn.入库方式 == Frame.Language.txtReader.Instance().GetValueByKey(86032)
                        ? Parameters.KuCun.库存管理.Enum是否允许新增库存.允许新增库存
                        : Parameters.KuCun.库存管理.Enum是否允许新增库存.禁止新增库存,
                        false, oPiaoIn.日期);
                    // The call above adds the row with its sign unchanged (bl_数量成本取反 false), dated
                    // by the ticket date. New stock entries are allowed only when 入库方式 equals the
                    // text under key 86032. A non-empty message aborts the audit.
                    if (msg != "") throw new Exception(msg);

                    //修改序列号中的库存状态
                    if (enum_库存初始化方式 == 0)
                    {
                        // Serial status is updated only when the mode is the enum's zero value.
                        // The status text passed is chosen by the same 入库方式 test as the stock
                        // call: key 85886 for the key-86032 way, key 85930 otherwise.
                        msg = Parameters.ShangPin.序列号.ZhangIn_增减序列号(oZhangIn, oPiaoIn.仓库ID,
                            oPiaoIn.入库方式 == Frame.Language.txtReader.Instance().GetValueByKey(86032)
                            ? Frame.Language.txtReader.Instance().GetValueByKey(85886)
                            : Frame.Language.txtReader.Instance().GetValueByKey(85930));
                        if (msg != "") throw new Exception(msg);
                    }
                }

                // Closes the window on the success path; the catch closes it on failure.
                if (frm_进度条 != null)
                    frm_进度条.Close();

                //付款
                if (enum_库存初始化方式 == 0 || enum_库存初始化方式 == Enum_库存初始化方式.新商品入库)
                {
                    // Payment is saved only in the zero-value mode and in 新商品入库 mode; 库存初始化方式A
                    // takes the else branch with an empty message. Save_供应商_对采购票收款 reports failure
                    // through strMsg instead of throwing, so it is rethrown here to reach the
                    // rollback.
                    temp_struct_付款返回 = Save_供应商_对采购票收款(Struct_付款, oPiaoIn);
                    if (temp_struct_付款返回.strMsg != "")
                        throw new Exception(temp_struct_付款返回.strMsg);
                }
                else
                {
                    temp_struct_付款返回.strMsg = "";
                }

                //票帐数据一致性
                string msg_一致性 = new db_Piao_In().Check_票帐数据一致性(oPiaoIn.入库票ID);
                // Runs last, after stock and payment writes, so any mismatch it reports rolls back
                // the whole audit.
                if (msg_一致性 != "")
                    throw new Exception(msg_一致性);

                base_db.dbFunction.Commit();

                return temp_struct_付款返回;

            }
            catch (System.Exception e)
            {
                // RollBack receives the exception. The message is then returned instead of
                // rethrown, so callers must test strMsg.
                base_db.dbFunction.RollBack(e);
                if (frm_进度条 != null)
                {
                    frm_进度条.Close();
                }
                temp_struct_付款返回.strMsg = e.Message;
                return temp_struct_付款返回;
            }
        }


        #region NoSendMessageException

        /// <summary>
        /// For each new-ledger row whose 商品ID is not positive, looks up an existing goods record
        /// with a duplicate-check query or creates one, then writes the ID back to the row.
        /// NoSendMessageException is thrown for missing rows or a blank barcode or merchant code; a
        /// plain Exception is thrown when a save fails. The caller's catch rolls back either way.
        /// The parameter is typed object and cast to o_Piao_In.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddNewGoods_UpdateGoodsID_throwException(object oPiaoIn)
        {
            os_Zhang_InNew osZin;
            int i = 0, goodsID = 0;
            string strSql = "";
            o_Goods oGoods = null;
            o_Goods nGoods = null;
            string[] array_strSql;

            // The condition text under key 120808 followed by the ticket ID is the same one
            // Add_small_items_单位 and Add_small_items_品牌 use. A null result or zero rows throws.
            osZin = (os_Zhang_InNew)biz_Zhang_InNew.Query_osByCond(Frame.Language.txtReader.Instance().GetValueByKey(120808) + ((o_Piao_In)oPiaoIn).入库票ID.ToString());
            if (osZin == null)
                throw new Frame.NoSendMessageException(Frame.Language.txtReader.Instance().GetValueByKey(329880));
            if (osZin.objs.Length < 1)
                throw new Frame.NoSendMessageException(Frame.Language.txtReader.Instance().GetValueByKey(329880));

            for (i = 0; i < osZin.objs.Length; i++)
            {
                o_Zhang_InNew oZin = (o_Zhang_InNew)osZin.objs[i];
                // Rows that already carry a positive goods ID are left unchanged.
                if (oZin.商品ID > 0)
                    continue;

                //根据重复检测方式，检测商品存在情况
                array_strSql = new string[11];
                // The default duplicate query has eleven pieces: five language-read fragments
                // interleaved with 品名, 规格, 单位, 品牌 and 分类编号, each escaped by SqlText, followed by
                // the closing text under key 11376. A null field returns null from SqlText, and
                // string.Concat treats it as empty.
                array_strSql[0] = Frame.Language.txtReader.Instance().GetValueByKey(329908);
                array_strSql[1] = SqlText(oZin.品名);
                array_strSql[2] = Frame.Language.txtReader.Instance().GetValueByKey(329920);
                array_strSql[3] = SqlText(oZin.规格);
                array_strSql[4] = Frame.Language.txtReader.Instance().GetValueByKey(329946);
                array_strSql[5] = SqlText(oZin.单位);
                array_strSql[6] = Frame.Language.txtReader.Instance().GetValueByKey(329970);
                array_strSql[7] = SqlText(oZin.品牌);
                array_strSql[8] = Frame.Language.txtReader.Instance().GetValueByKey(329994);
                array_strSql[9] = SqlText(oZin.分类编号);
                array_strSql[10] = Frame.Language.txtReader.Instance().GetValueByKey(11376);
                strSql = string.Concat(array_strSql);

                // When the global duplicate-check setting equals the text under key 17792, the
                // query is replaced by a barcode-only condition, and a blank barcode throws. The
                // merchant-code test below runs second, so if both texts matched, its query would
                // be the one used.
                if (Frame.global_Set.str_商品重复检测 == Frame.Language.txtReader.Instance().GetValueByKey(17792))
                {
                    if (oZin.条码.Trim() == "")
                        throw new Frame.NoSendMessageException(Frame.Language.txtReader.Instance().GetValueByKey(330022));
                    strSql = Frame.Language.txtReader.Instance().GetValueByKey(330046) + SqlText(oZin.条码) + Frame.Language.txtReader.Instance().GetValueByKey(11376);
                }
                if (Frame.global_Set.str_商品重复检测 == Frame.Language.txtReader.Instance().GetValueByKey(18060))
                {
                    if (oZin.商家编码.Trim() == "")
                        throw new Frame.NoSendMessageException(Frame.Language.txtReader.Instance().GetValueByKey(330058));
                    strSql = Frame.Language.txtReader.Instance().GetValueByKey(100898) + SqlText(oZin.商家编码) + Frame.Language.txtReader.Instance().GetValueByKey(11376);
                }

                // The first matching goods record is used. goodsID is reset to 0 for each row, so
                // no ID carries over from the previous row.
                oGoods = (o_Goods)biz_Goods.Query_oByCond(strSql);
                goodsID = 0;
                if (oGoods == null)
                {
                    #region 新增商品
                    // The new goods record is filled from the row's fields. 拼音码 is produced by
                    // ShuRuMa on the name and then converted from full-width to half-width, and
                    // 启用序列号 is set to 0.
                    nGoods = new o_Goods();
                    nGoods.品名 = oZin.品名;
                    nGoods.拼音码 = Frame.My_数据转换.str_转换全角为半角(Frame.My_数据转换.ShuRuMa(oZin.品名));
                    nGoods.规格 = oZin.规格;
                    nGoods.单位 = oZin.单位;
                    nGoods.条码 = oZin.条码;
                    // With UseMultiCode equal to 1, the barcode is wrapped on both sides with the
                    // text under key 81442, the same text used as a separator in the supplier
                    // update strings.
                    if (Frame.global_Set.UseMultiCode == 1)
                        nGoods.条码 = Frame.Language.txtReader.Instance().GetValueByKey(81442) + oZin.条码 + Frame.Language.txtReader.Instance().GetValueByKey(81442);
                    nGoods.副单位 = oZin.副单位;
                    nGoods.零售价 = oZin.零售价;
                    nGoods.分类编号 = oZin.分类编号;
                    nGoods.品牌 = oZin.品牌;
                    nGoods.启用序列号 = 0;
                    nGoods.预警下限 = oZin.预警下限;
                    nGoods.默认进价 = oZin.默认进价;
                    nGoods.参考售价 = oZin.参考售价1;
                    nGoods.参考价2 = oZin.参考售价2;
                    nGoods.参考价3 = oZin.参考售价3;
                    nGoods.最低限价 = oZin.最低限价;
                    nGoods.商品备注 = oZin.备注;
                    nGoods.商家编码 = oZin.商家编码;

                    // A non-empty merchant code that already exists under the key-330086 condition
                    // throws, with 品名, 规格 and 单位 at the start of the message. The check runs in
                    // every duplicate-check mode, so a new goods record never shares a merchant
                    // code that this query finds.
                    if (nGoods.商家编码 != "" &&
                        biz_Goods.Query_oByCond(Frame.Language.txtReader.Instance().GetValueByKey(330086) + SqlText(nGoods.商家编码) + Frame.Language.txtReader.Instance().GetValueByKey(11376)) != null)
                        throw new Exception(string.Concat(nGoods.品名, nGoods.规格, nGoods.单位, Frame.Language.txtReader.Instance().GetValueByKey(330104)));

                    // Add returns the new goods ID through ref; a false result aborts.
                    if (!biz_Goods.Add(nGoods, ref goodsID))
                        throw new Exception(Frame.Language.txtReader.Instance().GetValueByKey(329816));
                    #endregion
                }
                else
                {
                    goodsID = oGoods.商品ID;
                }

                // Links the row to the found or created goods. The saved 商品ID is what the formal
                // rows and later stock updates rely on.
                oZin.商品ID = goodsID;
                if (!biz_Zhang_InNew.Modify(oZin, Frame.Language.txtReader.Instance().GetValueByKey(28)))
                    throw new Exception(Frame.Language.txtReader.Instance().GetValueByKey(330122));
            }
        }

        /// <summary>
        /// Ensures each new-ledger row's unit exists as a small item of the category under key
        /// 17816. A row whose unit already matches the key-330156 condition is skipped; otherwise
        /// an item is added with 序号 0. Returns false when there are no rows or on the first failed
        /// add, and true otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool Add_small_items_单位(object oPiaoIn)
        {
            os_Zhang_InNew osZin;
            int i;
            string str_筛选;
            o_doc_small_items odsi_small_items;

            osZin = (os_Zhang_InNew)biz_Zhang_InNew.Query_osByCond(Frame.Language.txtReader.Instance().GetValueByKey(120808) + ((o_Piao_In)oPiaoIn).入库票ID.ToString());
            if (osZin == null) return false;

            if (osZin.objs.Length < 1)
                return false;

            for (i = 0; i < osZin.objs.Length; i++)
            {
                str_筛选 = Frame.Language.txtReader.Instance().GetValueByKey(330156) + SqlText(((o_Zhang_InNew)osZin.objs[i]).单位) + Frame.Language.txtReader.Instance().GetValueByKey(11376);

                if (biz_doc_small_items.Query_oByCond(str_筛选) != null)
                    continue;

                odsi_small_items = new o_doc_small_items();
                odsi_small_items.类别 = Frame.Language.txtReader.Instance().GetValueByKey(17816);
                odsi_small_items.名称 = ((o_Zhang_InNew)osZin.objs[i]).单位;
                odsi_small_items.序号 = 0;//不然错误
                if (!biz_doc_small_items.Add(odsi_small_items)) return false;
            }
            return true;
        }

        /// <summary>
        /// The same procedure as Add_small_items_单位, applied to brands: the condition uses key
        /// 330192, the category uses key 329450, and the item name is the row's 品牌.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool Add_small_items_品牌(object oPiaoIn)
        {
            os_Zhang_InNew osZin;
            int i;
            string str_筛选;
            o_doc_small_items odsi_small_items;

            osZin = (os_Zhang_InNew)biz_Zhang_InNew.Query_osByCond(Frame.Language.txtReader.Instance().GetValueByKey(120808) + ((o_Piao_In)oPiaoIn).入库票ID.ToString());
            if (osZin == null) return false;

            if (osZin.objs.Length < 1)
                return false;

            for (i = 0; i < osZin.objs.Length; i++)
            {
                str_筛选 = Frame.Language.txtReader.Instance().GetValueByKey(330192) + SqlText(((o_Zhang_InNew)osZin.objs[i]).品牌) + Frame.Language.txtReader.Instance().GetValueByKey(11376);

                if (biz_doc_small_items.Query_oByCond(str_筛选) != null)
                    continue;

                odsi_small_items = new o_doc_small_items();
                odsi_small_items.类别 = Frame.Language.txtReader.Instance().GetValueByKey(329450);
                odsi_small_items.名称 = ((o_Zhang_InNew)osZin.objs[i]).品牌;
                odsi_small_items.序号 = 0;//不然错误
                if (!biz_doc_small_items.Add(odsi_small_items)) return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the payment fields to the ticket, records a payment record, its detail row and a
        /// finance record when there is any amount or discount, and then updates the supplier. It
        /// catches every exception and returns the message without rolling back; the transaction is
        /// left to the caller, whose catch undoes these writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static stru_付款返回 Save_供应商_对采购票收款(object stru_付款信息, object oPiaoIn)
        {
            int i付款记录ID;
            o_YingSF_rec oYingSFMain;																								//应收付记录
            o_YingSF_rec_detail oYingSFDetail;																				//应收付/付款记录
            string str_供应商修改;
            o_Supplier supCust;

            stru_付款返回 stru_付款返回 = new stru_付款返回();

            try
            {
                o_Piao_In oPiao = (o_Piao_In)oPiaoIn;
                stru_付款参数集 stru付款 = (stru_付款参数集)stru_付款信息;

                //修改收款额、折扣额、欠款额
                oPiao.付款额 = stru付款.金额;                                                //修改 收/付款额
                oPiao.优惠额 = stru付款.优惠额;          //修改 折扣额
                // The debt is the inbound amount minus payment and discount. For example, 入库金额
                // 1000, 金额 600 and 优惠额 50 give 欠款额 350. A payment of 1200 with no discount gives
                // −200.
                oPiao.欠款额 = oPiao.入库金额 - stru付款.金额 - stru付款.优惠额;            //修改 欠款额
                oPiao.付款方式 = stru付款.付款方式;                                               //修改 方式
                if (!biz_Piao_In.Modify(oPiao, Frame.Language.txtReader.Instance().GetValueByKey(330232)))
                    throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(317734));

                i付款记录ID = 0;
                if (stru付款.金额 != 0 || stru付款.优惠额 != 0)//不为0就需要保存付款记录
                {
                    //保存付款记录
                    oYingSFMain = (o_YingSF_rec)Parameters.KuCun.库存管理.get_YingSF_rec(stru付款);
                    // The main record is built from the payment parameters by 库存管理.get_YingSF_rec.
                    // Add returns its ID, which links both the detail row and the finance record
                    // to it.
                    if (biz_YingSF_rec.Add(oYingSFMain, ref i付款记录ID) == false)
                        throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(61048));

                    //保存付款历史
                    oYingSFDetail = new o_YingSF_rec_detail();
                    // The detail row ties the payment record to this ticket and stores the amount
                    // and discount applied.
                    oYingSFDetail.付款记录ID = i付款记录ID;
                    oYingSFDetail.关联票ID = oPiao.入库票ID;
                    oYingSFDetail.修改金额 = stru付款.金额;
                    oYingSFDetail.修改优惠额 = stru付款.优惠额;
                    if (biz_YingSF_rec_detail.Add(oYingSFDetail) == false)
                        throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(61190));

                    //最后保存财务帐
                    Biz_Finance.Save_FinanceRecord(stru付款, i付款记录ID);
                }

                // Builds the supplier update text in pieces. The debt part is added when 欠款额 is
                // non-zero, and the prepayment part is added when 使用预付款 is set, joined by the
                // key-81442 text. For example, debt 350 and prepayment 600 give [key
                // 316890]350[key 81442][key 330352]600.
                str_供应商修改 = "";
                if (oPiao.欠款额 != 0)
                    str_供应商修改 = Frame.Language.txtReader.Instance().GetValueByKey(316890) + oPiao.欠款额;

                if (stru付款.使用预付款)
                {
                    // The supplier is loaded by the ID in the payment parameters, not by the
                    // ticket's 供应商ID. Both the lookup and the update below use that ID.
                    supCust = (o_Supplier)biz_Supplier.Query_oByID(stru付款.顾客或供应商ID.ToString());
                    if (supCust == null)
                        throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(330268));
                    // The prepayment must cover the full payment amount; an equal balance passes.
                    if (supCust.预付款 < stru付款.金额)
                        throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(330304));

                    if (str_供应商修改 != "")
                        str_供应商修改 = str_供应商修改 + Frame.Language.txtReader.Instance().GetValueByKey(81442);
                    str_供应商修改 = str_供应商修改 + Frame.Language.txtReader.Instance().GetValueByKey(330352) + stru付款.金额;
                }

                if (str_供应商修改 != "")
                {
                    // The update is sent only when at least one part was added. A failure throws
                    // and is reported through strMsg.
                    if (!biz_Supplier.Update_供应商(str_供应商修改, stru付款.顾客或供应商ID.ToString()))
                        throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(330396));
                }

                // The ID is 0 when neither an amount nor a discount was paid, because no payment
                // record was created.
                stru_付款返回.Int_付款记录ID = i付款记录ID;
                stru_付款返回.strMsg = "";
                return stru_付款返回;
            }
            catch (System.Exception ee)
            {
                // The ID is reset to 0 on failure. Writes already made remain pending until the
                // caller rolls back.
                stru_付款返回.Int_付款记录ID = 0;
                stru_付款返回.strMsg = ee.Message;
                return stru_付款返回;
            }
        }

        #endregion

        /// <summary>
        /// 采购入库/采购退货退审
        /// </summary>
        /// <param name="str票ID">票ID</param>
        /// <returns>返回结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string UnAuditing_采购入库_采购退货(string str票ID)
        {
            // Reverses a ticket audited by Auditing_采购入库_采购退货. It requires status key 317690 and
            // sets it back to key 81540. It then applies every formal row with negated sign,
            // reverses serial status, logs each row, and, depending on 新商品标志, voids the payment
            // record and deletes the formal rows.
            base_db.dbFunction.BeginTransaction();

            try
            {
                //得到入库票
                o_Piao_In oPiaoIn = (o_Piao_In)biz_Piao_In.Query_oByID(str票ID);
                if (oPiaoIn == null)
                    throw new Exception(Frame.Language.txtReader.Instance().GetValueByKey(329776));
                // Only tickets in the status that auditing sets can be reversed.
                if (oPiaoIn.票状态 !=
                    Frame.Language.txtReader.Instance().GetValueByKey(317690))
                    throw new Exception(Frame.Language.txtReader.Instance().GetValueByKey(330430));

                //锁票
                oPiaoIn.票状态 = Frame.Language.txtReader.Instance().GetValueByKey(81540);
                if (!biz_Piao_In.Modify(oPiaoIn, Frame.Language.txtReader.Instance().GetValueByKey(87530)))
                    throw new Exception(Frame.Language.txtReader.Instance().GetValueByKey(102028));

                #region 库存等

                // Same checks as auditing: a null result, a null array or an empty array aborts.
                os_Zhang_In osZhang = (os_Zhang_In)biz_Zhang_In.Query_osByCond(Frame.Language.txtReader.Instance().GetValueByKey(85980) + oPiaoIn.入库票ID.ToString());
                if (osZhang == null) throw new Exception(Frame.Language.txtReader.Instance().GetValueByKey(329838));
                if (osZhang.objs == null) throw new Exception(Frame.Language.txtReader.Instance().GetValueByKey(329838));
                if (osZhang.objs.Length < 1)
                {
                    throw new Exception(Frame.Language.txtReader.Instance().GetValueByKey(329838));
                }

                string msg = "";

                foreach (o_Zhang_In oZhangIn in osZhang.objs)
                {
                    // The same zero-quantity skip for flag-12 tickets as in auditing, so those
                    // rows are never applied in either direction.
                    if (oPiaoIn.新商品标志 == 12 && oZhangIn.数量 == 0)
                        continue;

                    //修改库存：库存表、进销存商品本期表
                    msg = ZhangIn_增减库存(oZhangIn, oPiaoIn.仓库ID, Parameters.KuCun.库存管理.Enum是否允许新增库存.禁止新增库存, true, System.DateTime.MinValue);
                    // The call above passes true for negation, so a row of quantity 10 and amount
                    // 50 reduces stock by 10 and the period amount by 50. New stock is forbidden
                    // and the date is DateTime.MinValue.
                    if (msg != "")
                        throw new Exception(msg);

                    //修改序列号中的库存状态
                    msg = Parameters.ShangPin.序列号.ZhangIn_增减序列号(oZhangIn, oPiaoIn.仓库ID,
                        oPiaoIn.入库方式 == Frame.Language.txtReader.Instance().GetValueByKey(86032)
                        ? Frame.Language.txtReader.Instance().GetValueByKey(85930)
                        : Frame.Language.txtReader.Instance().GetValueByKey(85886));
                    // The serial status texts are swapped relative to auditing: the key-86032 way
                    // maps to 85930 here and to 85886 there. Unlike auditing, this update runs in
                    // every initialization mode.
                    if (msg != "")
                        throw new Exception(msg);

                    // Logs each reversed row with the ticket number and the ticket date, formatted
                    // with the pattern under key 21832.
                    SaveLog_ZhangIn(oZhangIn,
                        Frame.Language.txtReader.Instance().GetValueByKey(102046) + oPiaoIn.票号 +
                        Frame.Language.txtReader.Instance().GetValueByKey(102056) + oPiaoIn.日期.ToString(Frame.Language.txtReader.Instance().GetValueByKey(21832)));
                }

                #endregion

                // Tickets flagged 11 or 12 keep no payment record to void; for them msg stays as
                // the loop left it, which is empty.
                if (oPiaoIn.新商品标志 != 11 && oPiaoIn.新商品标志 != 12)
                {
                    //作废付款记录
                    msg = KillRecord_付款_采购销售(oPiaoIn.入库票ID.ToString(), oPiaoIn.欠款额, oPiaoIn.供应商ID.ToString());

                    // Flag-1 tickets also lose their formal rows, which auditing had generated
                    // from the new ledger. A failed delete throws NoSendMessageException.
                    if (oPiaoIn.新商品标志 == 1)
                    {
                        //删除采购入库台账
                        if (biz_Zhang_In.DeleteByCond(Frame.Language.txtReader.Instance().GetValueByKey(330450) + oPiaoIn.入库票ID) == false)
                            throw new Frame.NoSendMessageException(Frame.Language.txtReader.Instance().GetValueByKey(101132) + oPiaoIn.票号 + Frame.Language.txtReader.Instance().GetValueByKey(101144));
                    }
                }

                // KillRecord's message is checked only after the delete, but a non-empty message
                // still throws and rolls the delete back.
                if (msg != "")
                    throw new Exception(msg);

                base_db.dbFunction.Commit();
                return "";
            }
            catch (System.Exception ee)
            {
                base_db.dbFunction.RollBack(ee);
                return ee.Message;
            }
        }

        /// <summary>
        /// 作废票的付款记录
        /// </summary>
        /// <param name="str_票ID">票ID</param>
        /// <param name="deci_欠款额">欠款额</param>
        /// <param name="供应商ID">供应商ID</param>
        /// <returns>错误信息</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string KillRecord_付款_采购销售(object str_票ID, decimal deci_欠款额, object 供应商ID)
        {
            // Voids the ticket's payment record and returns the supplier's balances. More than one
            // record throws. A record whose 来源 matches key 102340 is marked 已红冲 = 1 with the
            // operator and time, and its finance record is killed. A 来源 matching key 102466
            // throws, and any other 来源 is left untouched. Modify, finance and supplier failures
            // are returned as text, not thrown.
            string str_供应商修改 = "";
            os_YingSF_rec osYingSF;
            string str_返回;

            // str_票ID is cast to string, so the caller must pass a string; a non-string value
            // would throw InvalidCastException.
            osYingSF = (os_YingSF_rec)biz_YingSF_rec.Query_应收付记录(Frame.Language.txtReader.Instance().GetValueByKey(330470) + (string)str_票ID);
            if (osYingSF != null)
            {
                // A non-null result with an empty array reaches objs[0] and throws
                // IndexOutOfRangeException, which the caller's catch turns into a rollback.
                if (osYingSF.objs.Length > 1)
                    throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(330540));

                o_YingSF_rec oYingSF = (o_YingSF_rec)osYingSF.objs[0];
                if (oYingSF.来源 == Frame.Language.txtReader.Instance().GetValueByKey(102340))
                {
                    if (oYingSF.付款方式 == Frame.Language.txtReader.Instance().GetValueByKey(316946))
                        str_供应商修改 = Frame.Language.txtReader.Instance().GetValueByKey(330580) + oYingSF.金额;

                    oYingSF.已红冲 = 1;
                    oYingSF.作废人员 = Frame.global_Set.sNowOperatorName;
                    oYingSF.作废时间 = System.DateTime.Now;
                    if (!biz_YingSF_rec.Modify(oYingSF, Frame.Language.txtReader.Instance().GetValueByKey(317040)))
                        return Frame.Language.txtReader.Instance().GetValueByKey(102446);

                    str_返回 = (string)Biz_Finance.Kill_FinanceRecord(oYingSF.付款记录ID, oYingSF.金额);
                    if (str_返回.Trim() != "")
                        return str_返回;
                }
                else if (oYingSF.来源 == Frame.Language.txtReader.Instance().GetValueByKey(102466))
                {
                    throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(330540));
                }
            }

            // The ticket's remaining debt is appended with the separator. For example, a
            // prepayment record of 600 and a debt of 350 give [key 330580]600[key 81442][key
            // 330626]350.
            if (deci_欠款额 != 0)
            {
                if (str_供应商修改 != "")
                    str_供应商修改 = str_供应商修改 + Frame.Language.txtReader.Instance().GetValueByKey(81442);
                str_供应商修改 = str_供应商修改 + Frame.Language.txtReader.Instance().GetValueByKey(330626) + deci_欠款额.ToString();
            }

            if (str_供应商修改 != "")
            {
                // The supplier ID is cast to string. Nothing is sent when both parts are empty.
                if (!biz_Supplier.Update_供应商(str_供应商修改, (string)供应商ID))
                    return Frame.Language.txtReader.Instance().GetValueByKey(330672);
            }
            return "";
        }

        /// <summary>
        /// 删除票
        /// </summary>
        /// <param name="oPiaoInID"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Delete_PiaoZhang_采购入库(string oPiaoInID)
        {
            // Deletes a ticket that is not in the audited status, together with its ledger rows.
            // The ledger table is chosen by 新商品标志: 0 and 12 use the formal Zhang_In, while 11 and
            // 1 use Zhang_InNew. Any other flag deletes no ledger rows before the ticket itself.
            base_db.dbFunction.BeginTransaction();
            try
            {
                o_Piao_In oPiaoIn = (o_Piao_In)biz_Piao_In.Query_oByID(oPiaoInID);
                // A missing ticket throws, with the given ID placed between two language-read
                // texts.
                if (oPiaoIn == null) throw new Frame.NoSendMessageException(
                    Frame.Language.txtReader.Instance().GetValueByKey(98896) +

                    oPiaoInID

                    + Frame.Language.txtReader.Instance().GetValueByKey(330698));

                // A ticket in the status set by auditing (key 317690) cannot be deleted; it must
                // be un-audited first.
                if (oPiaoIn.票状态 == Frame.Language.txtReader.Instance().GetValueByKey(317690))
                    throw new Frame.NoSendMessageException(Frame.Language.txtReader.Instance().GetValueByKey(330714) + oPiaoIn.票号 + Frame.Language.txtReader.Instance().GetValueByKey(330724));

                if (oPiaoIn.新商品标志 == 0 || oPiaoIn.新商品标志 == 12)
                {
                    if (biz_Zhang_In.DeleteByCond(Frame.Language.txtReader.Instance().GetValueByKey(330450) + oPiaoIn.入库票ID) == false)
                        throw new Frame.NoSendMessageException(
                            Frame.Language.txtReader.Instance().GetValueByKey(101132) + oPiaoIn.票号
                            + Frame.Language.txtReader.Instance().GetValueByKey(101144));
                }
                else if (oPiaoIn.新商品标志 == 11 || oPiaoIn.新商品标志 == 1)
                {
                    if (biz_Zhang_InNew.DeleteByCond(Frame.Language.txtReader.Instance().GetValueByKey(330450)
                     + oPiaoIn.入库票ID) == false)//新台账
                        throw new Frame.NoSendMessageException(
                            Frame.Language.txtReader.Instance().GetValueByKey(330746) + oPiaoIn.票号
                            + Frame.Language.txtReader.Instance().GetValueByKey(101144));
                }

                // The ticket row is deleted last, after its ledger rows, so a failed ledger delete
                // leaves the ticket intact through the rollback.
                if (biz_Piao_In.Delete(oPiaoInID) == false)
                    throw new Frame.NoSendMessageException(Frame.Language.txtReader.Instance().GetValueByKey(330760) + oPiaoIn.票号 + Frame.Language.txtReader.Instance().GetValueByKey(99130));


                base_db.dbFunction.Commit();
                return "";
            }
            catch (System.Exception ee)
            {
                base_db.dbFunction.RollBack(ee);
                return ee.Message;
            }
        }

        /// <summary>
        /// 报损报溢票审核
        /// </summary>
        /// <param name="str票ID">票ID</param>
        /// <returns>返回验证信息</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Auditing_报损_报溢(string str票ID)
        {
            // Validation runs before the transaction is opened, so a missing or wrongly-stated
            // ticket returns a message with nothing to roll back.
            o_Piao_In oPiaoIn;

            //得到当前票
            oPiaoIn = (o_Piao_In)biz_Piao_In.Query_oByID(str票ID);
            if (oPiaoIn == null) return Frame.Language.txtReader.Instance().GetValueByKey(329776);
            if (oPiaoIn.票状态 !=
                Frame.Language.txtReader.Instance().GetValueByKey(81540))
                return Frame.Language.txtReader.Instance().GetValueByKey(101292);

            //更新
            base_db.dbFunction.BeginTransaction();
            string str_返回;

            try
            {
                // Delegates to Auditing_报损报溢 with no progress window. A non-empty result is thrown
                // so that the rollback undoes the rows already applied.
                str_返回 = Auditing_报损报溢(oPiaoIn, null);
                if (str_返回 != "")
                    throw new System.Exception(str_返回);
                base_db.dbFunction.Commit();
                return "";
            }
            catch (System.Exception ee)
            {
                base_db.dbFunction.RollBack(ee);
                return ee.Message;
            }
        }

        /// <summary>
        /// 报损报溢票退票
        /// </summary>
        /// <param name="str票ID">票ID</param>
        /// <returns>返回验证信息</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string UnAuditing_报损_报溢(string str票ID)
        {
            // Reverses a loss/overflow audit. The ticket and rows are loaded before the
            // transaction; missing rows throw from here to the caller instead of being returned as
            // a message.
            o_Piao_In oPiaoIn;
            os_Zhang_In osZhang;
            //加载指定票
            oPiaoIn = (o_Piao_In)biz_Piao_In.Query_oByID(str票ID);
            if (oPiaoIn == null) return Frame.Language.txtReader.Instance().GetValueByKey(329776);
            if (oPiaoIn.票状态 !=
                Frame.Language.txtReader.Instance().GetValueByKey(317690))
                return Frame.Language.txtReader.Instance().GetValueByKey(330430);
            osZhang = (os_Zhang_In)biz_Zhang_In.Query_osByCond(Frame.Language.txtReader.Instance().GetValueByKey(85980) + oPiaoIn.入库票ID.ToString());
            if (osZhang == null) throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(329838));
            if (osZhang.objs == null) throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(329838));
            if (osZhang.objs.Length < 1)
                throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(329838));

            //更新
            base_db.dbFunction.BeginTransaction();
            string str;
            try
            {
                str = "";
                // Every row is applied with negated sign and new stock forbidden; there is no
                // zero-quantity skip here. The serial status is 85886 when 入库方式 equals key 86064
                // and 85930 otherwise.
                foreach (o_Zhang_In oZhangIn in osZhang.objs)
                {
                    str = ZhangIn_增减库存(oZhangIn, oPiaoIn.仓库ID, Parameters.KuCun.库存管理.Enum是否允许新增库存.禁止新增库存, true, System.DateTime.MinValue);
                    if (str != "")
                        throw new System.Exception(str);

                    str = Parameters.ShangPin.序列号.ZhangIn_增减序列号(oZhangIn, oPiaoIn.仓库ID, oPiaoIn.入库方式 == Frame.Language.txtReader.Instance().GetValueByKey(86064)
                        ? Frame.Language.txtReader.Instance().GetValueByKey(85886) : Frame.Language.txtReader.Instance().GetValueByKey(85930));
                    if (str != "")
                        throw new System.Exception(str);
                }

                //重新加载票并修改票状态
                oPiaoIn = (o_Piao_In)biz_Piao_In.Query_oByID(str票ID);
                if (oPiaoIn.票状态 != Frame.Language.txtReader.Instance().GetValueByKey(317690))
                    return Frame.Language.txtReader.Instance().GetValueByKey(330430);

                oPiaoIn.票状态 = Frame.Language.txtReader.Instance().GetValueByKey(81540);
                if (!biz_Piao_In.Modify(oPiaoIn, Frame.Language.txtReader.Instance().GetValueByKey(87530)))
                    throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(102028));

                base_db.dbFunction.Commit();
                return "";
            }
            catch (System.Exception ee)
            {
                base_db.dbFunction.RollBack(ee);
                return ee.Message;
            }
        }

        /// <summary>
        /// 报损报溢票审核：台账增减库存及序列号，修改票状态
        /// </summary>
        /// <param name="oPiaoIn">报损报溢票</param>
        /// <param name="_frm_进度条">进度条，可为null</param>
        /// <returns>返回验证信息</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Auditing_报损报溢(o_Piao_In oPiaoIn, Frame.Frm_进度条 _frm_进度条)
        {
            // Audits a loss/overflow ticket inside the caller's transaction and returns the first
            // failure message without rolling back. In average-cost mode, rows of the key-86064
            // way are repriced before stock is applied, so the stock and cost updates use the new
            // price. The ticket's status is then set to key 317690.
            os_Zhang_In osZhang;
            string str_返回;
            decimal deci_入库金额;
            int count;

            osZhang = (os_Zhang_In)biz_Zhang_In.Query_osByCond(Frame.Language.txtReader.Instance().GetValueByKey(85980) + oPiaoIn.入库票ID.ToString());
            if (osZhang == null) return Frame.Language.txtReader.Instance().GetValueByKey(329838);
            if (osZhang.objs == null) return Frame.Language.txtReader.Instance().GetValueByKey(329838);
            if (osZhang.objs.Length < 1) return Frame.Language.txtReader.Instance().GetValueByKey(329838);

            str_返回 = "";
            deci_入库金额 = 0;
            count = 0;
            foreach (o_Zhang_In oZhangIn in osZhang.objs)
            {
                // Progress is reported with count before it is incremented, so it runs 0 to n−1,
                // unlike the 1-based count in the purchase audit.
                if (_frm_进度条 != null)
                    _frm_进度条.AddValue(osZhang.objs.Length, count);
                count++;

                //按平均成本价重算台账进价及金额
                if (oPiaoIn.入库方式 == Frame.Language.txtReader.Instance().GetValueByKey(86064) &&
                    Frame.global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString())
                {
                    // The price is the average cost rounded to 4 places, and the amount is price
                    // times quantity rounded to 2. For example, a cost of 12.34567 becomes
                    // 12.3457, and a quantity of 3 gives 37.0371, which becomes 37.04.
                    oZhangIn.进价 = Frame.CommFun.To_四舍五入(Parameters.ShangPin.成本核算.Get_平均成本价(oZhangIn.商品ID.ToString()), 4);
                    oZhangIn.金额 = Frame.CommFun.To_四舍五入(oZhangIn.进价 * oZhangIn.数量, 2);
                    if (!biz_Zhang_In.Modify(oZhangIn, Frame.Language.txtReader.Instance().GetValueByKey(330776)))
                        return Frame.Language.txtReader.Instance().GetValueByKey(101398);
                    // The sum of the repriced amounts becomes the ticket's 入库金额 below. Rows
                    // outside this branch add nothing.
                    deci_入库金额 = deci_入库金额 + oZhangIn.金额;
                }

                //增减库存
                str_返回 = ZhangIn_增减库存(oZhangIn, oPiaoIn.仓库ID,
                    oPiaoIn.入库方式 == Frame.Language.txtReader.Instance().GetValueByKey(86044)
                    ? Parameters.KuCun.库存管理.Enum是否允许新增库存.允许新增库存
                    : Parameters.KuCun.库存管理.Enum是否允许新增库存.禁止新增库存,
                    false, oPiaoIn.日期);
                // The call above applies the row without negation, dated by the ticket date. New
                // stock is allowed only when 入库方式 equals key 86044, and the serial status below
                // follows the same test.
                if (str_返回 != "")
                    return str_返回;

                //修改序列号中的库存状态
                str_返回 = Parameters.ShangPin.序列号.ZhangIn_增减序列号(oZhangIn, oPiaoIn.仓库ID,
                    oPiaoIn.入库方式 == Frame.Language.txtReader.Instance().GetValueByKey(86044)
                    ? Frame.Language.txtReader.Instance().GetValueByKey(85886)
                    : Frame.Language.txtReader.Instance().GetValueByKey(85930));
                if (str_返回 != "")
                    return str_返回;
            }

            // The new status is saved by one of two branches. The same test as in the loop decides
            // whether the repriced total is also written to 入库金额.
            oPiaoIn.票状态 = Frame.Language.txtReader.Instance().GetValueByKey(317690);
            if (oPiaoIn.入库方式 == Frame.Language.txtReader.Instance().GetValueByKey(86064) &&
                Frame.global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString())
            {
                oPiaoIn.入库金额 = deci_入库金额;
                if (!biz_Piao_In.Modify(oPiaoIn, Frame.Language.txtReader.Instance().GetValueByKey(330790)))
                    return Frame.Language.txtReader.Instance().GetValueByKey(330810);
                return "";
            }

            if (!biz_Piao_In.Modify(oPiaoIn, Frame.Language.txtReader.Instance().GetValueByKey(87530)))
                return Frame.Language.txtReader.Instance().GetValueByKey(102028);
            return "";
        }

        /// <summary>
        /// 退货单生成采购单，初始化时复制
        /// </summary>
        /// <param name="oPiaoIn"></param>
        /// <param name="oPiaoInN"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string New_采购整单退货(o_Piao_In oPiaoIn, o_Piao_In oPiaoInN)
        {
            // Creates a return ticket from an existing one. It adds oPiaoInN, copies the source's
            // ledger rows to it stamped with the current time, and marks the new ticket busy for
            // 采购退货. Only the source ticket is null-checked.
            base_db.dbFunction.BeginTransaction();

            try
            {
                if (oPiaoIn == null) throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(330838));

                int iInt = 0;
                // The new ID comes back through ref and is written into oPiaoInN. The in-memory
                // object keeps that ID even if a later step rolls the insert back.
                if (biz_Piao_In.Add(oPiaoInN, ref iInt) == false)
                    throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(330872));
                oPiaoInN.入库票ID = iInt;

                // Passes −1 as the last argument, where New_复制采购入库单 passes 1. The time is
                // formatted with the pattern under key 103208.
                if (new db_Zhang_In().Copy_Add_帐明细(iInt.ToString(), oPiaoIn.入库票ID.ToString(), System.DateTime.Now.ToString(Frame.Language.txtReader.Instance().GetValueByKey(103208)), -1) == false)
                    throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(330894));

                //Busy正常
                if (Parameters.My_System.忙状态控制.SetBusy_票(Parameters.My_System.BusyState_功能.采购退货, oPiaoInN.入库票ID) == false)
                    throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(103318));

                base_db.dbFunction.Commit();
                return "";
            }
            catch (System.Exception ee)
            {
                base_db.dbFunction.RollBack(ee);
                return ee.Message;
            }
        }

        /// <summary>
        /// 复制采购入库单红单
        /// </summary>
        /// <param name="oPiaoIn"></param>
        /// <param name="oPiaoInN"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string New_复制采购入库单(o_Piao_In oPiaoIn, o_Piao_In oPiaoInN)
        {
            // Same steps as New_采购整单退货, but it passes 1 to Copy_Add_帐明细 and marks the new ticket
            // busy for 采购入库.
            base_db.dbFunction.BeginTransaction();

            try
            {
                if (oPiaoIn == null) throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(330918));

                int iInt = 0;
                if (biz_Piao_In.Add(oPiaoInN, ref iInt) == false)
                    throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(330956));
                oPiaoInN.入库票ID = iInt;

                if (new db_Zhang_In().Copy_Add_帐明细(iInt.ToString(), oPiaoIn.入库票ID.ToString(), System.DateTime.Now.ToString(Frame.Language.txtReader.Instance().GetValueByKey(103208)), 1) == false)
                    throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(103342));

                //Busy正常
                if (Parameters.My_System.忙状态控制.SetBusy_票(Parameters.My_System.BusyState_功能.采购入库, oPiaoInN.入库票ID) == false)
                    throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(103318));

                base_db.dbFunction.Commit();
                return "";
            }
            catch (System.Exception ee)
            {
                base_db.dbFunction.RollBack(ee);
                return ee.Message;
            }
        }

        /// <summary>
        /// 新建入库单的方式B，库存初始化
        /// </summary>
        /// <param name="sql_Cond">筛选条件</param>
        /// <param name="int_入库票ID">返回新建的入库票ID</param>
        /// <returns>错误信息</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string New_入库单_库存初始化方式B(string sql_Cond, ref int int_入库票ID)
        {
            // Creates an empty initialization ticket and fills its ledger with a single SQL
            // statement built from a template. int_入库票ID is set by the Add call, so the caller
            // sees the ID even when a later step fails and rolls back.
            string strSql;

            base_db.dbFunction.BeginTransaction();
            try
            {
                o_Piao_In oPiaoIn = new o_Piao_In();
                oPiaoIn.备注 = "";
                oPiaoIn.采购员 = "";
                oPiaoIn.仓库ID = 0;
                oPiaoIn.操作员 = Frame.global_Set.sNowOperatorName;
                oPiaoIn.单据号 = "";
                oPiaoIn.付款额 = 0;
                oPiaoIn.付款方式 = "";
                oPiaoIn.供应商ID = 0;
                // The ticket number is produced by Biz_Common.SelectMaxNum from the text under key
                // 100742 and the current time.
                oPiaoIn.票号 = (string)Biz_Common.SelectMaxNum(Frame.Language.txtReader.Instance().GetValueByKey(100742), System.DateTime.Now);
                oPiaoIn.票状态 = Frame.Language.txtReader.Instance().GetValueByKey(81540);
                oPiaoIn.品种数 = 0;
                oPiaoIn.欠款额 = 0;
                // Only the date part of Biz_Common.CurrentDate() is kept, while 时间 below keeps the
                // full current time.
                oPiaoIn.日期 = Biz_Common.CurrentDate().Date;
                oPiaoIn.入库方式 = Frame.Language.txtReader.Instance().GetValueByKey(86032);
                oPiaoIn.入库金额 = 0;
                oPiaoIn.时间 = System.DateTime.Now;
                // Flag 12 makes audit and un-audit skip zero-quantity rows, un-audit skip payment
                // voiding, and deletion remove formal rows.
                oPiaoIn.新商品标志 = 12;
                oPiaoIn.优惠额 = 0;
                if (biz_Piao_In.Add(oPiaoIn, ref int_入库票ID) == false)
                    throw new Frame.NoSendMessageException(Frame.Language.txtReader.Instance().GetValueByKey(330974));

                // The template read under key 331002 has two placeholders, under keys 2266 and
                // 109914, which are replaced by sql_Cond and the new ticket ID; both replacements
                // are applied to every occurrence.
                strSql = Frame.Language.txtReader.Instance().GetValueByKey(331002);
                strSql = strSql.Replace(Frame.Language.txtReader.Instance().GetValueByKey(2266), sql_Cond);
                strSql = strSql.Replace(Frame.Language.txtReader.Instance().GetValueByKey(109914), int_入库票ID.ToString());
                // A false result from ExecuteSQL aborts and rolls back the ticket insert as well.
                if (!base_db.dbFunction.ExecuteSQL(strSql))
                    throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(331214));

                //Busy正常
                if (Parameters.My_System.忙状态控制.SetBusy_票(Parameters.My_System.BusyState_功能.库存初始化, int_入库票ID) == false)
                    throw new System.Exception(Frame.Language.txtReader.Instance().GetValueByKey(103318));

                base_db.dbFunction.Commit();
                return "";

            }

            catch (System.Exception ee)
            {
                base_db.dbFunction.RollBack(ee);
                return ee.Message;
            }
        }


        /// <summary>
        /// 台帐日志
        /// </summary>
        /// <param name="oZhangIn">台帐记录</param>
        /// <param name="strMsg">附加信息</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveLog_ZhangIn(o_Zhang_In oZhangIn, string strMsg)
        {
            // Writes one log line describing a ledger row. A null row writes nothing.
            string strMsgA;

            if (oZhangIn == null)
                return;

            // Each field is preceded by its own language-read label, and the time is formatted
            // with the key-103208 pattern.
            strMsgA = "" +
                    Frame.Language.txtReader.Instance().GetValueByKey(331240) + oZhangIn.入库帐ID +
                    Frame.Language.txtReader.Instance().GetValueByKey(331260) + oZhangIn.入库票ID +
                    Frame.Language.txtReader.Instance().GetValueByKey(103056) + oZhangIn.商品ID +
                    Frame.Language.txtReader.Instance().GetValueByKey(103078) + oZhangIn.数量 +
                    Frame.Language.txtReader.Instance().GetValueByKey(331282) + oZhangIn.批号 +
                    Frame.Language.txtReader.Instance().GetValueByKey(331300) + oZhangIn.进价 +
                    Frame.Language.txtReader.Instance().GetValueByKey(103166) + oZhangIn.帐供应商ID +
                    Frame.Language.txtReader.Instance().GetValueByKey(103192) + oZhangIn.时间.ToString(Frame.Language.txtReader.Instance().GetValueByKey(103208));

            // The extra text is appended only when strMsg is not equal to "". A null strMsg also
            // passes this test and appends the separator followed by nothing.
            if (!(strMsg == ""))
                strMsgA = strMsgA + Frame.Language.txtReader.Instance().GetValueByKey(103250) + strMsg;
            // The text under key 102950 is added at the end before the line is written.
            Frame.SaveLog.Write_Sql(strMsgA + Frame.Language.txtReader.Instance().GetValueByKey(102950));

        }




        /// <summary>
        /// 采购入库和删除入库帐
        /// 对台账进行增减库存,增减成本核算中的本期统计金额
        /// 
        /// </summary>
        /// <param name="oZhangIn">入库台账</param>
        /// <param name="Int_仓库ID">入库仓ID</param>
        /// <param name="Enum_是否允许新增库存">为增库存而新增库存的时候用到的参数</param>
        /// <param name="bl_数量成本取反">采购退货的时候需要将数量成本取反</param>
        /// <param name="dt_入库日期">当Enum_是否允许新增库存==允许新增库存的时候，才需要填入参数，其余情况不需要</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ZhangIn_增减库存(object oZhangIn, int Int_仓库ID,
            Parameters.KuCun.库存管理.Enum是否允许新增库存 Enum_是否允许新增库存, bool bl_数量成本取反, System.DateTime dt_入库日期)
        {
            // Applies one ledger row to stock and to the period cost amount. Quantity, secondary
            // quantity and amount are multiplied by −1 when bl_数量成本取反 is true; price, batch,
            // expiry and supplier are copied unchanged. Returns "" on success or the first
            // non-empty message.
            o_Zhang_In obj_台账 = (o_Zhang_In)oZhangIn;
            o_NowLib obj_库存临时库;
            string str_返回;
            // For example, a row of quantity 5 and amount 50 with negation requested changes stock
            // by −5 and the period amount by −50.
            decimal deci_符号 = bl_数量成本取反 ? -1 : 1;

            obj_库存临时库 = new o_NowLib();
            obj_库存临时库.仓库ID = Int_仓库ID;
            obj_库存临时库.商品ID = obj_台账.商品ID;
            obj_库存临时库.进价 = obj_台账.进价;
            obj_库存临时库.批号 = obj_台账.批号;
            obj_库存临时库.有效期 = obj_台账.有效期;
            obj_库存临时库.供应商ID = obj_台账.帐供应商ID;
            obj_库存临时库.副数量 = obj_台账.副数量 * deci_符号;
            obj_库存临时库.数量 = obj_台账.数量 * deci_符号;

            // The inbound date is set only when new stock is allowed; in other cases o_NowLib
            // keeps its default date.
            if (Enum_是否允许新增库存 == Parameters.KuCun.库存管理.Enum是否允许新增库存.允许新增库存)
                obj_库存临时库.入库日期 = dt_入库日期;

            // A message that is not blank after trimming stops processing here, before the cost
            // step runs.
            str_返回 = (string)Parameters.KuCun.库存管理.SaveNowLib(obj_库存临时库, Enum_是否允许新增库存, false);
            if (str_返回.Trim() != "")
                return str_返回;

            //成本核算中的本期统计金额
            if (Frame.global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString())
            {
                // The period cost amount is refreshed only when the global cost method is
                // 平均价格或先进先出法. Under any other method only stock changes.
                str_返回 = (string)Parameters.ShangPin.成本核算.ComputeAndRefresh_成本核算(obj_台账.商品ID.ToString(), obj_台账.金额 * deci_符号);
                if (str_返回.Trim() != "")
                    return str_返回;
            }

            return "";
        }

        #region 基本应用函数

        /// <summary>
        /// 拼入SQL条件的文本值转义单引号
        /// </summary>
        private static string SqlText(string str_值)
        {
            // Null passes through as null. Each single quote is doubled for embedding in a quoted
            // SQL literal, so a'b becomes a''b.
            if (str_值 == null)
                return null;
            return str_值.Replace("'", "''");
        }

        #endregion
    }
}
