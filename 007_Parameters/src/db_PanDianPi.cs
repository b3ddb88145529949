/*
 * Reads and writes rows of the 盘点批 table through the inherited dbFunction helper. SQL is built
 * either by joining caller-supplied condition text or through SqlBuilder for inserts and updates.
 * Condition methods append cond verbatim after the table name, so the caller supplies the WHERE
 * keyword and any ordering. Insert and Update copy the same eight columns from an o_PanDianPi, and
 * the GetSQL_ variants return that text without running it. Key-based methods pass the ID through
 * ToIdLiteral, so only integer text or NULL reaches the statement.
 */
using System;
using System.Data;
using Frame;
using Frame.Database;


namespace Parameters
{
/// <summary>
/// 盘点批数据库操作类
/// </summary>
	public class db_PanDianPi : Frame.Database.base_db
	{
    /// <summary>
    /// Builds the same query as SelectByCond. An empty cond returns every row of the table.
    /// </summary>
    public DataSet SelectSizeByCond(string cond)
    {
        string str;


        str = "SELECT * FROM 盘点批 " + cond;
        return dbFunction.GetDataSet(str);

    }

    /// <summary>
    /// 按条件，删除一行或多行数据
    /// </summary>
    /// <param name="cond">条件(注意:包括WHERE)</param>
    public bool DeleteByCond(string cond)
    {
        string str;

        str = "DELETE 盘点批 ";
        str = str + cond;
        return dbFunction.ExecuteSQL(str);

    }

    //------合计----------

    public DataSet SelectInfByCond(string cond)
    {
        string str;


        // Returns a single row with one column, 批数量, holding the number of rows that match cond.
        // An empty cond counts the whole table.
        str = "SELECT COUNT(*) AS 批数量 FROM 盘点批 " + cond;
        return dbFunction.GetDataSet(str);

    }

    public bool Modify_PanDianPi(string cond)
    {
        string str;


        // Sets 盘点进度 to 3 on every row matching cond. With an empty cond, every row in the table is
        // changed.
        str = "UPDATE 盘点批  SET 盘点进度=3 " + cond;
        return dbFunction.ExecuteSQL(str);

    }

