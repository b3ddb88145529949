/*
 * Runs biz_ChangeGroup.EndWork inside a database transaction and returns its message string. An
 * empty result means the work was committed; any other result is the error text after a rollback.
 */
using Frame.Database;
using System;

namespace Parameters.CaiWu
{
    public static class 交接班
    {
        public static string EndWork(string strOperatorName, decimal decEndWorkAmount, string strRemarks, decimal deci_收款金额)
        {
            base_db.dbFunction.BeginTransaction();
            try
            {
                string strMessage = "";
                strMessage = biz_ChangeGroup.EndWork(strOperatorName, decEndWorkAmount, strRemarks, deci_收款金额);
                // A non-blank message from the business call is thrown as an exception, so the
                // catch path rolls back and returns that same text.
                if (strMessage.Trim() != "")
                {
                    throw new Exception(strMessage);
                }
                base_db.dbFunction.Commit();
                return "";
            }
            catch (Exception e)
            {
                base_db.dbFunction.RollBack(e);
                return e.Message;
            }
        }
    }
}
