/*
 * Decides whether a server login may proceed under its registration, returning an empty string
 * when allowed and a message otherwise. IsAllow_Login_服务器登录验证 reads a stored, encrypted
 * authorization string plus any server-side error from the database, then decrypts and checks it
 * for freshness and key match to obtain a permitted count. It compares that count with a live
 * count queried from the database. Every failure path, including exceptions thrown by the helpers,
 * becomes returned text rather than propagating.
 */
namespace Frame
{
    using Database;
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;

    public class ServerRegCheck
    {
        /// <summary>
        /// Set once in the static constructor; serves as the decryption key and is spliced into the
        /// live-count query.
        /// </summary>
        private static string str_program_name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string IsAllow_Login_服务器登录验证()
        {
            string prefix = GetString(168702);
            string resx;
            try
            {
                string str = "";
                string str2 = "";
                string authString = get_验证字符串(ref str, ref str2);
                // A stored server error takes priority over every other check.
                if (str2.Trim() != "")
                {
                    resx = prefix + GetString(15604) + str2;
                }
                else if (authString.StartsWith(GetString(20778)))
                {
                    resx = prefix + GetString(15604) + authString;
                }
                else
                {
                    string allowed = test_测试加密_返回允许数量(authString);
                    if (allowed.StartsWith(GetString(20778)))
                    {
                        resx = prefix + GetString(15604) + allowed;
                    }
                    else
                    {
                        int num = get_NowCount(str);
                        int allowedCount = DataType.strToInt(allowed);
                        // A count that parses to less than 1 is refused outright, before the live
                        // count is compared.
                        if (allowedCount < 1)
                        {
                            resx = GetString(168752);
                        }
                        else if (num > allowedCount)
                        {
                            resx = GetString(168792) + allowed;
                        }
                        else
                        {
                            resx = "";
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                resx = prefix + GetString(15604) + exception.Message + GetString(168838);
            }
            return resx;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string get_验证字符串(ref string str_DbName, ref string err_服务端异常信息)
        {
            string str = GetString(168862);
            DataSet dsResult = base_db.dbFunction.GetDataSet(str);
            if (dsResult == null)
            {
                return GetString(168922);
            }
            DataTable dt;
            object settingValue = dsResult.Tables[0].Rows[0][GetString(168950)];
            if (settingValue != null && DataType.string_from_obj(settingValue) != "")
            {
                DataView dvResult = new DataView(dsResult.Tables[0]);
                // Keeps only rows for the configured database name, with quotes doubled. If none
                // match, the Rows[0] reads below throw and the caller's catch reports it.
                dvResult.RowFilter = GetString(168962) + EscapeQuotes(global_Set.sIniDataBase) + GetString(16);
                if (dvResult.Count > 0)
                {
                    str_DbName = global_Set.sIniDataBase;
                }
                dt = dvResult.ToTable();
            }
            else
            {
                dt = dsResult.Tables[0];
            }
            err_服务端异常信息 = DataType.string_from_obj(dt.Rows[0][GetString(168978)]);
            if (err_服务端异常信息.Contains(GetString(168990)))
            {
                // Keeps only the text between the first and second '|'.
                err_服务端异常信息 = err_服务端异常信息.Split(new char[] { '|' })[1];
            }
            else
            {
                err_服务端异常信息 = "";
            }
            return DataType.string_from_obj(dt.Rows[0][GetString(168996)]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string test_测试加密_返回允许数量(object str_mm)
        {
            SymmetryCrypt crypt = new SymmetryCrypt(str_program_name);
            string text = crypt.DecryptString((string)str_mm);
            // Expects at least four '|'-separated fields; field 0 is ignored, and fields 1 to 3
            // are time, key and count.
            string[] parts = text.Split(new char[] { '|' });
            if (parts.Length < 4)
            {
                return GetString(169006);
            }
            string timeText = parts[1];
            string key = parts[2];
            string count = parts[3];
            DateTime serverTime = base_db.dbFunction.GetDateTimeValue(GetString(169024));
            DateTime stamp = DataType.ToDateTime(timeText);
            // Accepts stamps within 31 minutes of database time either way: a stamp of 10:00 fails
            // at server time 10:40, because 10:31 is earlier.
            if (stamp.AddMinutes(31d) < serverTime || stamp.AddMinutes(-31d) > serverTime)
            {
                return GetString(169060);
            }
            string storedKey = base_db.dbFunction.GetStringValue(GetString(169078), false);
            // Exact, case-sensitive comparison with the key stored in the database.
            if (storedKey != key)
            {
                return GetString(169152);
            }
            return count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int get_NowCount(object str_DbName1)
        {
            string str = GetString(169170) + str_program_name + GetString(169370);
            // An empty name leaves the query unfiltered.
            if ((string)str_DbName1 != "")
            {
                // Rental-server mode filters on a name with any instance suffix removed.
                if (global_Set.str_IP获取方式 == Type_IP获取方式.租用服务器.ToString())
                {
                    string newValue = return_LikeNameBy_租用服务器验证实时在线人数(str_DbName1);
                    str = str + GetString(169402) + EscapeQuotes(newValue) + GetString(169546);
                }
                else
                {
                    str = str + GetString(169558) + EscapeQuotes((string)str_DbName1) + GetString(169690);
                }
            }
            DataSet dataSet = base_db.dbFunction.GetDataSet(str);
            if (dataSet == null || dataSet.Tables[0].Rows.Count < 1)
            {
                // A missing result is an error, not a count of zero.
                throw new Exception(GetString(169700));
            }
            return DataType.int_from_obj(dataSet.Tables[0].Rows[0][GetString(169724)]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string return_LikeNameBy_租用服务器验证实时在线人数(object dbName)
        {
            string str = (string)dbName;
            // Takes the last two characters; a name shorter than two characters makes Substring
            // throw.
            string str2 = str.Substring(str.Length - 2, 1);
            string str3 = str.Substring(str.Length - 1, 1);
            int number;
            // Strips the last two characters only when the second-to-last one matches the marker
            // and the last is a digit from 1 to 9; a trailing 0 keeps the name whole.
            if (str2 == GetString(169736) && int.TryParse(str3, out number) && number > 0)
            {
                str = str.Substring(0, str.Length - 2);
            }
            return str;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; null stays null.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ServerRegCheck()
        {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.lt4apfEzQHGnm();
            str_program_name = GetString(14480);
        }

        /// <summary>
        /// Resolves most of this class's text, including queries, column names and messages, from a
        /// numeric id.
        /// </summary>
        internal static string GetString(int id)
        {
            return (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
        }
    }
}
