using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Frame;
using Parameters;
using Xunit;

namespace Tests
{
    /// <summary>
    /// RightManage's operators, roles and rights (008_Parameters) through its biz_ classes, on a new database of the
    /// SQL Server stand-in.
    /// </summary>
    public class RightManageTests
    {
        static readonly string Db = "rmtest_" + DateTime.Now.Ticks;

        public RightManageTests()
        {
            StandIn.Share(Db);
        }

        static int AddOperator(string name)
        {
            o_Operator o = new o_Operator { 姓名 = name, 输入码 = name, 密码 = SymmetryCrypt.MD5_Encrypt("1"), 是否停用 = "0" };
            Assert.True(biz_Operator.Add(o));
            return biz_Operator.Query_oByCond(" where 姓名 = '" + name + "'").操作员ID;
        }

        static int AddRole(string name)
        {
            Assert.True(biz_Role.Add(new o_Role { 名称 = name, 备注 = "" }));
            return biz_Role.QueryAll().objs.Single(r => r.名称 == name).角色ID;
        }

        // The job: an operator and a role are added and changed, the role gets a right and the operator the
        // role, and the operator's roles then carry that right; taking the right away removes it.
        [Fact]
        public void OperatorGetsTheRightsOfItsRole()
        {
            int op = AddOperator("张三");
            int role = AddRole("收银员");

            o_Operator o = biz_Operator.Query_oByID(op.ToString());
            o.联系方式 = "13800000000";
            Assert.True(biz_Operator.Modify(o));
            Assert.Equal("13800000000", biz_Operator.Query_oByID(op.ToString()).联系方式);
            Assert.True(biz_Role.Modify(new o_Role { 角色ID = role, 名称 = "店长", 备注 = "" }));
            Assert.Equal("店长", biz_Role.QueryAll().objs.Single(r => r.角色ID == role).名称);

            Assert.True(biz_OperatorRole.Add(new o_OperatorRole { 操作员ID = op, 角色ID = role, 权限值 = "" }));
            Assert.True(biz_RoleRight.SaveIt(new o_RoleRight { 角色ID = role, 权限ID = 403 }, true));
            Assert.False(biz_RoleRight.SaveIt(new o_RoleRight { 角色ID = role, 权限ID = 403 }, true));

            Assert.Contains(403, RightsThroughRoles(op));
            Assert.True(biz_RoleRight.SaveIt(new o_RoleRight { 角色ID = role, 权限ID = 403 }, false));
            Assert.DoesNotContain(403, RightsThroughRoles(op));

            Assert.True(biz_OperatorRole.Delete(role.ToString(), op.ToString()));
            Assert.Null(biz_Role.QueryByOperator(op.ToString()));
        }

        static int[] RightsThroughRoles(int op)
        {
            int[] roles = biz_Role.QueryByOperator(op.ToString()).objs.Select(r => r.角色ID).ToArray();
            os_RoleRight all = biz_RoleRight.QueryAll();
            return all == null ? new int[0] : all.objs.Where(rr => roles.Contains(rr.角色ID)).Select(rr => rr.权限ID).ToArray();
        }

        // An operator's own rights (Frm_OperatorRight's save): granting twice or revoking what isn't held
        // gives false, with or without the cache read first.
        [Fact]
        public void OperatorRight_GrantAndRevoke()
        {
            int op = AddOperator("李四");
            o_OperatorRight r = new o_OperatorRight { 操作员ID = op, 权限ID = 701, 权限值 = "" };
            Assert.False(biz_OperatorRight.SaveIt(r, false));
            Assert.True(biz_OperatorRight.SaveIt(r, true));
            Assert.True(biz_OperatorRight.read_权限缓存(op.ToString()));
            Assert.False(biz_OperatorRight.SaveIt(r, true));
            Assert.Equal(701, biz_OperatorRight.Query_osByCond("操作员ID = " + op).objs.Single().权限ID);
            Assert.True(biz_OperatorRight.SaveIt(r, false));
            Assert.False(biz_OperatorRight.read_权限缓存("x"));
            Assert.Null(biz_OperatorRight.Query_osByCond("操作员ID = " + op));
        }

        // Log-in data: the administrator's password is kept as the MD5 text the screen lock compares, and a
        // changed password is kept the same way.
        [Fact]
        public void Passwords_AreKeptAsTheirMd5()
        {
            o_Operator admin = biz_Operator.Query_oByCond(" where 输入码 = 'admin'");
            Assert.Equal(SymmetryCrypt.MD5_Encrypt("admin"), admin.密码);
            int op = AddOperator("王五");
            Assert.True(biz_Operator.ChangePassword(op.ToString(), "新密码"));
            Assert.Equal(SymmetryCrypt.MD5_Encrypt("新密码"), biz_Operator.Query_oByID(op.ToString()).密码);
        }

        // The shipped rights file in the program's folder (bin/), read as db_Right reads it, names for each
        // window a class of its dll that the main form can open (an ICommand with a constructor without
        // arguments); dlls not built yet are left out, RightManage's must be there.
        [Fact]
        public void RightsFile_WindowsOpenByDllAndClass()
        {
            string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin")) + Path.DirectorySeparatorChar;
            XmlDocument doc = new XmlDocument();
            doc.Load(bin + "Right.xml");
            string text = doc.DocumentElement.InnerXml.Substring(1).Replace("11134", "11128");
            doc.DocumentElement.InnerXml = new SymmetryCrypt("℥").DecryptString(text);
            MemoryStream ms = new MemoryStream();
            doc.Save(ms);
            ms.Position = 0;
            DataSet ds = new DataSet();
            ds.ReadXmlSchema(bin + OTE.RightFileSchema);
            ds.ReadXml(ms);
            os_Right rights = new os_Right();
            Assert.True(rights.Mapping(ds));

            int checkedWindows = 0;
            foreach (o_Right r in rights.objs.Where(x => x.DLL名称 != ""))
            {
                Assert.Contains(rights.objs, p => p.权限ID == r.上级菜单ID && p.菜单层次 == 1);
                if (!File.Exists(bin + r.DLL名称)) continue;
                Type t = Assembly.LoadFrom(bin + r.DLL名称).GetType(r.程序访问名称);
                Assert.True(t != null && t.GetInterfaces().Any(i => i.FullName == "Frame.ICommand") && t.GetConstructor(Type.EmptyTypes) != null, r.程序访问名称);
                checkedWindows++;
            }
            Assert.True(checkedWindows >= rights.objs.Count(x => x.DLL名称 == "RightManage.dll"));
        }
    }
}
