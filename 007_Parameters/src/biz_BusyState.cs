/*
 * Static helpers that pair a db_BusyState data object with an os_BusyState collection: writes pass
 * straight to db_BusyState, while each query fetches a DataSet, maps it through
 * os_BusyState.Mapping and returns null when mapping fails. SetBusy_票 builds on these by looking
 * up the row for a 功能 value and 本机号, then either updating its 打开票ID through Modify or inserting a
 * new row through Add. Each call creates its own db_BusyState, so no state is kept between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Frame;
using Frame.Database;

using Parameters;
using Parameters.My_System;


namespace Parameters{
    public class biz_BusyState
    {
        public biz_BusyState()
        {			
        }		
			
        public static bool Add(o_BusyState obj1) 
        {
            db_BusyState db = new db_BusyState();
            return db.Insert(obj1);
        }

        public static bool Modify(o_BusyState obj1) 
        {
            db_BusyState db = new db_BusyState();
            return db.Update(obj1);
        }

        /// <summary>
        /// fieldList is passed unchanged to db_BusyState.Update, which decides how it narrows the
        /// columns written.
        /// </summary>
        public static bool Modify(o_BusyState obj1, string fieldList) 
        {
            db_BusyState db = new db_BusyState();
            return db.Update(obj1, fieldList);
        }

        /// <summary>
        /// The pair of 本机号 and 功能 identifies a row here and in Query_oByID.
        /// </summary>
        public static bool Delete(string str_本机号,string str_功能) 
        {
            db_BusyState db = new db_BusyState();                            
            return db.Delete(str_本机号,str_功能);
        }

        public static os_BusyState QueryAll() 
        {
            db_BusyState db = new db_BusyState();
            DataSet ds = (DataSet)db.SelectAll();
            
            os_BusyState os_obj = new os_BusyState();
            if(!os_obj.Mapping(ds)) return null;

            return os_obj;
        }      

        /// <summary>
        /// Returns the first mapped object, or null when Mapping reports failure.
        /// </summary>
        public static o_BusyState Query_oByID(string str_本机号,string str_功能) 
        {
            db_BusyState db= new db_BusyState();
            
            DataSet ds = (DataSet)db.SelectByID(str_本机号,str_功能);
            
            os_BusyState os_obj = new os_BusyState();
            if(!os_obj.Mapping(ds)) return null;

            return os_obj.objs[0];
        }

        /// <summary>
        /// Same query as Query_osByCond but keeps only objs[0], so any further matching rows are
        /// dropped.
        /// </summary>
        public static o_BusyState Query_oByCond(string cond)
        {
            db_BusyState db= new db_BusyState();
            DataSet ds = (DataSet)db.SelectByCond(cond);
            
            os_BusyState os_obj = new os_BusyState();
            if(!os_obj.Mapping(ds)) return null;

            return os_obj.objs[0];
        }

        public static os_BusyState Query_osByCond(string cond)
        {
            db_BusyState db= new db_BusyState();
            DataSet ds = (DataSet)db.SelectByCond(cond);    
        
            os_BusyState os_obj = new os_BusyState();
            if(!os_obj.Mapping(ds)) return null;

            return os_obj;
        }

        /// <summary>
        /// 设置忙态
        /// </summary>
        /// <param name="busyState_功能"></param>
        /// <param name="PiaoID"></param>
        /// <param name="int_本机号"></param>
        /// <returns>Result</returns>
        public static bool SetBusy_票(BusyState_功能 busyState_功能,int PiaoID,int int_本机号)
        {
            // 空闲 is refused before any query, so no row is written for it and the caller gets
            // false.
            if (busyState_功能 == BusyState_功能.空闲)
            {
                return false;
            }
            o_BusyState o_BusyState_ = null;
            // A failing lookup becomes false, which callers cannot tell apart from a failed write.
            try
            {
                o_BusyState_ = return_准确的忙状态_直接抛出异常("select * from BusyState where 功能= '" + busyState_功能.ToString() + "' and 本机号= " + int_本机号);
            }
            catch (Exception)
            {
                return false;
            }
            // For ticket 42 on 本机号 3: a matching row only has 打开票ID set to 42 before Modify; with
            // no match, Add inserts a row holding the 功能 name, 3 and 42.
            if (o_BusyState_ != null)
            {
                o_BusyState_.打开票ID = PiaoID;        
                return Modify(o_BusyState_);
            }
            else
            {
                o_BusyState_ = new o_BusyState();
                o_BusyState_.功能 = busyState_功能.ToString();
                o_BusyState_.本机号 = int_本机号;
                o_BusyState_.打开票ID = PiaoID;
                return Add(o_BusyState_);
            }
        }

        /// <summary>
        /// 设置忙态
        /// </summary>
        /// <param name="busyState_功能"></param>
        /// <param name="PiaoID"></param>
        /// <returns>Result</returns>
        public static bool SetBusy_票(BusyState_功能 busyState_功能, int PiaoID )
        {
            // Fills 本机号 from Frame.global_Set.ComputerNum.
            return SetBusy_票(busyState_功能, PiaoID, Frame.global_Set.ComputerNum);
        }


        /// <summary>
        /// Errors from GetDataSet_throw are not caught here but reach the try block in SetBusy_票;
        /// the object parameter is cast to string, so a non-string argument throws
        /// InvalidCastException.
        /// </summary>
        private static o_BusyState return_准确的忙状态_直接抛出异常(object sql)
        {
            DataSet ds = (DataSet)base_db.dbFunction.GetDataSet_throw((string)sql);
            os_BusyState os_obj = new os_BusyState();
            if (!os_obj.Mapping(ds)) return null;

            return os_obj.objs[0];
        }

    }
}
