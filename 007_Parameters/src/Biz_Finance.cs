/*
 * Posts and voids entries in the [流水表] ledger for asset categories, keeping each row's running
 * balance and the asset category's total amount in step. A new entry takes its balance from the
 * sum of non-voided rows up to its day plus its own amount. It is then inserted, its amount is
 * added to the asset total, and it is added to the balance of every later-dated row in the same
 * category. Voiding reverses these steps. Every database call goes through
 * Frame.Database.base_db.dbFunction. The public savers and the record-taking void open their own
 * transaction, while Save_FinanceRecord and the void by payment ID do not.
 */
using System;
using System.Data;


namespace Parameters
{
    public class Biz_Finance
    {

        /// <summary>
        /// Loads the asset row for the ID and returns it only when its 资产类别 is one of the eight
        /// listed values. A missing row or any other category throws, which stops the caller before
        /// anything is written.
        /// </summary>
        static o_Finance_ZiChan make_oZiChan(int i资产分类ID)
        {
            o_Finance_ZiChan oZiChan;

            oZiChan = (o_Finance_ZiChan)(biz_Finance_ZiChan.Query_oByID(i资产分类ID.ToString()));

            if (oZiChan == null) throw new Exception("财务资产表里没有对应资产分类ID的数据");

            switch (oZiChan.资产类别)
            {
                case "资产类别1":
                case "资产类别2":
                case "资产类别3":
                case "资产类别4":
                case "资产类别5":
                case "资产类别6":
                case "资产类别7":
                case "资产类别8":
                    return oZiChan;
            }

            throw new Exception("没有资产类别=" + oZiChan.资产类别 + "的资产类型数据");
        }



        /// <summary>
        /// Both parameters are typed object and cast on each use, so passing anything other than
        /// o_FinanceRecord and o_Finance_ZiChan fails with an InvalidCastException.
        /// </summary>
        static void Insert_FinanceRecord(object oFinanceRecord, object oZiChan)
        {
            string str;
            DataSet ds;
            int int_id;
            decimal deci_余额;

            // Dates are compared as yyyy-MM-dd strings, so every non-voided row on the same day
            // counts toward the opening balance, whatever its time of day.
            str = "SELECT ISNULL(SUM([金额]), 0) FROM [流水表] WHERE [日期] <= '"
                        + ((o_FinanceRecord)oFinanceRecord).日期.ToString("yyyy-MM-dd")
                        + "' AND [资产分类ID] = "
                        + ((o_FinanceRecord)oFinanceRecord).资产分类ID.ToString()
                        + " AND [是否已作废] = 0"
                        ;

            // Example: if non-voided rows up to and including the entry's day sum to 100 and the
            // entry's 金额 is -30, the stored 余额 is 70.
            deci_余额 = Frame.Database.base_db.dbFunction.GetDecimalValue(str);

            ((o_FinanceRecord)oFinanceRecord).日期 = ((o_FinanceRecord)oFinanceRecord).日期.Date;

            ((o_FinanceRecord)oFinanceRecord).余额 = deci_余额 + ((o_FinanceRecord)oFinanceRecord).金额;

            int_id = 0;

            // Add fills int_id through ref with the new row's key, which is then kept as 费用记录ID.
            if (biz_FinanceRecord.Add((o_FinanceRecord)oFinanceRecord, ref int_id) == false)
            {
                str = "财务记录Dal.AddFinanceRecord失败";

                throw new Exception(str);

            }
            else
            {
                ((o_FinanceRecord)oFinanceRecord).费用记录ID = int_id;
            }

            // The signed amount is added to the asset category total, so negative entries lower
            // it.
            if (new db_Finance_ZiChan().Update_资产金额(
                (((o_FinanceRecord)oFinanceRecord).金额).ToString(),
                     ((o_Finance_ZiChan)oZiChan).资产分类ID.ToString()
                     ) == false)
            {
                throw new Exception("财务资产Dal.UpdateFinance_资产金额失败 ");
            }

            str = "[日期] > '"
                        + ((o_FinanceRecord)oFinanceRecord).日期.ToString("yyyy-MM-dd")
                        + "' AND [资产分类ID] = "
                        + ((o_FinanceRecord)oFinanceRecord).资产分类ID.ToString()
                        + ""
                        ;

            // This lookup only decides whether the update below runs: a null DataSet returns
            // early, and any non-null result goes on to the update.
            ds = new db_FinanceRecord().SelectByCond(str);

            if (ds == null) return;

            // Only rows on later days are shifted. Rows on the same day already included their own
            // amounts, so the new entry is not added to them.
            str = "UPDATE [流水表] SET [余额] = [余额] + "
                        + ((o_FinanceRecord)oFinanceRecord).金额.ToString()
                        + " WHERE [日期] > '"
                        + ((o_FinanceRecord)oFinanceRecord).日期.ToString("yyyy-MM-dd")
                        + "' AND [资产分类ID] = "
                        + ((o_FinanceRecord)oFinanceRecord).资产分类ID.ToString()
                        + ""
                        ;

            if (!Frame.Database.base_db.dbFunction.ExecuteSQL(str))
            {
                throw new Exception("更新[流水表]后续余额失败");
            }
        }


