/*
 * Saves and restores the machine's local settings as an XML file at global_Set.xmlFileName, and
 * encodes strings for storing passwords on this machine. SaveAll_LocalSetting writes a fixed list
 * of static settings, each as a child element named exactly after its member. LoadAll_LocalSetting
 * reads them back by reflection, matching every public static field and property of global_Set to
 * a root child element of the same name. The save and load paths therefore rely on element names
 * staying identical to member names. Add_Pass is independent of the two and only transforms the
 * string it is given.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Security;
using System.Xml;
using System.Text;
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Reflection;
using System.Management;
using System.Windows.Forms;


namespace Frame
{
    /// <summary>
    /// 本地存储xml初始化类
    /// </summary>
    public partial class global_Set
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        public static bool SaveAll_LocalSetting()
        {
            try
            {
                // The path is read once into a local, so the writer and the rest of the method use
                // the same file name.
                string xmlFileName = global_Set.xmlFileName;
                // Opening the writer on a file name creates the file or overwrites an existing
                // one, so every save replaces the whole settings file rather than merging into it.
                XmlTextWriter writer = new XmlTextWriter(xmlFileName, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;

                writer.WriteStartDocument();

                // All settings sit directly under this single root element; the loader looks only
                // at the root's direct children.
                writer.WriteStartElement("配置文件");

                writer.WriteElementString("str_IP获取方式", str_IP获取方式);
                writer.WriteElementString("str_新海账号", str_新海账号);
                writer.WriteElementString("str_新海密码", str_新海密码);
                writer.WriteElementString("str_实例名或端口号", str_实例名或端口号);
                // Non-string values are stored with ToString, for example a bool becomes "True" or
                // "False", which Convert.ChangeType parses back into the member's type on load.
                writer.WriteElementString("int_新海通道_端口号", int_新海通道_端口号.ToString());
                writer.WriteElementString("Is_启用新海账号服务", Is_启用新海账号服务.ToString());

                writer.WriteElementString("Is_启用新海远程通道服务", Is_启用新海远程通道服务.ToString());

                writer.WriteElementString("is_显示虚拟库存", is_显示虚拟库存.ToString());
                writer.WriteElementString("type_显示虚拟库存方式", type_显示虚拟库存方式);

                writer.WriteElementString("Cloud_Date", Cloud_Date);

                writer.WriteElementString("use_code", use_code);
                writer.WriteElementString("reg_code", reg_code);
                writer.WriteElementString("install_Date", install_Date);
                writer.WriteElementString("lastOperator", lastOperator);
                writer.WriteElementString("lastOffice", lastOffice);
                writer.WriteElementString("programName", programName);
                writer.WriteElementString("int_本机默认业务员ID", int_本机默认业务员ID.ToString());
                writer.WriteElementString("sLoginName", sLoginName);
                writer.WriteElementString("sPassword", sPassword);
                writer.WriteElementString("sServerName", sServerName);
                writer.WriteElementString("sIniDataBase", sIniDataBase);
                writer.WriteElementString("isAccessDatabase", isAccessDatabase.ToString());
                writer.WriteElementString("sDBToolPwd", sDBToolPwd);
                writer.WriteElementString("is启用动画线", is启用动画线.ToString());
                writer.WriteElementString("SellReportFormat", SellReportFormat);
                writer.WriteElementString("isDefaultPrice_History", isDefaultPrice_History.ToString());

                writer.WriteElementString("sMoneyBoxPort", sMoneyBoxPort);
                writer.WriteElementString("sCustomerDisplayPort", sCustomerDisplayPort);
                writer.WriteElementString("sCustomerDisplayPortBit", sCustomerDisplayPortBit);
                writer.WriteElementString("sCustomerDisplayBrand", sCustomerDisplayBrand);
                writer.WriteElementString("PosKey", PosKey);
                writer.WriteElementString("iAutoUnLockMoneyBox", iAutoUnLockMoneyBox.ToString());
                writer.WriteElementString("sReportStyle", sReportStyle);
                writer.WriteElementString("sReportTitle1", sReportTitle1);
                writer.WriteElementString("sReportTitle2", sReportTitle2);
                writer.WriteElementString("sReportFootnote1", sReportFootnote1);
                writer.WriteElementString("sReportFootnote2", sReportFootnote2);
                writer.WriteElementString("iPrintPiaoWithPay", iPrintPiaoWithPay.ToString());
                writer.WriteElementString("is_Pos显示打印预览", is_Pos显示打印预览.ToString());
                writer.WriteElementString("Pos_OutLib", Pos_OutLib);
                writer.WriteElementString("Pos_OutLib_Fixed", Pos_OutLib_Fixed.ToString());
                writer.WriteElementString("sn_短信群发", sn_短信群发);
                writer.WriteElementString("pw_短信群发", pw_短信群发);
                writer.WriteElementString("qydm_短信群发", qydm_短信群发);
                writer.WriteElementString("is_启用电子秤", is_启用电子秤.ToString());
                writer.WriteElementString("str_电子秤_商品条码", str_电子秤_商品条码);
                writer.WriteElementString("str_电子秤_金额", str_电子秤_金额);
                writer.WriteElementString("str_电子秤_金额_小数位", str_电子秤_金额_小数位);
                writer.WriteElementString("str_电子秤_单价", str_电子秤_单价);
                writer.WriteElementString("str_电子秤_单价_小数位", str_电子秤_单价_小数位);

                writer.WriteElementString("is启用条码部分匹配", is启用条码部分匹配.ToString());
                writer.WriteElementString("i_条码开始位", i_条码开始位.ToString());
                writer.WriteElementString("i_条码长度", i_条码长度.ToString());

                writer.WriteElementString("str_本机操作员ID", str_本机操作员ID);
                writer.WriteElementString("str_本机业务员ID", str_本机业务员ID);

                writer.WriteElementString("str_弹出钱箱密码", str_弹出钱箱密码);
                writer.WriteElementString("str_界面放大倍数", str_界面放大倍数);

                writer.WriteElementString("is_找零自动变成预收款", is_找零自动变成预收款.ToString());

                writer.WriteElementString("int_间隔N秒抓包", int_间隔N秒抓包.ToString());
                writer.WriteElementString("int_间隔N秒同步", int_间隔N秒同步.ToString());

                writer.WriteElementString("addGoodsType", addGoodsType);
                writer.WriteElementString("dt_宣传信息不显示", dt_宣传信息不显示.ToString());

                // The end calls close the root element and the document before Close flushes the
                // file.
                writer.WriteEndElement();
                writer.WriteEndDocument();

                writer.Close();
                return true;
            }
            catch { return false; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        public static string LoadAll_LocalSetting()
        {
            // A missing file is reported as a message instead of an exception, and every setting
            // keeps its current in-memory value.
            if (!File.Exists(xmlFileName))
            {
                return "参数文件："+ xmlFileName +"不存在";
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(xmlFileName);


                XmlElement root = doc.DocumentElement;

                XmlNodeList nl = null;
                // Every public static field is a candidate, not only the ones SaveAll_LocalSetting
                // writes; fields with no matching element are left unchanged.
                FieldInfo[] fs = typeof(global_Set).GetFields(BindingFlags.Public | BindingFlags.Static);
                for (int i = 0; i < fs.Length; i++)
                {
                    FieldInfo f = fs[i];
                    string sFields = f.Name;

                    // The member name is used as a relative XPath, so it selects direct child
                    // elements of the root with that exact name.
                    nl = root.SelectNodes(sFields);
                    if (nl.Count > 0)
                    {
                        // If an element appears more than once, only the first occurrence is used.
                        string sValue = nl[0].InnerText;
                        // A value that cannot be converted to the field's type throws and jumps to
                        // the catch, so members set before it keep their new values and the
                        // remaining ones are not loaded.
                        f.SetValue(null, Convert.ChangeType(sValue, f.FieldType));
                    }
                }

                // Public static properties are matched the same way, after all fields have been
                // processed.
                PropertyInfo[] fps = typeof(global_Set).GetProperties(BindingFlags.Public | BindingFlags.Static);
                for (int i = 0; i < fps.Length; i++)
                {
                    PropertyInfo fp = fps[i];
                    string sFields = fp.Name;

                    nl = root.SelectNodes(sFields);
                    if (nl.Count > 0)
                    {
                        string sValue = nl[0].InnerText;
                        fp.SetValue(null, Convert.ChangeType(sValue, fp.PropertyType), null);
                    }
                }
                // An empty string means success; callers treat any other text as the error
                // message.
                return "";
            }
            catch (Exception ee)
            {
                return "参数文件，加载异常：" + ee.Message;
            }
        }

        /// <summary>
        /// 本机存储密码协议
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Add_Pass(object oNoMM)
        {
            // The argument is turned into text with ToString before encryption.
            string NoMM = oNoMM.ToString();
            SymmetryCrypt sc;
            string sRet;

            // A SymmetryCrypt instance is built with a fixed key string, so the same input always
            // goes through the same key.
            sc = new SymmetryCrypt("脚本语言");
            sRet = sc.EncryptString(NoMM);
            // The replacements run in this order, so a 5 becomes 6 before 4s are turned into 5s;
            // for example "45" becomes "46" and then "56". Reversing the order would make that 4
            // end up as 6.
            sRet = sRet.Replace(@"5", "6");
            sRet = sRet.Replace(@"4", "5");
            sRet = sRet.Replace(@"0", "1");
            // The fixed prefix is added to the front of the transformed encrypted text.
            return "$#bu" + sRet;
        }

    }
}
