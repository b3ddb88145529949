/*
 * Builds and runs SQL for one goods-category table from o_GoodsType objects, through a SqlBuilder
 * or by joining fixed text pieces from GetText. The public methods either run the statement on the
 * shared DBConnect from GetConnection or, in the GetSQL_ variants, return the same text unrun.
 * Each write path sets the table name first, then adds the parent ID, code, name and sort number,
 * and for updates a WHERE on the category ID, before asking the builder for the SQL. Get新编号
 * derives the next category code from the largest stored code. The static helpers below only cast
 * their object arguments and forward to the builder, the connection or string methods.
 */
using System;
using Frame.Database;
using System.Data;
using Frame;
using System.Runtime.CompilerServices;


namespace Parameters
{
    /// <summary>
    /// data是uo_商品类别的参数类
    /// </summary>
    public class db_GoodsType : base_db
    {
        //构造器
		[MethodImpl(MethodImplOptions.NoInlining)]public db_GoodsType()
            : base()
        {
			// Runs on every construction; the method is static, so it touches no instance state.
			InitRuntime();
        }
		
        
        //----------------------------插入

        [MethodImpl(MethodImplOptions.NoInlining)]public bool Insert(o_GoodsType obj1)
        {
             // A new builder per call keeps the table, fields and WHERE of one statement from
             // leaking into the next.
             SqlBuilder builder = new SqlBuilder();
            SetTableName(builder, GetText(154430));
            AddField(builder, GetText(98838), (object)GetParentID(obj1));
            AddField(builder, GetText(17912), GetTypeCode(obj1));
            AddField(builder, GetText(17352), GetName(obj1));
            AddField(builder, GetText(40), (object)GetSortNo(obj1));
            // The builder must have its table name and fields set before GetInsertSql is asked for
            // the text.
            string str_sql = (string)GetInsertSql(builder);
            return RunSql(GetConnection(), str_sql);
        }

		/// <summary>
		/// Builds the same INSERT as Insert(o_GoodsType) but returns the text without running it,
		/// so the two must be kept field-for-field in step.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]public string GetSQL_Insert(o_GoodsType obj1)
        {
             SqlBuilder builder = new SqlBuilder();
            SetTableName(builder, GetText(154430));
            AddField(builder, GetText(98838), (object)GetParentID(obj1));
            AddField(builder, GetText(17912), GetTypeCode(obj1));
            AddField(builder, GetText(17352), GetName(obj1));
            AddField(builder, GetText(40), (object)GetSortNo(obj1));
            return (string)GetInsertSql(builder);
        }
        
        //自动排序列
        //如果表每行不是唯一的记录，必须设置的自动列
        
        [MethodImpl(MethodImplOptions.NoInlining)]public bool Insert(o_GoodsType obj1, ref int autoID)
        {
             SqlBuilder builder = new SqlBuilder();
            SetTableName(builder, GetText(154430));
            AddField(builder, GetText(98838), (object)GetParentID(obj1));//上级ID
            AddField(builder, GetText(17912), GetTypeCode(obj1));
            AddField(builder, GetText(17352), GetName(obj1));
            AddField(builder, GetText(40), (object)GetSortNo(obj1));
            string str_sql = (string)GetInsertSql(builder);
            // Unlike the other writes, this calls the ExecuteSQL overload that takes autoID by
            // ref, so the caller receives the value that overload writes back.
            return ((DBConnect)GetConnection()).ExecuteSQL(str_sql, ref autoID);
        }

        //----------------------------更新

        [MethodImpl(MethodImplOptions.NoInlining)]public bool Update(o_GoodsType obj1)
        {
             SqlBuilder builder = new SqlBuilder();
            SetTableName(builder, GetText(154430));
            AddField(builder, GetText(98838), (object)GetParentID(obj1));
            AddField(builder, GetText(17912), GetTypeCode(obj1));
            AddField(builder, GetText(17352), GetName(obj1));
            AddField(builder, GetText(40), (object)GetSortNo(obj1));
            // Only the category ID goes into the WHERE; it is never added as a SET field, so an
            // update cannot change the key.
            SetUpdateWhere(builder, GetText(98826), (object)GetTypeID(obj1));//商品分类id
            string str_sql = (string)GetUpdateSql(builder);
            return RunSql(GetConnection(), str_sql);
        }
        
