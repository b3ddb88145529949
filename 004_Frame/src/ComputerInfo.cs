/*
 * Gathers a machine's hardware identifiers through WMI queries when an instance is constructed,
 * storing each as a string field. Most values come from GetWMI_Key, which runs a SELECT over one
 * WMI class and reads one property of the first instance returned. The board value tries several
 * properties in turn until one is non-empty, and the MAC address scans the adapters for the first
 * IP-enabled one. Query failures reported as ManagementException are logged and yield an empty
 * string, so a field may be empty rather than filled.
 */
using System;
using System.Management;    //引用WMI 驱动管理接口

namespace Frame
{
    /// <summary>
    /// 计算机的参数 
    /// </summary>
    public class ComputerInfo
    {
        /// <summary>
        /// CUP序列号
        /// </summary>
        public string CpuID;
        /// <summary>
        /// 网卡的MAC地址
        /// </summary>
        public string MacAddress;
        /// <summary>
        /// 硬盘型号
        /// </summary>
        public string DiskModel;
        /// <summary>
        /// 物理内存的总量
        /// </summary>
        public string TotalPhysicalMemory;
        /// <summary>
        /// 硬盘编号
        /// </summary>
        public string DiskSn;
        /// <summary>
        /// 主板序列号
        /// </summary>
        public string BaseBoard;
        /// <summary>
        /// 计算机配置信息 
        /// </summary>
        public ComputerInfo()
        {
            // All lookups run here one after another, so constructing an instance waits on at
            // least six WMI queries; a field holds an empty string when its lookup found nothing.
            this.CpuID = GetCpuID();
            this.MacAddress = GetMacAddress();
            this.DiskModel = GetDiskID();
            this.TotalPhysicalMemory = this.GetTotalPhysicalMemory();
            this.DiskSn = this.GetDiskSn();
            this.BaseBoard = this.GetBaseBoard();
        }
        #region 获取计算机硬件信息的方法  通过ManagementClass

        /// <summary>
        /// 获取指定WMI类的编号
        /// </summary>
        /// <param name="ClassName">WMI类名</param>
        /// <param name="ItemName">编号</param>
        /// <returns>WMI中指定类中的指定编号</returns>
        private string GetWMI_Key(string ClassName, string ItemName)
        {
            try
            {
                ManagementObjectSearcher cimobject = new ManagementObjectSearcher("SELECT * FROM " + ClassName); //WMI名字空間の使用
                // Only the first instance is read: on a machine with two disks or processors, the
                // value comes from whichever instance WMI lists first, and an empty result set
                // falls through to the empty string.
                foreach (ManagementObject mo in cimobject.Get())
                {
                    object value = mo[ItemName];
                    // A null property becomes an empty string, so callers can test for empty
                    // instead of null.
                    return value == null ? "" : value.ToString().Trim();
                }
                return "";
            }
            catch (ManagementException ex)
            {
                SaveLog.Write_App(ClassName + "类中不存在" + ItemName + "编号,错误信息：" + ex.Message, true);
                return "";
            }
        }

        /// <summary>
        /// CUP序列号
        /// </summary>
        /// <returns>CPUID</returns>
        private string GetCpuID()
        {
            return GetWMI_Key("Win32_Processor", "ProcessorID");
        }

        /// <summary>
        /// 主板序列号 
        /// </summary>
        /// <returns>返回主板序列号</returns>
        private string GetBaseBoard()
        {
            string newBaseBoard = "";
            try
            {
                newBaseBoard = GetWMI_Key("Win32_BaseBoard", "SerialNumber");

                // Each fallback runs only while the value is still empty; for example, a blank
                // serial number leads to Model, then the board Manufacturer, then the computer
                // system Manufacturer, stopping at the first non-empty one.
                if (newBaseBoard == "")
                {
                    newBaseBoard = GetWMI_Key("Win32_BaseBoard", "Model");
                }
                if (newBaseBoard == "")
                {
                    newBaseBoard = GetWMI_Key("Win32_BaseBoard", "Manufacturer");
                }
                if (newBaseBoard == "")
                {
                    newBaseBoard = GetWMI_Key("Win32_ComputerSystem", "Manufacturer");
                }
            }
            catch (Exception)
            {
            }
            return newBaseBoard;
        }

        /// <summary>
        /// 获取硬盘ID 
        /// </summary>
        /// <returns></returns>
        public string GetDiskID()
        {
            // Reads the DeviceID property of the first disk drive; the constructor stores this in
            // DiskModel.
            return GetWMI_Key("Win32_DiskDrive", "DeviceID");
        }

        /// <summary>
        /// 硬盘编号
        /// </summary>
        /// <returns>硬盘编号</returns>
        public string GetDiskSn()
        {
            return GetWMI_Key("Win32_DiskDrive", "SerialNumber");
        }

        /// <summary>
        /// 物理内存
        /// </summary>
        /// <returns>返回计算机物理内存值</returns>
        private string GetTotalPhysicalMemory()
        {
            return GetWMI_Key("Win32_ComputerSystem", "TotalPhysicalMemory");
        }

        /// <summary>
        /// 网卡的MAC地址
        /// </summary>
        /// <returns>网卡的MAC地址</returns>
        private string GetMacAddress()
        {
            try
            {
                ManagementObjectSearcher cimobject = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");
                foreach (ManagementObject mo in cimobject.Get())
                {
                    // Adapters without IP enabled are skipped, so the address returned is that of
                    // the first IP-enabled adapter in WMI's order; if there is none, the result is
                    // an empty string.
                    if ((bool)mo["IPEnabled"])
                    {
                        return mo["MacAddress"].ToString().Trim();
                    }
                }
                return "";
            }
            catch (ManagementException ex)
            {
                SaveLog.Write_App("Win32_NetworkAdapterConfiguration类中不存在MacAddress编号,错误信息：" + ex.Message, true);
                return "";
            }
        }
        #endregion
    }
}
