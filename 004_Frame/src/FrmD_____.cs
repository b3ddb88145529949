/*
 * Edits print settings through public fields: the caller sets the fields, shows the dialog, and
 * reads them back after OK. Load copies the fields into the boxes, and OK copies the edited text
 * back, parsing the two font sizes to int.
 */
using System;
using System.Windows.Forms;

namespace Frame
{
    public partial class FrmD_打印设置 : FrmBaseDialog
    {
        public string TheTitleText;    //标题
        public string TheHeaderText;    //第一行文字
        public string TheEndText;     //最后一行文字
        public int int_表格字号;
        public int int_标题字号;
        public FrmD_打印设置()
        {
            InitializeComponent();
        }

        private void Frm_InputDialog_Load(object sender, EventArgs e)
        {
            txt_标题字号.Text = int_标题字号.ToString();
            txt_窗口标题.Text = TheTitleText;
            txt_表格前文字.Text = TheHeaderText;
            txt_表格后文字.Text = TheEndText;
            txt_表格字号.Text = int_表格字号.ToString();

            // Selecting the whole title means typing into that box replaces the old value instead
            // of appending to it.
            txt_窗口标题.SelectAll();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            int_标题字号 = DataType.strToInt(txt_标题字号.Text);
            TheTitleText = txt_窗口标题.Text;
            TheHeaderText = txt_表格前文字.Text;
            TheEndText = txt_表格后文字.Text;
            int_表格字号 = DataType.strToInt(txt_表格字号.Text);
            // Callers should read the fields only when the result is OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Enter in the footer box, the last text field, submits the dialog just like clicking OK.
        /// </summary>
        private void txt_表格后文字_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btn_Ok.PerformClick();
            }
        }
    }
}
