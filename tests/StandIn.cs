// Set-up the test classes share: a new database on the SQL Server stand-in (stubs/SqlServer, started by .ci/run on
// 127.0.0.1,$SQLSERVER_PORT, each database made from Data/DefaultData.sql), the program's folder, the windows' fields
// and methods by name, and a timer that answers the modal windows a handler opens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Frame;
using Frame.Database;
using Xunit;

namespace Tests
{
    static class StandIn
    {
        public const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        public static readonly string Port = Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "14330";

        /// <summary>Frame's DBConnect in network mode on database <paramref name="db"/> (made on first use).</summary>
        public static DBConnect Connect(string db)
        {
            global_Set.isAccessDatabase = false;
            DBConnect c = new DBConnect();
            Assert.True(c.IniConnect(new ConnectMsg { sServerName = "127.0.0.1", str_实例名或端口号 = "," + Port, sLoginName = "sa", sPassword = "sa", sIniDataBase = db }), c.sErrMsg);
            return c;
        }

        /// <summary>Connect, as the program's shared connection (base_db.dbFunction).</summary>
        public static DBConnect Share(string db) => base_db.dbFunction = Connect(db);

        /// <summary>The program's folder: the one the given type's dll was built into.</summary>
        public static void StartPath(Type inDll) =>
            global_Set.AppStartPath = Path.GetDirectoryName(inDll.Assembly.Location) + Path.DirectorySeparatorChar;

        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

        /// <summary>Runs <paramref name="run"/> while <paramref name="tick"/> runs every <paramref name="ms"/> ms.</summary>
        public static void Ticking(int ms, Action tick, Action run)
        {
            using (Timer t = new Timer { Interval = ms })
            {
                t.Tick += delegate { tick(); };
                t.Start();
                run();
            }
        }

        /// <summary>Runs <paramref name="run"/>; the message boxes it shows are recorded and answered OK.</summary>
        public static List<string> Answering(Action run)
        {
            var shown = new List<string>();
            Ticking(100, () =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => BoxText(f) != null).ToList())
                {
                    shown.Add(BoxText(box));
                    box.DialogResult = DialogResult.OK;
                }
            }, run);
            return shown;
        }

        /// <summary>The text of a message box (Mono's message box window keeps it in msgbox_text), null for other windows.</summary>
        public static string BoxText(Form f)
        {
            if (!f.GetType().Name.Contains("MessageBox")) return null;
            FieldInfo text = f.GetType().GetField("msgbox_text", Any);
            return (string)text?.GetValue(f) ?? f.Text;
        }
    }
}
