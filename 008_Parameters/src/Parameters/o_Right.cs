/*
 * Holds one record of a rights table as a mutable object whose twenty-four private fields are each
 * exposed through an unvalidated get/set property. The constructor gives every int field 0 and
 * every string field the empty string. Mapping then copies values from a DataRow whose column
 * names match the field names exactly. A DBNull column leaves the field's current value in place,
 * so callers construct first and call Mapping afterwards, or set the properties by hand.
 */
using System;


using System.Data;

using System.Data.SqlClient;



namespace Parameters

{
    /// <summary>

    /// o_Right 权限表

    /// </summary>

    public class o_Right

    {

          /// <summary>
          /// Ten of the fields are int and fourteen are string; Mapping parses the int ones and
          /// copies the string ones as text.
          /// </summary>
          private int _权限ID;

		
          private string _权限类别;

		
          private string _业务权限名称;

		
          private string _多窗口限制;

		
          private int _菜单层次;

		
          private int _菜单顺序;

		
          private string _菜单标题;

		
          /// <summary>
          /// Stored as a plain int with 0 as its default, so a row with DBNull here still yields 0
          /// from the property.
          /// </summary>
          private int _上级菜单ID;

		
          private string _DLL名称;

		
          private string _程序访问名称;

		
          private int _按钮坐标_X;

		
          private int _按钮坐标_Y;

		
          private string _按钮图片;

		
          private string _按钮分类;

		
          private string _按钮样式;

		
          private string _附加信息;

		
          private string _程序分类;

		
          private string _系统功能;

		
          /// <summary>
          /// The four 是否 fields are ints rather than bools, so they are read back as whatever
          /// number the row held.
          /// </summary>
          private int _是否显示菜单;

		
          private int _是否显示按钮;

		
          private int _是否模式窗口;

		
          private int _是否MDI窗口;

		
          private string _功能说明;

		
          /// <summary>
          /// Kept as a string, unlike 权限ID, so Mapping copies its text without parsing.
          /// </summary>
          private string _关联功能ID;





        #region Model
        /// <summary>
        /// Setters store whatever they receive; assigning null to a string property replaces the
        /// empty-string default with null.
        /// </summary>
        public int 权限ID
        {
            set{ _权限ID=value;}
            get{return _权限ID;}
        }
        public string 权限类别
        {
            set{ _权限类别=value;}
            get{return _权限类别;}
        }
        public string 业务权限名称
        {
            set{ _业务权限名称=value;}
            get{return _业务权限名称;}
        }
        public string 多窗口限制
        {
            set{ _多窗口限制=value;}
            get{return _多窗口限制;}
        }
        public int 菜单层次
        {
            set{ _菜单层次=value;}
            get{return _菜单层次;}
        }
        public int 菜单顺序
        {
            set{ _菜单顺序=value;}
            get{return _菜单顺序;}
        }
        public string 菜单标题
        {
            set{ _菜单标题=value;}
            get{return _菜单标题;}
        }
        public int 上级菜单ID
        {
            set{ _上级菜单ID=value;}
            get{return _上级菜单ID;}
        }
        public string DLL名称
        {
            set{ _DLL名称=value;}
            get{return _DLL名称;}
        }
        public string 程序访问名称
        {
            set{ _程序访问名称=value;}
            get{return _程序访问名称;}
        }
        public int 按钮坐标_X
        {
            set{ _按钮坐标_X=value;}
            get{return _按钮坐标_X;}
        }
        public int 按钮坐标_Y
        {
            set{ _按钮坐标_Y=value;}
            get{return _按钮坐标_Y;}
        }
        public string 按钮图片
        {
            set{ _按钮图片=value;}
            get{return _按钮图片;}
        }
        public string 按钮分类
        {
            set{ _按钮分类=value;}
            get{return _按钮分类;}
        }
        public string 按钮样式
        {
            set{ _按钮样式=value;}
            get{return _按钮样式;}
        }
        public string 附加信息
        {
            set{ _附加信息=value;}
            get{return _附加信息;}
        }
        public string 程序分类
        {
            set{ _程序分类=value;}
            get{return _程序分类;}
        }
        public string 系统功能
        {
            set{ _系统功能=value;}
            get{return _系统功能;}
        }
        public int 是否显示菜单
        {
            set{ _是否显示菜单=value;}
            get{return _是否显示菜单;}
        }
        public int 是否显示按钮
        {
            set{ _是否显示按钮=value;}
            get{return _是否显示按钮;}
        }
        public int 是否模式窗口
        {
            set{ _是否模式窗口=value;}
            get{return _是否模式窗口;}
        }
        public int 是否MDI窗口
        {
            set{ _是否MDI窗口=value;}
            get{return _是否MDI窗口;}
        }
        public string 功能说明
        {
            set{ _功能说明=value;}
            get{return _功能说明;}
        }
        public string 关联功能ID
        {
            set{ _关联功能ID=value;}
            get{return _关联功能ID;}
        }
        #endregion Model
        /// <summary>
        /// Presetting every field means a fresh instance never returns null from a string property,
        /// and Mapping only needs to overwrite non-null columns.
        /// </summary>
        public o_Right()
		{
            
			
			_权限ID=0;
			
			
			_权限类别="";
			
			
			_业务权限名称="";
			
			
			_多窗口限制="";
			
			
			_菜单层次=0;
			
			
			_菜单顺序=0;
			
			
			_菜单标题="";
			
			
			_上级菜单ID=0;
			
			
			_DLL名称="";
			
			
			_程序访问名称="";
			
			
			_按钮坐标_X=0;
			
			
			_按钮坐标_Y=0;
			
			
			_按钮图片="";
			
			
			_按钮分类="";
			
			
			_按钮样式="";
			
			
			_附加信息="";
			
			
			_程序分类="";
			
			
			_系统功能="";
			
			
			_是否显示菜单=0;
			
			
			_是否显示按钮=0;
			
			
			_是否模式窗口=0;
			
			
			_是否MDI窗口=0;
			
			
			_功能说明="";
			
			
			_关联功能ID="";
		}


