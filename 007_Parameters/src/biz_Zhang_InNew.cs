/*
 * Business-layer entry points for o_Zhang_InNew records, in which each static method builds a
 * fresh db_Zhang_InNew, so no connection or state is kept between calls. Add and Modify first pass
 * the object to Biz_Common.Check_Decimal类型值正确性 and reach the database only when it returns true.
 * Delete, DeleteByCond and the queries go straight to the data layer. The query methods hand the
 * returned DataSet to os_Zhang_InNew.Mapping and return null whenever Mapping reports false, so
 * callers must test for null.
 */
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;

using Frame;
namespace Parameters
{
    public class biz_Zhang_InNew
	{
        /// <summary>
        /// Returns false without any database call when the decimal check fails; otherwise it
        /// returns whatever db_Zhang_InNew.Insert reports.
        /// </summary>
        public static bool Add(o_Zhang_InNew obj1)
        {
            db_Zhang_InNew db1;
            bool ret;

            if (Biz_Common.Check_Decimal类型值正确性(obj1))
            {
                db1 = new db_Zhang_InNew();
                ret = db1.Insert(obj1);
                return ret;
            }
            return false;
        }

        /// <summary>
        /// Uses the same gate as the other Add; autoID is passed by ref to Insert, so only the data
        /// layer writes it, and it keeps the caller's value when the check fails.
        /// </summary>
        public static bool Add(o_Zhang_InNew obj1, ref int autoID)
        {
            db_Zhang_InNew db1;
            bool ret;

            if (Biz_Common.Check_Decimal类型值正确性(obj1))
            {
                db1 = new db_Zhang_InNew();
                ret = db1.Insert(obj1, ref autoID);
                return ret;
            }
            return false;
        }

        public static bool Modify(o_Zhang_InNew obj1)
        {
            db_Zhang_InNew db1;
            bool ret;

            if (Biz_Common.Check_Decimal类型值正确性(obj1))
            {
                db1 = new db_Zhang_InNew();
                ret = db1.Update(obj1);
                return ret;
            }
            return false;
        }

        /// <summary>
        /// fieldList is passed unchanged to db_Zhang_InNew.Update, which decides how it limits the
        /// update; the decimal check still covers the whole object.
        /// </summary>
        public static bool Modify(o_Zhang_InNew obj1, string fieldList)
        {
            db_Zhang_InNew db1;
            bool ret;

            if (Biz_Common.Check_Decimal类型值正确性(obj1))
            {
                db1 = new db_Zhang_InNew();
                ret = db1.Update(obj1, fieldList);
                return ret;
            }
            return false;
        }

        /// <summary>
        /// cond is forwarded as it is, with no decimal check or other validation at this layer.
        /// </summary>
        public static bool DeleteByCond(string cond)
        {
            db_Zhang_InNew db1 = new db_Zhang_InNew();
            bool ret = db1.DeleteByCond(cond);
            return ret;
        }

        public biz_Zhang_InNew()
        {
        }

        public static bool Delete(string str_入库帐ID)
        {
            db_Zhang_InNew db1 = new db_Zhang_InNew();
            bool ret = db1.Delete(str_入库帐ID);
            return ret;
        }

        public static os_Zhang_InNew QueryAll()
        {
            db_Zhang_InNew db1;
            DataSet ds;
            os_Zhang_InNew os1;
            bool ok;

            db1 = new db_Zhang_InNew();
            ds = db1.SelectAll();


            os1 = new os_Zhang_InNew();
            ok = os1.Mapping(ds);
            if (ok)
            {
                return os1;
            }
            else
            {
                return null;
            }
        }

        public static o_Zhang_InNew Query_oByID(string str_入库帐ID)
        {
            db_Zhang_InNew db1;
            DataSet ds;
            os_Zhang_InNew os1;
            bool ok;

            db1 = new db_Zhang_InNew();
            ds = db1.SelectByID(str_入库帐ID);
            os1 = new os_Zhang_InNew();
            ok = os1.Mapping(ds);
            if (ok)
            {
                // Only the first mapped object is returned, even if Mapping produced more than
                // one.
                return os1.objs[0];
            }
            else
            {
                return null;
            }
        }

        public static o_Zhang_InNew Query_oByCond(string cond)
        {
            db_Zhang_InNew db1;
            DataSet ds;
            os_Zhang_InNew os1;
            bool ok;

            db1 = new db_Zhang_InNew();
            ds = db1.SelectByCond(cond);
            os1 = new os_Zhang_InNew();
            ok = os1.Mapping(ds);
            if (ok)
            {
                // A condition that matches several rows still yields just the first mapped object;
                // Query_osByCond returns the whole set instead.
                return os1.objs[0];
            }
            else
            {
                return null;
            }
        }

        public static os_Zhang_InNew Query_osByCond(string cond)
        {
            db_Zhang_InNew db1;
            DataSet ds;
            os_Zhang_InNew os1;
            bool ok;

            db1 = new db_Zhang_InNew();
            ds = db1.SelectByCond(cond);
            os1 = new os_Zhang_InNew();
            ok = os1.Mapping(ds);
            if (ok)
            {
                return os1;
            }
            else
            {
                return null;
            }
        }
    }
}
