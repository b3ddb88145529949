/*
 * Holds one record's five values in a mutable object with plain get/set properties, and fills them
 * from a System.Data.DataRow whose column names match the property names.
 */
namespace Parameters
{

    public class o_Gongyi
    {
        int _工艺ID;
        string _工艺名称;
        string _分类;
        string _备注;
        string _是否停用;

        public int 工艺ID
        {
            get { return _工艺ID; }
            set { _工艺ID = value; }
        }
        public string 工艺名称
        {
            get { return _工艺名称; }
            set { _工艺名称 = value; }
        }
        public string 分类
        {
            get { return _分类; }
            set { _分类 = value; }
        }
        public string 备注
        {
            get { return _备注; }
            set { _备注 = value; }
        }
        public string 是否停用
        {
            get { return _是否停用; }
            set { _是否停用 = value; }
        }

        public o_Gongyi()
        {
            // Strings start empty and the ID starts at 0, so any column that is DBNull in Mapping
            // keeps these defaults.
            _工艺ID  =0; _分类="";  _备注="";  _是否停用="";  _工艺名称="";
        }

        //下面这个Mapping方法，将数据库中拿出来的数据行，映射成对象的值
        public void Mapping(System.Data.DataRow dr)
        {
            if (dr["工艺名称"] != System.DBNull.Value) _工艺名称 = dr["工艺名称"].ToString();
            if (dr["分类"] != System.DBNull.Value) _分类 = dr["分类"].ToString();
            // The ID is converted through ToString and int.Parse, so a non-integer value such as
            // "12.5" throws a FormatException.
            if (dr["工艺ID"] != System.DBNull.Value) _工艺ID = int.Parse(dr["工艺ID"].ToString());
            if (dr["备注"] != System.DBNull.Value) _备注 = dr["备注"].ToString();
            if (dr["是否停用"] != System.DBNull.Value) _是否停用 = dr["是否停用"].ToString();
        }
    }
}
