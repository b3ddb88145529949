/*
 * Holds POS settings and small named settings that each write their own value, serializes objects
 * to Base64 text and back, and picks fixed values from the edition and database flags. Each
 * stringDB, intDB, stringFile or intFile pairs one public value with the key it saves under. Its
 * Save writes that value either through IniSetting.SaveGlobalSet or into GlobalSetting.ini next to
 * the executable. Nothing is written until Save is called. SerializeObj does a BinaryFormatter
 * round-trip and swallows errors, so failures show up only as an empty string or default(T).
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Frame
{
	/// <summary>
	/// Plain container of public POS fields; the constructor gives every field a default, so no
	/// string field starts out null.
	/// </summary>
	public class class_POS设置_不需保存
	{
            public class_POS设置_不需保存()
            {
                sMoneyBoxPort = "";
                sCustomerDisplayPort = "";
                iAutoUnLockMoneyBox = 1;
                sReportStyle = Str.电子小票;
                sReportTitle1 = "";
                sReportTitle2 = "";
                sReportFootnote1 = "";
                sReportFootnote2 = "";
                iPrintPiaoWithPay = 1;
                Pos_OutLib = "";
                Pos_OutLib_Fixed = true;
                PosKey = "";
            }
            public string sMoneyBoxPort;
            public string sCustomerDisplayPort;
            public int iAutoUnLockMoneyBox;
            public string sReportStyle;
            public string sReportTitle1;
            public string sReportTitle2;
            public string sReportFootnote1;
            public string sReportFootnote2;
            public int iPrintPiaoWithPay;
            public string Pos_OutLib;
            public bool Pos_OutLib_Fixed;
            public string PosKey;

        }

        /// <summary>
        /// Setting whose Save goes through IniSetting.SaveGlobalSet under section IniSetting.c7704,
        /// using the key given to the constructor.
        /// </summary>
        public class stringDB
		{
            public string value;
            private string _saveName;

            public stringDB(string saveName, string defaultValue)
            {
                this.value = defaultValue;
                this._saveName = saveName;
                
            }
            /// <summary>
            /// 数据保存
            /// </summary>
            /// <returns>是否成功</returns>
            public bool Save()
            {
                // A false result from SaveGlobalSet becomes false here; any other result returns
                // true.
                if (!IniSetting.SaveGlobalSet(IniSetting.c7704,
                  _saveName, value))
                    return false;
                return true;
            }
		}
		/// <summary>
		/// Integer counterpart of stringDB, with the same section and the same result handling.
		/// </summary>
		public class intDB
		{
            public int value;
            private string _saveName;
            public intDB(string saveName, int defaultValue)
            {
                this.value = defaultValue;
                this._saveName = saveName;
            }
            /// <summary>
            /// 数据保存
            /// </summary>
            /// <returns>是否成功</returns>
            public bool Save()
            {
                // The value is cast to decimal, so the decimal form of SaveGlobalSet receives it;
                // for example, 5 is passed as 5m.
                if (!IniSetting.SaveGlobalSet(IniSetting.c7704,
                  _saveName, (decimal)value))
                    return false;
                return true;
            }

		}
		/// <summary>
		/// Setting whose Save writes into GlobalSetting.ini, under section Str.用户配置 and the key
		/// given to the constructor.
		/// </summary>
		public class stringFile
		{
            public string value;
            private string _saveName;

            public stringFile(string saveName, string defaultValue)
            {
                this.value = defaultValue;
                this._saveName = saveName;
            }


            /// <summary>
            /// 数据保存
            /// </summary>
            /// <returns>是否成功</returns>
            public bool Save()
            {
                // The path is rebuilt on every Save from Application.StartupPath, so the file
                // always sits beside the running executable.
                IniFiles iniFiles = new IniFiles(Application.StartupPath + "\\GlobalSetting.ini");
                try
                {
                    iniFiles.WriteString(Str.用户配置, this._saveName, this.value);

                    return true;
                }
                catch
                {
                    return false;
                }
            }

		}
		/// <summary>
		/// Integer counterpart of stringFile; it writes through WriteInteger under the same
		/// section.
		/// </summary>
		public class intFile
		{
            public int value;
            private string _saveName;
            public intFile(string saveName, int defaultValue)
            {
                this.value = defaultValue;
                this._saveName = saveName;
            }

            /// <summary>
            /// 数据保存
            /// </summary>
            /// <returns>是否成功</returns>
            public bool Save()
            {
                IniFiles iniFiles = new IniFiles(Application.StartupPath + "\\GlobalSetting.ini");
                try
                {
                    iniFiles.WriteInteger(Str.用户配置, this._saveName, this.value);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
		}
    /// <summary>
    /// Converts objects to Base64 text and back with BinaryFormatter; the object graph must be
    /// serializable for the round-trip to work.
    /// </summary>
    public class SerializeObj
    {
        public SerializeObj()
        {

        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="obj">需要序列化的对象</param>
        /// <returns>string</returns>
        public static string Serialize<T>(T obj)
        {
            // This empty string is what comes back when serialization throws, for example on a
            // type not marked Serializable.
            string strReturn = "";
            try
            {
                System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                formatter.Serialize(stream, obj);
                byte[] v = stream.ToArray();
                strReturn = Convert.ToBase64String(v);
            }
            catch (Exception)
            {
            }
            return strReturn;
        }
        /// <summary>
        /// 反序列化成对象
        /// </summary>
        /// <param name="obj">定义一个与序列化一致的对象</param>
        /// <param name="str">一个base64的字符串，这里是past对象</param>
        /// <returns>T</returns>
        public static T Desrialize<T>(T obj, string str)
        {
            try
            {
                // The passed-in obj is overwritten first, so it only fixes T; any failure after
                // this point returns default(T), not the caller's object.
                obj = default(T);
                byte[] v = System.Convert.FromBase64String(str);
                System.IO.MemoryStream stream = new System.IO.MemoryStream(v);
                System.Runtime.Serialization.IFormatter iFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // If the stream holds an object of a different type, the cast throws and the
                // result stays default(T).
                obj = (T)iFormatter.Deserialize(stream);
                stream.Close();
            }
            catch (Exception)
            {
            }
            return obj;
        }


        /// <summary>
        /// 反序列化成对象
        /// </summary>
        /// <param name="str_Obj">一个base64的字符串，这里是past对象</param>
        /// <returns>T</returns>
        public static T Desrialize<T>(string str_Obj)
        {
            // Starts at default(T), so null, non-Base64 or mismatched input returns null for
            // reference types and the zero value for value types.
            T obj = default(T);
            try
            {
                byte[] v = System.Convert.FromBase64String(str_Obj);
                System.IO.MemoryStream stream = new System.IO.MemoryStream(v);
                System.Runtime.Serialization.IFormatter iFormatter =
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                obj = (T)iFormatter.Deserialize(stream);
                stream.Close();
            }
            catch (Exception)
            {
            }
            return obj;
        }

    }

    /// <summary>
    /// Static values chosen from global_Set. The edition test comes before the Access-database
    /// flag, so the edition decides the result even when the flag is also set.
    /// </summary>
    public static class safeSetting
    {
        /// <summary>
        /// Fixed and readonly; unlike the properties below, it does not depend on edition or
        /// database flags.
        /// </summary>
        public static readonly int checkCode = 39;
        /// <summary>
        /// Worked through: 精简版 with isAccessDatabase true gives 121; any other edition with Access
        /// gives 122; neither gives 0.
        /// </summary>
        public static int xor_add
        {
            get
            {
                if (global_Set.en_版本名称 == en_软件版本.ver_精简版)
                {
                    return 121;
                }
                else if (global_Set.isAccessDatabase)
                {
                    return 122;

                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Uses the same branch order as xor_add: 精简版 gives '9', otherwise Access gives 'F', else
        /// 'E'.
        /// </summary>
        public static char dog_UserPinChar
        {
            get
            {
                if (global_Set.en_版本名称 == en_软件版本.ver_精简版)
                {
                    return '9';
                }
                else if (global_Set.isAccessDatabase)
                {
                    return 'F';
                }
                else
                {
                    return 'E';
                }
            }
        }
    }
}
