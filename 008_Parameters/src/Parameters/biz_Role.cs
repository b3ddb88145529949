/*
 * Static pass-throughs from the business layer to db_Role: each call builds its own db_Role. The
 * two query methods map the DataSet into an os_Role and return null when os_Role.Mapping reports
 * false.
 */
using Parameters;
using Frame;
using System.Data;

namespace Parameters
{
    public class biz_Role
    {
        public biz_Role()
        {
        }


        public static bool Add(o_Role obj1)
        {
            db_Role tDB = new db_Role();
            return tDB.Insert(obj1);
        }

        public static bool Modify(o_Role obj1)
        {
            db_Role tDB = new db_Role();
            return tDB.Update(obj1);
        }

        public static bool Delete(string str_ID_Value)
        {
            db_Role tDB = new db_Role();
            return tDB.Delete(str_ID_Value);
        }


        public static os_Role QueryAll()
        {
            db_Role tDB = null;
            DataSet ds = null;
            os_Role objS = null;

            tDB = new db_Role();
            ds = tDB.SelectAll();
            objS = new os_Role();
            if (objS.Mapping(ds)) return objS;

            return null;
        }



        /// <summary>
        /// Follows the same mapping path as QueryAll, but the rows come from
        /// db_Role.SelectByOperator for the given operator ID, which is passed on unchanged.
        /// </summary>
        public static os_Role QueryByOperator(string strOperatorID)
        {
            db_Role tDB = null;
            DataSet ds = null;
            os_Role objS = null;

            tDB = new db_Role();
            ds = tDB.SelectByOperator(strOperatorID);
            objS = new os_Role();
            if (objS.Mapping(ds)) return objS;

            return null;
        }



    }
}
