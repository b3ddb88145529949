/*
 * Builds INSERT and UPDATE SQL text from a table name, up to 100 column name and literal pairs
 * held in parallel arrays, and an optional WHERE clause. AddField and SetUpdateWhere turn each
 * value into SQL literal text through GetStrFromValue, and reject null or unsupported values.
 * GetSql_Insert and GetSql_Update check the stored state with testAllInputStringOk and then join
 * the pairs, returning an empty string when a check fails. SetTableName and AddField must run
 * before either getter, and SetUpdateWhere must also run before GetSql_Update. The state persists
 * across calls on one instance.
 */
using System;

namespace Frame.Database
{
    /// <summary>
    /// 生成Insert和Update的sql语句
    /// </summary>
    public class SqlBuilder
    {
        /// <summary>
        /// Grows as " Where a=1 AND b='x'". No method shown resets it, and ClearAllFields leaves it
        /// alone, so conditions carry over to later statements built on the same instance.
        /// </summary>
        private string WhereSql;
        private string strTableName;
        /// <summary>
        /// Count of filled slots in both arrays. Slots at or past this index hold stale text and
        /// are ignored.
        /// </summary>
        private int iNextFieldIndex;
        /// <summary>
        /// Index i in Field_Names and Field_Values describes the same column, so the two arrays
        /// must stay in step.
        /// </summary>
        private string[] Field_Names;
        private string[] Field_Values;

        public SqlBuilder()
        {
            Field_Names = new string[100];
            Field_Values = new string[100];

            // Only the count is reset, and old strings stay in the arrays until they are
            // overwritten.
            ClearAllFields();

            WhereSql = "";
            strTableName = "";
        }

        /// <summary>
        /// 清除所有已添加的字段
        /// </summary>
        public void ClearAllFields()
        {
            iNextFieldIndex = 0;
        }


        /// <summary>
        /// 根据值返回合法的文本
        /// </summary>
        /// <param name="value1"></param>
        /// <returns></returns>
        private String GetStrFromValue(object value1)
        {
            if (value1 == null)
            {
                // An empty result is the rejection signal for callers, so null can never be
                // written as SQL null this way.
                return "";
            }

            // Chooses the format by runtime type name. A boxed int? arrives as Int32, while types
            // such as bool, float or short fall to default and are rejected.
            string TypeName = value1.GetType().Name;
            string StrValue;
            switch (TypeName)
            {
                case "DateTime":
                    DateTime dt = (DateTime)value1;
                    // Earlier dates become the literal null instead of a rejection. For example,
                    // default(DateTime) gives "null".
                    if (dt < new DateTime(1753, 1, 1))
                    {
                        StrValue = "null"; // 这种值不合法
                    }
                    else
                    {
                        StrValue = "\'" + dt.ToString("yyyy-MM-dd HH:mm:ss") + "\'";
                    }
                    break;
                case "Int32":
                    // MinValue acts as a null marker here, so Int32.MinValue gives "null" and 42
                    // gives "42". The Int64 and Decimal cases below work the same way.
                    StrValue = "null";
                    int ivalue1 = (int)value1;
                    if (ivalue1 != Int32.MinValue)
                    {
                        StrValue = ivalue1.ToString();
                    }
                    break;
                case "Int64":
                    StrValue = "null";
                    Int64 lvalue1 = (Int64)value1;
                    if (lvalue1 != Int64.MinValue)
                    {
                        StrValue = lvalue1.ToString();
                    }
                    break;
                case "Double":
                    StrValue = "null";
                    double dvalue1 = (double)value1;
                    // Double has no marker value, so every double is written as its ToString()
                    // text.
                    StrValue = dvalue1.ToString();
                    break;
                case "Decimal":
                    StrValue = "null";
                    decimal Mvalue1 = (decimal)value1;
                    if (Mvalue1 != decimal.MinValue)
                    {
                        // Keeps at most six decimals and drops trailing zeros, so 77.7700m gives
                        // "77.77" and 1.23456789m gives "1.234568".
                        StrValue = Mvalue1.ToString("0.######");
                    }
                    break;
                case "String":
                    // Doubles embedded quotes, so O'Brien becomes 'O''Brien'.
                    StrValue = "\'" + ((String)value1).Replace("\'", "\'\'") + "\'";
                    break;
                default:
                    return "";
            }
            return StrValue.Trim();
        }

        /// <summary>
        /// SetInsertField
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="addValue"></param>
        public bool AddField(String fieldName, object addValue)
        {
            String stype;

            // Converts the value first. An empty result means the value was null or of an
            // unsupported type.
            stype = GetStrFromValue(addValue);
            if (stype == "")
            {
                return false;
            }
            // The name is stored exactly as given. Its only later check is testStringOk.
            if (fieldName.Length < 1)
            {
                return false;
            }

            // A 101st field returns false and stores nothing.
            if (iNextFieldIndex >= 100)
            {
                return false;
            }

            Field_Names[iNextFieldIndex] = fieldName;
            Field_Values[iNextFieldIndex] = stype;
            iNextFieldIndex++;
            return true;
        }


