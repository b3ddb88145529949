/*
 * Static helpers wrap db_GoodsBili for records identified by the pair 上级ID and 下级ID. The add,
 * modify and delete methods create a fresh db_GoodsBili per call and pass back its bool result.
 * The queries cast a select result to DataSet, map it through os_GoodsBili.Mapping and return null
 * when mapping reports failure; the single-object queries return objs[0], the first mapped
 * element. The class holds no fields, so nothing is shared between calls.
 */
namespace Parameters
{
    using System.Data;

    public class biz_GoodsBili
    {
        public biz_GoodsBili()
        {
        }

        /// <summary>
        /// 仅用于添加没有自动编号的数据
        /// </summary>
        static public bool Add(o_GoodsBili obj1)
        {
            //新增
            db_GoodsBili db_obj1 = new db_GoodsBili();
            if (db_obj1.Insert(obj1))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 用于添加有自动编号的数据
        /// </summary>
        static public bool Add(o_GoodsBili obj1, ref int autoID)
        {
            //新增
            db_GoodsBili db_obj1 = new db_GoodsBili();
            // autoID is passed by ref so that db_GoodsBili.Insert can write a value back into the
            // caller's variable.
            if (db_obj1.Insert(obj1, ref autoID))
                return true;
            else
                return false;
        }

        static public bool Modify(o_GoodsBili obj1)
        {
            //修改
            db_GoodsBili db_obj1 = new db_GoodsBili();
            if (db_obj1.Update(obj1))
                return true;
            else
                return false;
        }

        /// <summary>
        /// fieldList is forwarded unchanged to db_GoodsBili.Update, unlike the one-argument Modify,
        /// which passes only the object.
        /// </summary>
        static public bool Modify(o_GoodsBili obj1, string fieldList)
        {
            //修改
            db_GoodsBili db_obj1 = new db_GoodsBili();
            if (db_obj1.Update(obj1, fieldList))
                return true;
            else
                return false;
        }

        /// <summary>
        ///  删除
        /// </summary>
        /// <returns>返回是否删除成功</returns>
        static public bool Delete(string str_上级ID, string str_下级ID)
        {
            //删除
            db_GoodsBili db_obj1 = new db_GoodsBili();
            // Both IDs are forwarded as strings in the order 上级ID then 下级ID, the same order
            // SelectByID takes.
            if (db_obj1.Delete(str_上级ID, str_下级ID))	//注意此处
                return true;
            else
                return false;
        }

        //开始写自定义函数

        static public os_GoodsBili QueryAll()
        {
            //首先查询，返回DataSet
            //然后调用工具类，将DataSet转换为List
            db_GoodsBili db_obj1;
            DataSet temp_ds;
            os_GoodsBili temp_os;
            bool flag;
            //首先查询，返回DataSet
            db_obj1 = new db_GoodsBili();
            temp_ds = (DataSet)db_obj1.SelectAll();

            //其次，将DataSet转换为List并返回
            temp_os = new os_GoodsBili();
            flag = temp_os.Mapping(temp_ds);
            if (flag == true)
                return temp_os;
            else
                return null;
        }


        static public o_GoodsBili Query_oByID(string str_上级ID, string str_下级ID)
        {
            
            db_GoodsBili db_obj1;
            DataSet temp_ds;
            os_GoodsBili temp_os;
            bool flag;

            //首先查询，返回DataSet
            db_obj1 = new db_GoodsBili();
            // The lookup needs both IDs; when mapping succeeds, only the first mapped element is
            // returned.
            temp_ds = (DataSet)db_obj1.SelectByID(str_上级ID, str_下级ID);
            //其次，将DataSet转换为List并返回
            temp_os = new os_GoodsBili();
            flag = temp_os.Mapping(temp_ds);
            if (flag == true)
                return temp_os.objs[0];
            else
                return null;
        }

        static public o_GoodsBili Query_oByCond(string cond)
        {
            db_GoodsBili db_obj1;
            DataSet temp_ds;
            os_GoodsBili temp_os;
            bool flag;

         
            {
                //首先查询，返回DataSet
                db_obj1 = new db_GoodsBili();
                // The inner braces only group the select and the creation of os_GoodsBili; the
                // variables are declared outside them, so they stay in scope for the mapping step
                // that follows.
                temp_ds = (DataSet)db_obj1.SelectByCond(cond);
                //其次，将DataSet转换为List并返回
                temp_os = new os_GoodsBili();
            }
            // Only objs[0] is returned, so a condition that matches several rows yields just one
            // of them.
            flag = temp_os.Mapping(temp_ds);
            if (flag == true)
                return temp_os.objs[0];
            else
                return null;
        }

        static public os_GoodsBili Query_osByCond(string cond)
        {
            //首先查询，返回DataSet
            db_GoodsBili db_obj1;
            DataSet temp_ds;
            os_GoodsBili temp_os;
            bool flag;
            {
                //首先查询，返回DataSet
                db_obj1 = new db_GoodsBili();
                temp_ds = (DataSet)db_obj1.SelectByCond(cond);
                //其次，将DataSet转换为List并返回
                temp_os = new os_GoodsBili();
            }
            // The whole mapped collection is returned, unlike Query_oByCond, which keeps only the
            // first element.
            flag = temp_os.Mapping(temp_ds);
            if (flag == true)
                return temp_os;
            else
                return null;
        }

    }
}
