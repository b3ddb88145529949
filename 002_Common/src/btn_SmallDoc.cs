/*
 * A docked button control opens a Frm_小资料 dialog for one category of lookup data when clicked. The
 * category is chosen by Set_资料分类, and the dialog's results go to the bound MyComboBox. The click
 * handler turns the enum value into a category string with getSmall_CalssName and gives that
 * string to the dialog as both its class and its caption. After the modal dialog closes, the
 * handler assigns the string to the combo box's option and puts back the text the combo box showed
 * before. Clicking does nothing when no MyComboBox is bound.
 */
using System;
using System.Windows.Forms;
using RightManage;
using Frame;

namespace Common
{
    public partial class btn_SmallDoc : UserControl
    {
        public btn_SmallDoc()
        {
            // Set before InitializeComponent so the default matches the DefaultValue attribute
            // declared on Set_资料分类.
            _showSmall_Class = Small_Class.单位;
            InitializeComponent();
        }
        /// <summary>
        /// 显示一个小资料弹出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btn_小资料_Click(object sender, EventArgs e)
        {
            string str_smallRealClass;//实际小资料分类

            string str_before;
            #region 小资料类别的转换
            //小资料类别的转换
            str_smallRealClass = getSmall_CalssName(_showSmall_Class);
            #endregion

            //保存之前的值
            if (_myComboBox_Using == null)
            {
                // With no bound combo box there is nothing to update, so the dialog is never
                // shown.
                return;
            }
            else
            {
                // The text is saved before option is reassigned, so the user's current entry can
                // be written back afterwards.
                str_before = _myComboBox_Using.Text;
            }
                 
           
           
            Frm_小资料 frm_smallDoc =new Frm_小资料();
            frm_smallDoc._strSmallClass = str_smallRealClass;
            frm_smallDoc._strCaptionName = str_smallRealClass;
            
            
            // ShowDialog blocks until the dialog closes, so the combo box is changed only after
            // the user is done.
            frm_smallDoc.ShowDialog();

            _myComboBox_Using.option = str_smallRealClass;

            //恢复之前的值
            _myComboBox_Using.Text = str_before;



        }
        /// <summary>
        /// 获取那种小资料类别
        /// </summary>
        /// <param name="smallClass"></param>
        /// <returns></returns>
        private string getSmall_CalssName(Small_Class smallClass)
        {
            string c_sreal_smallClass;
            switch (smallClass)
            {
                case  Small_Class.单位:
                    //单位资料
                    c_sreal_smallClass = "计量单位";
                    break;
                case Small_Class.所属区域:
                    c_sreal_smallClass = "所属区域";
                    break;
                case Small_Class.摘要_采购:
                    c_sreal_smallClass = "华宇买单摘要库";
                    break;
                case Small_Class.商品品牌:
                    c_sreal_smallClass = "商品品牌";
                    break;
                case Small_Class.摘要_销售:
                    c_sreal_smallClass = "华宇卖单摘要库";
                    break;
                case Small_Class.付款方式:
                    c_sreal_smallClass = "结算方式";
                    break;
                case Small_Class.摘要_财务:
                    c_sreal_smallClass = "财务摘要";
                    break;
                case Small_Class.供应商分类:
                    c_sreal_smallClass = "供应商分类";
                    break;
                case Small_Class.摘要_加工:
                    c_sreal_smallClass = "加工买单摘要库";
                    break;
                case Small_Class.摘要_损溢:
                    c_sreal_smallClass = "溢缺单据摘要";
                    break;
                case Small_Class.摘要_调库:
                    c_sreal_smallClass = "申请单摘要库";
                    break;
                case Small_Class.摘要_盘点:
                    c_sreal_smallClass = "盘点单摘要";
                    break;
                // Any enum value not listed above yields an empty string, which then goes to the
                // dialog and the combo box as it is.
                default:
                    c_sreal_smallClass = "";
                    break;

            }
            return c_sreal_smallClass;
        }
    }
}