  public db_PanDianPi()
  {
   
  }
		public bool Insert(o_PanDianPi obj1)
		{
			// 盘点批ID is not added, so the key value is left for the database to assign.
			SqlBuilder sqlbuilder = new  SqlBuilder ();
			sqlbuilder.SetTableName("盘点批");
			sqlbuilder.AddField("盘点ID",obj1.盘点ID);
			sqlbuilder.AddField("仓库ID",obj1.仓库ID);
			sqlbuilder.AddField("批名称",obj1.批名称);
			sqlbuilder.AddField("开始时间",obj1.开始时间);
			sqlbuilder.AddField("盘点人员",obj1.盘点人员);
			sqlbuilder.AddField("商品条件",obj1.商品条件);
			sqlbuilder.AddField("盘点进度",obj1.盘点进度);
			sqlbuilder.AddField("备注",obj1.备注);
			string sql = sqlbuilder.GetSql_Insert();
			return dbFunction.ExecuteSQL(sql);
		}
		/// <summary>
		/// 获得插入的语句
		/// </summary>
		public string GetSQL_Insert(o_PanDianPi obj1)
		{
			SqlBuilder sqlbuilder = new  SqlBuilder ();
			sqlbuilder.SetTableName("盘点批");
			sqlbuilder.AddField("盘点ID",obj1.盘点ID);
			sqlbuilder.AddField("仓库ID",obj1.仓库ID);
			sqlbuilder.AddField("批名称",obj1.批名称);
			sqlbuilder.AddField("开始时间",obj1.开始时间);
			sqlbuilder.AddField("盘点人员",obj1.盘点人员);
			sqlbuilder.AddField("商品条件",obj1.商品条件);
			sqlbuilder.AddField("盘点进度",obj1.盘点进度);
			sqlbuilder.AddField("备注",obj1.备注);
			string sql = sqlbuilder.GetSql_Insert();
			return sql;
		}
		/// <summary>
		/// 插入 SqlBuilder 所构造的语句
		/// </summary>
		public bool Insert(o_PanDianPi obj1, ref int autoID)
		{
			SqlBuilder sqlbuilder = new  SqlBuilder ();
			sqlbuilder.SetTableName("盘点批");
			sqlbuilder.AddField("盘点ID",obj1.盘点ID);
			sqlbuilder.AddField("仓库ID",obj1.仓库ID);
			sqlbuilder.AddField("批名称",obj1.批名称);
			sqlbuilder.AddField("开始时间",obj1.开始时间);
			sqlbuilder.AddField("盘点人员",obj1.盘点人员);
			sqlbuilder.AddField("商品条件",obj1.商品条件);
			sqlbuilder.AddField("盘点进度",obj1.盘点进度);
			sqlbuilder.AddField("备注",obj1.备注);
			string sql = sqlbuilder.GetSql_Insert();
			// Same statement as the one-argument Insert, but autoID is passed by reference to the
			// two-argument ExecuteSQL.
			return dbFunction.ExecuteSQL(sql, ref autoID);
		}
		/// <summary>
		/// 修改
		/// </summary>
		public bool Update(o_PanDianPi obj1)
		{
			SqlBuilder sqlbuilder = new  SqlBuilder ();
			sqlbuilder.SetTableName("盘点批");
			sqlbuilder.AddField("盘点ID",obj1.盘点ID);
			sqlbuilder.AddField("仓库ID",obj1.仓库ID);
			sqlbuilder.AddField("批名称",obj1.批名称);
			sqlbuilder.AddField("开始时间",obj1.开始时间);
			sqlbuilder.AddField("盘点人员",obj1.盘点人员);
			sqlbuilder.AddField("商品条件",obj1.商品条件);
			sqlbuilder.AddField("盘点进度",obj1.盘点进度);
			sqlbuilder.AddField("备注",obj1.备注);
			// The key goes only into the WHERE clause and is never in the SET list, so an update
			// cannot change a row's 盘点批ID.
			sqlbuilder.SetUpdateWhere("盘点批ID",obj1.盘点批ID);;
			string sql =  sqlbuilder.GetSql_Update();
			return dbFunction.ExecuteSQL(sql);
		}
		/// <summary>
		/// 获得标准的修改的SQL语句
		/// </summary>
		public string GetSQL_Update(o_PanDianPi obj1)
		{
			SqlBuilder sqlbuilder = new  SqlBuilder ();
			sqlbuilder.SetTableName("盘点批");
			sqlbuilder.AddField("盘点ID",obj1.盘点ID);
			sqlbuilder.AddField("仓库ID",obj1.仓库ID);
			sqlbuilder.AddField("批名称",obj1.批名称);
			sqlbuilder.AddField("开始时间",obj1.开始时间);
			sqlbuilder.AddField("盘点人员",obj1.盘点人员);
			sqlbuilder.AddField("商品条件",obj1.商品条件);
			sqlbuilder.AddField("盘点进度",obj1.盘点进度);
			sqlbuilder.AddField("备注",obj1.备注);
			sqlbuilder.SetUpdateWhere("盘点批ID",obj1.盘点批ID);;
			string sql =  sqlbuilder.GetSql_Update();
			return sql;
		}
		/// <summary>
		/// 修改 SqlBuilder 所构造的语句
		/// </summary>
		public bool Update(o_PanDianPi obj1, string fieldList)
		{
			SqlBuilder sqlbuilder = new  SqlBuilder ();
			sqlbuilder.SetTableName("盘点批");
			// Each comma-separated name is trimmed and must match both a column and an o_PanDianPi
			// property. For example, "批名称, 备注" updates just those two columns.
			string[] strArr = fieldList.Split(',');
			for(int i = 0;i < strArr.Length;i++)
			{
				// If AddField rejects a name, the method returns false before any SQL is built or
				// run, so no columns are written.
				if (!sqlbuilder.AddField(strArr[i].Trim(),  CommonX.ReturnPropertyResult( obj1, strArr[i].Trim() ) ) )
				{
					return false;
				}
			}
			sqlbuilder.SetUpdateWhere("盘点批ID",obj1.盘点批ID);;
			string sql = sqlbuilder.GetSql_Update();
			return dbFunction.ExecuteSQL(sql);
		}
		/// <summary>
		/// 按主键删除一行记录
		/// </summary>
		public bool Delete(string str_盘点批ID)
		{
			string str;
            // A non-numeric ID becomes WHERE 盘点批ID=NULL, which under standard SQL null comparison
            // matches and deletes no row.
            str = "DELETE 盘点批 WHERE 盘点批ID=" + ToIdLiteral(str_盘点批ID);
            return dbFunction.ExecuteSQL(str);
		}

    /// <summary>
    /// 得到删除的SQL语句
    /// </summary>
    public string GetSQL_Delete(string str_盘点批ID)
    {
        string str;
        str = "DELETE 盘点批 WHERE 盘点批ID=" + ToIdLiteral(str_盘点批ID);
        return str;
    }
		/// <summary>
		/// 得到所有记录
		/// </summary>
		public DataSet SelectAll()
		{
			string str;
			str = "SELECT ";


             str = str + " * ";


            str = str + "FROM 盘点批";
            return dbFunction.GetDataSet(str);
		}
		/// <summary>
		/// 按主键搜索，将返回Dataset
		/// </summary>
		public DataSet SelectByID(string str_盘点批ID)
		{
			string str;
			str = "SELECT ";


             str = str + " * ";

            // Goes through ToIdLiteral like Delete, so an unparsable ID yields an empty DataSet
            // instead of a query error.
            str = str + "FROM 盘点批 WHERE 盘点批ID=" + ToIdLiteral(str_盘点批ID);
            return dbFunction.GetDataSet(str);
		}
    /// <summary>
    /// cond must include WHERE if filtering is wanted. For example, "WHERE 盘点ID=5" gives SELECT *
    /// FROM 盘点批 WHERE 盘点ID=5.
    /// </summary>
    public DataSet SelectByCond(string cond)
    {
        string str;
        str = "SELECT ";
        str = str + " * ";
        str = str + " FROM 盘点批 " + cond;
        return dbFunction.GetDataSet(str);
    }

		private static string ToIdLiteral(string id)
		{
			int value;
			// Parses as a 32-bit int using default integer parsing, so " 12 " gives "12" and "-5"
			// gives "-5". Null, empty, text such as "12a", and values beyond the int range all
			// give "NULL".
			return int.TryParse(id, out value) ? value.ToString() : "NULL";
		}
	}
}
