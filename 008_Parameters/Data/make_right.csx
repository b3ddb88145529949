// Writes Right.xml, the rights file db_Right reads (AppStartPath + global_Set.xml_RightFile), from Right.tsv.
// The form is the one db_Right.ReadRight/Dec_Pass take: root element Rights whose text is one leading character
// followed by the 权限 rows (o_Right's fields and 权限TYPE, as in Right.xsd) encrypted with Frame.SymmetryCrypt and
// db_Right's key, with db_Right.Add_Pass's replacements (H(n) is n.ToString()).
// Run from the repository root after Frame is built:  csharp -r:bin/Frame.dll 008_Parameters/Data/make_right.csx
using System.IO;
using System.Text;

string dir = "008_Parameters/Data/";
string[] ints = { "权限ID", "菜单层次", "菜单顺序", "上级菜单ID", "按钮坐标_X", "按钮坐标_Y", "是否显示菜单", "是否显示按钮", "是否模式窗口", "是否MDI窗口" };
string[] columns = { "权限ID", "权限类别", "业务权限名称", "多窗口限制", "菜单层次", "菜单顺序", "菜单标题", "上级菜单ID", "DLL名称",
    "程序访问名称", "按钮坐标_X", "按钮坐标_Y", "按钮图片", "按钮分类", "按钮样式", "附加信息", "程序分类", "系统功能",
    "是否显示菜单", "是否显示按钮", "是否模式窗口", "是否MDI窗口", "功能说明", "关联功能ID", "权限TYPE" };
var rows = new StringBuilder();
foreach (string line in File.ReadAllLines(dir + "Right.tsv"))
{
    if (line.StartsWith("#") || line.Trim() == "") continue;
    string[] f = line.Split('\t');
    bool window = f.Length > 3;
    bool modal = window && f[5] == "1";
    var v = new System.Collections.Generic.Dictionary<string, string>();
    foreach (string c in columns) v[c] = Array.IndexOf(ints, c) >= 0 ? "0" : "";
    v["权限ID"] = f[0];
    v["上级菜单ID"] = f[1];
    v["菜单标题"] = f[2];
    v["功能说明"] = f[2];
    v["权限类别"] = "x_菜单";
    v["权限TYPE"] = "Menu";
    v["菜单层次"] = window ? "2" : "1";
    v["菜单顺序"] = (int.Parse(f[0]) % 100).ToString();
    v["是否显示菜单"] = "1";
    if (window)
    {
        v["DLL名称"] = f[3];
        v["程序访问名称"] = f[4];
        v["是否显示按钮"] = "1";
        v["是否模式窗口"] = modal ? "1" : "0";
        v["是否MDI窗口"] = modal ? "0" : "1";
    }
    rows.Append("<权限>");
    foreach (string c in columns) rows.Append("<" + c + ">" + System.Security.SecurityElement.Escape(v[c]) + "</" + c + ">");
    rows.Append("</权限>");
}
string cipher = new Frame.SymmetryCrypt("℥").EncryptString(rows.ToString());
if (cipher.Contains("11134")) throw new Exception("cipher text holds 11134, which Dec_Pass would change");
cipher = cipher.Replace("&", "%38%16%17%17%17").Replace(" ", "%40%16%15%15%15").Replace("11128", "11134");
File.WriteAllText(dir + "Right.xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Rights>#" + cipher + "</Rights>\n", new UTF8Encoding(false));
Console.WriteLine("Right.xml written");
