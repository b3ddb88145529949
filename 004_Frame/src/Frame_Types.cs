using System;

namespace Frame
{
    /// <summary>Constants the settings in global_Set start from.</summary>
    public static class global_03
    {
        public const bool true值 = true;
        public const bool false值 = false;
    }

    /// <summary>
    /// 软件版本. The edition this build runs as is global_Set.en_版本名称 (ver_标准版); 标准版 is the
    /// same edition under its short name.
    /// </summary>
    public enum en_软件版本
    {
        ver_标准版,
        标准版 = ver_标准版,
        ver_精简版,
        简易版,
        零售版,
        服装版,
        单机版,
        套餐_小型总店,
        e_LANLALIO_4S_NET,
        Demo,
        FREE,
        免费试用版,
        新用户赠送,
    }

    /// <summary>币种 (declared by global_Set, not read).</summary>
    public enum en_六种币种
    {
    }

    /// <summary>前台操作界面 (declared by global_Set, not read).</summary>
    public enum Int前台操作界面
    {
    }

    /// <summary>
    /// Line lamp of a pole display; the value is sent as the digit of the "ESC s n" command.
    /// </summary>
    public enum PoleDisplayType
    {
        总计 = 2,
    }

    /// <summary>Kind of statement SaveLog.Write_Sql logs.</summary>
    public enum SqlLogType
    {
        Error,
        OK_Edit,
        OK_Edit_0_Line,
        OK_Query,
        NoSQL,
    }

    /// <summary>Business step an error is thrown for (throw_Exception).</summary>
    public enum enum_业务
    {
        销售审核,
        销售反审核,
    }

    /// <summary>The standalone database kinds global_Set.str_单机数据库类型 can name.</summary>
    public static class cls_GlobalString
    {
        public const string str_单机数据库_03 = "ACCESS";
        public const string str_单机数据库_06 = "ACCESS2007";
    }

    /// <summary>Session variables of the web edition (global_Set.iGlobalSetCache).</summary>
    public interface IGlobalSetCache
    {
        object Get变量(string name);
        string GetString_变量(string name);
        bool Getbool_变量(string name);
        int GetInt_变量(string name);
        decimal GetDecimal_变量(string name);
        bool Update_变量(string name, object value);
    }

    /// <summary>Gives the web edition's connection of the current request (base_db.dbConnectCache).</summary>
    public interface IWebDBConnectCache
    {
        object GetConnect();
    }

    /// <summary>Called by Native when the walkthrough ends.</summary>
    public delegate void finishCallBack();

    public enum StepType
    {
        Description,
        SetValue,
        Click,
    }

    /// <summary>One step of a walkthrough (NativeConfig's Step element).</summary>
    public class NativeVo
    {
        public string contrlName = "";
        public string type = "";
        public string formTitle = "";
        public string contrlType = "";
        public string colName = "";
        public string description_showMessage = "";
        public int description_showTime = 100;
        public string setValue_property = "";
        public string setValue_value = "";
        public string event_eventType = "";

        /// <summary>A step shows a message, sets a value or clicks, by which of its parts is filled.</summary>
        public StepType getStepType()
        {
            if (!string.IsNullOrEmpty(setValue_property))
                return StepType.SetValue;
            if (!string.IsNullOrEmpty(event_eventType))
                return StepType.Click;
            return StepType.Description;
        }
    }
}
