/*
 * Sets up the stock-in voucher editor for four voucher types (盘点, 采购入库, 领入, 其它入库) and three window
 * states (新增, 修改, 只读). ReLoad picks the busy state from the type and loads or creates the voucher
 * in _oPiaoIn. It then resolves a supplier into _oSupplier and calls Init初始化通用外观 to load details
 * and adjust grid columns and controls, before switching the form to read-only or edit mode. Load
 * failures show a message and set _Is加载票时发生异常, and the Shown handler closes the form when that
 * flag is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Stock
{
    /// <summary>
    /// View类
    /// </summary>
    public partial class Frm_InLib_Edit : Frame.FrmBaseSizeFrame
    {
        #region Method

        //初始化票
        void ReLoad()
        {
            // Each type check is independent, so an unrecognised _PiaoType leaves _myBusyState
            // unchanged. Only 盘点 and 采购入库 show the Excel import button.
            if (_PiaoType == "盘点")
            {
                _myBusyState = Parameters.My_System.BusyState_功能.新增盘点单;
                btn_从Excel导入.Visible = true;
            }
            if (_PiaoType == "采购入库")
            {
                _myBusyState = Parameters.My_System.BusyState_功能.新增采购入库;
                btn_从Excel导入.Visible = true;
            }
            if (_PiaoType == "领入")
            {
                _myBusyState = Parameters.My_System.BusyState_功能.新增领入;
            }
            if (_PiaoType == "其它入库")
            {
                _myBusyState = Parameters.My_System.BusyState_功能.新增其它入库;
            }

            // Existing vouchers are fetched by _PiaoInID. A failed lookup is reported but does not
            // stop setup, because the null result falls through to the default-voucher block
            // below.
            if (_WindowState == "修改" || _WindowState == "只读")
            {
                _oPiaoIn = Parameters.biz_Piao_In.Query_oByID(_PiaoInID);
                if (_oPiaoIn == null)
                {
                    MessageBox.Show("单据加载失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    _Is加载票时发生异常 = true;
                }
            }
            //如果是新增,则搞一个默认票出来
            if (_WindowState == "新增" || _oPiaoIn == null)
            {
                // A new voucher, or a replacement for one that failed to load, starts as a 草稿
                // draft whose 入库方式 is the current voucher type.
                _oPiaoIn = new Parameters.o_Piao_In();//入库票
                _oPiaoIn.票状态 = "草稿";
                _oPiaoIn.入库方式 = _PiaoType;
            }

            // Purchase price and amount columns stay visible only for the operator named admin.
            if (Frame.global_Set.sNowOperatorName != "admin")
            {
                dgv_Main.Columns["进价"].Visible = false;
                dgv_Main.Columns["金额"].Visible = false;
            }

            if (Frame.global_Set.en_版本名称 == Frame.en_软件版本.简易版)
            {
                ToolStripMenuItem_显示图片.Visible = false;
            }

            //权限判断
            _IsHave_进价利润查看权 = true;
            _IsHave_日期修改权 = true;
            _IsHave_单据审核权 = true;

            // A positive 供应商ID loads that supplier. If nothing is found, the default supplier is
            // used, and failing that an empty o_Supplier. This leaves _oSupplier non-null for
            // Init初始化通用外观, which reads its 名称.
            if (_oPiaoIn.供应商ID > 0)
            {
                _oSupplier = Parameters.biz_Supplier.Query_oByID(_oPiaoIn.供应商ID.ToString());
            }
            if (_oSupplier == null)
            {
                Parameters.o_Supplier _default = Parameters.biz_Supplier.GetDefaultSupplier();
                if (_default != null)
                {
                    _oSupplier = _default;
                }
                else
                {
                    _oSupplier = new Parameters.o_Supplier();
                }
            }
            // When 供应商ID is 0, the supplier matched by the name condition replaces the one chosen
            // above and its ID is written into the voucher. Without a match, an empty supplier is
            // used.
            if (_oPiaoIn.供应商ID == 0)
            {
                Parameters.o_Supplier _o = Parameters.biz_Supplier.Query_oByCond("名称='ṿྡྷਆⓖ540'");
                if (_o != null)
                {
                    _oPiaoIn.供应商ID = _o.供应商ID;
                    _oSupplier = _o;
                }
                else
                {
                    _oSupplier = new Parameters.o_Supplier();
                }
            }

            // When Frame.fenverel_Code._testOk is false, the two grid columns named here become
            // read-only.
            if (!Frame.fenverel_Code._testOk)
            {
                dgv_Main.Columns["లਗⓐ"].ReadOnly = true;
                dgv_Main.Columns["眤ⅴྡྷਚ"].ReadOnly = true;
            }

            // When Common.testSomething._testHenHao is false, the supplier picker button is
            // disabled and the IME box is switched on.
            if (!Common.testSomething._testHenHao)
            {
                btn_供应商.Enabled = false;
                txt_供应商IME.ImeMode = ImeMode.On;
            }

            // A non-empty result is an error message. It is shown and flagged, but the remaining
            // setup still runs.
            string _err = Init初始化通用外观();
            if (_err != "")
            {
                MessageBox.Show(_err);
                _Is加载票时发生异常 = true;
            }

            // 只读 windows get read-only controls, while 新增 and 修改 both take the edit path.
            if (_WindowState == "只读")
            {
                setControlsReadOnly();
            }
            else
            {
                setControlsEdit();
            }
            SetSupplierInfo();

            // _Is_InitOk is set even when _Is加载票时发生异常 was raised above.
            _Is_InitOk = true;
        }

        //初始化通用外观
        private string Init初始化通用外观()
        {
            // Returns "" on success or an error text. Only a failed detail load returns early,
            // leaving every control set after that point untouched.
            dtp_日期.Enabled = _IsHave_日期修改权;
            txt_供应商.Text = _oSupplier.名称;
            lb_PiaoTitle.Text = _PiaoType + "单";
            btn_回收站.Image = new Bitmap(16, 16);
            btn_回收站.Tooltip = "回收站";

            if (_PiaoType == "盘点")
            {
                btn_审核入库.Text = "后做盘点";
            }
            dgv_Main.AllowUserToAddRows = false;

            // Details are loaded into dgv_Main before set_刷新合计 computes totals from them.
            if (!Read_Zhang_To_Dgv(_oPiaoIn.入库票ID))
            {
                return "单据明细加载失败";
            }
            set_刷新合计();

            if (_PiaoType == "采购入库" || _PiaoType == "盘点")
            {
                //绑定数据源
                cb_备注.option = ("出入库_票备注");
            }

            // 领入 and 其它入库 hide the document number, supplier and buyer fields. The title gets the
            // 企业 prefix, so 领入 becomes 企业领入单.
            if (_PiaoType == "领入" || _PiaoType == "其它入库")
            {
                lb_单据号标示.Visible = false;
                lb_单据号.Visible = false;
                txt_单据号.Visible = false;
                lb_PiaoTitle.Text = "企业" + _PiaoType + "单";
                //绑定数据源
                cb_备注.option = ("其它入库_票备注");

                btn_供应商.Visible = false;
                txt_供应商.Visible = false;
                txt_供应商IME.Visible = false;
                lb_供应商.Visible = false;
                lb_采购员.Visible = cb_采购员.Visible = txt_采购员.Visible = false;

                if (!_IsHave_进价利润查看权)
                {
                    dgv_Main.Columns["లਗⓐ"].Visible = false;
                    dgv_Main.Columns["金额"].Visible = false;
                    lb_金额.Visible = txt_金额.Visible = false;
                    dgvToolButton_表格设置.NoShowColumns = dgvToolButton_表格设置.NoShowColumns + "首3杇灇ྍี²ぁཅ²Ⳍమ";
                }
                btn_小资料.Set_资料分类 = Common.Small_Class.备注;
            }

            // For 领入 and 盘点, the batch number and the system quantity and amount columns are
            // locked and greyed with RGB 224,224,224.
            if (_PiaoType == "领入" || _PiaoType == "盘点")
            {
                dgv_Main.Columns["批号"].ReadOnly = true;
                dgv_Main.Columns["dgvc_系统金额"].ReadOnly = true;
                dgv_Main.Columns["dgvc_系统数量"].ReadOnly = true;
                dgv_Main.Columns["dgvc_系统金额"].DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
                dgv_Main.Columns["批号"].DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
                dgv_Main.Columns["dgvc_系统数量"].DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            }

            // The column named here is locked for 领入, and for 盘点 only when cost accounting is
            // 先进先出法. 采购入库 gets the same lock further down when _testOk is false.
            if (_PiaoType == "领入" ||
                (_PiaoType == "盘点" && Frame.global_Set.str_成本核算 == Frame.Type_成本核算.先进先出法.ToString()))
            {
                dgv_Main.Columns["లਗⓐ"].ReadOnly = true;
                dgv_Main.Columns["లਗⓐ"].DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            }

            if (_WindowState == "修改" || _WindowState == "只读")
            {
                refresh_票显示();
            }

            // New vouchers get the current date and a number made of RK followed by the
            // SelectMaxNum result for s_piao_in and the current date.
            if (_WindowState == "新增")
            {
                dtp_日期.Value = DateTime.Now;
                txt_票号.Text = string.Concat("RK", Parameters.Biz_Common.SelectMaxNum("s_piao_in", Parameters.Biz_Common.CurrentDate()));

                int _ckid = 0;
                if (_ckid != 0)
                {
                    cb_仓库.SelectedValue = _ckid;
                }
                // A nonzero LimitLibID forces the warehouse choice. The text boxes then copy
                // whatever the combo boxes display.
                if (Frame.global_Set.LimitLibID != 0)
                {
                    cb_仓库.SelectedValue = Frame.global_Set.LimitLibID;
                }
                txt_仓库.Text = cb_仓库.Text;
                txt_采购员.Text = cb_采购员.Text;
                cb_备注.Text = "";
                txt_备注.Text = "";
            }

            if (_PiaoType == "采购入库" && !Frame.fenverel_Code._testOk)
            {
                dgv_Main.Columns["లਗⓐ"].ReadOnly = true;
                dgv_Main.Columns["లਗⓐ"].DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            }

            // NoShowColumns is only appended to in this method, so earlier entries are kept. The
            // 批号 and 进价 entries are added with a leading comma.
            dgvToolButton_表格设置.NoShowColumns = dgvToolButton_表格设置.NoShowColumns + "次3య宱ྍี²ぁཅ²⟤";

            if (!dgv_Main.Columns["批号"].Visible)
            {
                dgv_Main.Columns["批号"].Visible = false;
                dgvToolButton_表格设置.NoShowColumns = dgvToolButton_表格设置.NoShowColumns + ",批号";
            }

            // The operator named system also gets 进价 added to the hidden-column list.
            if (Frame.global_Set.sNowOperatorName == "system")
            {
                dgvToolButton_表格设置.NoShowColumns = dgvToolButton_表格设置.NoShowColumns + ",进价";
            }
            return "";
        }

        #endregion

        #region Event
        //界面加载好后,将鼠标停放到首行,2012-4-25加入判断：如果加载失败则关闭
        private void Frm_InLib_Edit_Shown(object sender, EventArgs e)
        {
            // Focus is set before the failure check, so a form whose load failed closes right
            // after it first appears.
            SetFirstFocus();
            if (_Is加载票时发生异常)
            {
                Close();
            }
        }

        #endregion
    }
}
