/*
 * Reloads the static settings of global_Set from a settings table. LoadAll_ServerSetting gets the
 * table from SettingReader.LoadTable and attaches it. It reads each key by group and name with a
 * default to fall back on, turning numeric values into int or bool fields. It then hands the same
 * table to LoadAll_PayMent, which fills the payment object. LoadAll_PayMent can also be called on
 * its own, loading its own table when none is given. Both return false only when no table is
 * obtained, and fields already assigned keep their new values.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Management;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Resources;
namespace Frame
{
    /// <summary>
    /// 全局配置
    /// </summary>
    public partial class global_Set
    {
        /// <summary>
        /// 重新加载服务端配置
        /// </summary>
        public static bool LoadAll_ServerSetting()
        {
            // A null result stays null through the cast and is handled below; a returned object
            // that is not a DataTable would throw InvalidCastException here.
            DataTable dt = (DataTable)SettingReader.LoadTable();
            if (dt == null)
            {
                return false;
            }
            // Attach runs before any Get call, and the same dt is also passed to every Get below.
            SettingReader.Attach(dt);

            str_设置01 = SettingReader.GetString("设置组1", "设置01", "", dt);
            // Convert.ToInt32 on a decimal rounds to the nearest even integer, so 10.5m gives 10
            // and 11.5m gives 12; a value outside the int range throws OverflowException and stops
            // the reload partway.
            int_设置02 = Convert.ToInt32(SettingReader.GetDecimal("设置组2", "设置02", 10m, dt));
            int_设置03 = Convert.ToInt32(SettingReader.GetDecimal("设置组2", "设置03", 10m, dt));
            int_设置04 = Convert.ToInt32(SettingReader.GetDecimal("设置组2", "设置04", 0m, dt));
            int_设置05 = Convert.ToInt32(SettingReader.GetDecimal("Frame_ServerSetting", "设置05", 0m, dt));
            // These flags round first and then compare with 1, so a stored 1.4 becomes 1 and reads
            // as true, while 0.6 also rounds to 1 and reads as true.
            is_设置06 = Convert.ToInt32(SettingReader.GetDecimal("Frame_ServerSetting", "设置06", 0m, dt)) == 1;
            str_设置07 = SettingReader.GetString("Frame_ServerSetting", "设置07", "默认值07", dt);
            // This form compares the decimal itself, so only an exact 1 is true; 1.4 reads as
            // false here, unlike the rounded form above.
            is_设置08 = SettingReader.GetDecimal("Frame_ServerSetting", "设置08", 1m, dt) == 1m;
            is_设置09 = SettingReader.GetDecimal("设置组2", "设置09", 1m, dt) == 1m;
            is_设置10 = SettingReader.GetDecimal("Frame_ServerSetting", "设置10", 0m, dt) == 1m;
            is_设置11 = SettingReader.GetDecimal("Frame_ServerSetting", "设置11", 1m, dt) == 1m;
            is_设置12 = SettingReader.GetDecimal("Frame_ServerSetting", "设置12", 0m, dt) == 1m;
            str_设置13 = SettingReader.GetString("Frame_ServerSetting", "设置13", "", dt);
            str_设置14 = SettingReader.GetString("Frame_ServerSetting", "设置14", "默认值14", dt);
            int_设置15 = Convert.ToInt32(SettingReader.GetDecimal("Frame_ServerSetting", "设置15", 30m, dt));
            int_设置16 = Convert.ToInt32(SettingReader.GetDecimal("Frame_ServerSetting", "设置16", 0m, dt));
            int_设置17 = Convert.ToInt32(SettingReader.GetDecimal("Frame_ServerSetting", "设置17", 30m, dt));
            is_设置18 = Convert.ToInt32(SettingReader.GetDecimal("Frame_ServerSetting", "设置18", 0m, dt)) == 1;
            is_设置19 = Convert.ToInt32(SettingReader.GetDecimal("Frame_ServerSetting", "设置19", 0m, dt)) == 1;
            is_设置20 = Convert.ToInt32(SettingReader.GetDecimal("Frame_ServerSetting", "设置20", 0m, dt)) == 1;
            str_设置21 = SettingReader.GetString("Frame_ServerSetting", "设置21", "默认值21", dt);
            str_设置22 = SettingReader.GetString("Frame_ServerSetting", "设置22", "默认值22", dt);
            //销售单使用的成本核算 Type_成本核算
            str_成本核算 = SettingReader.GetString("Frame_ServerSetting", "成本核算2", Type_成本核算.平均价格或先进先出法.ToString(), dt);
            is_设置24 = Convert.ToInt32(SettingReader.GetDecimal("Frame_ServerSetting", "设置24", 0m, dt)) == 1;
            is_设置25 = Convert.ToInt32(SettingReader.GetDecimal("Frame_ServerSetting", "设置25", 1m, dt)) == 1;
            str_设置26 = SettingReader.GetString("Frame_ServerSetting", "设置26", "默认值26", dt);
            str_设置27 = SettingReader.GetString("Frame_ServerSetting", "设置27", "", dt);
            str_设置28 = SettingReader.GetString("Frame_ServerSetting", "设置28", "", dt);
            // The fallback comes from SettingReader.DefaultValue() at call time, not from a
            // literal.
            str_设置29 = SettingReader.GetString("Frame_ServerSetting", "设置29", SettingReader.DefaultValue(), dt);
            is_设置30 = Convert.ToInt32(SettingReader.GetDecimal("Frame_ServerSetting", "设置30", 0m, dt)) == 1;
            is_设置31 = Convert.ToInt32(SettingReader.GetDecimal("Frame_ServerSetting", "设置31", 1m, dt)) == 1;
            is_设置32 = Convert.ToInt32(SettingReader.GetDecimal("Frame_ServerSetting", "设置32", 1m, dt)) == 1;
            is_设置33 = Convert.ToInt32(SettingReader.GetDecimal("Frame_ServerSetting", "设置33", 0m, dt)) == 1;
            str_设置34 = SettingReader.GetString("设置组3", "设置34", "默认值34", dt);
            str_设置35 = SettingReader.GetString("设置组3", "设置35", "默认值35", dt);
            int_设置36 = Convert.ToInt32(SettingReader.GetDecimal("Frame_ServerSetting", "设置36", 30m, dt));
            str_设置37 = SettingReader.GetString("设置组4", "设置37", "默认值37", dt);

            //启用网店功能
            is_启用网店功能 = SettingReader.GetDecimal("Frame_ServerSetting", "启用网店功能", 0m, dt) == 1m;

            //最后抓包时间
            DateTime dt_时间 = Convert.ToDateTime(SettingReader.GetString("Frame_ServerSetting", "最后抓包时间", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), dt));
            // Convert.ToDateTime parses with the current culture and throws on text it cannot
            // parse. Only the date part is compared, so any time on 0001-01-01 counts as unset and
            // is replaced by the current time.
            if (dt_时间.ToString("yyyy-MM-dd") == "0001-01-01")
            {
                dt_时间 = DateTime.Now;
            }
            dt_最后抓包时间 = dt_时间;

            str_设置38 = SettingReader.GetString("Frame_ServerSetting", "设置38", "", dt);
            str_设置39 = SettingReader.GetString("Frame_ServerSetting", "设置39", "", dt);

            // The already loaded table is reused, so the payment fields come from the same data
            // without a second load; its result becomes the overall result.
            if (LoadAll_PayMent(dt))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 重新加载支付配置
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool LoadAll_PayMent(DataTable dt = null)
        {
            // Called alone, the method loads its own table; called from LoadAll_ServerSetting, it
            // reuses the caller's.
            if (dt == null)
            {
                dt = (DataTable)SettingReader.LoadTable();
            }
            // This second check catches a load that returned null.
            if (dt == null)
            {
                return false;
            }
            // Attach runs again even when the caller has already attached this same table.
            SettingReader.Attach(dt);

            payment.配置01 = SettingReader.GetString("Frame_ThirdPayInterface_Device", "配置01", "", dt);
            payment.配置02 = SettingReader.GetString("Frame_ThirdPayInterface_Device", "配置02", "", dt);
            payment.配置03 = SettingReader.GetString("Frame_ThirdPayInterface_Device", "配置03", "", dt);
            // Only an exact 1 turns this option on; any other number, including the default 0,
            // leaves it off.
            payment.配置04 = SettingReader.GetDecimal("Frame_ThirdPayInterface_Device", "配置04", 0m, dt) == 1m;
            payment.配置05 = SettingReader.GetString("Frame_ThirdPayInterface_Device", "配置05", "", dt);
            payment.配置06 = SettingReader.GetString("Frame_ThirdPayInterface_Device", "配置06", "", dt);
            payment.配置07 = SettingReader.GetString("Frame_ThirdPayInterface_Device", "配置07", "", dt);
            payment.配置08 = SettingReader.GetString("Frame_ThirdPayInterface_Device", "配置08", "", dt);
            payment.配置09 = SettingReader.GetString("Frame_ThirdPayInterface_Device", "配置09", "", dt);
            payment.配置10 = SettingReader.GetString("Frame_ThirdPayInterface_Device", "配置10", "", dt);
            payment.启用会员折扣计算 = SettingReader.GetDecimal("Frame_ThirdPayInterface_Device", "启用会员折扣计算", 0m, dt) == 1m;
            payment._内置的第三方支付提供商 = SettingReader.GetString("Frame_ThirdPayInterface_Device", "内置的第三方支付提供商", "", dt);
            return true;

        }
    }
}
