/*
 * A dialog for building one filter condition. Setting DataType rebuilds the operator list and the
 * value box's input type. Clicking OK checks the value against DataType and format. Only when
 * every check passes does the dialog close with DialogResult.OK, leaving cb_符号, txt_条件值 and the
 * public fields for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Common
{
    public partial class Frm_添加条件 : Frame.FrmBaseDialog
    {
        /// <summary>
        /// Backing field for DataType; the setter refreshes the controls each time it is written.
        /// </summary>
        private Type _DataType;

        public Type DataType
        {
            set
            {
                _DataType = value;
                // The operator list is cleared and refilled on every assignment, so assigning a
                // new type replaces the earlier operators rather than adding to them.
                set控件数据类型();
            }
            get
            {
                return _DataType;
            }
        }

        public int _iDgv当前列 = 0;
        public int _iDgv当前行 = 0;
        public string format;

        public Frm_添加条件()
        {
            InitializeComponent();
        }

        private void set控件数据类型()
        {
            // Any type not handled below leaves the list empty, and OK is then refused by the
            // SelectedIndex check.
            cb_符号.Items.Clear();

            if (DataType == typeof(System.Decimal) ||
                DataType == typeof(System.Int32) ||
                DataType == typeof(System.Double))
            {
                cb_符号.Items.AddRange(new object[] {
                等于_数值,大于,
                大于等于,小于,
                小于等于,不等于_数值});
                // Int32, Decimal and Double get symbolic comparisons, and the value box is
                // switched to the 小数 input type.
                txt_条件值.InputType = Frame.TextNumBox.enumInputType.小数;
            }

            if (DataType == typeof(System.String))
            {
                cb_符号.Items.AddRange(new object[] {
                包含,
                等于,
                开头,
                不等于});
                txt_条件值.InputType = Frame.TextNumBox.enumInputType.不限制;
            }

            if (DataType == typeof(System.DateTime))
            {
                cb_符号.Items.AddRange(new object[] {
                等于_数值,大于,
                大于等于,小于,
                小于等于,不等于_数值});
                txt_条件值.InputType = Frame.TextNumBox.enumInputType.不限制;
            }

            // The first operator is preselected so OK can succeed without the user picking one;
            // for String that is 包含.
            if (cb_符号.Items.Count > 0)
            {
                cb_符号.SelectedIndex = 0;
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (cb_符号.SelectedIndex < 0)
            {
                MessageBox.Show("请选择条件符号！");
                return;
            }

            if (DataType == typeof(System.Decimal) ||
                DataType == typeof(System.Int32))
            {
                try
                {
                    // The parsed value is discarded; any failure, including empty text, shows the
                    // message and keeps the dialog open.
                    decimal.Parse(txt_条件值.Text);
                }
                catch
                {
                    MessageBox.Show("条件值不能为空！");
                    return;
                }
            }

            if (DataType == typeof(System.DateTime))
            {
                try
                {
                    string strPatternDate = "";

                    if (format == "模糊查询" || format == "模糊查询1" || format == "开头查询")
                    {
                        strPatternDate = "\\S*";
                    }

                    if (false == System.Text.RegularExpressions.Regex.IsMatch(txt_条件值.Text, strPatternDate))
                    {
                        throw new Exception("这是一个日期类型,无法转换!");
                    }

                    DateTime.Parse(txt_条件值.Text);

                    if (format == "模糊查询" || format == "模糊查询1" || format == "开头查询")
                    {
                        if (false == txt_条件值.Text.Contains("年"))
                        {
                            throw new Exception("这是一个日期类型,无法转换!");
                        }
                    }
                    else if (false == txt_条件值.Text.Contains("月") || txt_条件值.Text.Contains("日"))
                    {
                        throw new Exception("这是一个日期类型,无法转换!");
                    }
                }
                catch
                {
                    // Exceptions from DateTime.Parse and from the checks above all land here, and
                    // format decides which message is shown.
                    if (format == "模糊查询" || format == "模糊查询1" || format == "开头查询")
                    {
                        MessageBox.Show("请按照格式正确输入！格式为:(XXXX年XX月XX日 XX时:XX分:XX秒)");
                    }
                    else
                    {
                        MessageBox.Show("内部错误！请联系开发商！");
                    }
                    return;
                }
            }

            // btn_Ok has DialogResult None in the designer, so this line is the only place OK
            // closes the dialog.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