        /// <summary>
        /// Text-only twin of Update(o_GoodsType); any field change there must be copied here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public string GetSQL_Update(o_GoodsType obj1)
        {
             SqlBuilder builder = new SqlBuilder();
            SetTableName(builder, GetText(154430));
            AddField(builder, GetText(98838), (object)GetParentID(obj1));
            AddField(builder, GetText(17912), GetTypeCode(obj1));
            AddField(builder, GetText(17352), GetName(obj1));
            AddField(builder, GetText(40), (object)GetSortNo(obj1));
            SetUpdateWhere(builder, GetText(98826), (object)GetTypeID(obj1));//商品分类id
            return (string)GetUpdateSql(builder);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]public bool Update(o_GoodsType obj1, string fieldList)
        {
             SqlBuilder builder = new SqlBuilder();
             // Field names come from a comma-separated list, for example "名称, 序号" gives two
             // entries that are trimmed before use.
             string[] a_filnam = ((string)fieldList).Split(',');
            SetTableName(builder, GetText(154430));
            for (int n = 0; n < a_filnam.Length; n++)
            {
				// Each trimmed name is used both as the column name and to read the property of
				// the same name from obj1; if the builder rejects any field, the method returns
				// false and no SQL runs.
				if(!AddField(builder, ((string)a_filnam[n]).Trim(), GetPropertyValue(obj1, ((string)a_filnam[n]).Trim()))){
				    return false;}
            }
            // The WHERE is added after the loop, so it applies whatever fields the list chose.
            SetUpdateWhere(builder, GetText(98826), (object)GetTypeID(obj1));//商品分类id
            string str_sql = (string)GetUpdateSql(builder);
            return RunSql(GetConnection(), str_sql);
        }
        
        //----------------------------删除

        [MethodImpl(MethodImplOptions.NoInlining)]public bool Delete(string str_分类ID)
        {
            string strWhere = (string)GetText(11838);
            strWhere = (string)Concat2(strWhere, GetText(154460));
            // The ID goes through ToSafeID, so only a number reaches the SQL text: "12" stays
            // "12", while "abc" or null becomes "0".
            strWhere = (string)Concat3(strWhere, GetText(154504), ToSafeID(str_分类ID));
            return RunSql(GetConnection(), strWhere);
        }
        
        /// <summary>
        /// Returns the DELETE text built exactly as Delete builds it, without running it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public string GetSQL_Delete(string str_分类ID)
        {
            string strWhere = (string)GetText(11838);
            strWhere = (string)Concat2(strWhere, GetText(154460));
            strWhere = (string)Concat3(strWhere, GetText(154504), ToSafeID(str_分类ID));
            return strWhere;
        }

        //----------------------------查找
        [MethodImpl(MethodImplOptions.NoInlining)]public DataSet SelectAll()
        {
            // The query is three fixed pieces joined in order; no caller input is involved.
            string strWhere = (string)GetText(11936);
            strWhere = (string)Concat2(strWhere, GetText(154534));
            strWhere = (string)Concat2(strWhere, GetText(154576));
            return (DataSet)QueryDataSet(GetConnection(), strWhere);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]public DataSet SelectByID(string str_分类ID)
        {
            string strWhere = (string)GetText(154608);
            // Same ToSafeID rule as Delete: a non-numeric ID becomes 0.
            strWhere =(string) Concat3(strWhere, GetText(154504), ToSafeID(str_分类ID));//商品分类id
            return (DataSet)QueryDataSet(GetConnection(), strWhere);
        }
        
        
        [MethodImpl(MethodImplOptions.NoInlining)]public DataSet SelectByCond(string cond)
        {
            // The caller's condition text is appended directly after the fixed prefix, so it must
            // already be valid SQL for that position.
            string strWhere = (string)Concat2(GetText(154668), cond);
            return (DataSet)QueryDataSet(GetConnection(), strWhere);
        }
        
        /// <summary>
        /// Returns the single integer the fixed count query yields, through GetIntValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public int SelectCount()
        {
            string strWhere = (string)GetText(154740);
            return QueryInt(GetConnection(), strWhere);
        }
        
