/*
 * Controls a USB hardware key through a native library. FindDog looks for keys matching the stored
 * product ID, OpenDog opens one and keeps its handle in a static field, Check_UserPin verifies the
 * user PIN, and only then can ReadDog, WriteDog or Hard_MD5 read or write small ASCII strings at
 * fixed offsets or compute digests on the key. The public high-level methods each run that same
 * sequence and most then close the key. The handle and the PIN-verified flag are shared static
 * state, so the calls must happen in that order. Most messages and comparison values come from
 * GetString lookups by number, and a result starting with the GetString(186100) text is treated as
 * a failed read or write.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Management;
using System.Drawing.Imaging;
using System.IO;

namespace Frame
{
    #region 加密狗
    /// <summary>
    /// Static, so one handle and one PIN flag are shared by every caller in the process, and
    /// concurrent callers would overwrite each other's handle.
    /// </summary>
    public static class DogFunction
    {
        public static bool isDllFileOk = false;

        #region 参数定义
        //加密狗参数
        [System.Runtime.InteropServices.DllImport("Project9.dll")]
        private static extern uint et_FindToken(byte[] pid, ref int count);
        [System.Runtime.InteropServices.DllImport("Project9.dll")]
        private static extern uint et_OpenToken(ref uint hHandle, byte[] pid, int index);
        [System.Runtime.InteropServices.DllImport("Project9.dll")]
        private static extern uint et_CloseToken(uint hHandle);
        [System.Runtime.InteropServices.DllImport("Project9.dll")]
        private static extern uint et_Verify(uint hHandle, int Flags, byte[] pucPIN);
        [System.Runtime.InteropServices.DllImport("Project9.dll")]
        private static extern uint et_GenPID(uint hHandle, int seedLen, byte[] pucSeedBuf, byte[] newpid);
        [System.Runtime.InteropServices.DllImport("Project9.dll")]
        private static extern uint et_Write(uint hHandle, ushort offset, int Len, byte[] pucWriteBuf);
        [System.Runtime.InteropServices.DllImport("Project9.dll")]
        private static extern uint et_Read(uint hHandle, ushort offset, int Len, byte[] pucReadBuf);
        [System.Runtime.InteropServices.DllImport("Project9.dll")]
        private static extern uint et_GenSOPIN(uint hHandle, int seedLen, byte[] pucSeedBuf, byte[] newsopin);
        [System.Runtime.InteropServices.DllImport("Project9.dll")]
        private static extern uint et_GetSN(uint hHandle, byte[] pucsn);
        [System.Runtime.InteropServices.DllImport("Project9.dll")]
        private static extern uint et_HMAC_MD5(uint hHandle, int keyID, int textLen, byte[] pucText, byte[] digest);
        [System.Runtime.InteropServices.DllImport("Project9.dll")]
        private static extern uint MD5_HMAC(byte[] pucText, int ulText_Len, byte[] pucKey, int ulKey_Len, byte[] pucToenKey, byte[] pucDigest);

        #endregion

        #region 域变量
        //加密狗参数赋值（占位值，部署时替换为实际值）
        private static byte[] _pid = new byte[16];//加密狗ID
        /// <summary>
        /// PIN passed to the key when verifying the user. FindDog overwrites its last byte on every
        /// call, so FindDog has to run before Check_UserPin for the full PIN to be in place.
        /// </summary>
        private static byte[] _userPin = new byte[16];

        private static byte[] _soPin = new byte[16];//SO用户PIN
        /// <summary>
        /// Handle of the opened key. Zero means no key has been opened yet, and every method that
        /// talks to the key refuses to run while it is zero. Only OpenDog sets it, and only on
        /// success.
        /// </summary>
        private static uint _dog句柄 = 0;
        //1. 采用Openkey方法打开加密锁句柄hHandle，如果返回为0，表示打开加密锁成功。
        //否则表示打开加密锁失败。此后，所有对加密锁的操作都使用这个加密锁句柄hHandle.

        private static bool _Checked_UserPin = false;
        #endregion

        #region 密码部分
        //检查加密狗是否插入
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool SeeDog() // 加密狗验证
        {
            // Finds, opens and verifies the key. On success it returns true without closing, so
            // the handle stays usable for later ReadDog, WriteDog or Hard_MD5 calls. A PIN failure
            // closes the key first. No close is needed when opening fails, because no handle was
            // obtained.
            if (FindDog() >= 1)
            {
                if (OpenDog())//检查加密狗是否插入
                {
                    if (Check_UserPin())//能否用上加密狗,内置校验加密狗密码
                    {
                        return true;
                    }
                    CloseDog();
                }
                return false;
            }
            return false;
        }
        //校验密码是否正确
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string is_HardNumber_Right()//判断校验证硬码
        {
            string friendHardNum = "";
            string friendMemPassword = "";
            if (FindDog() >= 1)//找到加密狗
            {
                if (OpenDog())//检查加密狗是否插入
                {
                    if (Check_UserPin())//能否用上加密狗,内置校验加密狗密码
                    {
                        // Reads 22 characters from offset 99, the offset where write_HardNumber
                        // stores its value. The key is closed straight after the read, before any
                        // comparison.
                        friendMemPassword = CallReadDog(99, 22); //从狗中读出
                        CloseDog();
                        if (!StrStartsWith(friendMemPassword, GetString(186100)))
                        {
                            // The first five characters of the read result are removed before
                            // comparing, because ReadDog puts the GetString(186904) text in front
                            // of the data. Trim then drops any padding left around the stored
                            // value.
                            string MyPassword = StrRemove(friendMemPassword, 0, 5).Trim();// 第一部分
                            // Two values are accepted, and each has its own return text: first a
                            // fixed value from GetString(186114), then the hardware number of the
                            // current machine. Every failure path, including a failed find, open,
                            // PIN check or read, returns the same GetString(186086) text.
                            if (MyPassword == GetString(186114))
                            {
                                return GetString(186162);

                            }
                            friendHardNum = GetNewHardNum();//获取硬式密码
                            if (MyPassword == friendHardNum)
                            {
                                return GetString(186172);
                            }
                            return GetString(186086);
                        }
                        return GetString(186086);
                    }
                    else
                    {
                        CloseDog();
                        return GetString(186086);
                    }
                }
                else
                {
                    return GetString(186086);
                }
            }
            else
            {
                return GetString(186086);
            }
        }
        //写硬码,在取硬码中为调用方式
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool write_HardNumber()//
        {
            if (FindDog() >= 1)//找到加密狗
            {
                if (OpenDog())//检查加密狗是否插入
                {
                    if (Check_UserPin())//能否用上加密狗,内置校验加密狗密码
                    {
                        // The stored value is the machine's hardware number followed by the
                        // GetString(186184) text, written at offset 99. WriteDog rejects anything
                        // longer than 60 characters and returns an error string instead of
                        // writing.
                        string friendHardNum = StrConcat(GetNewHardNum(), GetString(186184));
                        string friendHardNum2 = CallWriteDog(friendHardNum, 99);//写密码
                        CloseDog();
                        // WriteDog returns an empty string on success. An empty string never
                        // starts with non-empty text, so a successful write reaches the final
                        // return true.
                        if (StrStartsWith(friendHardNum2, GetString(186100)))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        CloseDog();
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        //用户信密写入加密狗中
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string write_UserID(string UserID)//写用户信息
        {
            string friendHardNum = "";
            if (FindDog() >= 1)//找到加密狗
            {
                if (OpenDog())//检查加密狗是否插入
                {
                    if (Check_UserPin())//能否用上加密狗,内置校验加密狗密码
                    {
                        // Pads with 40 spaces and then cuts to exactly 40 characters. For example,
                        // "abc" becomes "abc" plus 37 spaces, and a 50-character ID loses its last
                        // 10 characters. This fixed length matches the 40-character read in
                        // read_UserID.
                        UserID = UserID + (new string(' ', 40));
                        UserID = StrSubstring(UserID, 0, 40);
                        friendHardNum = CallWriteDog(UserID, 700);//写入用户信息
                        CloseDog();
                        // On success this returns an empty string. When the write result starts
                        // with the failure marker, control falls through to return that write
                        // result.
                        if (!StrStartsWith(friendHardNum, GetString(186100)))
                        {
                            return "";
                        }
                    }
                    else
                    {
                        CloseDog();
                        return GetString(186302);
                    }
                }
                else
                {
                    return GetString(186282);
                }
            }
            else
            {
                return GetString(186232);
            }
            return friendHardNum;
        }
        //从加密狗中读出用户ID信息
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string read_UserID()//读用户信息
        {
            string friendHardNum = "";
            if (FindDog() >= 1)//找到加密狗
            {
                if (OpenDog())//检查加密狗是否插入
                {
                    if (Check_UserPin())//能否用上加密狗,内置校验加密狗密码
                    {
                        // Reads the 40 characters that write_UserID stored at offset 700. A result
                        // starting with the failure marker is returned as it is, so callers see
                        // the error text.
                        friendHardNum = CallReadDog(700, 40);//读出用户信息
                        CloseDog();
                        if (StrStartsWith(friendHardNum, GetString(186100)))
                        {
                            return friendHardNum;
                        }
                        // Trimming removes the space padding that write_UserID added. Substring
                        // from 5 then drops the five-character prefix that ReadDog adds on
                        // success.
                        friendHardNum = StrTrim(friendHardNum);
                        friendHardNum = StrSubstringFrom(friendHardNum, 5);
                        // A first character with code 255 comes from a 0xFF byte on the key.
                        // ByteToChar maps byte values straight to the same code points, and this
                        // case gets its own return text.
                        if (StrCharAt(friendHardNum, 0) == 255)
                        {
                            return GetString(186420);
                        }
                    }
                    else
                    {
                        CloseDog();
                        return GetString(186386);
                    }
                }
                else
                {
                    return GetString(186354);
                }
            }
            else
            {
                return GetString(186324);
            }
            return friendHardNum;
        }
        #endregion

        #region 基本函数
        /// <summary>
        /// 16进制转字符串
        /// </summary>
        /// <param name="byTemp"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string HexStringFromByte(object byTemp, int len)//16进制转String输出
        {
            string buf = "";
            string bufI;
            // Each byte becomes uppercase base-16 text. For example, 0xAB gives "AB", while 0x0F
            // gives "F", which then has the GetString(10812) text put in front of it. Only the
            // first len bytes are converted.
            for (int i = 0; i < len; i++)
            {
                bufI = System.Convert.ToString(((byte[])byTemp)[i], 16).ToUpper();

                if (bufI.Length < 2)
                    bufI = GetString(10812) + bufI;
                buf = buf + bufI;
            }
            return buf;
        }

        //检查加密狗是否插入
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int FindDog()//返回查找狗的个数
        {
            int count = 0;
            uint result;
            // Fills in the last PIN byte from the settings before the search, so the PIN is
            // complete by the time Check_UserPin runs.
            _userPin[15] = (byte)GetUserPinChar();

            // Searches for keys that carry the product ID in _pid and reports how many it found.
            // Any non-zero status is treated as finding no key, so callers only need to test for a
            // count of at least 1.
            result = et_FindToken(_pid, ref count);
            if (result != 0)
            {
                return 0;
            }
            return count;
        }

        //打开加密狗
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool OpenDog()//打开加密狗
        {
            uint calcResult;
            uint hHandle = 0;
            // Opens the key at index 1 among those that match _pid. The stored handle is replaced
            // only on success, so after a failed open the previous handle value remains in place.
            calcResult = et_OpenToken(ref hHandle, _pid, 1);//输入pid,返回句柄hhandle
            if (calcResult != 0)
            {
                return false;
            }

            _dog句柄 = hHandle;
            return true;
        }

        //取得加密狗硬码
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetDog_HardNum()//直接读取硬码
        {
            byte[] sn = null;
            uint result;
            if (_dog句柄 == 0)
            {
                return "";
            }
            // The serial number is 8 bytes and is returned as the hex text produced by
            // HexStringFromByte. An empty string means either no handle or a failed read.
            sn = new byte[8];
            result = et_GetSN(_dog句柄, sn);//句柄 结果byte[8]
            if (result != 0)
            {
                return "";
            }
            return CallHexStringFromByte(sn, 8);
        }

        //校验用户密码
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool Check_UserPin()//检查用户密码是否正确
        {
            uint result;
            if (_dog句柄 == 0)
            {
                return false;
            }
            // Verifies the user PIN, with flag 0, against the open handle. This must succeed
            // before ReadDog, WriteDog or Hard_MD5 will touch the key.
            result = et_Verify(_dog句柄, 0, _userPin);//校验个人标志  句柄 0 userpin[]表示个人身份
            if (result != 0)
            {
                return false;
            }
            // This flag is only ever set to true here. A later failed verify or CloseDog leaves it
            // unchanged.
            _Checked_UserPin = true;
            return true;
        }

        //写入加密狗
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string WriteDog(string sMsg, int iLocation)//写加密狗
        {
            if (_dog句柄 == 0)
            {
                return GetString(186444);
            }

            // The checks run in a fixed order: handle, PIN flag, length from 1 to 60, then offset
            // from 1 to 1000. Each failure returns its own message text without calling the key.
            if (!_Checked_UserPin)
            {
                return GetString(186490);
            }
            if (sMsg.Length < 1)
            {
                return GetString(186542);
            }
            if (sMsg.Length > 60)
            {
                return GetString(186604);
            }
            if (iLocation < 1)
            {
                return GetString(186666);
            }
            if (iLocation > 1000)
            {
                return GetString(186736);
            }
            byte[] Buff = new byte[sMsg.Length];
            for (int i = 0; i < sMsg.Length; i++)
            {
                // Each character is cast to a byte, which keeps only its low 8 bits. ASCII text is
                // written unchanged, but any character above 0xFF loses its high byte.
                Buff[i] = (byte)sMsg[i];
            }
            // Both casts to ushort stay in range because of the bounds checks above. Writing "abc"
            // at offset 99, for example, sends 3 bytes starting at offset 99.
            uint str = et_Write(_dog句柄, (ushort)iLocation, (ushort)sMsg.Length, Buff);
            if (str != 0)
            {
                return GetString(186808);
            }
            return "";
        }

        //从加密狗中读取数据
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ReadDog(int iLocation, int length)//从加密狗中读取内容
        {
            if (_dog句柄 == 0)
            {
                return GetString(186444);
            }

            if (!_Checked_UserPin)
            {
                return GetString(186490);
            }
            if (length < 1)
            {
                return GetString(186542);
            }
            if (length > 60)
            {
                return GetString(186604);
            }
            if (iLocation < 1)
            {
                return GetString(186666);
            }
            if (iLocation > 1000)
            {
                return GetString(186736);
            }
            // The buffer is one byte longer than the amount read, and StringFromByte scans only
            // the first length bytes of it.
            byte[] buff = new byte[length + 1];
            uint result = et_Read(_dog句柄, (ushort)iLocation, (ushort)length, buff);
            if (result != 0)
            {
                return GetString(186856);
            }
            string str = CallStringFromByte(buff, length);

            // On success the data text gets the GetString(186904) text put in front of it. The
            // callers shown here remove five characters to undo this.
            return StrConcat(GetString(186904), str);
        }
        /// <summary>
        /// 字符串从byte输出
        /// </summary>
        /// <param name="byTemp"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        ///  
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string StringFromByte(object byTemp, int len)//读出的byte转string
        {
            string buf = "", bufI;
            char CharTemp;
            for (int i = 0; i < len; i++)
            {
                // Conversion stops at the first zero byte. For example, bytes 41 42 00 43 give
                // "AB", and an area that starts with a zero byte gives an empty string.
                if (((byte[])byTemp)[i] != 0)
                {
                    CharTemp = ByteToChar(((byte[])byTemp)[i]);
                    bufI = CharTemp.ToString();
                    buf = StrConcat(buf, bufI);
                }
                else
                    break;
            }

            return buf;
        }

        //关闭加密狗
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CloseDog()//关闭加密
        {
            // Closes whatever handle is currently stored. Neither _dog句柄 nor _Checked_UserPin is
            // reset, and a non-zero status from the library returns false.
            uint result = et_CloseToken(_dog句柄);
            if (result != 0)
            {
                return false;
            }
            return true;
        }

        //存储Byte
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void memCopy(object byteArray, object strText)
        {
            int i;
            // Copies each character as a single byte, using CharToByte, which throws
            // OverflowException for characters above 255. Callers check string lengths against
            // their buffer sizes before calling.
            for (i = 0; i < StrLength(strText); i++)
            {
                if (i > ((Array)byteArray).Length)
                {
                    return;
                }
                ((byte[])byteArray)[i] = CharToByte(StrCharAt(strText, i));
            }
        }

        /// <summary>
        /// 软算法MD5
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="strKey"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Soft_MD5(string strText, string strKey)//这个计算MD5的符合加密狗
        {
            byte[] byteText = null;
            byte[] byteKey = null;
            byte[] byteTempKey = null;
            byte[] byteDigest = null;
            uint iRet;
            string strKeyMD5;

            // The length checks run upper bound first and then lower bound: text must be 1 to 51
            // characters and key 1 to 512, matching the buffers allocated below. A null argument
            // throws in StrLength.
            if (StrLength(strText) > 51)
            {
                return GetString(186918);
            }

            if (StrLength(strKey) > 512)
            {
                return GetString(186980);
            }

            if (StrLength(strText) < 1)
            {
                return GetString(187048);
            }

            if (StrLength(strKey) < 1)
            {
                return GetString(187110);
            }

            byteText = new byte[51];
            byteKey = new byte[512];
            byteTempKey = new byte[32];
            byteDigest = new byte[16];

            CallMemCopy(byteText, strText);
            CallMemCopy(byteKey, strKey);

            // Computes HMAC-MD5 in software through the same native library, using a 32-byte
            // working buffer. Only the true string lengths are passed, so the unused zero bytes at
            // the end of the buffers are not hashed.
            iRet = MD5_HMAC(byteText, StrLength(strText), byteKey, StrLength(strKey), byteTempKey, byteDigest);
            if (iRet != 0)
            {
                // A failing status returns an error text with the numeric status code appended,
                // for example the prefix followed by "5".
                return GetString(187176) + iRet;
            }

            // The 16-byte digest becomes the hex text produced by HexStringFromByte.
            strKeyMD5 = CallHexStringFromByte(byteDigest, 16);
            return strKeyMD5;
        }

        /// <summary>
        /// 硬算法MD5
        /// </summary>
        /// <param name="index"></param>
        /// <param name="strText"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Hard_MD5(int index, string strText)//用加密狗硬件计算MD5
        {
            byte[] byteText = null;
            byte[] byteDigest = null;
            uint result;
            string strOut;

            if (_dog句柄 == 0)
            {
                return GetString(186444);
            }

            if (!_Checked_UserPin)
            {
                return GetString(186490);
            }

            // Indexes 1 to 8 select a key slot on the hardware. Values outside that range are
            // rejected before the key is called.
            if (index < 1 || index > 8)
            {
                return GetString(187236);
            }

            // Only an upper limit of 51 characters applies here, unlike Soft_MD5. Empty text
            // passes the check and is sent with a length of 0.
            if (StrLength(strText) > 51)
            {
                return GetString(186918);
            }

            byteText = new byte[51];
            byteDigest = new byte[16];

            CallMemCopy(byteText, strText);
            // The digest is computed on the key with the key stored in the chosen slot. Like
            // ReadDog, this requires a handle and a verified PIN.
            result = et_HMAC_MD5(_dog句柄, index, StrLength(strText), byteText, byteDigest);

            if (result != 0)
            {
                return GetString(187278) + result;
            }

            strOut = CallHexStringFromByte(byteDigest, 16);

            return strOut;
        }
        /// <summary>检验动态连接库是否存在
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool checkDllFile_Base() //检验动态连接库是否存在
        {
            // Both file names are built by joining the application start path with a text from
            // GetString.
            string fileName = StrConcat(global_Set.AppStartPath, GetString(187366));
            string fileName2 = StrConcat(global_Set.AppStartPath, GetString(187338));
            try
            {
                FileInfo fileInfo = new FileInfo(fileName);
                // Each file must have exactly the byte length given here. Any other size returns
                // false, and so does any exception, such as FileNotFoundException thrown by
                // FileInfo.Length when a file is missing.
                if (FileLength(fileInfo) != 60928)
                {
                    return false;
                }
                fileInfo = new FileInfo(fileName2);
                if (FileLength(fileInfo) != 55264)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CallFindDog()
        {
            return FindDog();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CallOpenDog()
        {
            return OpenDog();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CallCheckUserPin()
        {
            return Check_UserPin();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CallCloseDog()
        {
            return CloseDog();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetString(int c)
        {
            // Returns the text stored under the given number. Every GetString call in this class
            // goes through here.
            return (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallReadDog(int iLocation, int length)
        {
            return ReadDog(iLocation, length);
        }
        /// <summary>
        /// The helpers from here on cast their object arguments and forward the call. An argument
        /// of the wrong type throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StrStartsWith(object c, object e)
        {
            return ((string)c).StartsWith((string)e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string StrRemove(object c, int e, int g)
        {
            return ((string)c).Remove(e, g);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string StrTrim(object c)
        {
            return ((string)c).Trim();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StrEquals(object c, object e)
        {
            return (string)c == (string)e;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetNewHardNum()
        {
            return fenverel_Code.GetNewHardNum();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string StrConcat(object c, object e)
        {
            return string.Concat((string)c, (string)e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallWriteDog(object c, int iLocation)
        {
            return WriteDog((string)c, iLocation);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string StrSubstring(object c, int e, int g)
        {
            return ((string)c).Substring(e, g);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string StrSubstringFrom(object c, int e)
        {
            return ((string)c).Substring(e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char StrCharAt(object c, int e)
        {
            // Out-of-range indexes throw IndexOutOfRangeException, as with plain string indexing.
            return ((string)c)[e];
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ByteToString(byte c, int e)
        {
            return Convert.ToString(c, e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string StrToUpper(object c)
        {
            return ((string)c).ToUpper();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int StrLength(object c)
        {
            return ((string)c).Length;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char GetUserPinChar()
        {
            return safeSetting.dog_UserPinChar;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallHexStringFromByte(object c, int len)
        {
            return HexStringFromByte(c, len);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CallStringFromByte(object c, int len)
        {
            return StringFromByte(c, len);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char ByteToChar(byte c)
        {
            return Convert.ToChar(c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static byte CharToByte(char c)
        {
            // Characters above 255 throw OverflowException instead of being truncated, unlike the
            // plain cast used in WriteDog.
            return Convert.ToByte(c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CallMemCopy(object c, object e)
        {
            memCopy(c, e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeArray(object c, RuntimeFieldHandle e)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((Array)c, e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long StreamLength(object c)
        {
            return ((Stream)c).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseStream(object c)
        {
            ((Stream)c).Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadStream(object c, object e, int g, int i)
        {
            return ((Stream)c).Read((byte[])e, g, i);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long FileLength(object c)
        {
            // Throws FileNotFoundException when the file does not exist. checkDllFile_Base catches
            // this and returns false.
            return ((FileInfo)c).Length;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeProtection()
        {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.lt4apfEzQHGnm();
        }
    }
    #endregion
}
