/*
 * Decides whether the program counts as licensed and supplies a "now" that never falls behind a
 * reference date. dai_ma_right decrypts the static strings uuu and rrr and compares a field of one
 * with a number drawn from a Random seeded by a field of the other. If that fails or throws, it
 * falls back to gou_cuo_wu3, which retries the Frame.DogFunction check. getNow_RRQQ returns the
 * later of the clock and getXXTT_RRQQ's date, so uuu and rrr must be assigned after the static
 * constructor clears them.
 */
using System;
using System.Windows.Forms;
using System.IO;

using DevComponents.DotNetBar;
using Frame;
using Parameters;
using RightManage;
using System.Runtime.CompilerServices;

namespace Common
{
    public static class testSomething
    {
        public static string uuu;
        public static string rrr;
        public static bool _testHenHao;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool dai_ma_right()
        {
            // A reg_type of "XXX" passes without decrypting anything.
            if (Frame.global_Set.reg_type == "XXX") return true;
            try
            {
                SymmetryCrypt tmpS1 = new SymmetryCrypt("RJCX-MZZZ-YYYY-XXXX");
                string r4 =
                    tmpS1.DecryptString(uuu);
                string ccc = "";
                string r5 = tmpS1.DecryptString(rrr);
                ccc = r5;
                // Both strings must split into at least three '-' fields, or the index at [2]
                // throws and the catch decides the result.
                string[] rsStrArry = ccc.Split('-');
                string[] rsStrArry3 = r4.Split('-');
                // A non-numeric field throws FormatException into the catch; the addition is
                // unchecked, so large values wrap rather than fail.
                int seed = (Convert.ToInt32(rsStrArry3[2]) ^ 667981) + Frame.safeSetting.xor_add;
                Random r2 = new Random(seed);
                // The same seed yields the same Next value, from 10000 to 99998, so the stored
                // field must equal that number's decimal text.
                bool r3 = ((rsStrArry[2] == r2.Next(10000, 99999).ToString()));
                if (r3) return true;
                // gou_cuo_wu3 returns true on failure, hence the negation.
                return (!gou_cuo_wu3());
            }
            catch
            {
                return (!gou_cuo_wu3());
            }
        }
        public static bool _tested;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool gou_cuo_wu3()
        {
            // The check runs at most three times with 300 ms pauses, stopping at the first pass;
            // fail, fail, pass returns false.
            bool begin = gou_cuo_wu();
            int tries = 1;
            while (begin && tries < 3)
            {
                System.Threading.Thread.Sleep(300);
                begin = gou_cuo_wu();
                tries++;
            }
            return begin;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool gou_cuo_wu()
        {
            // Returns true for failure; false only when every step succeeds and the two hashes
            // match.
            try
            {
                if (Frame.DogFunction.FindDog() >= 1)
                {
                    if (Frame.DogFunction.OpenDog())
                    {
                        if (Frame.DogFunction.Check_UserPin())
                        {
                            string b1 = Frame.DogFunction.Hard_MD5(1, "dai_ma_wrong_31");
                            string b2 = Frame.DogFunction.Soft_MD5(
                            "dai_ma_wrong_31", "316262");
                            // The handle is closed before comparing, so both outcomes leave it
                            // closed.
                            Frame.DogFunction.CloseDog();
                            if (b1 != b2)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            Frame.DogFunction.CloseDog();
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return true;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime getNow_RRQQ()
        {
            DateTime rr = getXXTT_RRQQ();
            // If the clock is set earlier than the reference date, the reference date is returned
            // instead.
            if (rr > DateTime.Now)
            {
                return rr;
            }
            else
            {
                return DateTime.Now;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DateTime getXXTT_RRQQ()
        {
            string path = "";
            DirectoryInfo info;
            path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);
            // A path shorter than three characters, such as an empty one, moves on to the next
            // source.
            if (path.Length < 3)
            {
                path = System.Environment.SystemDirectory;
            }
            if (path.Length < 3)
            {
                path = "C:\\Windows\\System";
            }

            if (Directory.Exists(path))
            {
                info = new DirectoryInfo(path);
                return info.CreationTime;
            }

            int dd = Frame.CommonX.LoadRegInt("__v3");
            DateTime dt = DateTime.Parse("2002-7-8");
            DateTime r = dt.AddSeconds(dd);
            // With the 2002 base, only a negative stored value more than about two and a half
            // years long falls below 2000 and is replaced by the clock.
            if (r.Year < 2000)
            {
                r = DateTime.Now;
            }
            return r;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static testSomething()
        {
            try
            {
                _testHenHao = true;
            }
            catch
            {
            }
            uuu = "";
            rrr = "";
            _tested = false;
        }
    }
}
