/*
 * Fetches server rental records and server listings through a web service proxy held in a static
 * field, and copies each returned item into local plain objects; it also reorders the parts of a
 * date string. Each query method first attaches a certification object to the shared ServerRent
 * proxy, then calls the service. The certification's card name and key both come from
 * global_Set.int_ServerRentID. Any exception makes a query return null instead of a list, so
 * callers must check for null.
 */
using System;
using System.Collections.Generic;

namespace service_Manage
{
    class Biz_Common
    {
        private static Object myService = new com.norvovan.www.Service1();
        /// <summary>
        /// Stored as Object and cast at each use; every query overwrites the certification it
        /// carries.
        /// </summary>
        private static Object myService_ServerRent = new com.norvovan.www.ServerRent.ServerRent();


        /// <summary>
        /// 字符串转日期类型
        /// </summary>
        public static string Convert_日期格式(Object str_Date)
        {
            // Only 8-character strings are reordered, taking characters 0–1, 3–4 and 6–7 and
            // skipping positions 2 and 5. For example, "24-05-17" gives year "24", month "05" and
            // day "17", which returns "17/24/05". A null argument throws when ToString is called.
            if (str_Date.ToString().Length == 8)
            {
                string Str_Date_Year = str_Date.ToString().Substring(0, 2);
                string Str_Date_Month = str_Date.ToString().Substring(3, 2);
                string Str_Date_Day = str_Date.ToString().Substring(6, 2);

                return Str_Date_Day + "/" + Str_Date_Year + "/" + Str_Date_Month;
            }
            else
            {
                // Strings of any other length come back unchanged.
                return str_Date.ToString();
            }
        }


        /// <summary>
        /// 查询 租用外网服务器 数据库帐套名列表
        /// </summary>
        public static List<o_ServerRentInfo> Query_租用外网服务器_数据库帐套名列表(int RentServerID)
        {
            try
            {
                com.norvovan.www.ServerRent.CertificationProxy oo = new com.norvovan.www.ServerRent.CertificationProxy();

                // The card name is the global rent ID, not the RentServerID parameter, and the key
                // is derived from that same string.
                oo.CardName = global_Set.int_ServerRentID.ToString();
                oo.Key = KeyManage.CreateKey(global_Set.int_ServerRentID.ToString());
                ((com.norvovan.www.ServerRent.ServerRent)myService_ServerRent).CertificationProxyValue = oo;

                com.norvovan.www.ServerRent.ServerRentInfo[] oo2 = ((com.norvovan.www.ServerRent.ServerRent)myService_ServerRent).
                    ServerRent_GetByServer(RentServerID);
                List<o_ServerRentInfo> oo_List = new List<o_ServerRentInfo>();
                // An empty array yields an empty list; a null array throws here and ends in the
                // catch, which returns null.
                foreach (com.norvovan.www.ServerRent.ServerRentInfo oo1 in oo2)
                {
                    o_ServerRentInfo oo_sub = new o_ServerRentInfo();
                    oo_sub.CardName = oo1.CardName;
                    // The backup plan ID is converted to a string to match the local field type.
                    oo_sub.备份方案ID = oo1.备份方案ID.ToString();
                    oo_sub.DBName = oo1.DBName;
                    oo_sub.服务器ID = oo1.服务器ID;

                    oo_List.Add(oo_sub);
                }
                
                return oo_List;
            }
            catch
            {
                // Any failure, including a service or network error, yields null rather than an
                // empty list.
                return null;
            }
        }


        /// <summary>
        /// 查询 外网服务器信息列表
        /// </summary>
        public static List<o_ALiYunServer> Query_外网服务器信息列表(Object cond)
        {
            try
            {
                com.norvovan.www.ServerRent.CertificationProxy oo = new com.norvovan.www.ServerRent.CertificationProxy();

                oo.CardName = global_Set.int_ServerRentID.ToString();
                oo.Key = KeyManage.CreateKey(global_Set.int_ServerRentID.ToString());
                ((com.norvovan.www.ServerRent.ServerRent)myService_ServerRent).CertificationProxyValue = oo;

                // A cond that is not a string throws InvalidCastException, which is caught, so the
                // method returns null.
                com.norvovan.www.ServerRent.os_ALiYunServer oo2 = ((com.norvovan.www.ServerRent.ServerRent)myService_ServerRent).ServerDoc_Query((string)cond);
                List<o_ALiYunServer> oo_List = new List<o_ALiYunServer>();
                // A null objs collection also throws and leads to the null return.
                foreach (com.norvovan.www.ServerRent.o_ALiYunServer oo1 in oo2.objs)
                {
                    o_ALiYunServer oo_sub = new o_ALiYunServer();
                    oo_sub.阿里云服务器ID =oo1.阿里云服务器ID;
                    oo_sub.名称 = oo1.名称;
                    oo_sub.外网IP = oo1.外网IP;

                    oo_List.Add(oo_sub);
                }

                return oo_List;
            }
            catch
            {
                return null;
            }
        }
    }

    /// <summary>
    /// 租用 外网服务器信息
    /// </summary>
    public class o_ServerRentInfo
    {
        /// <summary>
        /// Defaults to an empty string, so an unfilled field is never null.
        /// </summary>
        public string CardName = "";
        /// <summary>
        /// 数据库名称
        /// </summary>
        public string DBName = "";
        /// <summary>
        /// 备份方案ID
        /// </summary>
        public string 备份方案ID = "";
        /// <summary>
        /// 服务器ID
        /// </summary>
        public int 服务器ID;
    }

    /// <summary>
    /// Holds the server ID, name and public IP copied from each service result.
    /// </summary>
    public class o_ALiYunServer
    {
        private int _阿里云服务器ID;
        /// <summary>
        /// 阿里云服务器ID
        /// </summary>
        public int 阿里云服务器ID
        {
            get { return _阿里云服务器ID; }
            set { _阿里云服务器ID = value; }
        }

        private string _名称;
        /// <summary>
        /// 名称
        /// </summary>
        public string 名称
        {
            get { return _名称; }
            set { _名称 = value; }
        }

        private string _外网IP;
        /// <summary>
        /// 外网IP
        /// </summary>
        public string 外网IP
        {
            get { return _外网IP; }
            set { _外网IP = value; }
        }
    }
}
