/*
 * Turns the first table of a DataSet into an array of o_Right objects, one per row, each filled by
 * its own Mapping from that row, and then answers lookups against that array. Mapping fills objs
 * and sets isValid; GetIndex and getRight read objs.Length, so they need a successful Mapping
 * first, while HaveRight returns false when objs is still null. Every search scans in row order
 * and stops at the first match.
 */
using System;
using System.Data;

namespace Parameters
{
    /// <summary>
    /// 对象集合属性
    /// </summary>
    public class os_Right
    {
        /// <summary>
        /// 多个属性对象
        /// </summary>
        public o_Right[] objs;
        /// <summary>
        /// 有效性
        /// </summary>
        public bool isValid = false;
        /// <summary>
        /// 构造方法
        /// </summary>
        public os_Right()
        {
            this.objs = null;
            this.isValid = false;
        }

        /// <summary>
        /// 解析
        /// </summary>
        /// <param name="ds">数据集</param>
        /// <returns>解析正确性</returns>
        public bool Mapping(DataSet ds)
        {
            // A null DataSet, a DataSet with no tables, or an empty first table each return false
            // and leave objs and isValid unchanged, so a failed call keeps any earlier result.
            if (null == ds)
                return false;
            if (0 == ds.Tables.Count)
                return false;
            if (ds.Tables[0].Rows.Count < 1)
                return false;
            this.isValid = true;
            DataTable dt = ds.Tables[0];
            // The array length equals the row count, so i indexes entries in the order the table
            // enumerates its rows.
            this.objs = new o_Right[dt.Rows.Count];
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                this.objs[i] = new o_Right();
                this.objs[i].Mapping(dr);
                i++;
            }
            return true;
        }
        /// <summary>
        /// 获取指定的属性对象下角标
        /// </summary>
        /// <param name="right_name">权限名称</param>
        /// <returns>属性对象下角标</returns>
        public int GetIndex(string right_name)
        {
            int i = -1;
            o_Right obj = null;
            for (i = 0; i < this.objs.Length; i++)
            {
                obj = this.objs[i];
                //根据实际业务关系输入属性名称
                if (right_name == obj.菜单标题)
                    return i;
            }
            // Reached only when no entry matched; with three entries and none titled right_name,
            // the loop ends at i == 3 and -1 is returned instead.
            i = -1;
            return i;
        }

        /// <summary>
        /// 获取指定的属性对象下角标
        /// </summary>
        /// <param name="right_id">权限编号</param>
        /// <returns>属性对象下角标</returns>
        public int GetIndex(int right_id)
        {
            int i = -1;
            o_Right obj = null;
            for (i = 0; i < this.objs.Length; i++)
            {
                obj = this.objs[i];
                //根据实际业务关系输入属性名称
                if (obj.权限ID == right_id)
                    return i;
            }
            i = -1;
            return i;
        }
        /// <summary>
        /// 判通有无权限
        /// </summary>
        /// <param name="strType"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public bool HaveRight(string strType,string strName)
        {
            int i;
            o_Right mRight;
            if (objs == null)
                return false;
            for( i=0;i<objs.Length;i++)
            {
                mRight = objs[i];
                // Entries of another category are skipped, so the name is compared only within
                // strType: button and business categories both match on 业务权限名称, menus on 菜单标题, and
                // any other strType never matches.
                if (mRight.权限类别 != strType)
                    continue;
                if (strType == "菜单权限" && mRight.菜单标题 == strName)
                    return true;
                if (strType == "按钮权限" && mRight.业务权限名称 == strName)
                    return true;
                if (strType == "业务权限" && mRight.业务权限名称 == strName)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// 获取权限结构
        /// </summary>
        /// <param name="strType"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public o_Right getRight(string strType, string strName)
        {
            int i;
            o_Right mRight;
            for (i = 0; i < objs.Length; i++)
            {
                mRight = objs[i];
                if (mRight.权限类别 != strType)
                    continue;
                if (strType == "菜单权限" && mRight.菜单标题 == strName)
                    return mRight;
                if (strType == "按钮权限" && mRight.业务权限名称 == strName)
                    return mRight;
                if (strType == "业务权限" && mRight.业务权限名称 == strName)
                    return mRight;

            }
            // Null means no entry of that category had the name, including when strType is none of
            // the three handled categories.
            return null;
        }
    }
}