        /// <summary>
        /// 获得某类型的下一层的新编号
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]public string Get新编号(o_GoodsType parentType)
        {
            // With a parent, the new code is the parent's code followed by a three-character child
            // part; without one, a top-level code is derived instead.
            if (parentType != null)
            {
                //得到父类型下的最大编号
                string str_parentCode = (string)GetTypeCode(parentType) ?? "";
                // The parent code is put into the query with single quotes doubled, so a code such
                // as "A'1" becomes "A''1" in the SQL text.
                string str_sql = (string)Concat3(GetText(154970), str_parentCode.Replace("'", "''"), GetText(87342));
                string maxCode = (string)QueryString(GetConnection(), str_sql, false);
                // When the largest code found equals the parent's own code, the parent has no
                // children yet, so the first child code is the parent code plus a fixed starting
                // piece.
                if (TextEquals(maxCode, GetTypeCode(parentType)))
                {
                    return (string)Concat2(GetTypeCode(parentType), GetText(154950));
                }

                // Takes the three characters right after the parent's code: for parent "001" and
                // max "001004", Substring(3, 3) gives "004".
                string subCode = (string)SubText(maxCode, TextLength(GetTypeCode(parentType)), 3);
                // "004" parses to 4, so 5 is formatted with the text from GetText(154960) and
                // appended to the parent's code.
                return (string)Concat2(GetTypeCode(parentType), (ToInt(subCode) + 1).ToString((string)GetText(154960)));
            }

            // The top-level path uses a fixed query that has no parameters.
            string str_topSql = (string)GetText(154814);
            string str_编号 = "";
            try
            {
                // Only this query is wrapped in try; a failure here returns a fixed value instead
                // of throwing.
                str_编号 = (string)QueryString(GetConnection(), str_topSql, true);
            }
            catch
            {
                // Any exception from the lookup is swallowed and turned into this fixed result.
                return (string)GetText(154930);
            }

            // An empty result means no code was found, so the fixed starting code is returned.
            if (TextEquals(str_编号, ""))
            {
                return (string)GetText(154950);
            }

            // The found code is parsed with DataType.strToInt and increased by one, then formatted
            // the same way as child codes.
            int int_编号 = ToInt(str_编号) + 1;//编号加1
            return int_编号.ToString((string)GetText(154960));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]public string return_商品的分类名称(int int_商品ID)
        {
            // The goods ID is an int, so its decimal text is appended straight to the fixed query
            // prefix.
            string strWhere = (string)Concat2(GetText(155078), ((object)int_商品ID).ToString());
            return (string)QueryString(GetConnection(), strWhere, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]public DataSet select_by_名称(string str_名称)
        {
           string strWhere = (string)GetText(155338);
           // A placeholder in the template is replaced: an empty or null name gives a fixed piece,
           // otherwise the name, with single quotes doubled, is wrapped between two fixed pieces.
           strWhere =(string) ReplaceText(strWhere, GetText(2266), IsEmpty(str_名称) ? GetText(13750) : Concat3(GetText(155736), str_名称.Replace("'", "''"), GetText(155788)));
           return (DataSet)QueryDataSet(GetConnection(), strWhere);
        }

		/// <summary>
		/// Returns the decimal text of the parsed int; TryParse leaves value at 0 when parsing
		/// fails, so bad or null input yields "0".
		/// </summary>
		private static string ToSafeID(string id)
		{
			int value;
			int.TryParse(id, out value);
			return value.ToString();
		}
		
		/// <summary>
		/// Forwards to one static call with no arguments and returns nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void InitRuntime()
		{
			cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.jnSRsHSz202RL();
		}		
		
		/// <summary>
		/// Every table, column and SQL fragment in this class comes from here, keyed by the integer
		/// passed in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetText(int e)
		{
			return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(e);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]internal static bool SetTableName(object e, object o)
		{
			return ((SqlBuilder)e).SetTableName((string)o);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]internal static int GetParentID(object e)
		{
			return ((o_GoodsType)e).上级ID;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]internal static bool AddField(object e, object o, object p)
		{
			return ((SqlBuilder)e).AddField((string)o, p);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetTypeCode(object e)
		{
			return ((o_GoodsType)e).分类编号;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetName(object e)
		{
			return ((o_GoodsType)e).名称;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]internal static int GetSortNo(object e)
		{
			return ((o_GoodsType)e).序号;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetInsertSql(object e)
		{
			return ((SqlBuilder)e).GetSql_Insert();
		}
		
		/// <summary>
		/// Every query and command in this class goes through the object returned here, which
		/// callers cast to DBConnect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetConnection()
		{
			return dbFunction;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]internal static bool RunSql(object e, object o)
		{
			return ((DBConnect)e).ExecuteSQL((string)o);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]internal static int GetTypeID(object e)
		{
			return ((o_GoodsType)e).分类ID;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]internal static bool SetUpdateWhere(object e, object o, object p)
		{
			return ((SqlBuilder)e).SetUpdateWhere((string)o, p);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetUpdateSql(object e)
		{
			return ((SqlBuilder)e).GetSql_Update();
		}
		
		/// <summary>
		/// Reads a property of e by name through CommonX, used by the field-list update.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetPropertyValue(object e, object o)
		{
			return CommonX.ReturnPropertyResult(e, (string)o);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object Concat2(object e, object o)
		{
			return string.Concat((string)e, (string)o);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object Concat3(object e, object o, object p)
		{
			return string.Concat((string)e, (string)o, (string)p);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object QueryDataSet(object e, object o)
		{
			return ((DBConnect)e).GetDataSet((string)o);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]internal static int QueryInt(object e, object o)
		{
			return ((DBConnect)e).GetIntValue((string)o);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object QueryString(object e, object o, bool p)
		{
			return ((DBConnect)e).GetStringValue((string)o,p);
		}
		
		/// <summary>
		/// Uses string ==, an ordinal comparison where two nulls are equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static bool TextEquals(object e, object o)
		{
			return (string)e == (string)o;
		}
		
		/// <summary>
		/// Parsing is left to DataType.strToInt, so non-numeric text is handled by that method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static int ToInt(object e)
		{
			return DataType.strToInt((string)e);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]internal static int TextLength(object e)
		{
			return ((string)e).Length;
		}
		
		/// <summary>
		/// Substring throws when the string is shorter than start plus length.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object SubText(object e, int o, int p)
		{
			return ((string)e).Substring(o, p);
		}
		
		/// <summary>
		/// Treats both null and "" as empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static bool IsEmpty(object e)
		{
			return string.IsNullOrEmpty((string)e);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object ReplaceText(object e, object o, object p)
		{
			return ((string)e).Replace((string)o,(string)p);
		}
    }
}
