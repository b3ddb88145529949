/*
 * Static constructor creates the shared Sql_Log list once, before the class is first used.
 */
using System.Collections;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame.Database;
using Frame;

namespace ItemsSetting
{
    public partial class Frm_TestAction : Frame.FrmBaseFrame
    {
        static Frm_TestAction()
        {
            // Capacity 51 only presizes the list; ArrayList grows past it when needed.
            Sql_Log = new ArrayList(51);
        }
    }
}
