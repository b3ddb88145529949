/*
 * Encrypts and decrypts strings with a .NET symmetric cipher chosen at construction, and also
 * offers a separate pair of per-character digit-key transforms. Each instance holds one algorithm
 * object and a key string. On every EncryptString or DecryptString call, both the key and the IV
 * are rebuilt from that same string and sized to the algorithm's lengths. So two instances
 * interoperate only with the same algorithm and key string. Ciphertext travels as Base64.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace service_Manage
{
    public sealed class SymmetryCrypt
    {
        // 定义一个加密算法对象
        private SymmetricAlgorithm mobjCryptoService;

        // 加密算法的密钥
        private string Key;

        /// <summary>
        /// 使用默认的算法初始化变量
        /// </summary>
        public SymmetryCrypt()
        {
            mobjCryptoService = new RijndaelManaged();
            // Every constructor fills Key with this fixed text; only the strKey overload adds to
            // it.
            Key = "Guz(%&hj7x89H$yuBI0456FtmaT5&fvHUFCy76*h%(HilJ$lhj!y6&(*jkP87jH7";
        }

        /// <summary>
        /// 使用默认的算法初始化变量
        /// </summary>
        /// <param name="strKey">密钥</param>
        public SymmetryCrypt(String strKey)
        {
            mobjCryptoService = new RijndaelManaged();
            // strKey is prepended, and GetSecretKey keeps only the first key-length characters, so
            // the caller's text sets the leading key bytes and the fixed suffix fills the rest.
            Key = strKey + "Guz(%&hj7x89H$yuBI0456FtmaT5&fvHUFCy76*h%(HilJ$lhj!y6&(*jkP87jH7";
        }

        public SymmetryCrypt(SymmetryProvEnum NetSelected)
        {
            Key = "Guz(%&hj7x89H$yuBI0456FtmaT5&fvHUFCy76*h%(HilJ$lhj!y6&(*jkP87jH7";
            // Any value outside the three named members falls to the default branch and gets
            // Rijndael, like the parameterless constructor.
            switch (NetSelected)
            {
                case SymmetryProvEnum.DES:
                    mobjCryptoService = new DESCryptoServiceProvider();
                    break;
                case SymmetryProvEnum.RC2:
                    mobjCryptoService = new RC2CryptoServiceProvider();
                    break;
                case SymmetryProvEnum.Rijndael:
                    mobjCryptoService = new RijndaelManaged();
                    break;
                default:
                    mobjCryptoService = new RijndaelManaged();
                    break;
            }
        }

        /// <summary>
        /// 根据一个字符串生成密钥
        /// </summary>
        /// <param name="strKey">密钥</param>
        private byte[] GetSecretKey(String strKey)
        {
            byte[] bytTemp;
            int intLength;

            // GenerateKey is called only to learn the algorithm's key length (32 bytes for
            // RijndaelManaged by default); the random bytes are discarded.
            mobjCryptoService.GenerateKey();
            bytTemp = mobjCryptoService.Key;
            intLength = bytTemp.Length;

            // Truncating or right-padding with spaces makes the string exactly intLength
            // characters, so ASCII's one byte per character fits the key size; a 5-character
            // string for a 32-byte key gets 27 spaces.
            if (strKey.Length > intLength)
                strKey = strKey.Substring(0, intLength);
            else if (strKey.Length < intLength)
                strKey = strKey.PadRight(intLength, ' ');

            // This encoder turns non-ASCII characters into '?', so different non-ASCII keys can
            // yield equal bytes.
            return ASCIIEncoding.ASCII.GetBytes(strKey);
        }

        /// <summary>
        /// 根据一个字符串生成初始化向量
        /// </summary>
        /// <param name="strIV">初始字符串</param>
        private byte[] GetInitIV(String strIV)
        {
            byte[] bytTemp;
            int intLength;

            // Only the generated IV's length is used: 16 for default Rijndael, 8 for DES and RC2.
            // Since the same Key string is passed, the IV equals the key string's first IV-length
            // characters.
            mobjCryptoService.GenerateIV();
            bytTemp = mobjCryptoService.IV;
            intLength = bytTemp.Length;

            if (strIV.Length > intLength)
                strIV = strIV.Substring(0, intLength);
            else if (strIV.Length < intLength)
                strIV = strIV.PadRight(intLength, ' ');

            return ASCIIEncoding.ASCII.GetBytes(strIV);
        }

        /// <summary>
        /// 加密函数，将明文加密成密文
        /// </summary>
        /// <param name="encryptString">明文</param>
        /// <returns>密文</returns>
        public String EncryptString(String encryptString)
        {
            //明文的byte[]数组表示
            byte[] bytIn = UTF8Encoding.UTF8.GetBytes(encryptString);

            //定义一个内存流，暂存数据
            MemoryStream ms = new MemoryStream();

            //获取进行加密的构件的接口
            ICryptoTransform encrypto = mobjCryptoService.CreateEncryptor(GetSecretKey(Key), GetInitIV(Key));

            //使用内存和加密构件来初始化加密流
            CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Write);

            //将bytIn中内容加密后送入ms,完成加密工作
            cs.Write(bytIn, 0, bytIn.Length);
            // FlushFinalBlock writes the last padded block; without it ms would lack the final
            // bytes.
            cs.FlushFinalBlock();
            ms.Flush();
            //取得ms中加密后的结果的byte[]数组表示
            byte[] bytOut = ms.ToArray();
            //关闭流
            ms.Close();

            //返回加密好的字符串(这里处理换行等问题，将byte[]数组转化为Base64字符串)
            return Convert.ToBase64String(bytOut);
        }

        /// <summary>
        /// 解密函数，将密文解密成明文，并错误返回""
        /// </summary>
        /// <param name="decryptString">密文</param>
        /// <returns>明文</returns>
        public String DecryptString(String decryptString)
        {
            // Bad Base64, a wrong key or bad padding all end in "", indistinguishable from
            // decrypting an encrypted empty string.
            try
            {
                //密文的byte[]数组表示
                byte[] bytIn = Convert.FromBase64String(decryptString);
                //定义一个内存流，并用密文初始化
                MemoryStream ms = new MemoryStream(bytIn, 0, bytIn.Length);

                //获取进行解密的构件的接口
                ICryptoTransform decrypto = mobjCryptoService.CreateDecryptor(GetSecretKey(Key), GetInitIV(Key));

                //使用内存和解密构件来初始化解密流
                CryptoStream cs = new CryptoStream(ms, decrypto, CryptoStreamMode.Read);
                // StreamReader reads UTF-8 by default, matching EncryptString's encoding.
                StreamReader sr = new StreamReader(cs);

                //返回解密好的信息
                return sr.ReadToEnd();
            }
            catch
            {
                return "";
            }

        }

        public string My_JiaMi(string oldCode)
        {
            string returnStr = "", br = "";

            for (int i = 0; i < oldCode.Length; i++)
            {
                char oldChar;
                int resultInt;
                char currentChar;
                string tempKey = "10240307902733541311265822321704190808973147320987657194387856962868";

                // Digits at positions i and i+1 form a value from 0 to 99 ('4' and '7' give 47);
                // i+1 must stay inside tempKey, so longer inputs throw IndexOutOfRangeException.
                currentChar = (char)((tempKey[i] - 48) * 10 + (tempKey[i + 1] - 48));

                oldChar = oldCode[i];
                oldChar += (char)(3);
                resultInt = oldChar ^ currentChar;
                // The XOR result is written in decimal, at least two digits; values of 100 or more
                // take three or more, so width per character varies.
                br = resultInt.ToString("D2");
                if (br.Length < 2)
                    br = "" + br;
                returnStr = returnStr + br;
            }
            return returnStr;
        }

        public string My_JieMi(string oldCode)
        {
            string returnStr = "";
            // Each pair of input characters is parsed as hexadecimal; an odd trailing character is
            // ignored, and a non-hex pair throws FormatException.
            for (int i = 0; i < oldCode.Length / 2; i++)
            {
                int temp = int.Parse(oldCode.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                char oldChar;
                string tempKey = "10240307902733541311265822321704190808973147320987657194387856962868";

                oldChar = (char)((tempKey[i] - 48) * 10 + (tempKey[i + 1] - 48));

                // XOR with the same digit-pair value, then subtract 3, reversing the order of
                // My_JiaMi's steps.
                temp = temp ^ oldChar;
                temp -= 3;
                returnStr = returnStr + Convert.ToString((char)temp);
            }
            return returnStr;
        }

        /// <summary>
        /// 定义对称算法枚举变量
        /// </summary>
        public enum SymmetryProvEnum
        {
            /// <summary>
            /// Each member selects its provider in the enum constructor.
            /// </summary>
            DES,
            RC2,
            Rijndael
        }
    }
}
