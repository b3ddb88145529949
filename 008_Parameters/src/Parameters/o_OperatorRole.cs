/*
 * Maps query rows to operator-role records: os_OperatorRole builds one o_OperatorRole per row of
 * the DataSet's first table and fills each through its Mapping.
 */
using System;
using System.Data;

namespace Parameters
{
	/// <summary>
	/// 操作员角色对应 (table userrole): one operator given one role, as biz_OperatorRole and
	/// Frm_RoleRight use it.
	/// </summary>
	public class o_OperatorRole
	{
		public int 操作员ID { get; set; }
		public int 角色ID { get; set; }
		public string 权限值 { get; set; }

		public o_OperatorRole()
		{
			// A DBNull 权限值 column then leaves "" rather than null; DBNull IDs stay 0.
			权限值 = "";
		}

		public void Mapping(DataRow dr)
		{
			if (dr["操作员ID"] != System.DBNull.Value)
				操作员ID = int.Parse(dr["操作员ID"].ToString());
			if (dr["角色ID"] != System.DBNull.Value)
				角色ID = int.Parse(dr["角色ID"].ToString());
			if (dr["权限值"] != System.DBNull.Value)
				权限值 = dr["权限值"].ToString();
		}
	}

	public class os_OperatorRole
	{
		public o_OperatorRole[] objs;
		public bool isValid;

		public bool Mapping(DataSet ds)
		{
			// Null, table-less or empty results return false and leave objs and isValid untouched.
			if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count < 1) return false;
			isValid = true;
			DataTable dt = ds.Tables[0];
			objs = new o_OperatorRole[dt.Rows.Count];
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				objs[i] = new o_OperatorRole();
				objs[i].Mapping(dt.Rows[i]);
			}
			return true;
		}
	}
}
