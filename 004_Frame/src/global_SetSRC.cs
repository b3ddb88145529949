/*
 * Keeps application-wide settings in public static fields of global_Set and exposes each one
 * through plain getter and setter methods, so every caller in the process shares one copy. Until a
 * setter runs, each field holds its type's default: 0 for ints, false for bools and null for
 * strings. Setters that take object cast the value to string, so a non-string argument throws
 * InvalidCastException, while null is stored as null. The other members pass straight through to
 * IGlobalSetCache, IniSetting, DataType, the ASP.NET session or a MobilePayMent instance, and add
 * no logic of their own.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Web.SessionState;
using System.Web;

namespace Frame
{
    public partial class global_Set
    {
        #region 常规数据
        static public string printCompanyName;//打印标题
        static public int JiFen_JinE;  //积分 几元 等于 1 积分
        static public int JiFen_ZheXian;//当积分达到一定数量 就转换成储值 零头不转换
        static public int JiFen_XiaoShu;//几积分 等于 几元
        static public int UseMultiCode;//多重对照码使用哪一个？
        static public bool is_启用条码包含功能;
        /// <summary>
        /// Held as a string rather than a bool, unlike the other Is_ flags, and returned as object
        /// by GetIs_启用副单位, so callers must cast it back.
        /// </summary>
        static public string Is_启用副单位;
        static public bool Is_自动计算主单位数量;
        static public bool Allow特价商品积分;
        static public bool Allow产生负库存;//是否允许产生负库存
        static public bool isPrintMustCheck;//打印时必须核销单据
        static public bool isSelectSellPrice; //选择商品时需要选择价格
        /// <summary>
        /// Kept as text, not DateTime; GetDateTime can turn such a string into a DateTime through
        /// DataType.ToDateTime.
        /// </summary>
        static public string date已处理日期;//清除库存信息
        static public string DB_备份路径;
        static public int i几天后清空0库存;//几天后清空0库存 0代表不清空
        static public int i顾客供应商显示数量;
        static public int i商品近效期天数;

        static public bool Is_强制刷卡选顾客;//防止优惠冒充
        static public bool Is_入库窗口禁止修改成本价;//防止修改成本价

        static public bool is_连锁模式;
        static public string is_售价方案;
        static public string str_折扣规则;


        static public string str_成本核算;
        static public bool Is_启用有效期;
        static public bool Is_启用库存区分供应商;

        /// <summary>
        /// Besides being read by Get最后上传日期, this field is also written by Set供应商SMTP地址.
        /// </summary>
        static public string date最后上传日期;

        static public string Used_用户号;//上一次登录成功的用户

        static public string str_每日一报手机号;
        static public string str_商品条码生成规则;
        static public bool is_商品条码生成;
        static public bool is_启用顾客积分自定义;
        static public string str_售价取整单位;
        static public string str_售价进位规则;
        static public int i销售几天后不能退货;
        static public bool is_显示期初建账页;

        static public bool is_检测数值过大的错误;
        static public string str_商品重复检测;
        #endregion

        #region session变量操作

        /// <summary>
        /// Each cache wrapper passes name unchanged to the given IGlobalSetCache, so what an
        /// unknown name returns is up to that implementation; a null cache throws
        /// NullReferenceException.
        /// </summary>
        static public object GetString_变量(IGlobalSetCache cache, string name)
        {

            return cache.GetString_变量(name);
        }
        static public bool Getbool_变量(IGlobalSetCache cache, string name)
        {
            return cache.Getbool_变量(name);
        }
        static public int GetInt_变量(IGlobalSetCache cache, string name)
        {

            return cache.GetInt_变量(name);

        }
        static public decimal GetDecimal_变量(IGlobalSetCache cache, string name)
        {

            return cache.GetDecimal_变量(name);

        }
        /// <summary>
        /// Returns whatever boolean the cache's Update_变量 reports, with no check or retry here.
        /// </summary>
        static public bool Update_变量(IGlobalSetCache cache, string name, object value)
        {

            return cache.Update_变量(name, value);
        }
        #endregion


        /// <summary>
        /// Reads from the current request's session, so it works only inside an ASP.NET request
        /// with session state enabled; outside one, HttpContext.Current is null.
        /// </summary>
        static public object Session_变量(string name)
        {
            return HttpContext.Current.Session[name];
        }
        /// <summary>
        /// This overload writes instead of reading, and it replaces any earlier value under the
        /// same name in this user's session.
        /// </summary>
        static public void Session_变量(string name, object value)
        {
            HttpContext.Current.Session[name] = value;
        }
        /// <summary>
        /// Delegates to DataType.int_from_obj; stringFromObj below does the same through
        /// DataType.string_from_obj but returns object.
        /// </summary>
        static public int intFromObj(object value)
        {
            return DataType.int_from_obj(value);
        }
        static public object stringFromObj(object value)
        {
            return DataType.string_from_obj(value);
        }
        static public object GetprintCompanyName()
        {
            return printCompanyName;
        }
        /// <summary>
        /// Saves a string under category lb and key item through IniSetting; the decimal overload
        /// further down does the same for numbers.
        /// </summary>
        static public bool SaveGlobalSet(string lb, string item, string value)
        {
            return IniSetting.SaveGlobalSet(lb, item, value);
        }

        static public int GetJiFen_JinE()
        {
            return JiFen_JinE;
        }
        /// <summary>
        /// Widening conversion: every int fits a decimal exactly, so 7 becomes 7m with no rounding.
        /// </summary>
        static public decimal intTodecimal(int value)
        {
            return value;
        }
        static public bool SaveGlobalSet(string lb, string item, decimal dVal)
        {
            return IniSetting.SaveGlobalSet(lb, item, dVal);
        }
        static public int GetJiFen_ZheXian()
        {
            return JiFen_ZheXian;
        }
        static public int GetJiFen_XiaoShu()
        {
            return JiFen_XiaoShu;
        }
        static public bool GetAllows特价商品积分()
        {
            return Allow特价商品积分;
        }
        static public bool GetAllows产生负库存()
        {
            return Allow产生负库存;
        }
        static public int GetUseMultiCode()
        {
            return UseMultiCode;
        }

        static public bool GetIs_启用条码包含功能()
        {
            return is_启用条码包含功能;
        }

        static public Object GetIs_启用副单位()
        {
            return Is_启用副单位;
        }

        static public bool GetIs_自动计算主单位数量()
        {
            return Is_自动计算主单位数量;
        }

        static public bool GetIsPrintMustCheck()
        {
            return isPrintMustCheck;
        }
        static public bool GetIsSelectSellPrice()
        {
            return isSelectSellPrice;
        }
        /// <summary>
        /// Returns the stored date text as object, not as a DateTime.
        /// </summary>
        static public Object Get处理日期()
        {
            return date已处理日期;
        }
        static public int Get几天后清空0库存()
        {
            return i几天后清空0库存;

        }
        static public int Get顾客供应商显示数量()
        {
            return i顾客供应商显示数量;
        }
        static public int Get商品近效期天数()
        {
            return i商品近效期天数;
        }
        static public bool Get是否强制客户的()
        {
            return Is_强制刷卡选顾客;
        }
        /// <summary>
        /// Returns Is_入库窗口禁止修改成本价 as it is, the flag set by Set防止修改成本价.
        /// </summary>
        static public bool 入库时可以改成本价()
        {
            return Is_入库窗口禁止修改成本价;
        }
        static public Object Get备份库存路径()
        {
            return DB_备份路径;
        }
        static public bool is_连锁()
        {
            return is_连锁模式;
        }
        static public Object Get售价方案()
        {
            return is_售价方案;
        }

        static public Object Get折扣规则()
        {
            return str_折扣规则;
        }
        static public Object Get成本核算()
        {
            return str_成本核算;
        }
        static public bool Get是否启用有效期()
        {
            return Is_启用有效期;
        }
        static public bool Get启用库存区分供应商()
        {
            return Is_启用库存区分供应商;
        }

        static public Object Get最后上传日期()
        {
            return date最后上传日期;
        }

        static public object Get用户号()
        {
            return Used_用户号;
        }

        static public object Get每日一报手机号()
        {
            return str_每日一报手机号;
        }


        static public object Get商品条码生成规则()
        {
            return str_商品条码生成规则;
        }
        static public bool Get商品条码是否必须空自动生成()
        {
            return is_商品条码生成;
        }
        static public bool Get是否启用顾客积分自定义()
        {
            return is_启用顾客积分自定义;
        }
        static public object Get售价取整单位()
        {
            return str_售价取整单位;
        }
        static public object Get售价进位规则()
        {
            return str_售价进位规则;
        }
        static public int Get销售几天后不能退货()
        {
            return i销售几天后不能退货;
        }
        static public Object Get商品重复检测()
        {
            return str_商品重复检测;
        }
        /// <summary>
        /// Local machine time, not UTC.
        /// </summary>
        static public DateTime GetCurrentTime()
        {

            return System.DateTime.Now;
        }
        /// <summary>
        /// Parsing and the handling of bad input are left to DataType.ToDateTime.
        /// </summary>
        static public DateTime GetDateTime(string date)
        {

            return DataType.ToDateTime(date);
        }
        /// <summary>
        /// String == compares ordinally and case-sensitively: "a" and "A" differ, two nulls count
        /// as equal, and null does not equal "".
        /// </summary>
        static public bool is_AreSame(string str1, string str2)
        {
            return (str1 == str2);
        }

        static public bool Get是否显示期初建账页()
        {
            return is_显示期初建账页;
        }

        /// <summary>
        /// Stores the argument in str_用户卡号, which Get用户名 returns; Set用户密码 below does the same for
        /// str_用户密码.
        /// </summary>
        static public void Set用户名(object year)
        {
            str_用户卡号 = (string)year;
        }

        static public void Set用户密码(object year)
        {
            str_用户密码 = (string)year;
        }

        static public object Get用户名()
        {
            return str_用户卡号;
        }

        static public object Get用户密码()
        {
            return str_用户密码;
        }



        static public bool Get是否检测数值过大的错误()
        {
            return is_检测数值过大的错误;
        }

        /// <summary>
        /// Writes the same field that Get售价取整单位 returns.
        /// </summary>
        static public void Set整理销售价格的单位(object value)
        {

            str_售价取整单位 = (string)value;
        }

        /// <summary>
        /// These accessors read or write fields on the MobilePayMent object passed in, not on
        /// global_Set, so the caller decides which instance is affected; a null mpg throws
        /// NullReferenceException.
        /// </summary>
        public static object ali_开发者AppID(MobilePayMent mpg)
        {
            return mpg.ali_开发者AppID;
        }

        public static object ali_开发者PID(MobilePayMent mpg)
        {
            return mpg.ali_开发者PID;
        }

        public static object ali_开发者私钥(MobilePayMent mpg)
        {
            return mpg.ali_开发者私钥;
        }

        public static bool ali_启用支付宝支付(MobilePayMent mpg)
        {
            return mpg.ali_启用支付宝支付;
        }

        public static object ali_应用授权令牌(MobilePayMent mpg)
        {
            return mpg.ali_应用授权令牌;
        }

        public static object ali_支付宝公钥(MobilePayMent mpg)
        {
            return mpg.ali_支付宝公钥;
        }

        public static object ali_子商户PID(MobilePayMent mpg)
        {
            return mpg.ali_子商户PID;
        }

        public static object wx_开发者AppID(MobilePayMent mpg)
        {
            return mpg.wx_开发者AppID;
        }

        public static object wx_开发者商户号(MobilePayMent mpg)
        {
            return mpg.wx_开发者商户号;
        }

        public static object wx_开发者支付秘钥(MobilePayMent mpg)
        {
            return mpg.wx_开发者支付秘钥;
        }

        public static bool wx_启用微信支付(MobilePayMent mpg)
        {
            return mpg.wx_启用微信支付;
        }

        public static object wx_子商户商户号(MobilePayMent mpg)
        {
            return mpg.wx_子商户商户号;
        }

        public static void Setali_开发者AppID(MobilePayMent mpg, object value)
        {
            mpg.ali_开发者AppID = (string)value;
        }

        public static void Setali_开发者PID(MobilePayMent mpg, object value)
        {
            mpg.ali_开发者PID = (string)value;
        }

        public static void Setali_开发者私钥(MobilePayMent mpg, object value)
        {
            mpg.ali_开发者私钥 = (string)value;
        }

        public static void Setali_启用支付宝支付(MobilePayMent mpg, bool value)
        {
            mpg.ali_启用支付宝支付 = value;
        }

        public static void Setali_应用授权令牌(MobilePayMent mpg, object value)
        {
            mpg.ali_应用授权令牌 = (string)value;
        }

        public static void Setali_支付宝公钥(MobilePayMent mpg, object value)
        {
            mpg.ali_支付宝公钥 = (string)value;
        }



        /// <summary>
        /// Returns the result of IniSetting.selectAll() boxed as object, so callers must cast it to
        /// its concrete type.
        /// </summary>
        public static object 查找系统配置表ALL()
        {

            return IniSetting.selectAll();
        }

        /// <summary>
        /// DataTable.Select() with no filter returns every row as a DataRow array, which is empty
        /// for an empty table, boxed as object here.
        /// </summary>
        public static object GetSelect(DataTable dt)
        {

            return dt.Select();
        }

        /// <summary>
        /// Loader for text settings: passes lb, item, sql and dt to IniSetting; the decimal
        /// overload below takes a default value in place of sql.
        /// </summary>
        public static object LoadGlobalSet(string lb, string item, string sql, DataTable dt)
        {

            return IniSetting.LoadGlobalSet(lb, item, sql, dt);
        }

        public static void SetprintCompanyName(object value)
        {


            printCompanyName = (string)value;
        }

        public static decimal LoadGlobalSet(string lb, string item, decimal dDefault, DataTable dt)
        {
            return IniSetting.LoadGlobalSet(lb, item, dDefault, dt);
        }

        /// <summary>
        /// The explicit conversion truncates toward zero: 2.9m gives 2 and -2.9m gives -2. A value
        /// outside the int range throws OverflowException instead of wrapping.
        /// </summary>
        public static int decimalToint(decimal dDefault)
        {

            return (int)dDefault;
        }

        /// <summary>
        /// Sets JiFen_JinE, which GetJiFen_JinE reads back.
        /// </summary>
        public static void Set积分每度(int value)
        {
            JiFen_JinE = value;
        }

        public static void Set几元达到可以转储值(int value)
        {
            JiFen_ZheXian = value;
        }

        public static void Set积分中几积分为1元(int value)
        {
            JiFen_XiaoShu = value;
        }





        public static void SetUseMultiCode(int value)
        {
            UseMultiCode = value;
        }

        public static void Set启用条码包含功能(bool value)
        {
            is_启用条码包含功能 = value;
        }

        public static void Set启用副单位(object value)
        {

            Is_启用副单位 = (string)value;
        }
        /// <summary>
        /// Exact decimal equality with no tolerance: Set相等(0.001m, 0m) is false. It changes no
        /// field.
        /// </summary>
        public static bool Set相等(decimal nPeriodProfit, decimal eps)
        {
            return (nPeriodProfit == eps);
        }
        public static void Set自动计算主单位(bool value)
        {
            Is_自动计算主单位数量 = value;
        }

        public static void 允许特价商品参与计算积分(bool value)
        {
            Allow特价商品积分 = value;
        }

        public static void 允许产生负库存(bool value)
        {
            Allow产生负库存 = value;
        }



        public static void SetisPrintMustCheck(bool value)
        {
            isPrintMustCheck = value;
        }
        public static void SetisSelectSellPrice(bool value)
        {
            isSelectSellPrice = value;
        }
        public static void Set处理日期(object value)
        {

            date已处理日期 = (string)value;
        }
        public static void Set备份库存路径(object value)
        {

            DB_备份路径 = (string)value;
        }
        /// <summary>
        /// No range check is made, so a negative value is stored as given.
        /// </summary>
        public static void Set几天后清空0库存(int value)
        {

            i几天后清空0库存 = value;

        }
        public static void Set顾客供应商显示数量(int value)
        {

            i顾客供应商显示数量 = value;
        }
        public static void Set商品近效期天数(int value)
        {

            i商品近效期天数 = value;
        }

        /// <summary>
        /// Writes Is_强制刷卡选顾客, which Get是否强制客户的 returns.
        /// </summary>
        public static void Set强制用户开单(bool value)
        {
            Is_强制刷卡选顾客 = value;
        }


        public static void Set防止修改成本价(bool value)
        {
            Is_入库窗口禁止修改成本价 = value;
        }



        public static void Set是否启用连锁(bool value)
        {
            is_连锁模式 = value;
        }


        public static void Set售价方案(object value)
        {
            is_售价方案 = (string)value;
        }

        public static void Set折扣规则(object value)
        {
            str_折扣规则 = (string)value;
        }


        public static void Set成本核算(object value)
        {
            str_成本核算 = (string)value;
        }


        public static void Set是否启用有效期(bool value)
        {
            Is_启用有效期 = value;
        }

        public static void Set启用库存区分供应商(bool value)
        {
            Is_启用库存区分供应商 = value;
        }

        /// <summary>
        /// Stores the value in date最后上传日期, so Get最后上传日期 returns whatever was passed here last.
        /// </summary>
        public static void Set供应商SMTP地址(object value)
        {
            date最后上传日期 = (string)value;
        }

        public static void Set用户号(object value)
        {
            Used_用户号 = (string)value;
        }

        public static void Set每日一报手机号(object value)
        {
            str_每日一报手机号 = (string)value;
        }


        public static void Set商品条码生成规则(object value)
        {
            str_商品条码生成规则 = (string)value;

        }
        /// <summary>
        /// Writes is_商品条码生成, which Get商品条码是否必须空自动生成 returns.
        /// </summary>
        public static void Set启用产品条码是否必须空的自动生成(bool value)
        {

            is_商品条码生成 = value;
        }



        public static void Set检测数值过大的错误(bool value)
        {
            is_检测数值过大的错误 = value;
        }
        public static void Set显示期初建账页(bool value)
        {

            is_显示期初建账页 = value;
        }
        public static void Set启用顾客积分自定义(bool value)
        {
            is_启用顾客积分自定义 = value;
        }
        public static void Set售价进位规则(object value)
        {
            str_售价进位规则 = (string)value;
        }



        /// <summary>
        /// Stored as given with no range check; Get销售几天后不能退货 returns it.
        /// </summary>
        public static void Set销售几天后不能退货(int value)
        {


            i销售几天后不能退货 = value;
        }

        /// <summary>
        /// Stores the value in str_商品重复检测, which Get商品重复检测 returns as object.
        /// </summary>
        public static void Set门店重复性检测的范围(object value)
        {

            str_商品重复检测 = (string)value;
        }

    }
}
