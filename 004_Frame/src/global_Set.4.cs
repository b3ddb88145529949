/*
 * Holds the application's process-wide settings as static fields on the partial class global_Set,
 * along with helpers that turn a stored password back into plain text and keep one backup copy of
 * the XML configuration file named by xmlFileName. The three backup methods all derive the same
 * backup path, MyGlobalData_Save.xml in the folder of xmlFileName, so xmlFileName must be set
 * before any of them runs. One method copies the file unconditionally, one refreshes the copy at
 * most once per calendar day, and one restores the copy over the live file. They report their
 * outcome as returned strings rather than thrown exceptions. Two enums list the IP lookup modes
 * and the cost accounting methods, and their default choices are stored in fields as enum names.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Frame
{
    public partial class global_Set
    {
    #region 读入登录的账号、密码从Ini文件获得
        /// <summary>
        /// Undoes a small set of percent escapes in strMM and then hands the result to
        /// SymmetryCrypt.DecryptString with a fixed key.
        /// </summary>
        public static string Dec_Pass(string strMM)
        {
            var str = "";
            var symmetry = new SymmetryCrypt("YOUR_CRYPT_KEY");
            // The long escaped sequence is replaced first because it contains %25; if %25 were
            // replaced earlier, that sequence would no longer match as a whole.
            str = strMM.Replace("%7E%21%40%23%24%25%5E%26%2A%28%29_%2B%20%2B.%2F%3C%3C%3F%60", "~!@#$%^&*()_+ +./<<?`");
            // %25 is turned into % before the other escapes are handled, so an input holding %2526
            // becomes %26 here and then & on the next line. The text is effectively unescaped
            // twice.
            str = str.Replace("%25", "%");
            str = str.Replace("%26", "&");
            str = str.Replace("%20", " ");
            str = str.Replace("%23", "#");
            // Whatever DecryptString does with text it cannot decrypt goes straight back to the caller.
            // No exception is caught here.
            return symmetry.DecryptString(str);
        }
    #endregion
    #region 备份本地配置文件
        /// <summary>
        /// Copies the live configuration file over the backup file, overwriting any earlier backup.
        /// It returns a success text, a not-found text or an error text, and never throws from the
        /// copy.
        /// </summary>
        public static string do_备份本地配置文件()
        {
            var afileName = "";
            var afileNameSave = "";
            var result = "";
            afileName = xmlFileName;
            // The path is built outside the try block, so an exception raised while computing it
            // reaches the caller instead of the catch below.
            afileNameSave = System.IO.Path.GetDirectoryName(xmlFileName) + "\\MyGlobalData_Save.xml";
            try
            {
                if (System.IO.File.Exists(afileName) == true)
                {
                    System.IO.File.Copy(afileName, afileNameSave, true);
                    result = "保存" + afileNameSave + "完毕！";
                }
                else
                    result = "找不到文件" + afileName;
            }
            catch
            {
                result = "保存" + afileName + "发生错误！";
            }
            return result;
        }
        /// <summary>
        /// Keeps the backup to at most one refresh per day. A backup last written on an earlier
        /// date is deleted and recopied, and one written today is left untouched. It returns an
        /// empty string when it succeeds or does nothing, and an error text only when an exception
        /// occurs.
        /// </summary>
        public static string do_每天备份一次本地配置()
        {//每天备份一次本地配置
            var afileName = "";
            var afileNameSave = "";
            FileInfo f;
            string today;
            DateTime dt;
            var result = "";
            afileName = xmlFileName;
            afileNameSave = System.IO.Path.GetDirectoryName(xmlFileName) + "\\MyGlobalData_Save.xml";
            try
            {
                if (System.IO.File.Exists(afileNameSave) == true)
                {
                    f = new System.IO.FileInfo(afileNameSave);
                    dt = f.LastWriteTime;
                    today = DateTime.Now.ToString("yyyy-MM-dd");
                    // The dates are compared as local yyyy-MM-dd strings. For example, a backup
                    // written yesterday at 23:59 gives a different string from today's, so it is
                    // deleted, while one written today at 00:01 matches and survives.
                    if (dt.ToString("yyyy-MM-dd") != today)
                        System.IO.File.Delete(afileNameSave);
                    else
                        result = "";
                }
                // This check runs again after the possible delete, so it covers both a backup that
                // never existed and one removed just above.
                if (System.IO.File.Exists(afileNameSave) == false)
                {
                    // The copy overwrites without asking; it throws if the live file is missing,
                    // and that is reported by the catch.
                    File.Copy(afileName,afileNameSave,true);
                    return "";
                }
            }
            catch
            {
                result = "保存" + afileName + "发生错误！";
                return result;
            }
            return "";
        }
        /// <summary>
        /// Restores the live configuration from the backup. When no backup exists, it deletes the
        /// live file if present and returns an empty string rather than "完成".
        /// </summary>
        public static string do_还原本地配置文件()
        {//还原本地配置文件
            var afileName = "";
            var afileNameSave = "";
            var result = "";
            afileName = xmlFileName;
            afileNameSave = System.IO.Path.GetDirectoryName(xmlFileName) + "\\MyGlobalData_Save.xml";
            result = "";
            try
            {
                // This text is only a placeholder. It is overwritten by "完成" on success or by the
                // error text in the catch.
                result = "读取文件信息...";
                if (System.IO.File.Exists(afileNameSave) == true)
                {
                    System.IO.File.Copy(afileNameSave, afileName,true);
                }
                else
                {
                    // With no backup to restore from, the live file is removed, leaving no
                    // configuration file at that path at all.
                    if (System.IO.File.Exists(afileName) == true)
                        System.IO.File.Delete(afileName);
                    return "";
                }
                result = "完成";
            }
            catch (Exception ex)
            {
                // Unlike the backup methods, this one appends the exception message to the
                // returned text.
                result = "取" + afileName + " 时发生错误。" + ex.Message;
            }
            return result;
        }
    #endregion
        /// <summary>
        /// Casts cache to IGlobalSetCache and name to string, then forwards to Get变量. Passing any
        /// other type raises InvalidCastException from the cast.
        /// </summary>
        internal static object GetCachedVariable(object cache, object name)
        {
            return ((IGlobalSetCache)cache).Get变量((string)name);
        }
        public static bool isRegistered;//是否注册
        public static bool Pos_OutLib_Fixed = true;//Pos机的出库库不许变
        public static bool _Is_检查键盘座;//开机时是否要启动Win7键盘座检查
        public static bool _Is_启用条码包含功能 = global_03.false值;
        public static bool _Allow特价商品积分 = global_03.true值;
        public static bool _Allow产生负库存 = global_03.true值;
        public static bool _isPrintMustCheck = global_03.true值;//打印界面必须打勾
        public static bool _isSelectSellPrice;
        public static bool _is_连锁模式;
        public static bool _Is_自动计算主单位数量 = global_03.true值;
        public static bool _is_启用顾客积分自定义 = global_03.false值;
        public static bool _Is_使用商品属性;
        public static bool _Is_启用库存区分供应商 = global_03.false值;
        public static bool _Is_启用有效期 = global_03.false值;
        public static bool IsHave_表格工具使用权 = global_03.false值;
        public static bool is启用动画线 = true;
        public static bool is_Pos显示打印预览 = global_03.false值;
        public static bool is_启用电子秤;
        public static bool is_仓库软件;
        public static bool is启用条码部分匹配;
        public static bool is_是否删除数据;
        public static bool is_启用网店功能;
        public static bool is_显示虚拟库存 = false;//显示虚拟库存
        public static bool is_找零自动变成预收款;
        public static bool _is_显示期初建账页 = true;
        public static bool _Is_强制刷卡选顾客;//必须强制刷卡选择会员
        public static bool __IsNet客户端;
        public static bool _is_商品条码生成;
        public static bool _is_检测数值过大的错误 = global_03.true值;
        public static bool is_沙箱测试 = false;
        public static bool Is_启用新海账号服务 = global_03.true值;
        public static bool Is_启用新海远程通道服务 = global_03.true值;
        public static bool Is_启用云服务器工具;
        public static bool Cloud_Enable_云备份;
        public static bool _Is_入库窗口禁止修改成本价 = global_03.false值;
        public static int _ComputerNum = 1;
        public static int _LimitLibID;
        public static string __TITLE提示;
        public static decimal Cloud_MaxBoxSiz = 2048;
        public static bool willThrowSqlError = true;
        public static bool IsAutoBibScan_WaiMai闪送;
        public static bool IsAutoBibScan_WaiMai美团;
        public static bool IsAutoBibScan_WaiMai百度;
        public static bool IsAutoBibScan_WaiMai饿了么;
        public static bool IsAutoBibScan_WaiMaiPOS管家;
        public static bool IsAutoBibScan_WaiMai外卖超人;
        public static bool IsAutoBibScan_WaiMai微小店;
        public static string _is_商品条码生成规则;
    #region 容器类
        /// <summary>
        /// The cache object that GetCachedVariable expects to receive as its first argument when it
        /// is called with this field.
        /// </summary>
        public static IGlobalSetCache iGlobalSetCache;
    #endregion
        //缺省的信息
        public static string reg_code = "";
        public static string reg_type = "";
        /// <summary>
        /// The full path of the live configuration file. All three backup methods read it, and they
        /// place the backup in the same directory.
        /// </summary>
        public static string xmlFileName;
        public static string strStartupPath;
        public static string dbFileName;
        public static string programName = "";
        public static string AppStartPath;
        public static string ReportPath;
        public static string type_显示虚拟库存方式;
        public static string _Is_启用副单位;
        public static string _str_商品条码生成规则;
        public static string _xml_RightFile = "";
        /// <summary>
        /// Captured once when the type is initialized and holds only the date part. It does not
        /// change at midnight on its own.
        /// </summary>
        public static System.DateTime CurrentDate = DateTime.Now.Date;
        public static string str_本机默认柜台ID;
        public static string str_本机默认科目;
        public static string savePath_paizhao;
        public static string lastOffice = "";
        public static string lastOperator = "";
        public static string ConnectString = "";
        public static string pw_短信群发 = "";
        public static string sn_短信群发 = "";
        public static string qydm_短信群发 = "";
        public static string _printCompanyName = "";
        public static string _type_入库价格输入;
        /// <summary>
        /// Stores the enum member name, so the default is the text 通过主机名称, not the number 2.
        /// </summary>
        public static string str_IP获取方式 = Type_IP获取方式.通过主机名称.ToString();
        public static string str_单机数据库类型;
        /// <summary>
        /// Also stores a name rather than a number; the default is 个别计价法, whose numeric value is 3.
        /// </summary>
        public static string _str_成本核算 = Type_成本核算.个别计价法.ToString();
        public static string str_服务器IP = "";
        public static string str_本机操作员ID = "";
        public static string str_本机业务员ID = "";
        public static string type_商品选择模式;
        public static string addGoodsType;
        public static string _str_折扣规则;
        public static string str_电子秤_单价;
        public static string str_电子秤_金额;
        public static string str_电子秤_单价_小数位;
        public static string str_电子秤_金额_小数位;
        public static string str_电子秤_商品条码;
    #region 账套登录信息
        public static string DbName;
        public static string sServerName;
        public static string sIniDataBase;
        public static string sLoginName;
        public static string sPassword = "";
        public static string WindowName;
        public static string sSoftSource = "";
        public static string sSoftVersion = "1.3.1.0";
        public static string sMoneyBoxPort;
        public static string sDBToolPwd;
        public static string sTitleInfo;
        public static string sNowOperatorName;
        public static string sNowOperatorID;
        public static string sNowOfficeName = "";
        public static string sNowOfficeID;
        public static string sCurrentWindowName = "";
        public static string _DB_备份路径;
        public static string send_IP;
    #endregion
        public static object ojbFormCollect;//存储联动单据的关系
        public static Int前台操作界面 ClassComputerName;
        public static int ifloatmonth;
        public static int nLoginTimesAllowed;
        public static int sPackCodeLen;
        public static int int_SQL执行标记 = 0;
        public static int _i顾客供应商显示数量;
        public static int _i销售几天后不能退货 = 30;
        public static int _i商品近效期天数 = 30;
        public static int _i几天后清空0库存 = 365;//几天后清空0库存
        /// <summary>
        /// Initialized to the moment the type is first used, not to any stored time.
        /// </summary>
        public static System.DateTime dt_最后抓包时间 = DateTime.Now;
        public static int iIni_width;
        public static int iIni_height;
        public static int int_本机默认业务员ID = 0;
        public static System.DateTime dt_宣传信息不显示;
        public static en_六种币种 en_币种种类;
        public static en_软件版本 en_版本名称 = en_软件版本.ver_标准版;    //是标准版还是多柜台版本
        public static bool is_显示当前进度条;
        public static int int_新海通道_端口号 = 9090;
        public static string str_新海密码 = "";
        public static string str_新海账号 = "";
        public static string str_实例名或端口号 = "";
        public static string _date最后上传日期 = "";
        public static int iPrintPiaoWithPay = 1;
        public static int _UseMultiCode;
        public static System.Drawing.Rectangle MainFormContent;
        public static string _Used_用户号 = "";
        public static string _str_用户卡号 = "";
        /// <summary>
        /// The interval is in seconds, so 3600 corresponds to one hour.
        /// </summary>
        public static int int_间隔N秒同步 = 3600;
        public static int int_间隔N秒抓包 = 3600;
        public static string str_界面放大倍数;
        public static string _date已处理日期 = "";
        public static string _sNowOperatorName;
        public static string _is_连锁本机编码;

        public static string SellReportFormat;

        //纯内存变量
        public static string _str_用户密码 = "";
        public static string save_log_Path;
        /// <summary>
        /// The position is one-based, as the original comment notes. With the start at 1 and a
        /// length of 1, only the first character is selected.
        /// </summary>
        public static int i_条码开始位 = 1;     //从1开始
        public static int i_条码长度 = 1;
        public static bool isDefaultPrice_History;//对于离线单据,使用默认价格  历史销售取单据的价格，还是取现在的价格
        public static string lastSql;
        public static long _JiFen_JinE = 10;
        public static long _JiFen_ZheXian = 10;
        public static long _JiFen_XiaoShu = 0;
        public static int _UserCardTypeID;
        public static decimal Cloud_Pop端口 = 0;
        public static decimal Cloud_Smtp端口 = 0;
        public static string Cloud_PassWord = "";
        public static string Cloud_Date = "";
        public static string Cloud_User = "";
        public static string Cloud_Smtp服务器地址 = "";
        public static string Cloud_Pop服务器地址 = "";
        public static en_六种币种 _en_消费者币种种类;
        /// <summary>
        /// Created eagerly during type initialization, so every caller shares this one instance.
        /// </summary>
        public static MobilePayMent payment = new MobilePayMent();//支付
        public static object _WaiMaiCommand;
        public static object s自动打印端口集合;//多个自动打印端口集合
        /// <summary>
        /// The rule is kept as raw text, for example +5 or *7, and is not parsed here.
        /// </summary>
        public static string _is_售价方案 = ""; //是否启用售价方案，包含运算符和数字如:+5/-6/*7/＝8
        public static string _str_售价取整单位 = ""; //+是进位,-是舍掉,空是四舍五入
        public static string _str_售价进位规则 = ""; //0:适用于所有售价,1:只适合第一个售价方案,2:只适合第二个售价方案
        public static bool isApp = false;
        public static bool isAccessDatabase = true;
        public static string sSoft_是否正式;
        public static string install_Date;
        public static string use_code;
        public static string PosKey;
        public static string Pos_OutLib = "";
        public static string sReportStyle;
        public static string sReportTitle1 = "";
        public static string sReportTitle2 = "";
        public static string sReportFootnote1 = "";
        public static string sReportFootnote2 = "";
        public static string str_弹出钱箱密码 = "";
        public static string _str_商品重复检测;
        public static int iAutoUnLockMoneyBox = 0;
        public static string sCustomerDisplayPort;
        public static string sCustomerDisplayBrand;
        public static string sCustomerDisplayPortBit;
        public static object IInteraction;
    }
    //保存IP获取方式，1:直连AP获取IP地址信息，2:通过NetClintAssistant.exe获取到的主机名称，以后每次直接使用这个名称
    //3:每次使用NetClintAssistant.exe获取IP地址等信息，4:主机名称方式变成用NetClintAssistant.exe获取的IP地址方式连接
    //5:IP地址方式连接
    public enum Type_IP获取方式
    {
        /// <summary>
        /// The first five members have fixed values from 1 to 5, matching the numbering in the
        /// comment above the enum.
        /// </summary>
        直连往来户信息ap获取地址 = 1,
        通过主机名称 = 2,
        通过客户端获取连接方式 = 3,
        主机名称变IP地址 = 4,
        直接用IP方式连接 = 5,
        /// <summary>
        /// This member has no explicit value, so it continues from the previous one: 通过新海账号 is 6,
        /// 租用服务器 is 7, 手输IP地址 is 8, 我的IP is 9 and 通过注册表获取 is 10.
        /// </summary>
        通过新海账号,
        租用服务器,
        手输IP地址,
        我的IP,
        通过注册表获取
    }
    public enum Type_成本核算
    {
        /// <summary>
        /// The values run from 0 to 3 with no gaps. The field _str_成本核算 stores a member's name, so
        /// parsing it back must go by name.
        /// </summary>
        平均价格或先进先出法 = 0,
        先进先出法 = 1,
        标准成本 = 2,
        个别计价法 = 3
    }
}
