// The Access-file compaction the database update runs in Access mode (no part defines it; Frame's database
// window compacts the same way, privately): Jet's JRO engine by late binding into a new file that then replaces
// the old one. Where Jet is absent (Mono) it says so and leaves the file as it is.
using System;
using System.IO;
using System.Windows.Forms;

namespace ItemsSetting
{
    public partial class Frm_DatabaseUpdate
    {
        private static void CompactAccess(string mdbPath)
        {
            Type jro = Type.GetTypeFromProgID("JRO.JetEngine");
            if (jro == null)
            {
                MessageBox.Show("本机没有Access数据库引擎，无法压缩。");
                return;
            }
            string temp = mdbPath + ".compact";
            if (File.Exists(temp))
                File.Delete(temp);
            object engine = Activator.CreateInstance(jro);
            jro.InvokeMember("CompactDatabase", System.Reflection.BindingFlags.InvokeMethod, null, engine,
                new object[] { "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbPath, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + temp });
            File.Copy(temp, mdbPath, true);
            File.Delete(temp);
        }
    }
}
