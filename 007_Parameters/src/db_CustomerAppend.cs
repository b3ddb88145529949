/*
 * Reads and writes rows of tb_客户资料扩展, each holding a customer ID, a name and an information text
 * keyed by 信息ID, through the shared base_db.dbFunction connection.
 */
using System.Data;
using Frame;
using Frame.Database;
namespace Parameters
{
public class db_CustomerAppend : base_db
{ 
    public db_CustomerAppend()
    {
    }
    public bool Insert( o_CustomerAppend obj1 )
    {
        SqlBuilder sb = new SqlBuilder();
        sb.SetTableName("tb_客户资料扩展");
        sb.AddField( "顾客ID" , obj1.顾客ID );
        sb.AddField( "名称" , obj1.名称 );
        sb.AddField( "信息" , obj1.信息 );
        string strSql = sb.GetSql_Insert();
        
        return base_db.dbFunction.ExecuteSQL(strSql);
    }

    public bool Update( o_CustomerAppend obj1 )
    {
        SqlBuilder sb = new SqlBuilder();
        sb.SetTableName("tb_客户资料扩展");
        sb.AddField( "顾客ID" , obj1.顾客ID );
        sb.AddField( "名称" , obj1.名称 );
        sb.AddField( "信息" , obj1.信息 );
        
        // Only the row whose 信息ID matches the object is changed, and all three data fields are
        // rewritten.
        sb.SetUpdateWhere( "信息ID" ,obj1.信息ID  );
        string strSql = sb.GetSql_Update();
        
        return base_db.dbFunction.ExecuteSQL(strSql);
    }

    public bool Delete( string str_信息ID )
    {
        int int_信息ID;
        // A non-numeric ID returns false without touching the database, and only the parsed
        // integer goes into the SQL; SelectByID returns null in the same case.
        if (!int.TryParse(str_信息ID, out int_信息ID))
            return false;
        string strSql =  "Delete  from tb_客户资料扩展  ";
        strSql += " where 信息ID = "+ int_信息ID;
        return base_db.dbFunction.ExecuteSQL(strSql);
    }

    public DataSet SelectAll()
    {
        string strSql =  "Select * From tb_客户资料扩展  ";

        strSql += " order by 顾客ID, 信息ID";
        return base_db.dbFunction.GetDataSet( strSql );
    }
    
    public DataSet SelectByID( string str_信息ID )
    {
        int int_信息ID;
        if (!int.TryParse(str_信息ID, out int_信息ID))
            return null;
        string strSql =  "Select * From tb_客户资料扩展  ";
        strSql += " where 信息ID = "+ int_信息ID;
        return base_db.dbFunction.GetDataSet( strSql );
    }

    public DataSet SelectByCond( string cond )
    {
        // cond is appended verbatim after where, so it must be a complete SQL condition such as
        // 顾客ID = 5.
        string strSql =  "Select * From tb_客户资料扩展  where " + cond;
        return base_db.dbFunction.GetDataSet( strSql );
    }


}
}
