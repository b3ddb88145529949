/*
 * Reads machine identifiers: two native imports return a disk and a CPU identifier, and a WMI
 * method builds a disk identifier from the first Win32_DiskDrive result.
 */
using System;
using System.Runtime.InteropServices;
using System.Management;

namespace Frame
{
    /// <summary>
    /// 获取硬盘序列号和 CPU 编号
    /// </summary>
    public static class GetDiskNumber
    {


        #region 新版，调用 Dll



        //调用dll 获取特征码

        [DllImport(@"Project2.dll")]        
        public static extern string getHD_Number();




        [DllImport(@"Project2.dll")]
        public static extern string getCPU();



        /// <summary>
        /// 通过 WMI 方式获取硬盘序列号
        /// </summary>
        /// <returns></returns>
        public static string GetHdId_WMI()
        {
            try
            {
                string hdID = "";
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher())
                {
                    // Only Caption and Model are requested, and the empty condition applies no
                    // filter.
                    searcher.Query = new SelectQuery("Win32_DiskDrive", "", new string[] { "Caption", "Model" });
                    ManagementObjectCollection moc = searcher.Get();

                    //通过 Win32_DiskDrive 类来获取硬盘信息
                    foreach (ManagementObject mo in moc)
                    {
                        // Both trimmed values are joined with no separator.
                        hdID = mo.Properties["Caption"].Value.ToString().Trim()
                            + mo.Properties["Model"].Value.ToString().Trim();
                        // Only the first drive enumerated is used; with no drives hdID stays
                        // empty.
                        break;
                    }
                }
                return hdID;
            }
            catch (Exception e)
            {
                // Any failure, including a null property value, returns the same empty string as
                // finding no drive.
                return "";
            }
        }

        #endregion

    }
}
