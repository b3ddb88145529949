/*
 * Static business-layer entry point for Zhang_In records. Add and Modify first pass the object to
 * Biz_Common.Check_Decimal类型值正确性 and return false without touching the database if that fails.
 * Otherwise they, like the delete methods, create a new db_Zhang_In and return its result. Queries
 * cast the db result to DataSet, load it into an os_Zhang_In through Mapping, and return null when
 * Mapping reports false. No state is kept between calls, since each method builds its own
 * db_Zhang_In.
 */
using System.Data;

namespace Parameters//biz = business logic 业务逻辑层
{
    /// <summary>
    /// biz_Zhang_In 的摘要说明。
    /// </summary>
    public class biz_Zhang_In
    {
        /// <summary>
        /// 增加一条数据
        ///<param name="obj1">POV对象</param>
        /// </summary>
        public static bool Add(o_Zhang_In obj1)
        {
            //--数据完整性检查
            if (!Biz_Common.Check_Decimal类型值正确性(obj1)) return false;
            //-检查结束
            db_Zhang_In db = new db_Zhang_In();
            return db.Insert(obj1);
        }
        /// <summary>
        /// 增加一条数据，返回自动编号
        ///<param name="obj1">POV对象</param>
        /// </summary>
        public static bool Add(o_Zhang_In obj1, ref int autoID)
        {
            //--数据完整性检查
            if (!Biz_Common.Check_Decimal类型值正确性(obj1)) return false;
            //-检查结束
            db_Zhang_In db = new db_Zhang_In();
            // autoID is passed by ref so the number generated by the db layer reaches the caller;
            // when the check fails, autoID is returned unchanged.
            return db.Insert(obj1, ref autoID);
        }
        /// <summary>
        /// 更新一条数据-根据对象实际属性自动生成Set语句
        /// </summary>
        public static bool Modify(o_Zhang_In obj1)
        {
            //--数据完整性检查
            if (!Biz_Common.Check_Decimal类型值正确性(obj1)) return false;
            //-检查结束
            db_Zhang_In db = new db_Zhang_In();
            return db.Update(obj1);
        }
        /// <summary>
        /// 更新一条数据-指定更新字段逻辑名列表（逗号分隔，已对字段名进行检查）
        /// </summary>
        /// <param name="obj1">数据对象</param>
        /// <param name="fieldList">要更新的字段逻辑名列表，比如：姓名,工号（经测试，可以用,号。其中逗号后可有空格，实际结果是可以正常工作的。时间关系，没有考虑全角等问题）</param>
        public static bool Modify(o_Zhang_In obj1, string fieldList)
        {
            //--数据完整性检查
            if (!Biz_Common.Check_Decimal类型值正确性(obj1)) return false;
            //-检查结束
            db_Zhang_In db = new db_Zhang_In();
            // fieldList is forwarded unchanged, so only the logical field names it lists, such as
            // "姓名, 工号", are written.
            return db.Update(obj1, fieldList);
        }
        /// <summary>
        /// 按条件删除数据
        /// </summary>
        public static bool DeleteByCond(string cond)
        {
            db_Zhang_In db = new db_Zhang_In();
            // cond is passed straight to the db layer, and unlike Add and Modify no integrity
            // check runs before rows are deleted.
            return db.DeleteByCond(cond);
        }
        /// <summary>
        /// 删除一条数据。根据objID
        /// </summary>
        /// <param name="str_入库帐ID"></param>
        public static bool Delete(string str_入库帐ID)
        {
            db_Zhang_In db = new db_Zhang_In();
            return db.Delete(str_入库帐ID);
        }

        /// <summary>
        /// 查询整个没有WHERE,返回集合，新写方式，biz，无新。
        /// </summary>
        public static os_Zhang_In QueryAll()
        {            
            db_Zhang_In db = new db_Zhang_In();
            // The db result is cast to DataSet; any other runtime type throws InvalidCastException
            // here.
            DataSet ds = (DataSet)db.SelectAll();
            os_Zhang_In objs = new os_Zhang_In();
            // A false from Mapping becomes null, so callers must test for null rather than expect
            // an empty collection.
            if (objs.Mapping(ds)) return objs;
            else return null;
        }//end MethodName

        /// <summary>
        /// QueryBy DataObjID，返回单个对象
        /// </summary>
        public static o_Zhang_In Query_oByID(string str_入库帐ID)
        {
            db_Zhang_In db = new db_Zhang_In();
            DataSet ds = (DataSet)db.SelectByID(str_入库帐ID);
            os_Zhang_In objs = new os_Zhang_In();
            if (!objs.Mapping(ds)) return null;
            // Only the first mapped object is returned, even if more rows come back.
            return objs.objs[0];
        }//end MethodName

        /// <summary>
        /// 著名WHEREName，返回单个对象
        /// QueryBy Order By,返回单个对象
        /// </summary>
        public static o_Zhang_In Query_oByCond(string cond)
        {
            db_Zhang_In db = new db_Zhang_In();
            DataSet ds = (DataSet)db.SelectByCond(cond);
            os_Zhang_In objs = new os_Zhang_In();
            if (!objs.Mapping(ds)) return null;
            // When cond matches several rows, only the first is returned, so the row order that
            // cond produces decides which record the caller gets.
            return objs.objs[0];
        }//end MethodName

        /// <summary>
        /// QueryByCond，返回集合
        /// </summary>
        public static os_Zhang_In Query_osByCond(string cond)
        {
            db_Zhang_In db = new db_Zhang_In();
            DataSet ds = (DataSet)db.SelectByCond(cond);
            os_Zhang_In objs = new os_Zhang_In();
            // As in QueryAll, a failed mapping is reported as null.
            if (objs.Mapping(ds)) return objs;
            else return null;
        }//end MethodName
    }//-class
}//-namespace
