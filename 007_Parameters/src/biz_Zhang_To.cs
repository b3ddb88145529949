/*
 * Each static method creates its own db_Zhang_To and forwards to it, so no state is kept between
 * calls. Inserts, updates and deletes return the bool from db_Zhang_To unchanged. Reads take the
 * DataSet that db_Zhang_To returns and pass it to os_Zhang_To.Mapping. When Mapping returns true,
 * the method returns the whole collection or its first object; when it returns false, the method
 * returns null.
 */
using System.Data;

namespace Parameters
{
    ///<summary>
    ///表[zhang_to]的业务逻辑
    ///</summary>
    public class biz_Zhang_To
    {
        /// <summary>
        /// Every other member is static, so an instance of this class gives access to nothing.
        /// </summary>
        public biz_Zhang_To()
        {
        }

        ///<summary>
        ///增加一条表[zhang_to]结构的记录
        ///</summary>
        public static bool Add(o_Zhang_To obj1)
        {
            db_Zhang_To objDB = new db_Zhang_To();            
            // obj1 is not checked here; its content goes straight to Insert.
            return objDB.Insert(obj1);
        }

        ///<summary>
        ///增加一条表[zhang_to]结构的记录,并返回主键值
        ///</summary>
        public static bool Add(o_Zhang_To obj1,ref int autoID)
        {
            db_Zhang_To objDB = new db_Zhang_To();            
            // autoID is passed by ref so that Insert can write the new key into the caller's
            // variable.
            return objDB.Insert(obj1, ref autoID);
        }

        ///<summary>
        ///修改表[zhang_to]的一条记录
        ///</summary>
        public static bool Modify(o_Zhang_To obj1)
        {
            db_Zhang_To objDB = new db_Zhang_To();            
            return objDB.Update(obj1);
        }

        ///<summary>
        ///修改表[zhang_to]的一条记录(指定字段修改)
        ///指定字段修改时，为防止日期类型、整型等值插入时出现“数据类型不匹配”，如下字段串格式如下：
        ///[调库票ID],[从仓库ID],[到仓库ID],[日期],[票号],[时间],[操作员],[品种数],[调库金额],[票状态],[备注]
        ///</summary>
        public static bool Modify(o_Zhang_To obj1, string fieldList)
        {
            db_Zhang_To objDB = new db_Zhang_To();
            // fieldList reaches Update unchanged, so nothing in this class checks its format.
            return objDB.Update(obj1, fieldList);
        }

        ///<summary>
        ///通过主键删除表[zhang_to]的一条记录
        ///</summary>
        public static bool Delete(string str_调库帐ID)
        {
            db_Zhang_To objDB = new db_Zhang_To();
            return objDB.Delete(str_调库帐ID);
        }
        
        ///<summary>
        ///读取表[zhang_to]所有对象列表
        ///</summary>
        public static os_Zhang_To QueryAll()
        {
            db_Zhang_To objDB = new db_Zhang_To();
            // The cast throws InvalidCastException if SelectAll returns an object that is not a
            // DataSet.
            System.Data.DataSet ds = (System.Data.DataSet)objDB.SelectAll();
            if (true)
            {
                os_Zhang_To os1 = new os_Zhang_To();
                // When Mapping returns false, control falls through to return null, so callers
                // must check for null.
                if (os1.Mapping(ds)) return os1;
            }
            return null;
        }

        ///<summary>
        ///通过编号获取表[zhang_to]的一条信息对象
        ///</summary>
        public static o_Zhang_To Query_oByID(string str_调库帐ID)
        {
            db_Zhang_To objDB = new db_Zhang_To();
            System.Data.DataSet ds = null;

            ds = (System.Data.DataSet)objDB.SelectByID(str_调库帐ID);

            if (true)
            {
                os_Zhang_To os1 = new os_Zhang_To();
                // Only the first mapped object is returned, and objs[0] needs Mapping to have
                // produced at least one element when it returns true.
                if (os1.Mapping(ds)) return os1.objs[0];
            }
            return null;
        }

        ///<summary>
        ///通过条件获取表[zhang_to]的一条信息对象
        ///</summary>
        public static o_Zhang_To Query_oByCond(string cond)
        {

            db_Zhang_To objDB = new db_Zhang_To();
            System.Data.DataSet ds = null;
            ds = (System.Data.DataSet)objDB.SelectByCond(cond);
            if (true)
            {
                os_Zhang_To os1 = new os_Zhang_To();
                // cond goes to SelectByCond as it is, and if several rows match, only objs[0]
                // reaches the caller.
                if (os1.Mapping(ds)) return os1.objs[0];
            }
            return null;
        }

        ///<summary>
        ///通过按条件对象列表
        ///</summary>
        public static os_Zhang_To Query_osByCond(string cond)
        {

            db_Zhang_To objDB = new db_Zhang_To();
            System.Data.DataSet ds = null;
            ds = (System.Data.DataSet)objDB.SelectByCond(cond);
            if (true)
            {
                os_Zhang_To os1 = new os_Zhang_To();
                // Unlike Query_oByCond, this returns the whole mapped collection for the same kind
                // of condition.
                if (os1.Mapping(ds)) return os1;
            }
            return null;
        }

        ///<summary>
        ///通过调库单ID号q删除函数
        ///</summary>
        public static bool DeleteByPiao(string str_调库票ID)
        {
            db_Zhang_To objDB = new db_Zhang_To();            
            // Delete takes a 调库帐ID, but this passes a 调库票ID to db_Zhang_To.DeleteByPiao.
            return objDB.DeleteByPiao(str_调库票ID);
        }
    }
}
