/*
 * Decides whether a port is in use by starting a helper process, writing two command lines to it
 * and scanning its text output for an entry whose second comma-separated field ends with the port
 * number; every fixed string comes from GetString by numeric id.
 */
using Frame;
using System;
using System.Diagnostics;
using System.Management;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace Frame
{
    public class MyHardware
    {
        /// <summary>
        /// 检查端口号是否被占用（返回结果：false-未占用，true-被占用）
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool Is_端口已经被占用(int int_端口号)
        {
            // Created outside the try so that both the normal path and the catch can close it.
            Process p = new Process();

            try
            {
                p.StartInfo.FileName = GetString(14442);
                p.StartInfo.UseShellExecute = false;
                // Redirected streams let the method write commands to the process and read its
                // output line by line, with no window.
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;

                p.Start();
                p.StandardInput.WriteLine(GetString(179456));
                p.StandardInput.WriteLine(GetString(179484));

                Regex reg = new Regex(GetString(179496), RegexOptions.Compiled);

                string line = null;

                // Reads until the output stream ends; the first matching entry returns true at
                // once.
                while ((line = p.StandardOutput.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.StartsWith(GetString(179506), StringComparison.OrdinalIgnoreCase))
                    {
                        // Pattern matches are replaced before splitting; a line with no comma
                        // makes arrText[1] throw, and the catch turns that into false.
                        line = reg.Replace(line, GetString(264));
                        string[] arrText = line.Split(new char[] { ',' });
                        // The port is appended to a fixed prefix, so for port 80 the field must
                        // end with that prefix followed by 80.
                        if (arrText[1].EndsWith(GetString(10660) + int_端口号))
                        {
                            return true;
                        }
                    }
                }

                p.Close();
            }
            catch
            {
                p.Close();
            }

            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MyHardware() { }

        /// <summary>
        /// Looks up a fixed string by its numeric id and casts the result to string.
        /// </summary>
        private static string GetString(int id)
        {
            return (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
        }
    }
}