        /// <summary>
        /// 设置放在Update的where子旬
        /// </summary>
        /// <param name="fieldName">条件字段名</param>
        /// <param name="addValue">条件字段的值</param>
        /// <returns></returns>
        public bool SetUpdateWhere(String fieldName, object addValue)
        {
            String stype;


            if (fieldName.Length < 1)
            {
                return false;
            }

            // The first condition gets the " Where " prefix, and later ones are appended with "
            // AND ".
            if (WhereSql.Equals(""))
            {
                // 第一次显示条件
                WhereSql = " Where " + fieldName + "=";

                stype = GetStrFromValue(addValue);
                if (stype == "")
                {
                    return false;
                }

                WhereSql = WhereSql + stype;
            }
            else
            {
                stype = GetStrFromValue(addValue);
                if (stype == "")
                {
                    return false;
                }

                WhereSql = WhereSql + " AND " + fieldName + "=" + stype;

            }
            return true;
        }

        /// <summary>
        /// 设置表名
        /// </summary>
        /// <param name="sTableName">表名</param>
        public bool SetTableName(string sTableName)
        {
            if (sTableName == null) return false;

            // Whitespace-only names fail after trimming, and a failed call keeps the previous
            // table name.
            sTableName = sTableName.Trim();
            if (sTableName.Equals("")) return false;

            strTableName = sTableName;

            return true;
        }


        public string GetSql_Insert()
        {
            string sql;
            int i;

            if (!testAllInputStringOk())
            {
                return "";
            }

            sql = "INSERT INTO " + strTableName;
            sql += " ( ";

            // Writes every name but the last with a trailing comma, then closes with the last.
            // Fields id=1 and name='a' on table T give "INSERT INTO T ( id,name ) Values ( 1,'a'
            // )".
            for (i = 0; i < iNextFieldIndex - 1; i++)
            {
                sql += Field_Names[i] + ",";
            }
            sql += Field_Names[iNextFieldIndex - 1] + " )";

            sql += " Values ( ";
            for (i = 0; i < iNextFieldIndex - 1; i++)
            {
                sql += Field_Values[i] + ",";
            }
            sql += Field_Values[iNextFieldIndex - 1] + " )";

            return sql;
        }

        /// <summary>
        /// 得到一个完整的 "Update" sql语句。
        /// 实例: Update Proposal Set id=2013010100,code = 20130年 ,itemCount = 4 ,totalAmount = 77.77 Where id=2013010100
        /// </summary>
        /// <returns></returns>
        public string GetSql_Update()
        {
            string sql;
            int i;

            if (!testAllInputStringOk())
            {
                return "";
            }

            sql = "UPDATE " + strTableName + " SET ";

            for (i = 0; i < iNextFieldIndex; i++)
            {
                sql += Field_Names[i] + "=" + Field_Values[i];
                // Adds a comma between pairs but not after the last one, for example "SET
                // a=1,b='x'".
                if (i < iNextFieldIndex - 1)
                {
                    sql += ",";
                }

            }


            // An update with no WHERE condition returns an empty string, so a statement covering
            // the whole table is never produced.
            if (WhereSql.IndexOf("Where") < 0)
            {
                return "";
            }

            if (WhereSql.Equals(""))
            {
                return "";
            }
            else
            {

                sql = sql + WhereSql;
                return sql;
            }
        }

        /// <summary>
        /// 测试输入的参数是否是合法的
        /// </summary>
        /// <returns></returns>
        private bool testAllInputStringOk()
        {
            int i;

            // At least one field is required.
            if (iNextFieldIndex < 1)
            {
                return false;
            }

            if (this.strTableName.Equals(""))
            {
                return false;
            }

            if (!testStringOk(this.strTableName))
            {
                return false;
            }

            // Checks each stored name and each converted value text.
            for (i = 0; i < iNextFieldIndex; i++)
            {
                if (!testStringOk(Field_Names[i]))
                {
                    return false;
                }

                if (!testStringOk(Field_Values[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 测试字符串是否合法
        /// </summary>
        /// <param name="testStr"></param>
        /// <returns></returns>
        private bool testStringOk(String testStr)
        {
            // Text that starts and ends with a quote passes whatever it contains. Any other text
            // passes only if it has no '%', so "'50%'" passes and "a%b" fails.
            if (testStr.StartsWith("'"))
            {
                if (testStr.EndsWith("'"))
                {
                    return true;
                }
            }

            if (testStr.IndexOf("%") < 0)
            {
                return true;
            }

            return false;
        }
    }
}
