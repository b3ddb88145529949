/*
 * Builds a machine code from a disk serial number and a network card MAC address, and checks a
 * registration code against the check value it carries. sUseCode turns the hex serial into a
 * number, mixes it with a seeded random value and appends a check value from ChkHexCode. As a side
 * effect it stores two encrypted forms of the code in static fields of other classes. Get_本机序列号
 * joins that code with the MAC address and the executable path, and checkNumber recomputes the
 * check value from a dash-separated code.
 */
using System;
using System.Reflection.Emit;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;
using RightManage;
using Common;
using Parameters;

namespace MainSpace
{
    public static class Safety
    {
        /// <summary>
        /// 由硬盘序列号(16进制数)，取得检查码
        /// </summary>
        /// <param name="HardNumber"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string sUseCode(string HardNumber)
        {
            try
            {
                if (HardNumber == "")
                {
                    //若硬盘序列号为空，取得新的硬盘序列号
                    HardNumber = Frame.fenverel_Code.GetNewHardNum();
                }

                // Padding then trimming always leaves exactly eight hex digits, e.g. "1A2B"
                // becomes "1A2B0000", so the value fits a uint.
                if (HardNumber.Length < 8)
                    HardNumber = HardNumber + "00000000";

                if (HardNumber.Length > 8)
                    HardNumber = HardNumber.Substring(0, 8);

                //从硬盘序列号中取得数字串
                uint nNum = Convert.ToUInt32(HardNumber, 16);

                //根据取得的数字串，且与随机种子组合，方能得出检查码
                System.Random rnd = new Random(Frame.safeSetting.checkCode);
                // The same seed gives the same first Next() value, so one serial always yields the
                // same code.
                nNum ^= (UInt32)rnd.Next();
                string useCode = nNum.ToString();

                string chkCode = Frame.CommFun.ChkHexCode(useCode);
                // E.g. "1234567890" becomes "12345-67890-" plus the check value; a number with
                // fewer than five digits makes Insert throw, and the catch returns the fallback.
                useCode = useCode.Insert(5, "-") + "-" + chkCode;

                SymmetryCrypt My_Code = new SymmetryCrypt("YOUR_ENCRYPTION_KEY");
                Frame.fenverel_Code.useNum = My_Code.My_JiaMi(useCode);
                Common.testSomething.uuu = My_Code.EncryptString(useCode);
                string strCode = "CODE_HEAD" + useCode;

                // Taking Substring(9) removes the nine-character prefix again, so the result
                // equals useCode.
                return strCode.Substring(9);
            }
            catch (Exception ex)
            {
                SaveLog.Write_App("由序列号生成检查码失败," + ex.Message, true);
                // Any failure, such as a serial that is not hex, returns this fixed value.
                return "77777777";
            }
        }

        /// <summary>
        /// 取得硬件序列号
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Get_本机序列号()
        {
            string strPiece, strCode, strWrap;
            strWrap = "";
            strCode = sUseCode("");
            strPiece = Frame.GetDiskSN.GetNetCard_MacAddress();

            string[] strPieces = new string[5];
            strPieces[0] = strCode;
            strPieces[1] = @"☻";
            strPieces[2] = strPiece;
            strPieces[3] = @"☻";
            strPieces[4] = Application.ExecutablePath;

            strWrap = string.Concat(strPieces);
            strWrap = strWrap.ToLower();
            // Only strings that get truncated are written to the log.
            if (strWrap.Length > 300)
            {
                strWrap = strWrap.Substring(0, 300);
                SaveLog.Write_App("序列号:" + strWrap, true);
            }

            return strWrap;
        }

        /// <summary>
        /// 用原始序列号和检查码检查相匹配，通过才可使用软件
        /// </summary>
        /// <param name="useCode"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool checkNumber(string useCode)   //产品序列号
        {
            string number;
            try
            {
                // Fewer than three parts make the indexing throw, which the catch turns into
                // false.
                string[] strUseCodes = useCode.Split('-');
                number = Frame.CommFun.ChkHexCode(strUseCodes[0] + strUseCodes[1]);
                return number == strUseCodes[2];    //序列号计算得到的检查码与注册码中的检查码相匹配
            }
            catch
            {
                return false;
            }
        }
    }
}
