/*
 * Holds one role record (角色ID, 名称, 备注) and fills it from a DataRow with the columns RoleID, 角色名称
 * and 备注; os_Role builds one for each row.
 */
using System;
using System.Data;

namespace Parameters
{
    public class o_Role
    {

        private int _角色ID;

        public int 角色ID
        {
            get { return _角色ID; }
            set { _角色ID = value; }
        }

        private string _名称;

        public string 名称
        {
            get { return _名称; }
            set { _名称 = value; }
        }


        private string _备注;

        public string 备注
        {
            get { return _备注; }
            set { _备注 = value; }
        }

        /// <summary>
        /// These defaults of 0 and empty strings stay in place for any column that Mapping finds
        /// DBNull.
        /// </summary>
        public o_Role() 
        {
            _角色ID = 0;
            _名称 = "";

            _备注 = "";
        }

        /// <summary>
        /// 自动张射方法
        /// </summary>
        /// <param name="dr"></param>
        public void Mapping(DataRow dr)
        {
            #region 角色ID
            // Each column must exist in the row or the indexer throws, and a DBNull value leaves
            // the field unchanged.
            if (dr["RoleID"] != System.DBNull.Value)
            {
                // The value is parsed from its text, so 7 gives 7, but non-integer text makes
                // int.Parse throw.
                _角色ID = int.Parse(dr["RoleID"].ToString());
            }
            #endregion
            #region 角色名字
            if (dr["角色名称"] != System.DBNull.Value)
            {
                _名称 = dr["角色名称"].ToString();
            }
            #endregion
            #region 角色备注
            if (dr["备注"] != System.DBNull.Value)
            {
                _备注 = dr["备注"].ToString();
            }
            #endregion
        }
    }
}
