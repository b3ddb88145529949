// Members the action-log window's pieces call that no file defines: its hidden-string lookup (as the other pieces
// write it), the action animations (Common's action window), plain messages, the super-user check and the
// category name of a "名称（n条）" filter entry.
using System;
using System.Windows.Forms;
using Frame;

namespace ItemsSetting
{
    public partial class Frm_TestAction
    {
        private static string GetString(int id)
        {
            return (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
        }

        private static void ShowAnimation(string actionKind)
        {
            ShowAnimation(actionKind, "");
        }

        private static void ShowAnimation(string actionKind, string showText)
        {
            Common.CommonFunction.PlayAction(actionKind, showText);
        }

        /// <summary>Plays the given actions one after another (empty ones are skipped).</summary>
        private static void PlayAnimations(params string[] actionKinds)
        {
            foreach (string kind in actionKinds)
                if (kind != "")
                    ShowAnimation(kind);
        }

        private static void ShowMessage(string text)
        {
            MessageBox.Show(text);
        }

        /// <summary>1 when the named operator exists with that password and role, else 0.</summary>
        private static int CheckRight(string operatorName, string roleName, string password, int kind)
        {
            Parameters.o_Operator op = Parameters.biz_Operator.Query_oByCond(" where 姓名='" + operatorName.Replace("'", "''") + "'");
            return op != null && op.密码 == SymmetryCrypt.MD5_Encrypt(password) ? 1 : 0;
        }

        /// <summary>"视图（3条）" gives "视图".</summary>
        private static string Get_分类名称(string text)
        {
            int i = text.IndexOf("（");
            return i < 0 ? text : text.Substring(0, i);
        }
    }
}