        /// <summary>
        /// Undoes an entry: it takes the amount off the asset total, marks the row voided with a
        /// zero balance, and removes the amount from the balances of the rows after it.
        /// </summary>
        static void Kill_FinanceRecord(object oKillRecord, object oFinanceZiChan)
        {
            string str作废日期;
            string str;

            if (!new db_Finance_ZiChan().Update_资产金额(
                (((o_FinanceRecord)oKillRecord).金额 * -1).ToString(),
                ((o_Finance_ZiChan)oFinanceZiChan).资产分类ID.ToString()))
            {
                throw new Exception("财务资产Dal.UpdateFinance_资产金额失败 ");
            }

            ((o_FinanceRecord)oKillRecord).已作废 = 1;
            ((o_FinanceRecord)oKillRecord).余额 = 0;

            if (!biz_FinanceRecord.Modify((o_FinanceRecord)oKillRecord))
            { throw new Exception("Kill_FinanceRecord, biz_流水表.Modify 失败"); }

            str作废日期 = ((o_FinanceRecord)oKillRecord).日期.ToString("yyyy-MM-dd");

            // Rows count as after the voided one if they fall on a later day, or on the same day
            // with a larger 费用记录ID. For example, voiding 50 lowers each such row's 余额 by 50, and
            // same-day rows with smaller IDs are left unchanged.
            str = "UPDATE [流水表] SET ";
            str += "[余额] = [余额] - " + ((o_FinanceRecord)oKillRecord).金额.ToString();
            str += " WHERE ([日期] > '" + str作废日期 + "'";
            str += " OR ([日期] = '" + str作废日期 + "'";
            str += " AND [费用记录ID] > " + ((o_FinanceRecord)oKillRecord).费用记录ID.ToString() + "))";
            str += " AND [资产分类ID] = " + ((o_FinanceRecord)oKillRecord).资产分类ID.ToString();
            str += "";

            if (!Frame.Database.base_db.dbFunction.ExecuteSQL(str))
            {
                throw new Exception("变更[流水表]已作废失败");
            }
        }


        /// <summary>
        /// Returns the 经营分类ID of the row named 顾客 or 供应商. Any other input, or a missing row, gives
        /// -1.
        /// </summary>
        static int get_经营分类ID(object str顾客_供应商)
        {
            o_Finance_JingYing oJingYing;

            if ((string)str顾客_供应商 == "顾客")
            {
                oJingYing = (o_Finance_JingYing)biz_Finance_JingYing.Query_oByCond("名称 = '顾客'");
            }
            else if ((string)str顾客_供应商 == "供应商")
            {
                oJingYing = (o_Finance_JingYing)biz_Finance_JingYing.Query_oByCond("名称 = '供应商'");
            }
            else
            {
                oJingYing = null;
            }

            if (oJingYing == null) return -1;

            return ((o_Finance_JingYing)oJingYing).经营分类ID;
        }


        /// <summary>
        /// Builds an automatic ledger entry from payment parameters and inserts it. It opens no
        /// transaction, and exceptions from the lookups or the insert reach the caller.
        /// </summary>
        public static void Save_FinanceRecord(stru_付款参数集 stru_Finance, int i付款记录ID)
        {

            FinanceRecordRule stru_财务记录规则;
            o_FinanceRecord _oRecord;
            o_Finance_ZiChan _oFinance;

            // A zero amount writes nothing at all.
            if (stru_Finance.金额 == 0) return;

            stru_财务记录规则 = new FinanceRecordRule(stru_Finance.财务记录类型);


            _oRecord = new o_FinanceRecord();

            _oRecord.日期 = stru_Finance.日期;

            _oRecord.操作员 = Frame.global_Set.sNowOperatorName;

            // The rule decides the sign. For example, an amount of 200 is stored as -200 when
            // is资产金额取反 is set.
            _oRecord.金额 = stru_财务记录规则.is资产金额取反 ? new decimal(-1) * stru_Finance.金额 : stru_Finance.金额;

            _oRecord.自动记录 = 1;

            _oRecord.资产分类ID = stru_Finance.资产分类ID;

            _oRecord.经营分类ID = get_经营分类ID(stru_财务记录规则.顾客或供应商);

            _oRecord.收入或支出 = stru_财务记录规则.收入或支出;

            // For supplier rules the handler is the payee; for every other rule it is the payer.
            _oRecord.经办人 = stru_财务记录规则.顾客或供应商 == "供应商" ? stru_Finance.收款人 : stru_Finance.付款人;

            // The literal text 顾客或供应商 inside the rule's remark template is replaced with the party
            // name from the parameters.
            _oRecord.备注 = stru_财务记录规则.备注内容.Replace("顾客或供应商", stru_Finance.顾客或供应商);

            _oRecord.付款记录ID = i付款记录ID;

            _oFinance = (o_Finance_ZiChan)(make_oZiChan(_oRecord.资产分类ID));

            // Prepayment and pre-receipt entries override the values set above, clearing the
            // operating category to 0 and the income/expense flag to empty.
            if (stru_Finance.财务记录类型 == enumFinanceRec.供应商_预付)
            {
                _oRecord.经营分类ID = 0;
                _oRecord.收入或支出 = "";
            }
            else if (stru_Finance.财务记录类型 == enumFinanceRec.顾客_预收)
            {
                _oRecord.经营分类ID = 0;
                _oRecord.收入或支出 = "";
            }

            Insert_FinanceRecord(_oRecord, _oFinance);

        }


