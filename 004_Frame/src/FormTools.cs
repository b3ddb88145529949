using System.Windows.Forms;

namespace FormTools
{
    /// <summary>Message boxes of the database connection window (SG_Manager).</summary>
    public static class Show
    {
        public static void ShowInfo(string message)
        {
            MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
