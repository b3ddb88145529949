using System;
using System.Data;

namespace Frame
{
    /// <summary>
    /// global_Set members its pieces and callers use and none of them declares: the server settings
    /// LoadAll_ServerSetting fills, their save, the one-argument session-variable reads, and
    /// properties over fields declared under a leading underscore.
    /// </summary>
    public static partial class global_Set
    {
        public static string str_设置01 = "";
        public static int int_设置02;
        public static int int_设置03;
        public static int int_设置04;
        public static int int_设置05;
        public static bool is_设置06;
        public static string str_设置07 = "";
        public static bool is_设置08;
        public static bool is_设置09;
        public static bool is_设置10;
        public static bool is_设置11;
        public static bool is_设置12;
        public static string str_设置13 = "";
        public static string str_设置14 = "";
        public static int int_设置15;
        public static int int_设置16;
        public static int int_设置17;
        public static bool is_设置18;
        public static bool is_设置19;
        public static bool is_设置20;
        public static string str_设置21 = "";
        public static string str_设置22 = "";
        public static bool is_设置24;
        public static bool is_设置25;
        public static string str_设置26 = "";
        public static string str_设置27 = "";
        public static string str_设置28 = "";
        public static string str_设置29 = "";
        public static bool is_设置30;
        public static bool is_设置31;
        public static bool is_设置32;
        public static bool is_设置33;
        public static string str_设置34 = "";
        public static string str_设置35 = "";
        public static int int_设置36;
        public static string str_设置37 = "";
        public static string str_设置38 = "";
        public static string str_设置39 = "";

        /// <summary>
        /// 保存服务端配置: writes back, under the same groups and names, every setting
        /// LoadAll_ServerSetting reads; false at the first write that fails.
        /// </summary>
        public static bool SaveAll_ServerSetting()
        {
            if (!IniSetting.SaveGlobalSet("设置组1", "设置01", str_设置01)) return false;
            if (!IniSetting.SaveGlobalSet("设置组2", "设置02", (decimal)int_设置02)) return false;
            if (!IniSetting.SaveGlobalSet("设置组2", "设置03", (decimal)int_设置03)) return false;
            if (!IniSetting.SaveGlobalSet("设置组2", "设置04", (decimal)int_设置04)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置05", (decimal)int_设置05)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置06", is_设置06 ? 1m : 0m)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置07", str_设置07)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置08", is_设置08 ? 1m : 0m)) return false;
            if (!IniSetting.SaveGlobalSet("设置组2", "设置09", is_设置09 ? 1m : 0m)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置10", is_设置10 ? 1m : 0m)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置11", is_设置11 ? 1m : 0m)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置12", is_设置12 ? 1m : 0m)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置13", str_设置13)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置14", str_设置14)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置15", (decimal)int_设置15)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置16", (decimal)int_设置16)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置17", (decimal)int_设置17)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置18", is_设置18 ? 1m : 0m)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置19", is_设置19 ? 1m : 0m)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置20", is_设置20 ? 1m : 0m)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置21", str_设置21)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置22", str_设置22)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "成本核算2", str_成本核算)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置24", is_设置24 ? 1m : 0m)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置25", is_设置25 ? 1m : 0m)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置26", str_设置26)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置27", str_设置27)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置28", str_设置28)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置29", str_设置29)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置30", is_设置30 ? 1m : 0m)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置31", is_设置31 ? 1m : 0m)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置32", is_设置32 ? 1m : 0m)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置33", is_设置33 ? 1m : 0m)) return false;
            if (!IniSetting.SaveGlobalSet("设置组3", "设置34", str_设置34)) return false;
            if (!IniSetting.SaveGlobalSet("设置组3", "设置35", str_设置35)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置36", (decimal)int_设置36)) return false;
            if (!IniSetting.SaveGlobalSet("设置组4", "设置37", str_设置37)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "启用网店功能", is_启用网店功能 ? 1m : 0m)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置38", str_设置38)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "设置39", str_设置39)) return false;
            if (!IniSetting.SaveGlobalSet("Frame_ServerSetting", "最后抓包时间", dt_最后抓包时间.ToString("yyyy-MM-dd HH:mm:ss"))) return false;
            return true;
        }

        static public string GetString_变量(string name)
        {
            return (string)GetString_变量(iGlobalSetCache, name);
        }

        static public bool Getbool_变量(string name)
        {
            return Getbool_变量(iGlobalSetCache, name);
        }

        /// <summary>Lookup by number (PLAN.md "Hidden strings"): the number as text; a visible string unchanged.</summary>
        public static string H(int n) { return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(n); }
        public static string H(string s) { return s; }

        public static int ComputerNum { get { return _ComputerNum; } set { _ComputerNum = value; } }
        public static int LimitLibID { get { return _LimitLibID; } set { _LimitLibID = value; } }
        public static string type_入库价格输入 { get { return _type_入库价格输入; } set { _type_入库价格输入 = value; } }
        public static string str_用户卡号 { get { return _str_用户卡号; } set { _str_用户卡号 = value; } }
        public static string str_用户密码 { get { return _str_用户密码; } set { _str_用户密码 = value; } }
        public static string xml_RightFile { get { return _xml_RightFile; } set { _xml_RightFile = value; } }
    }

    /// <summary>
    /// The payment options global_Set.SaveAll_PayMent and LoadAll_PayMent write and read, beside the
    /// merchant settings declared in MobilePayMent.cs.
    /// </summary>
    public partial class MobilePayMent
    {
        public bool is_启用微信支付;
        public int wx_支付模式;
        public string wx_商户号 = "";
        public string wx_商户Key = "";
        public string wx_商户证书路径 = "";
        public string wx_商户证书密码 = "";
        public string wx_AppId = "";
        public string wx_AppSecret = "";
        public string wx_通知地址 = "";
        public bool wx_is_启用微信小程序支付;
        public string wx_小程序AppId = "";
        public string wx_小程序AppSecret = "";
        public string wx_小程序通知地址 = "";
        public bool is_启用支付宝支付;
        public string ali_app_id = "";
        public string ali_app_private_key = "";
        public string ali_app_public_key = "";
        public string ali_alipay_public_key = "";
        public string ali_通知地址 = "";
        public string 配置01 = "", 配置02 = "", 配置03 = "";
        public bool 配置04;
        public string 配置05 = "", 配置06 = "", 配置07 = "", 配置08 = "", 配置09 = "", 配置10 = "";
        public bool 启用会员折扣计算;
        public string _内置的第三方支付提供商 = "";
    }

    /// <summary>Reads the GlobalSet table for LoadAll_ServerSetting / LoadAll_PayMent (IniSetting does the work).</summary>
    public static class SettingReader
    {
        public static DataTable LoadTable() { return IniSetting.selectAll(); }
        public static void Attach(DataTable dt) { global_Set.GetSelect(dt); }
        public static string GetString(string group, string name, string defaultValue, DataTable dt) { return IniSetting.LoadGlobalSet(group, name, defaultValue, dt); }
        public static decimal GetDecimal(string group, string name, decimal defaultValue, DataTable dt) { return IniSetting.LoadGlobalSet(group, name, defaultValue, dt); }
        public static string DefaultValue() { return ""; }
    }

    public partial class IniSetting
    {
        /// <summary>The settings group of the POS options (S_POS): a hidden string, looked up by its number.</summary>
        public static string c7704 = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7704);
    }

    public partial class GetDiskSN
    {
        /// <summary>Runtime hook the constructor calls (PLAN.md "Hidden strings"): does nothing.</summary>
        static void TFqg5xs23U9LJS4ehhp(object o) { }
    }
}
