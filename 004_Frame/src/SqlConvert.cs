/*
 * Rewrites SQL text through chains of plain and regex replacements whose patterns and replacements
 * all come from StringTable, so each step works on the output of the one before it. AutoConvertSql
 * counts each call and picks a branch from global_Set settings. One branch hands the text to a
 * recursive rewriter driven by a stateful CaseState evaluator. The other applies match-evaluator
 * rewrites, with a further chain for one configured database type.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Frame
{
	public class SqlConvert
	{
		/// <summary>
		/// Incremented once per AutoConvertSql call; nothing in this class reads or resets it.
		/// </summary>
		public static int SqlExecuteCount;

		/// <summary>
		/// Every pattern and replacement below is looked up here, so the conversions depend
		/// entirely on the StringTable entries.
		/// </summary>
		private static string Text(int id)
		{
			return StringTable.Get(id);
		}

		/// <summary>
		/// Swaps five table strings for substitutes, prefixes each distinct regex match with
		/// Text(180628), then swaps the five substitutes back in a different order.
		/// </summary>
		public static string AutoConvert_多国语言(string sql)
		{
			sql = sql.Replace(Text(180526), Text(180536));
			sql = sql.Replace(Text(22), Text(180552));
			sql = sql.Replace(Text(168036), Text(180564));
			sql = sql.Replace(Text(168030), Text(180580));
			sql = sql.Replace(Text(15604), Text(180596));

			MatchCollection matches = Regex.Matches(sql, Text(180610));
			// Used only as a set, so each distinct match value is processed once, however often it
			// occurs.
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			foreach (Match match in matches)
			{
				if (!dictionary.ContainsKey(match.Value))
				{
					dictionary.Add(match.Value, match.Value);
				}
			}

			foreach (string key in dictionary.Keys)
			{
				if (sql.Contains(Text(21946) + key))
				{
					sql = sql.Replace(Text(21946) + key, Text(180628) + key);
				}
				// After the first branch the prefixed form exists, so this branch runs only when
				// neither form is present; it then prefixes every occurrence of the key, including
				// ones inside longer text.
				if (!sql.Contains(Text(21946) + key) && !sql.Contains(Text(180628) + key))
				{
					sql = sql.Replace(key, Text(180628) + key);
				}
			}

			sql = sql.Replace(Text(180536), Text(180526));
			sql = sql.Replace(Text(180552), Text(22));
			sql = sql.Replace(Text(180596), Text(15604));
			sql = sql.Replace(Text(180564), Text(168036));
			sql = sql.Replace(Text(180580), Text(168030));
			return sql;
		}

		public static string AutoConvertSql(string sql)
		{
			SqlExecuteCount++;
			// Both conditions must hold; the type Text(6416) without isAccessDatabase falls into
			// the else branch.
			if (global_Set.isAccessDatabase && global_Set.str_单机数据库类型 == Text(6416))
			{
				sql = sql.Replace(Text(180634), Text(180642));
				string text = Regex.Replace(sql, Text(180650), Text(180718));
				sql = AccessSql_多个Case(text);
				sql = Regex.Replace(sql, Text(180764), Text(180844));
				sql = Regex.Replace(sql, Text(180890), Text(180912), RegexOptions.IgnoreCase);
				sql = Regex.Replace(sql, Text(180922), Text(180964), RegexOptions.IgnoreCase);
			}
			else
			{
				sql = Regex.Replace(sql, Text(180978), Text(181058));
				sql = Regex.Replace(sql, Text(181088), Text(181190));
				sql = SqlLite_去掉str函数(sql);
				if (global_Set.str_单机数据库类型 == Text(167870))
				{
					sql = SqlLite_函数转换by_sql(sql);
				}
			}
			// Runs after either branch; on the Text(167870) path, Replace_Top_to_limit_by_Location
			// has already consumed each Text(181202).
			sql = sql.Replace(Text(181202), Text(340));
			return sql;
		}

		/// <summary>
		/// Checks only the database type, not isAccessDatabase, and does not touch SqlExecuteCount;
		/// its pattern set differs from the branch in AutoConvertSql.
		/// </summary>
		public static string AccessSql(string sql)
		{
			if (global_Set.str_单机数据库类型 != Text(6416))
			{
				return sql;
			}
			string text = Regex.Replace(sql, Text(181220), Text(181322));
			text = Regex.Replace(text, Text(180650), Text(181334));
			text = Regex.Replace(text, Text(180890), Text(180912), RegexOptions.IgnoreCase);
			return AccessSql_多个Case(text);
		}

		/// <summary>
		/// Finds the last occurrence of Text(181384) in the uppercased text, rewrites from there to
		/// the end, then recurses on the whole string, so later occurrences are rewritten before
		/// earlier ones; recursion ends when no occurrence remains.
		/// </summary>
		private static string AccessSql_多个Case(string s)
		{
			int index = s.ToUpper().LastIndexOf(Text(181384));
			if (index >= 0)
			{
				string text2 = s.Substring(0, index);
				string text3 = s.Substring(index);
				return AccessSql_多个Case(text2 + AccessSql_Case(text3));
			}
			return s;
		}

		private static string AccessSql_Case(string s)
		{
			// A fresh state per segment keeps varr, count and flag from carrying over between
			// segments; Replace calls Evaluate once per match, left to right.
			CaseState state = new CaseState();
			state.varr = string.Empty;
			state.count = 0;
			state.flag = false;
			Regex regex = new Regex(Text(181398));
			string result = regex.Replace(s, new MatchEvaluator(state.Evaluate));
			return result;
		}

		private static string SqlLite_函数转换by_sql(string sql)
		{
			sql = Regex.Replace(sql, Text(181676), Text(181692), RegexOptions.IgnoreCase);
			sql = SqlLite_top_to_limit(sql);
			sql = SqlLite_年月日函数转换(sql);
			sql = Left_to_substr(sql);
			sql = Regex.Replace(sql, Text(180890), Text(181708), RegexOptions.IgnoreCase);
			return sql;
		}

		private static string SqlLite_top_to_limit(string str_Old)
		{
			str_Old = Replace_Top_to_limit_by_Location(str_Old);
			return Regex.Replace(str_Old, Text(181724), new MatchEvaluator(CorrectString), RegexOptions.Compiled | RegexOptions.IgnoreCase);
		}

		/// <summary>
		/// Handles the first Text(181202): removes Text(181834) plus the captured value from the
		/// text before it. Within the first num+7 characters it replaces the marker with that value
		/// wrapped in table strings, leaves the rest for the next recursive pass, and stops once no
		/// marker remains.
		/// </summary>
		private static string Replace_Top_to_limit_by_Location(string str_Old)
		{
			if (!str_Old.Contains(Text(181202)))
			{
				return str_Old;
			}
			int num = str_Old.IndexOf(Text(181202));
			// Empty when nothing matches, so only Text(181834) itself is removed and an empty
			// value is inserted.
			string top = Regex.Match(str_Old.Substring(0, num), Text(181786), RegexOptions.IgnoreCase).Value;
			str_Old = Regex.Replace(str_Old.Substring(0, num), Text(181834) + top, "", RegexOptions.IgnoreCase) + str_Old.Substring(num, str_Old.Length - num);
			num = str_Old.IndexOf(Text(181202));
			string head = str_Old.Substring(0, num + 7);
			string tail = str_Old.Substring(num + 7, str_Old.Length - num - 7);
			str_Old = head.Replace(Text(181202), Text(181846) + top + Text(340)) + tail;
			return Replace_Top_to_limit_by_Location(str_Old);
		}

		private static string CorrectString(Match match)
		{
			string text = match.Value;
			string text2 = Regex.Match(text, Text(181862), RegexOptions.IgnoreCase).Value;
			text = Regex.Replace(text, Text(181930), Text(182000) + text2 + Text(294), RegexOptions.IgnoreCase);
			text = Regex.Replace(text, Text(182018), "", RegexOptions.IgnoreCase);
			return text;
		}

		private static string SqlLite_年月日函数转换(string s)
		{
			s = Regex.Replace(s, Text(182072), Text(182088), RegexOptions.IgnoreCase);
			s = Regex.Replace(s, Text(182120), Text(182138), RegexOptions.IgnoreCase);
			s = Regex.Replace(s, Text(182170), Text(182184), RegexOptions.IgnoreCase);
			return s;
		}

		private static string Left_to_substr(string s)
		{
			return Regex.Replace(s, Text(182216), new MatchEvaluator(Left_to_substr_once), RegexOptions.Compiled | RegexOptions.IgnoreCase);
		}

		private static string Left_to_substr_once(Match match)
		{
			string text = match.Value;
			text = Regex.Replace(text, Text(182264), Text(181708), RegexOptions.IgnoreCase);
			text = Regex.Replace(text, Text(264), Text(182276));
			return text;
		}

		private static string SqlLite_去掉str函数(string s)
		{
			return Regex.Replace(s, Text(182286), new MatchEvaluator(SqlLite_去掉str函数_Once), RegexOptions.Compiled | RegexOptions.IgnoreCase);
		}

		/// <summary>
		/// If the inner regex fails, the whole match is deleted; otherwise Result expands
		/// Text(182364) using match2's groups.
		/// </summary>
		private static string SqlLite_去掉str函数_Once(Match match)
		{
			string input = match.Value;
			Regex regex = new Regex(Text(182338));
			Match match2 = regex.Match(input);
			if (!match2.Success)
			{
				return "";
			}
			string result = match2.Result(Text(182364));
			return result;
		}

		/// <summary>
		/// State shared by successive Evaluate calls within one AccessSql_Case pass.
		/// </summary>
		private sealed class CaseState
		{
			public string varr;
			public int count;
			public bool flag;

			/// <summary>
			/// The first Text(190006) keyword is emitted bare and later ones get Text(190082) and
			/// varr; count tracks how many there were. A closing keyword emits count ')'
			/// characters, with Text(190098) first unless Text(190018) set flag; for count 3 and
			/// flag false it returns Text(190098) + ")))".
			/// </summary>
			public string Evaluate(Match m)
			{
				string keyword = m.Groups[Text(189984)].Value.ToLower();
				if (keyword == Text(189994))
				{
					varr = m.Groups[Text(190030)].Value;
					// An empty varr yields Text(190042) alone; otherwise varr and Text(208) follow
					// it.
					return Text(190042) + (varr == "" ? "" : varr + Text(208));
				}
				if (keyword == Text(190006))
				{
					if (count == 0)
					{
						count++;
						return m.Groups[Text(190054)].Value + Text(190064) + m.Groups[Text(190072)].Value;
					}
					count++;
					string[] parts = new string[5];
					parts[0] = Text(190082);
					parts[1] = varr == "" ? "" : varr + Text(208);
					parts[2] = m.Groups[Text(190054)].Value;
					parts[3] = Text(190064);
					parts[4] = m.Groups[Text(190072)].Value;
					return string.Concat(parts);
				}
				if (keyword == Text(190018))
				{
					flag = true;
					return Text(190064) + m.Groups[Text(190072)].Value;
				}
				if (flag)
				{
					return new string(')', count);
				}
				return Text(190098) + new string(')', count);
			}
		}
	}
}
