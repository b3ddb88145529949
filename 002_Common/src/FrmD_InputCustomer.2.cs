/*
 * Sets up the customer entry dialog. The constructor calls setControl, which picks one of two
 * layouts from a global caption setting: a price-selection layout, or a customer-type layout with
 * a discount box. The Load handler reads _oCustomer, _strOperatorType and _CustomerTreeText, so
 * these need their values before the form loads. It fills the payment account combo, calls the
 * helpers that show texts and extra info, and then calls set_只读状态. That method locks the controls
 * only when the dialog is opened for viewing.
 */
using DevComponents.DotNetBar;
using Frame;
using Frame.MyControls;
using Parameters;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 录入顾客管理
    /// </summary>
    public partial class FrmD_InputCustomer : Frame.FrmBaseDialog
    {
        /// <summary>
        /// 默认录入信息的构造函数
        /// </summary>
        public FrmD_InputCustomer()
        {
            InitializeComponent();
            // setControl has to run after InitializeComponent, because it sets properties on the
            // controls the designer creates.
            setControl();
            lb_默认顾客.Text = "";
        }
        #region 必须修改
        /// <summary>
        /// 设置控件的属性
        /// </summary>
        public void setControl()
        {
            // The caption is matched as an exact string, so any other value gives the
            // customer-type layout.
            if (Frame.global_Set.CustomerTypeCaption == "选定价格")
            {
                lb_顾客类型.Text = "选定价格";
                btn_顾客类型.Visible = false;
                lb_折扣.Visible = false;
                txt_折扣.Visible = false;
                cb_选定价格.Visible = true;
                cb_顾客类型.Visible = false;
            }
            else
            {
                lb_顾客类型.Text = "顾客类型";
                btn_顾客类型.Visible = true;
                lb_折扣.Visible = true;
                txt_折扣.Visible = true;
                cb_选定价格.Visible = false;
                cb_顾客类型.Visible = true;
            }
        }
        #region 窗体--事件

        private void FrmD_InputCustomer_Load(object sender, EventArgs e)
        {
            // Index 0 needs the combo to hold at least one item; on an empty list, setting it
            // throws.
            cb_选定价格.SelectedIndex = 0;
            dgv_Main.AllowUserToAddRows = false;
            if (Frame.global_Set.UseIntegration)
            {
                // The points checkbox is shown for a new customer (no _oCustomer) or for one whose
                // 积分 is zero. A customer who already has points keeps the checkbox's designer
                // visibility.
                if (_oCustomer == null)
                {
                    chk_是否积分.Visible = true;
                }
                else if (_oCustomer.积分 == 0)
                {
                    chk_是否积分.Visible = true;
                }
            }
            txt_所属区域.option = "所属区域";
            txt_分类.Text = _CustomerTreeText;
            Refresh_cb付款方式_and_欠款额(cb_默认付款方式);
            // This is set after the data source is bound, so the list already holds the accounts
            // when the text is applied.
            cb_默认付款方式.Text = "现金";
            ShowTexts();
            set_附加信息();
            set_只读状态();

            // Each load starts with an empty append list.
            ListCustomerAppend = new List<o_CustomerAppend>();
        }

        private void Refresh_cb付款方式_and_欠款额(MyComboBox cb_付款方式)
        {
            // The accounts (资产分类) are listed as the supplier dialog lists them; SelectedValue holds the
            // account's ID, which Save stores as the customer's 默认资产分类ID.
            DataSet ds = new Parameters.db_Finance_ZiChan().SelectAll();
            cb_付款方式.DataSource = ds.Tables[0];
            cb_付款方式.DisplayMember = "名称";
            cb_付款方式.ValueMember = "资产分类ID";
        }
        #endregion
        #endregion

        private void set_只读状态()
        {
            // Only the "查看" mode locks the form; every other operator type returns with all
            // controls left as they are.
            if (_strOperatorType != "查看")
            {
                return;
            }
            btn_Close.Visible = true;
            btn_小资料.Enabled = false;
            lb_Caption.Text = _strObjectName + "--[查看]";
            panel_Bottom.Visible = false;
            foreach (object obj in this.tabControlPanel_顾客资料.Controls)
            {
                string TypeofObj = "";
                TypeofObj = obj.GetType().ToString();
                // Controls are matched by their full runtime type name, and only direct children
                // of the panel are checked. Subclasses and controls nested in child containers are
                // left unchanged.
                if (TypeofObj == "Common.MyComboBox")
                {
                    ((MyComboBox)obj).Enabled = false;
                    ((MyComboBox)obj).SetBaseValue(false);
                }
                // Number boxes stay enabled but read-only, lose tab focus and keep a
                // white background.
                if (TypeofObj == "Frame.TextNumBox")
                {
                    ((Frame.TextNumBox)obj).ReadOnly = true;
                    ((Frame.TextNumBox)obj).TabStop = false;
                    ((Frame.TextNumBox)obj).BackColor = Color.White;
                }
                if (TypeofObj == "DevComponents.Editors.DateTimeAdv.DateTimeInput")
                {
                    ((DevComponents.Editors.DateTimeAdv.DateTimeInput)obj).Enabled = false;
                }
                if (TypeofObj == "System.Windows.Forms.CheckBox")
                {
                    ((System.Windows.Forms.CheckBox)obj).Enabled = false;
                }
            }
            // On the extra-info tab, only ButtonX controls are disabled.
            foreach (object obj in this.tabControlPanel_附加信息.Controls)
            {
                string TypeofObj = "";
                TypeofObj = obj.GetType().ToString();
                if (TypeofObj == "DevComponents.DotNetBar.ButtonX")
                {
                    ((DevComponents.DotNetBar.ButtonX)obj).Enabled = false;
                }
            }

            // The type button is disabled directly, whatever the panel loops found.
            btn_顾客类型.Enabled = false;
        }
    }
}