        /// <summary>
        /// Voids the entry linked to a payment record and reports problems as a message, where an
        /// empty string means success or nothing to do. It opens no transaction of its own, unlike
        /// the overload that takes a record.
        /// </summary>
        public static string Kill_FinanceRecord(int int_付款记录ID, decimal deci_作废金额)
        {
            o_FinanceRecord oKillRecord;
            o_Finance_ZiChan oFinance;
            int i资产分类ID;

            if (deci_作废金额 == 0) return "";



            // Query_oByCond yields one object, so only that one entry is voided even if several
            // rows share the payment ID.
            oKillRecord = (o_FinanceRecord)(biz_FinanceRecord.Query_oByCond("[付款记录ID]=" + int_付款记录ID.ToString()));

            if (oKillRecord == null) return "根据付款记录ID在流水表无法找到数据！";


            i资产分类ID = oKillRecord.资产分类ID;
            oFinance = (o_Finance_ZiChan)(biz_Finance_ZiChan.Query_oByID(i资产分类ID.ToString()));

            if (oFinance == null)
            {
                return "财务资产表里没有对应ID的数据！";
            }


            Kill_FinanceRecord(oKillRecord, oFinance);


            return "";
        }

        /// <summary>
        /// Posts a single income or expense entry inside one transaction. On any exception it rolls
        /// back and returns the exception message, and an empty string means success.
        /// </summary>
        public static string Save_FinanceRecord_收支(o_FinanceRecord oFinanceRecord)
        {

            Frame.Database.base_db.dbFunction.BeginTransaction();
            try
            {
                o_Finance_ZiChan oZiChan = (o_Finance_ZiChan)(Biz_Finance.make_oZiChan(oFinanceRecord.资产分类ID));

                Biz_Finance.Insert_FinanceRecord(oFinanceRecord, oZiChan);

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
        /// Posts a transfer as two entries in one transaction. Both asset lookups run before either
        /// insert, so an unknown category fails before anything is written, and any later failure
        /// rolls back both entries.
        /// </summary>
        public static string Save_FinanceRecord_流转(o_FinanceRecord oRec_从, o_FinanceRecord oRec_到)
        {
            Frame.Database.base_db.dbFunction.BeginTransaction();
            try
            {
                o_Finance_ZiChan oZiChan从 = (o_Finance_ZiChan)(Biz_Finance.make_oZiChan(oRec_从.资产分类ID));

                o_Finance_ZiChan oZiChan到 = (o_Finance_ZiChan)(Biz_Finance.make_oZiChan(oRec_到.资产分类ID));

                Biz_Finance.Insert_FinanceRecord(oRec_从, oZiChan从);
                Biz_Finance.Insert_FinanceRecord(oRec_到, oZiChan到);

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
        /// The null and asset-lookup checks run before the transaction opens, so those failures
        /// return a message without touching the database.
        /// </summary>
        public static string Kill_FinanceRecord(o_FinanceRecord oKillRecord)
        {


            o_Finance_ZiChan oFinance;
            int i资产分类ID;

            if (oKillRecord == null)
                return "要作废的流水记录为空";


            i资产分类ID = oKillRecord.资产分类ID;
            oFinance = (o_Finance_ZiChan)(biz_Finance_ZiChan.Query_oByID(i资产分类ID.ToString()));

            if (oFinance == null) return "财务资产表里没有对应ID的数据！";

            Frame.Database.base_db.dbFunction.BeginTransaction();
            try
            {

                Kill_FinanceRecord(oKillRecord, oFinance);
                Frame.Database.base_db.dbFunction.Commit();
                return "";

            }
            catch (Exception e)
            {
                Frame.Database.base_db.dbFunction.RollBack(e);
                return e.Message;
            }
        }
    }
}
