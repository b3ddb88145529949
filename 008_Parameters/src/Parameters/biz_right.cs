/*
 * Serves as a static business layer for rights records. Each query method builds a fresh db_Right,
 * asks it for a DataSet, and fills a new os_Right through Mapping, giving null instead of a
 * collection when Mapping returns false. Write methods pass straight through to db_Right and
 * return its bool. The current operator's rights live either behind the IRightCache interface or
 * in a private static field, chosen on every get and set by Frame.global_Set.isApp, so a value
 * saved under one mode is not seen under the other. GetExceptionNum reads a non-public Num
 * property from an exception by reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Parameters
{
    /// <summary>
    /// 权限的查询实体类
    /// </summary>
    public class biz_Right
    {

        private static Dictionary<string, os_Right> dic_权限 = new Dictionary<string, os_Right>();

        /// <summary>
        /// Must be assigned before os_NowOperatorRights is read or written while
        /// Frame.global_Set.isApp is true, because both accessors call it without a null check.
        /// </summary>
        public static IRightCache iRightCache;
        /// <summary>
        /// Backing store used only when Frame.global_Set.isApp is false.
        /// </summary>
        private static os_Right _os_NowOperatorRights;
        /// <summary>
        /// 当前操作员,在client中存储有自己权限
        /// </summary>
        public static os_Right os_NowOperatorRights
        {
            get 
            {
                #region 把读取权限做成接口式读取

                // The flag is read on each access, so changing it after a set makes the getter
                // look in the other store.
                if (Frame.global_Set.isApp)
                {

                    // The GetRights result is cast to os_Right, and an object of another type
                    // raises InvalidCastException here.
                    return (os_Right)iRightCache.GetRights(); 

                }
                else
                {
                    return _os_NowOperatorRights; 
                }

                #endregion

            }
            set
            {
                #region 把值修改成接口赋值
                if (Frame.global_Set.isApp)
                {
                    iRightCache.SaveRights(value);
                }
                else
                {
                    _os_NowOperatorRights = value;
                }
                #endregion

            }
        }


        public biz_Right()
        {
        }


        /// <summary>
        /// 添加一条新纪录
        /// </summary>

        public static bool Add(o_Right obj1)
        {
            // A new db_Right is made per call and none is shared between methods, so this class
            // keeps no database state between calls.
            db_Right db1 = new db_Right();
            return db1.Insert(obj1);
        }

        /// <summary>
        /// 修改一条纪录
        /// </summary>

        public static bool Modify(o_Right obj1)
        {
            db_Right db1 = new db_Right();
            return db1.Update(obj1);
        }


        /// <summary>
        /// 删除一条新纪录
        /// </summary>

        public static bool Delete(string str_ID_Value)
        {
            db_Right db1 = new db_Right();
            return db1.Delete(str_ID_Value);
        }

        /// <summary>
        /// 删除一条新纪录
        /// </summary>

        public static bool DeleteByCond(string str_Cond)
        {
            db_Right db1 = new db_Right();
            // str_Cond is handed on unchanged, so its form is whatever db_Right.DeleteByCond
            // expects.
            return db1.DeleteByCond(str_Cond);
        }


        /// <summary>
        /// 全导结果
        /// </summary>
        public static os_Right QueryAll()
        {
            db_Right db1 = new db_Right();
            // The result is cast to DataSet, so an incompatible return type raises
            // InvalidCastException rather than giving null.
            DataSet ds = (DataSet)db1.SelectAll();

            os_Right obj1 = new os_Right();
            // When Mapping returns false the whole result becomes null, so callers of every query
            // method here must test for null before using the collection.
            if (obj1.Mapping(ds) == false)
            {
                return null;
            }
            return obj1;
        }


        /// <summary>
        /// 查询结果
        /// </summary>

        public static os_Right QueryByCondition(string strCond)
        {
            db_Right db1 = new db_Right();
            DataSet ds = (DataSet)db1.SelectByCondition(strCond);

            os_Right obj1 = new os_Right();
            if (obj1.Mapping(ds) == false)
            {
                return null;
            }
            return obj1;
        }

        /// <summary>
        /// 根据类型获得角色的权限
        /// </summary>
        public static os_Right QueryByCond(string strType, string strRoleID)
        {
            db_Right db1 = new db_Right();
            DataSet ds = (DataSet)db1.SelectByCond(strType, strRoleID);
            os_Right obj1 = new os_Right();
            if (obj1.Mapping(ds) == false)
            {
                return null;
            }
            return obj1;
        }


        /// <summary>
        /// 根据类型和操作员ID获得权限列表
        /// </summary>
        public static os_Right QueryByOperator(string strType, string strOperatorID)
        {
            db_Right db1 = new db_Right();
            DataSet ds = (DataSet)db1.SelectByOperator(strType, strOperatorID);
            os_Right obj1 = new os_Right();
            if (obj1.Mapping(ds) == false)
            {
                return null;
            }
            return obj1;
        }

        /// <summary>
        /// 获得菜单列表权限,包括明细和菜单栏
        /// </summary>
        public static os_Right QueryAllMenu(string strOperatorID)
        {
            db_Right db1 = new db_Right();
            DataSet ds = (DataSet)db1.SelectAllMenu(strOperatorID);
            os_Right obj1 = new os_Right();
            if (obj1.Mapping(ds) == false)
            {
                return null;
            }
            return obj1;
        }


        /// <summary>
        /// 全导结果
        /// </summary>
        public static os_Right QueryAllByOperator(string strOperatorID)
        {
            db_Right db1 = new db_Right();
            DataSet ds = (DataSet)db1.SelectAllByOperator(strOperatorID);

            os_Right obj1 = new os_Right();
            if (obj1.Mapping(ds) == false)
            {
                return null;
            }
            return obj1;
        }


        /// <summary>
        /// 全导结果,强制读取
        /// </summary>
        public static os_Right QueryAllByOperator_强制读取(string strOperatorID)
        {
            db_Right db1 = new db_Right();
            // Calls SelectAllByOperator_强制读取 instead of SelectAllByOperator, and otherwise follows
            // the same mapping and null rule as QueryAllByOperator.
            DataSet ds = (DataSet)db1.SelectAllByOperator_强制读取(strOperatorID);

            os_Right obj1 = new os_Right();
            if (obj1.Mapping(ds) == false)
            {
                return null;
            }
            return obj1;
        }


        /// <summary>
        /// 操作员有权限的角色
        /// </summary>
        public static os_Right QueryRoleRight(string strOperatorID)
        {
            db_Right db1 = new db_Right();
            DataSet ds = (DataSet)db1.SelectRoleRight(strOperatorID);

            os_Right obj1 = new os_Right();
            if (obj1.Mapping(ds) == false)
            {
                return null;
            }
            return obj1;
        }

        /// <summary>
        /// 查询权限
        /// </summary>

        public static os_Right QueryMenuByLevel(string strOperatorID, int iLevel,string programName)
        {
            db_Right db1 = new db_Right();

            // iLevel and programName are passed on as given, with no range or null check here.
            DataSet ds = (DataSet)db1.SelectMenuByLevel(strOperatorID, iLevel, programName);

            os_Right obj1 = new os_Right();
            if (obj1.Mapping(ds) == false)
            {
                return null;
            }
            return obj1;
        }

        /// <summary>
        /// 查询权限
        /// </summary>

        public static os_Right QueryMenuByParent(string strOperatorID, int iParentID)
        {
            db_Right db1 = new db_Right();

            DataSet ds = (DataSet)db1.SelectMenuByParent(strOperatorID, iParentID);

            os_Right obj1 = new os_Right();
            if (obj1.Mapping(ds) == false)
            {
                return null;
            }
            return obj1;
        }

        /// <summary>
        /// 修改权限项的位置
        /// </summary>

        public static bool Modify_Location(string sRightID, Int32 newX, Int32 newY)
        {
            db_Right db1 = new db_Right();
            // newX and newY go to UpdateLocation as given, and its bool result is returned
            // unchanged.
            return db1.UpdateLocation(sRightID, newX, newY);
        }




        /// <summary>
        /// 根据权限ID,取得权限信息
        /// </summary>
        public static o_Right Query_oByID(string str_权限ID)
        {

            db_Right objDB = new db_Right();
            DataSet ds = (DataSet)objDB.Select_oByID(str_权限ID);

            os_Right objS = new os_Right();
            if (objS.Mapping(ds) == false)
            {
                return null;
            }
            else
            {
                // Only the first mapped entry is returned, so if the ID matches more than one row
                // the rest are dropped. If Mapping succeeds with an empty objs, this indexing
                // fails.
                return objS.objs[0];
            }
        }




        /// <summary>
        /// 得到exception中Num的值
        /// </summary>
        public static int GetExceptionNum(Exception e)
        {
            // GetProperty returns null when the runtime exception type has no non-public instance
            // property named Num, and the next line then throws NullReferenceException. A public
            // Num property is not found, because only NonPublic is requested.
            System.Reflection.PropertyInfo o_Num =
             e.GetType().GetProperty("Num",
             System.Reflection.BindingFlags.NonPublic
             | System.Reflection.BindingFlags.Instance);
            Object Num = o_Num.GetValue(e, null);
            // The unboxing cast succeeds only if Num holds an int. For example, a boxed short
            // would throw InvalidCastException.
            return (int)Num;
        }

    }
}
