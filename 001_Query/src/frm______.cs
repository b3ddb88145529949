/*
 * Partial query form built on Frame.FrmBaseFrame that exposes gridView4 through a property and
 * turns off its automatic column generation.
 */
using System.Windows.Forms;

using Frame;
using db;
using DevComponents.DotNetBar;
using Parameters;
using Common;


namespace Query
{
    public partial class FrmQ_费用登记查询 : Frame.FrmBaseFrame
    {




        DataGridView m_初始化列DGV
        {
            get { return gridView4; }
        }


        void init_dgv()
        {

            // With this off, binding a data source adds no columns, so each displayed column must
            // be defined explicitly.
            gridView4.AutoGenerateColumns = false;

        }


        void RefreshDataGridView()
        {

        }


        void refresh_DGV执行顺序()
        {

        }
    }
}
