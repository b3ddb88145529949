/*
 * Provides reversible string encryption with a .NET symmetric algorithm, a separate reversible hex
 * cipher driven by a digit-pair key string, and an MD5 hex digest. The constructors choose the
 * algorithm and fix the passphrase string. EncryptString and DecryptString then rebuild the
 * algorithm's key and IV from that passphrase on each call through GetSecretKey and GetInitIV.
 * Because of this, text encrypted by one instance decrypts only on an instance with the same
 * algorithm and passphrase. My_JiaMi and My_JieMi are inverses of each other and do not use the
 * symmetric algorithm.
 */
using System;
using System.Globalization;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Frame
{
    public sealed class SymmetryCrypt
    {
        /// <summary>
        /// Shared by every call; EncryptString and DecryptString overwrite its Key and IV before
        /// each use.
        /// </summary>
        private SymmetricAlgorithm mobjCryptoService;
        /// <summary>
        /// Passphrase from which both the key bytes and the IV bytes are derived.
        /// </summary>
        private string Key;

        public SymmetryCrypt()
        {
            //如果实例化时没有指定传入的参数,则默认使用 Rijndael 加密方式
            mobjCryptoService = new RijndaelManaged();
            this.Key = "Evteno";
        }

        public SymmetryCrypt(string strKey)
        {
            mobjCryptoService = new RijndaelManaged();
            // The caller's key is put before the fixed suffix, so when the combined string is too
            // long, truncation drops the suffix first.
            this.Key = strKey + "Evteno";
        }

        /// <summary>
        /// 枚举实现了 DES，RC2 和 Rijndael 三种对称加密方式
        /// </summary>
        public enum SymmetryProvEnum : int { DES, RC2, Rijndael }

        public SymmetryCrypt(SymmetryProvEnum NetSelected)
        {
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
            this.Key = "Evteno";
        }

        //获取密钥
        private byte[] GetSecretKey(string strKey)
        {
            byte[] bytSecretKey;
            int currentsetdwLen;

            // A key is generated only to learn the algorithm's default key length, for example 32
            // bytes for Rijndael or 8 for DES; the random bytes themselves are discarded.
            mobjCryptoService.GenerateKey();
            bytSecretKey = mobjCryptoService.Key;

            //这里密钥长度小于等于 默认长度
            if (strKey.Length <= bytSecretKey.Length)
            {
                // Example: "Evteno" (6 chars) under Rijndael is padded with spaces to 32 chars.
                strKey = strKey.PadRight(bytSecretKey.Length, ' ');
            }
            else
            {
                //密钥长度大于默认长度,则截取相应的长度
                currentsetdwLen = bytSecretKey.Length;

                // The loop runs at most once, because the first Substring already cuts the string
                // to the target length.
                while (strKey.Length > currentsetdwLen)
                {
                    strKey = strKey.Substring(0, currentsetdwLen);
                }

                //精确对称密钥的长度
                if (strKey.Length < currentsetdwLen)
                {
                    strKey = strKey.PadRight(currentsetdwLen, ' ');
                }
            }

            // ASCII yields one byte per char, so the array length equals the key length;
            // characters outside ASCII become '?'.
            return Encoding.ASCII.GetBytes(strKey);
        }

        private byte[] GetInitIV(string strIV)//获取初始化矩阵
        {

            byte[] bytInitIV;
            int currentsetdwLen;

            // As with the key, only the default IV length is used, for example 16 bytes for
            // Rijndael, so the IV is the passphrase padded or cut to that length.
            mobjCryptoService.GenerateIV();
            bytInitIV = mobjCryptoService.IV;
            //这里 IV 长度小于等于默认长度

            if (strIV.Length <= bytInitIV.Length)
            {
                strIV = strIV.PadRight(bytInitIV.Length, ' ');
            }
            else
            {
                currentsetdwLen = bytInitIV.Length;

                //IV 大于默认长度,则按相应的长度截取
                while (strIV.Length > currentsetdwLen)
                {
                    strIV = strIV.Substring(0, currentsetdwLen);
                }

                //精确 IV 长度值
                if (strIV.Length < currentsetdwLen)
                {
                    strIV = strIV.PadRight(currentsetdwLen, ' ');
                }
            }

            return Encoding.ASCII.GetBytes(strIV);
        }

        /// <summary>
        /// 加密字符串
        /// </summary>
        public string EncryptString(string encryptString)
        {

            ICryptoTransform objCryptoTransform;
            Byte[] bytEncryptString;

            //指定编码方式为 UTF8
            UTF8Encoding objUTF8Encode = new UTF8Encoding();
            bytEncryptString = objUTF8Encode.GetBytes(encryptString);

            //创建输入和输出流对象
            MemoryStream objMemoryStreamEncrypt = new MemoryStream();

            //创建设置矩阵
            mobjCryptoService.Key = GetSecretKey(Key);
            // The same passphrase feeds both key and IV, so the IV is fixed for a given
            // passphrase.
            mobjCryptoService.IV = GetInitIV(Key);

            objCryptoTransform = mobjCryptoService.CreateEncryptor();

            //创建加密流
            CryptoStream objCryptoStream = new CryptoStream(objMemoryStreamEncrypt,objCryptoTransform, CryptoStreamMode.Write);

            objCryptoStream.Write(bytEncryptString, 0, bytEncryptString.Length);
            // Writes the final padded block; without it the last block would be missing from the
            // output.
            objCryptoStream.FlushFinalBlock();
            objMemoryStreamEncrypt.Close();

            // MemoryStream.ToArray still returns the data after Close.
            byte[] aaaa = objMemoryStreamEncrypt.ToArray();
            objMemoryStreamEncrypt.Flush();

            return Convert.ToBase64String(aaaa);
        }

        /// <summary>
        ///  解密字符串
        /// </summary>
        public string DecryptString(string decryptString)
        {

            ICryptoTransform objCryptoTransform;
            MemoryStream objMemoryStreamDecrypt;
            CryptoStream objCryptoStream;
            StreamReader objStreamReader;

            try
            {
                // Any failure, such as invalid Base64, a wrong key or bad padding, falls through
                // to the catch below.
                byte[] aaaa = Convert.FromBase64String(decryptString);
                objMemoryStreamDecrypt = new MemoryStream(aaaa, 0, aaaa.Length);
                mobjCryptoService.Key = GetSecretKey(Key);
                mobjCryptoService.IV = GetInitIV(Key);
                objCryptoTransform = mobjCryptoService.CreateDecryptor();
                objCryptoStream = new CryptoStream(objMemoryStreamDecrypt, objCryptoTransform, CryptoStreamMode.Read);
                objStreamReader = new StreamReader(objCryptoStream);

                return objStreamReader.ReadToEnd();
            }
            catch
            {
                // Callers cannot tell a failed decryption from an encrypted empty string.
                return "";
            }
        }
        
        /// <summary>
        /// 自定义加密算法
        /// </summary>
        public string My_JiaMi(string oldCode)
        {
            string aicode = "";
            string akeyCode = "SECRET_KEY_PLACEHOLDER";
            char achar = '0';
            int j, ai = 0;
            char akey;
            string aback;

            for (j = 0; j < oldCode.Length; j ++)
            {
                // Example: 'A' (65) plus 3 gives 68; XOR with a key value of 12 gives 72, written
                // as hex "48".
                achar = (char)(oldCode[j] + 3);
                // Each key value comes from two adjacent key characters read as decimal digits;
                // for example '1','2' gives 1*10+2 = 12. Because index j+1 is read, the input must
                // be shorter than the key string.
                akey = (char)((akeyCode[j] - 48) * 10 + (akeyCode[j + 1] - 48));
                ai = achar ^ akey;
                aback = ai.ToString("x");
                // Pads to two hex digits so decryption can split the output into fixed pairs;
                // results above 0xFF would give three digits and break that split.
                if(aback.Length < 2)
                {
                    aback = "0" + aback; 
                }
                aicode = aicode + aback;
            }
            return aicode;
        }

        /// <summary>
        /// 自定义解密算法
        /// </summary>
        public string My_JieMi(string oldCode)
        {
            string aicode = "";
            string akeyCode = "SECRET_KEY_PLACEHOLDER";
            char achar = '0';
            int j, ai = 0;
            char akey;

            // Every two hex characters hold one input character; an odd trailing character is
            // ignored.
            for (j = 0; j < oldCode.Length / 2;j++)
            {
                ai = int.Parse(oldCode.Substring(j * 2, 2), NumberStyles.HexNumber);
                akey = (char)((akeyCode[j] - 48) * 10 + (akeyCode[j + 1] - 48));
                // Reverses the encryption: the XOR with the same key value is undone first, then
                // the shift of 3.
                ai = (ai ^ (int)akey) - 3;
                achar = (char)ai;
                aicode = aicode + Convert.ToString(achar);
            }
            return aicode;
        }

        public static string MD5_Encrypt(string password)
        {
            MD5CryptoServiceProvider md = new MD5CryptoServiceProvider();
            byte[] hashPassword;


            // 指定编码方式为 UTF8
            UTF8Encoding objUTF8Encode = new UTF8Encoding();
            hashPassword = objUTF8Encode.GetBytes(password);


            // MD5 yields 16 bytes, so the result is 32 lowercase hex characters.
            hashPassword = md.ComputeHash(hashPassword);
            md.Clear();
            password = "";
            for (int i = 0; i < hashPassword.Length; i++)
            {
                // PadLeft keeps bytes below 0x10 at two digits, for example 0x0A becomes "0a".
                password += hashPassword[i].ToString("x").PadLeft(2, '0');
            }
            return password;
        }
    }
}
