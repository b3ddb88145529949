/*
 * Holds the editing state of the stock-in order form, a partial class whose controls come from the
 * designer part; each field starts empty, false, zero or null.
 */
using Parameters;
using Common;
using Frame;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using RightManage;


namespace Stock
{
    public partial class Frm_InOrder_Edit : FrmBaseSizeFrame
    {
        /// <summary>
        /// An untyped ArrayList, so its items are stored as object; it is created empty with each
        /// form instance.
        /// </summary>
        private ArrayList deleted_帐 = new ArrayList();
        #region 变量
        /// <summary>
        /// Public and initialised to an empty string, so it is not null unless assigned null.
        /// </summary>
        public string _PiaoType = "";
        public string _WindowState = "";
        /// <summary>
        /// 入库单表的id
        /// </summary>
        public string _PiaoInOrderID = "";
        private o_Piao_In_Order _oPiaoInOrder;

        private o_Supplier _oSupplier;
        #region 标识变量
        /// <summary>
        /// 删除标志
        /// </summary>
        private bool _isDel = false;
        /// <summary>
        /// 判断是否加载结束
        /// </summary>
        private bool _Is_InitOk = false;
        /// <summary>
        /// 加载票时是否发生异常
        /// </summary>
        private bool _Is加载票时发生异常 = false;
        #endregion
        /// <summary>
        /// 当前编辑的行
        /// </summary>
        private int _iCurrentEditRowIndex = 0;

        /// <summary>
        /// Not initialised here, so it is null until assigned, unlike deleted_帐.
        /// </summary>
        private List<DataGridViewRow> lst_回收项;


        #endregion
    }
}
