/*
 * Assigns one customer category tree node to a batch of customers. The caller sets _IDs; the "..."
 * button opens a tree picker whose chosen node is kept in _oCustomerTree and shown in the text
 * line. OK checks both, then saves through db_Customer, keeping the dialog open on any failure.
 */
using System;
using System.Windows.Forms;

using Frame;
using Parameters;
namespace ItemsSetting
{
    public partial class FrmD_选择顾客分类树 : FrmBaseDialog
    {
        /// <summary>
        /// Starts empty, so OK is rejected until the caller assigns it.
        /// </summary>
        public string _IDs;

        Parameters.o_CustomerTree _oCustomerTree;

        public FrmD_选择顾客分类树()
        {
            _IDs = "";
            InitializeComponent();
        }

        private void FrmD_选择顾客所属区域_Load(object sender, EventArgs e)
        {
            txt_分类.Text = "";
        }

        private void btn_分类_Click(object sender, EventArgs e)
        {
            Common.FrmD_SelectCustomerTree f = new Common.FrmD_SelectCustomerTree();
            f._CheckBoxes = false;
            // A cancelled picker leaves the earlier node and text unchanged.
            if (f.ShowDialog() == DialogResult.OK)
            {
                _oCustomerTree = f._oCustomerTree;
                txt_分类.Text = _oCustomerTree.名称;
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Only outer commas go; a value like ",," trims to "" and is rejected.
            _IDs = _IDs.Trim(new char[] { ',' });
            if (_IDs == "")
            {
                MessageBox.Show(Frame.General.g_Language.GetString(3250));
                // The button's own DialogResult is None, so only a successful save closes the
                // dialog.
                this.DialogResult = DialogResult.None;
                return;
            }
            if (_oCustomerTree == null)
            {
                MessageBox.Show(Frame.General.g_Language.GetString(87036));
                this.DialogResult = DialogResult.None;
                return;
            }
            Parameters.db_Customer _db_Customer = new db_Customer();
            if (_db_Customer.Set_批量设定顾客分类树(_IDs, _oCustomerTree.分类编号))
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // The failure message puts the node name between two localized strings.
                MessageBox.Show(Frame.General.g_Language.GetString(87060) + _oCustomerTree.名称 + Frame.General.g_Language.GetString(3304));
                this.DialogResult = DialogResult.None;
            }
        }
    }
}