        /// <summary>
        /// Reads each column by name, so the row's table must contain all twenty-four columns, or
        /// the DataRow indexer throws before later fields are filled. Fields are not reset first:
        /// mapping row A with 菜单层次 = 2, then row B with DBNull there, leaves 菜单层次 at 2.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            // Skipping DBNull keeps the earlier value instead of storing the empty text that
            // DBNull.ToString() would give.
            if (dr["权限ID"] != DBNull.Value)
            {
                // Int columns go through ToString and then int.Parse, so an int value 12 becomes
                // "12" and parses to 12. Text that is not a whole number, such as "3.5", makes
                // int.Parse throw FormatException and stops the mapping part way.
                _权限ID = int.Parse(dr["权限ID"].ToString());
            }
            if (dr["权限类别"] != DBNull.Value)
            {
                // String columns take the value's ToString() text directly, so a numeric column
                // mapped here becomes its printed form.
                _权限类别 = dr["权限类别"].ToString();
            }
            if (dr["业务权限名称"] != DBNull.Value)
            {
                _业务权限名称 = dr["业务权限名称"].ToString();
            }
            if (dr["多窗口限制"] != DBNull.Value)
            {
                _多窗口限制 = dr["多窗口限制"].ToString();
            }
            if (dr["菜单层次"] != DBNull.Value)
            {
                _菜单层次 = int.Parse(dr["菜单层次"].ToString());
            }
            if (dr["菜单顺序"] != DBNull.Value)
            {
                _菜单顺序 = int.Parse(dr["菜单顺序"].ToString());
            }
            if (dr["菜单标题"] != DBNull.Value)
            {
                _菜单标题 = dr["菜单标题"].ToString();
            }
            if (dr["上级菜单ID"] != DBNull.Value)
            {
                _上级菜单ID = int.Parse(dr["上级菜单ID"].ToString());
            }
            if (dr["DLL名称"] != DBNull.Value)
            {
                _DLL名称 = dr["DLL名称"].ToString();
            }
            if (dr["程序访问名称"] != DBNull.Value)
            {
                _程序访问名称 = dr["程序访问名称"].ToString();
            }
            // The two coordinate values are parsed separately; a DBNull in one keeps that field's
            // earlier value while the other may still be updated.
            if (dr["按钮坐标_X"] != DBNull.Value)
            {
                _按钮坐标_X = int.Parse(dr["按钮坐标_X"].ToString());
            }
            if (dr["按钮坐标_Y"] != DBNull.Value)
            {
                _按钮坐标_Y = int.Parse(dr["按钮坐标_Y"].ToString());
            }
            if (dr["按钮图片"] != DBNull.Value)
            {
                _按钮图片 = dr["按钮图片"].ToString();
            }
            if (dr["按钮分类"] != DBNull.Value)
            {
                _按钮分类 = dr["按钮分类"].ToString();
            }
            if (dr["按钮样式"] != DBNull.Value)
            {
                _按钮样式 = dr["按钮样式"].ToString();
            }
            if (dr["附加信息"] != DBNull.Value)
            {
                _附加信息 = dr["附加信息"].ToString();
            }
            if (dr["程序分类"] != DBNull.Value)
            {
                _程序分类 = dr["程序分类"].ToString();
            }
            if (dr["系统功能"] != DBNull.Value)
            {
                _系统功能 = dr["系统功能"].ToString();
            }
            // A bit column would print as "True" or "False", which int.Parse rejects, so these
            // four columns have to hold values whose text is an integer.
            if (dr["是否显示菜单"] != DBNull.Value)
            {
                _是否显示菜单 = int.Parse(dr["是否显示菜单"].ToString());
            }
            if (dr["是否显示按钮"] != DBNull.Value)
            {
                _是否显示按钮 = int.Parse(dr["是否显示按钮"].ToString());
            }
            if (dr["是否模式窗口"] != DBNull.Value)
            {
                _是否模式窗口 = int.Parse(dr["是否模式窗口"].ToString());
            }
            if (dr["是否MDI窗口"] != DBNull.Value)
            {
                _是否MDI窗口 = int.Parse(dr["是否MDI窗口"].ToString());
            }
            if (dr["功能说明"] != DBNull.Value)
            {
                _功能说明 = dr["功能说明"].ToString();
            }
            if (dr["关联功能ID"] != DBNull.Value)
            {
                // Last step; once it runs, every non-null column of the row has been copied into
                // its field.
                _关联功能ID = dr["关联功能ID"].ToString();
            }
        }
    }
}
