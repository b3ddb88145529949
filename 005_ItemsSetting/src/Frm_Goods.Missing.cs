// Members the goods window's pieces use that no file declares (its designer part is lost): its state fields,
// the toolbar and grid helpers its pieces call, the price-label column names and the price-label dialog.
using System.Data;
using System.Windows.Forms;
using Common;
using Frame;
using Parameters;

namespace ItemsSetting
{
    public partial class Frm_Goods
    {
        private FrmD_商品图片 _FrmD_商品图片;
        private bool isloaded;
        private enum_特定商品 _enum_特定商品类型 = enum_特定商品.非停用;
        private int _商品ID;
        private DataTable _dt_价签;
        /// <summary>Set when the user ticks "don't ask again" in the move confirmation.</summary>
        private bool _NoTip;

        /// <summary>The row a drag starts from: the current row.</summary>
        private int _selectionIdx
        {
            get { return dgv_Main.CurrentRow == null ? 0 : dgv_Main.CurrentRow.Index; }
        }

        /// <summary>The logged-in operator's kind (权限类别) is 营业员.</summary>
        private bool 用户_is营业员
        {
            get { return 当前操作员.权限类别 == "营业员"; }
        }

        private void VisibleColumnButtonColumn(DataGridView dgv, bool visible)
        {
            foreach (DataGridViewColumn col in dgv.Columns)
                if (col is DataGridViewButtonColumn)
                    col.Visible = visible;
        }

        /// <summary>Edit, copy and delete need a listed goods row.</summary>
        private void setToolItemEnable()
        {
            bool has = dgv_Main.Rows.Count > 0;
            btn_修改.Enabled = has;
            btn_复制新增.Enabled = has;
            btn_删除.Enabled = has;
        }
    }

    /// <summary>Columns of the goods grid and of the price-label table (Create_价签表) the label menus read and fill.</summary>
    internal static class ItSettingHelper
    {
        public const string UPC = "UPC";
        public const string 商品名称 = "商品名称";
        public const string 规格 = "规格";
        public const string 产地 = "产地";
        public const string 价签出处 = "价签出处";
        public const string 价格标签 = "价格标签";
        public const string 单位 = "单位";
        public const string 会员价 = "会员价";
        public const string 售价 = "售价";
        public const string 促销价 = "促销价";
        public const string 原价 = "原价";
        public const string 条码 = "条码";
    }

    /// <summary>The price-label list: shows the labels and prints them through the report form.</summary>
    public class FrmD_价签打印 : FrmBaseDialog
    {
        public DataTable _dt_商品;

        public FrmD_价签打印()
        {
            Text = lb_Caption.Text = "价签打印";
            DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
            panel_Main.Controls.Add(dgv);
            Load += delegate { dgv.DataSource = _dt_商品; };
            btn_Ok.Click += delegate
            {
                Frm_PrintBase print = new Frm_PrintBase("价签", "价签.grf", printType.其他);
                print.fill_From_DataTable(_dt_商品);
                print.Print();
            };
        }
    }
}
