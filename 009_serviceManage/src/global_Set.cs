/*
 * Holds the program's settings as public static fields, seeds them with defaults in the static
 * constructor, and stores them in setting.xml beside the executable. SaveAll_LocalSetting writes
 * one element per persisted field and passes both the field name and its value through Add_Pass,
 * so the element names and their contents are both encrypted text. LoadAll_LocalSetting works the
 * other way: for every public static field it encodes the name with Add_Pass, looks for a matching
 * element, decodes its text with Dec_Pass and converts it to the field's type. Add_Pass and
 * Dec_Pass must stay exact inverses, because loading finds a field only by encoding its name
 * again.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Xml;
using System.IO;
using System.Reflection;

namespace service_Manage
{
    using System;

    public class global_Set
    {
        public global_Set()
        {   
           
        }

        /// <summary>
        /// Runs once before any member is used, so these defaults hold until LoadAll_LocalSetting
        /// overwrites the fields it finds in the file. Fields that SaveAll_LocalSetting never
        /// writes, such as the paths below, always keep these values.
        /// </summary>
        static global_Set()
        {
            Is_启用服务_动态IP = true;
            str_新海账号 = "";
            str_新海密码 = "";
            int_ServerRentID = 0;
            Is_启用服务_云备份 = false;
            Cloud_卡号 = "";
            Cloud_密码 = "";
            Cloud_最新成功云备份日期 = "";
            Cloud_用户安全密码 = "DEFAULT_PASSWORD_PLACEHOLDER";
            sLoginName = "sa";
            sPassword = "";
            sServerName = ".";
            sIniDataBase = "GPS_datahistory";
            str_实例名或端口号 = "";
            sDBToolPwd = "DEFAULT_PASSWORD_PLACEHOLDER";
            Is_真正发送IP到服务器 =false;
            sIP获取方式 = 1;
            // With a startup path of C:\app, AppStartPath becomes C:\app\ and xmlFileName becomes
            // C:\app\setting.xml. xmlFileName is built from AppStartPath, so this order must hold.
            AppStartPath = Application.StartupPath + "\\";
            xmlFileName = AppStartPath + "setting.xml";
            save_log_Path = Application.StartupPath + "\\savelog\\";
            DB_备份目录 = Application.StartupPath + "\\";
            willThrowSqlError = false;
            is_租用服务器模式 = false;
            _ftpPath = @"\";
            isAccessDatabase = false;
            str_单机数据库类型 = "sqlserver";      
        }

        //**每个变量的保存到xml文档**
        //**************1变量值保存
        public static bool Is_启用服务_动态IP;
        public static string str_新海账号;
        public static string str_新海密码;
        public static int int_ServerRentID;
        public static bool Is_启用服务_云备份;
        public static string Cloud_卡号;
        public static string Cloud_密码;
        public static string Cloud_最新成功云备份日期;
        public static string Cloud_用户安全密码;
      
        public static string sLoginName;
        public static string sPassword;
        public static string sServerName;
        public static string sIniDataBase;
        public static string str_实例名或端口号;
        public static string sDBToolPwd;
        public static bool Is_真正发送IP到服务器;

        public static int sIP获取方式;

        public static string AppStartPath;
        public static string xmlFileName;
        public static string save_log_Path;
        public static string DB_备份目录;
        public static bool willThrowSqlError;
        public static bool is_租用服务器模式;
        public static string _ftpPath;
        public static bool isAccessDatabase;

        public static string str_单机数据库类型;
        /// <summary>
        /// Writes the settings file from scratch, replacing any earlier file, and returns true on
        /// success. Any failure is logged through SaveLog.Write_App and returns false; this
        /// includes a null string field, whose ToString call inside Add_Pass throws. Fields not
        /// listed in the region below, such as the paths and flags declared after sIP获取方式, are not
        /// saved.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static bool SaveAll_LocalSetting()
        {
            try
            {
                string fileName = xmlFileName;

                //create the XmlTextWriter
                XmlTextWriter textWriter = new XmlTextWriter(fileName, System.Text.Encoding.Unicode);

                //foratting option
                textWriter.Formatting = Formatting.Indented;

                //start the doc
                textWriter.WriteStartDocument();

                //start the element
                textWriter.WriteStartElement("setting");

                //******************2变量存放到xml文件中进行保存
                #region

                textWriter.WriteElementString(Add_Pass("Is_启用服务_动态IP"), Add_Pass(Is_启用服务_动态IP));
                textWriter.WriteElementString(Add_Pass("str_新海账号"), Add_Pass(str_新海账号));
                textWriter.WriteElementString(Add_Pass("str_新海密码"), Add_Pass(str_新海密码));
                textWriter.WriteElementString(Add_Pass("int_ServerRentID"), Add_Pass(int_ServerRentID));
                textWriter.WriteElementString(Add_Pass("Is_启用服务_云备份"), Add_Pass(Is_启用服务_云备份));
                textWriter.WriteElementString(Add_Pass("Cloud_卡号"), Add_Pass(Cloud_卡号));
                textWriter.WriteElementString(Add_Pass("Cloud_密码"), Add_Pass(Cloud_密码));
                textWriter.WriteElementString(Add_Pass("Cloud_最新成功云备份日期"), Add_Pass(Cloud_最新成功云备份日期));
                textWriter.WriteElementString(Add_Pass("Cloud_用户安全密码"), Add_Pass(Cloud_用户安全密码));
                textWriter.WriteElementString(Add_Pass("sLoginName"), Add_Pass(sLoginName));
                textWriter.WriteElementString(Add_Pass("sPassword"), Add_Pass(sPassword));
                textWriter.WriteElementString(Add_Pass("sServerName"), Add_Pass(sServerName));
                textWriter.WriteElementString(Add_Pass("sIniDataBase"), Add_Pass(sIniDataBase));
                textWriter.WriteElementString(Add_Pass("str_实例名或端口号"), Add_Pass(str_实例名或端口号));
                textWriter.WriteElementString(Add_Pass("sDBToolPwd"), Add_Pass(sDBToolPwd));
                textWriter.WriteElementString(Add_Pass("Is_真正发送IP到服务器"), Add_Pass(Is_真正发送IP到服务器));
                textWriter.WriteElementString(Add_Pass("sIP获取方式"), Add_Pass(sIP获取方式));
                #endregion
                //******************2变量存放到xml文件中进行保存

                //close the element
                textWriter.WriteEndElement();

                //ends the doc
                textWriter.WriteEndDocument();

                //close the XmlTextWriter
                textWriter.Close();
                return true;
            }
            catch (Exception exp)
            {
                string str = "保存设置时出错：" + exp.Message;
                SaveLog.Write_App(str, true);
                return false;
            }
        }

        /// <summary>
        /// Returns an empty string on success, or an error message when the file is missing or
        /// loading fails; only the second case is logged. If an exception occurs partway through,
        /// fields assigned before it keep their loaded values.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string LoadAll_LocalSetting()
        {
            string fileName = xmlFileName;
            if (!File.Exists(fileName))
            {
                return "设置文件 " + xmlFileName + " 路径不正确";
            }
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(fileName);
                XmlElement sElement = xmlDoc.DocumentElement;

                XmlNodeList sNodeList = null;
                // Reflection collects every public static field, so a new field becomes loadable
                // once SaveAll_LocalSetting also writes it. Fields without a matching element are
                // left untouched.
                Type type = Type.GetType("service_Manage.global_Set");
                FieldInfo[] fieldArray = type.GetFields(BindingFlags.Public | BindingFlags.Static);
                for (int i = 0; i < fieldArray.Length; i++)
                {
                    FieldInfo field = fieldArray[i];
                    sNodeList = sElement.GetElementsByTagName(Add_Pass(field.Name));

                    // When the file holds several elements with the same encoded name, only the
                    // first one is used.
                    if (sNodeList.Count > 0)
                    {
                        object obj = Convert.ChangeType(Dec_Pass(sNodeList[0].InnerXml), field.FieldType);
                        // The first argument is ignored when setting a static field.
                        field.SetValue(type, obj);//将变量的值赋予变量
                    }
                }

                return "";
            }
            catch (Exception exp)
            {
                string str = "加载设置时出错：" + exp.Message;
                SaveLog.Write_App(str, true);
                return str;
            }
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string Add_Pass(object oNoMM)
        {
            string strTo = oNoMM.ToString();

            SymmetryCrypt crypt;
            {
                crypt =  new SymmetryCrypt("ENCRYPTION_KEY_PLACEHOLDER"); 
            }

            string str2;
            {
                str2 = crypt.EncryptString( strTo); 
            }

            {
                {
                    // The encrypted text has '+', '/' and '=' swapped for digit groups before it
                    // becomes an element name; Dec_Pass must undo the same three replacements.
                    str2 =  (str2).Replace("+", "4580"); 
                   }

                {
                    str2 =  (str2).Replace("/", "5364"); 
                   }

                {
                    str2 =  (str2).Replace("=", "6171"); 
                   }
            }

            {
                    // The leading p makes the result start with a letter, which an XML element
                    // name requires even when the encrypted text begins with a digit.
                    return  "p" + ( str2); 
       }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string Dec_Pass(string strMM)
        {
            string strTo = "";//可用来截取有效加密前缀后面的字符串,取名为strTo
            strTo = strMM;

            {
                // Drops the p added by Add_Pass. An empty input makes Substring throw, and
                // LoadAll_LocalSetting catches that exception.
                strTo =  (strTo).Substring(1); 
            }

            {
                {
                    strTo =  (strTo).Replace("4580", "+"); 
                   }

                {
                    strTo =  (strTo).Replace("5364", "/"); 
                   }

                {
                    strTo =  (strTo).Replace("6171", "="); 
                   }
            }

            SymmetryCrypt crypt;
            {
                crypt =  new SymmetryCrypt("ENCRYPTION_KEY_PLACEHOLDER"); 
            }

            string se;
            {
                se = crypt.DecryptString( strTo); 
            }

            {
                    return se; 
       }
        }
    }
}
