/*
 * Decides whether the program is registered and builds a hardware-derived machine code.
 * fenverelCode accepts a bypass registration type or a registration code checked against the
 * decrypted useNum, and otherwise falls back to a hardware dongle check in fenverelDog.
 * GetNewHardNum picks the first usable hardware serial and maps it through FormatDiskSn to the
 * uppercase alphanumeric form.
 */
namespace Frame
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    using System.Windows.Forms;
    using System.Security.Cryptography;
    using System.Drawing.Imaging;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;

    /// <summary>  /// 原  注册代码  可以再计算小模块进行加密   但是与硬盘信息有关。变动影响所有代码     /// </summary>

    public static class fenverel_Code
    {
        /// <summary>
        /// Encrypted text; fenverelCode decrypts it and uses its second '-' segment as the seed
        /// source.
        /// </summary>
        public static string useNum = "";

        public static bool _testOk = true;
        public static bool _曾经测试 = false;
        /// <summary>
        /// Set by GetNewHardNum to "#5", "#6" or "#4" when it falls back past the disk serials.
        /// </summary>
        public static string _ErrCode = "";

		[MethodImpl(MethodImplOptions.NoInlining)]
        public static bool fenverelCode()
        {
            try
            {
                if (Convert.ToString(global_Set.reg_type) == "1111") return true;

                SymmetryCrypt SC = new SymmetryCrypt("AES/CBC/PKCS7Padding");
                string strList = SC.My_JieMi(useNum);
                string str = global_Set.reg_code;
                string[] list = strList.Split(new char[] { '-' });
                string[] codeList = str.Split(new char[] { '-' });
                // Seeded Random gives the same sequence for the same seed, so the registration
                // code's second segment must equal the first value drawn. Missing segments or
                // non-numeric text throw and reach the dongle fallback.
                int num = Convert.ToInt32(list[1]) ^ 785138;
                num += safeSetting.xor_add;
                Random random = new Random(num);

                if (codeList[1] == random.Next(10000, 99999).ToString())
                    return true;
                else
                    return fenverelDog();
            }
            catch
            {
                return fenverelDog();
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private static bool fenverelDog()
        {
            try
            {
                if (DogFunction.FindDog() < 1) return false;
                if (!DogFunction.OpenDog()) return false;
                // The dongle is closed on PIN failure because it was already opened.
                if (!DogFunction.Check_UserPin())
                {
                    DogFunction.CloseDog();
                    return false;
                }

                string strFh;
                strFh = DogFunction.GetDog_HardNum();

                string strSN;
                // If fewer than five characters come back, Remove throws and the catch returns
                // false.
                strSN = DogFunction.ReadDog(899, strFh.Length);
                DogFunction.CloseDog();
                if (strSN.StartsWith("DOGMK"))
                {
                    return false;
                }
                strSN = strSN.Remove(0, 5); //删除第0位开始的的5个字符

                return strSN == strFh;
            }
            catch
            {
                return false;
            }

        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNewHardNum()
        {
            string HardDisk = "", strFh, diskNumber = "";//硬盘 	
            try
            {
                HardDisk = AtapiDevice.GetHddInfo(0).SerialNumber.Trim();
            }
            catch
            {
            }
            try
            {
                diskNumber = GetDiskNumber.getHD_Number().Trim();
            }
            catch
            {
            }
            strFh = "";
            // Order of preference is the ATAPI serial, then the disk number, then the CPU id, then
            // the C: volume serial. Each one needs at least five characters.
            if (HardDisk.Length >= 5)
                strFh = HardDisk;
            else if (diskNumber.Length >= 5)
                strFh = diskNumber;
            else
            {
                try
                {
                    strFh = GetDiskNumber.getCPU().Trim();
                    _ErrCode = "#5";
                }
                catch { }
                try
                {
                    if (strFh.Length < 5)
                    {
                        strFh = GetDiskSN.GetDiskVolumeSN("C");
                        _ErrCode = "#6";
                    }
                }
                catch { }
            }
            if (strFh.Length < 5)
            {
                strFh = "NOHARDNUM";
                _ErrCode = "#4";
            }
            return FormatDiskSn(strFh);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        static string FormatDiskSn(Object DiskSn)
        {
            string sn = "";  //返回值
            int i;
            char c;
            for (i = 0; i < DiskSn.ToString().Trim().ToUpper().Length; i++)
            {
                c = DiskSn.ToString().Trim().ToUpper()[i];
                if (c > '9' && c < 'A') c = '9';
                if (c < '0') c = '0';
                if (c > 'Z') c = 'Z';
                // Letters G–P become '0'–'9' through the next line, and Q–Z become '0'–'9' here.
                // A–F and digits stay unchanged, and anything below '0' becomes '0'. For example,
                // "S1-G" becomes "2100".
                if (c > 'P') c = (char)(c - 33);
                if (c > 'F') c = (char)(c - 23);
                sn += c;
            }
            // Each '0' is doubled to "99", so "2100" becomes "219999".
            return sn.Replace("0", "99");


        }
    }

}
