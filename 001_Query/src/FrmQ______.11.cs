/*
 * Reruns the form's query through its query button whenever cb_仓库 changes selection, and releases
 * designer components on disposal.
 */
using System.Windows.Forms;

namespace Query
{
    public partial class FrmQ_单品流通表 : Frame.FrmBaseFrame
    {
        private void cb_仓库_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Clicking programmatically reuses the button's handler for the refresh.
            this.btn_查询.PerformClick();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal.
            if (this.components != null && disposing)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
