/*
 * Wraps the db_Finance_ZiChan data-access class in static insert, update, delete and query calls,
 * and adds a save routine that checks an o_Finance_ZiChan record before writing it. Each call
 * builds a new db_Finance_ZiChan, so no state is kept between calls. Queries hand the returned
 * DataSet to os_Finance_ZiChan.Mapping and return null when mapping reports failure. 保存资产信息 checks
 * the name against the two static arrays, may ask the user through a MessageBox, and rejects a
 * name already used by another row of the same 资产类别. It then picks Add or Modify by whether 资产分类ID
 * is zero, and returns a string that is empty on success.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Frame;
using System.Runtime.CompilerServices;

namespace Parameters
{
    public class biz_Finance_ZiChan
    {
        /// <summary>
        /// Exact-match list: a name equal to any element stops the save. It holds one element, left
        /// at its default because nothing shown assigns it.
        /// </summary>
        static string[] strArray不允许 = new string[1];
        /// <summary>
        /// Substring list: a name containing any non-null element leads to the warning step. Its
        /// three elements stay null unless set elsewhere, and the loop skips null entries.
        /// </summary>
        static string[] strArray提示 = new string[3];

        ///<summary>
        ///New the class.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public biz_Finance_ZiChan()
        {
        }


        ///<summary>
        ///The static function is to insert a data record.It returns flag of success.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Add(o_Finance_ZiChan obj1)
        {
            db_Finance_ZiChan obj = new db_Finance_ZiChan();
            bool b = obj.Insert(obj1);
            return b;
        }

        ///<summary>
        ///The static function is to insert a data record.It returns flag of success.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Add(o_Finance_ZiChan obj1, ref int autoID)
        {
            db_Finance_ZiChan obj = new db_Finance_ZiChan();
            // autoID is passed by ref, so any value Insert assigns to it reaches the caller's
            // variable.
            bool b = obj.Insert(obj1, ref autoID);
            return b;
        }


        ///<summary>
        ///The static function is to update a data record.It returns flag of success.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Modify(o_Finance_ZiChan obj1)
        {
            db_Finance_ZiChan obj = new db_Finance_ZiChan();
            bool b = obj.Update(obj1);
            return b;
        }

        ///<summary>
        ///The static function is to update a data record based on fieldList.It returns flag of success.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Modify(o_Finance_ZiChan obj1, string fieldList)
        {
            db_Finance_ZiChan obj = new db_Finance_ZiChan();
            // fieldList is forwarded unchanged, so its format is whatever db_Finance_ZiChan.Update
            // accepts.
            bool b = obj.Update(obj1, fieldList);
            return b;
        }
        ///<summary>
        ///The static function is to delete a data record.It returns flag of success.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Delete(string str_资产分类ID)
        {
            db_Finance_ZiChan obj = new db_Finance_ZiChan();
            bool b = obj.Delete(str_资产分类ID);
            return b;
        }
        ///<summary>
        ///The static function is to query all data records.It returns an instance.
        ///</summary>		
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static os_Finance_ZiChan QueryAll()
        {
            db_Finance_ZiChan obj = null;
            DataSet ds = null;
            os_Finance_ZiChan objs = null;
            bool flag = false;

            obj = new db_Finance_ZiChan();
            ds = (System.Data.DataSet)obj.SelectAll();
            objs = new os_Finance_ZiChan();

            // Mapping fills objs from the DataSet. A false result makes the method return null
            // instead of a partly filled collection.
            flag = objs.Mapping(ds);
            if (flag == false)
            {
                return null;
            }

            return objs;
        }


        ///<summary>
        ///The static function is to query data based on the primary key.It returns an instance.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static o_Finance_ZiChan Query_oByID(string str_资产分类ID)
        {
            db_Finance_ZiChan obj = null;
            DataSet ds = null;
            os_Finance_ZiChan objs = null;
            bool flag = false;

            obj = new db_Finance_ZiChan();
            ds = (System.Data.DataSet)obj.SelectByID(str_资产分类ID);
            objs = new os_Finance_ZiChan();

            flag = objs.Mapping(ds);
            if (flag == false)
            {
                return null;
            }

            // Only the first mapped record is returned, and any further rows are dropped.
            return objs.objs[0];
        }


        ///<summary>
        ///The static function is to query data based on the cond.It returns instance.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static o_Finance_ZiChan Query_oByCond(string cond)
        {
            db_Finance_ZiChan obj = null;
            DataSet ds = null;
            os_Finance_ZiChan objs = null;
            bool flag = false;

            obj = new db_Finance_ZiChan();
            ds = (System.Data.DataSet)obj.SelectByCond(cond);
            objs = new os_Finance_ZiChan();

            flag = objs.Mapping(ds);
            if (flag == false)
            {
                return null;
            }

            // As with the key lookup, only the first of the matching rows is returned.
            return objs.objs[0];
        }

        ///<summary>
        ///The static function is to query data based on the cond.It returns instances.
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static os_Finance_ZiChan Query_osByCond(string cond)
        {
            db_Finance_ZiChan obj = null;
            DataSet ds = null;
            os_Finance_ZiChan objs = null;
            bool flag = false;

            obj = new db_Finance_ZiChan();
            ds = (System.Data.DataSet)obj.SelectByCond(cond);
            objs = new os_Finance_ZiChan();

            flag = objs.Mapping(ds);
            if (flag == false)
            {
                return null;
            }

            // The whole collection is returned, which the duplicate check in 保存资产信息 relies on to
            // count matching rows.
            return objs;
        }
        /// <summary>
        /// Returns "" when the record was added or updated, and also when the user presses Cancel.
        /// Any other value is a message explaining why nothing was saved. The checks run in order,
        /// and the first failing one returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string 保存资产信息(o_Finance_ZiChan saveZiChan)
        {
            bool flag = false;
            string cond = null;

            if (saveZiChan == null)
            {
                return "保存失败,请指定要保存的数据.";
            }

            // A null or empty 名称 is rejected here, before the later Replace and Contains calls
            // that would throw on null.
            if (string.IsNullOrEmpty(saveZiChan.名称) == true)
            {
                return "保存失败,资产分类和好不可以为空.";
            }

            if (saveZiChan.名称 == "")
            {
                return "保存失败.";
            }

            if (saveZiChan.名称 == "")
            {
                return "保存失败.";
            }

            // flag starts as true. The first loop clears it on an exact match and returns. The
            // second loop therefore begins with flag true and clears it only on a substring match.
            flag = true;

            foreach (string tmp in strArray不允许)
            {
                if (saveZiChan.名称 == tmp)
                {
                    flag = false;
                    break;
                }
            }

            if (flag == false)
            {
                return "保存失败,资产分类中不允许出现特殊字符【" + saveZiChan.名称;
            }

            // A substring match is a warning, not a rejection, unless global_Set.isApp is set.
            foreach (string tmp in strArray提示)
            {
                if (tmp != null && saveZiChan.名称.Contains(tmp) == true)
                {
                    flag = false;
                    break;
                }
            }

            if (flag == false)
            {
                // With isApp true no dialog is shown, and the save is refused outright.
                if (Frame.global_Set.isApp == true)
                {
                    return "保存失败,不可以在此应用程序中保存数据.";
                }

                // Cancel returns an empty string, the same value returned on success.
                if (System.Windows.Forms.MessageBox.Show("已经存在,继续吗?", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return "";
                }
            }

            #region 判断本资产类别下名称是否重复了 (another row than this one)

            // Single quotes are doubled so they stay inside the SQL literals, and a null 资产类别 is
            // treated as empty. The ID excludes the record itself. For example, 资产类别 "A", 名称 "B"
            // and ID 5 give: 资产类别 = 'A' and 名称 = 'B' and 资产分类ID <> 5.
            cond = "资产类别 = '" + (saveZiChan.资产类别 ?? "").Replace("'", "''") + "' and 名称 = '" + saveZiChan.名称.Replace("'", "''") + "' and 资产分类ID <> " + saveZiChan.资产分类ID;
            os_Finance_ZiChan oCheck = (os_Finance_ZiChan)biz_Finance_ZiChan.Query_osByCond(cond);
            // A null result from Query_osByCond is treated as no duplicate, so the save goes
            // ahead.
            if (oCheck != null && oCheck.objs != null && oCheck.objs.Length > 0)
            {
                return "保存失败,本资产分类下已存在相同名称的资产分类了.";
            }
            #endregion

            // An ID of 0 marks a new record, which is inserted. Any other ID updates the existing
            // row.
            if (saveZiChan.资产分类ID == 0)
            {
                if (biz_Finance_ZiChan.Add(saveZiChan) == false)
                {
                    return "保存失败.";
                }

                return "";
            }
            else
            {
                // Both branches update the row through the one-argument Modify and return the same
                // messages.
                if (Frame.global_Set.isApp == true)
                {
                    if (biz_Finance_ZiChan.Modify(saveZiChan) == false)
                    {
                        return "保存失败.";
                    }

                    return "";
                }

                if (biz_Finance_ZiChan.Modify(saveZiChan) == false)
                {
                    return "保存失败.";
                }

                return "";
            }
        }
    }
}
