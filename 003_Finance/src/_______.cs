using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace Finance
{
    /// <summary>
    /// 往来记录_应付
    /// </summary>
    public partial class FrmQ_往来记录_应付 : Frame.FrmBaseFrame
    {
        #region << 构造函数区域 >>
        /// <summary>
        /// The base FrmBaseFrame constructor runs before this body, so shared frame setup is in
        /// place before this form builds its own controls.
        /// </summary>
        public FrmQ_往来记录_应付()
            : base()
        {
            // InitializeComponent creates the designer-defined grids, tabs and buttons, so any
            // code that touches those controls must come after this call.
            InitializeComponent();
        }
        #endregion

        #region << 方法区域 >>

        #region << 方法：加载数据 >>
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmQ_供应商往来记录_Load(object sender, EventArgs e)
        {
        }
        #endregion
        #region << 方法：根据供应应商，查询流水账信息 >>
        /// <summary>
        /// 根据供应商，查询流水账信息
        /// </summary>
        /// <param name="供应商ID"></param>
        private void FlowDataLoad(string 供应商ID)
        {
        }
        #endregion

        #region << 界面：导出报表 >>
        /// <summary>
        /// 导出报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BUT导出报表_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region << 说明 >>
        /// <summary>
        /// In Windows Forms, Shown is raised only the first time the form is displayed, after Load,
        /// so work placed here runs once and sees the form already laid out.
        /// </summary>
        private void FrmQ_供应商往来记录_Shown(object sender, EventArgs e)
        {
        }
        #endregion

        #region << 界面：查询应付 >>
        /// <summary>
        /// 查询应付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BUT查询_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region << 界面：查看流水账 >>
        /// <summary>
        /// 查看流水账
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnFlowQuery_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region << 界面：定位到查询后的最后一条记录 >>
        /// <summary>
        /// 定位到查询后的最后一条记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEnd_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region << 界面：定位到查询后的第一条记录 >>
        /// <summary>
        /// 定位到查询后的第一条记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFirst_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region << 界面：定位到查询后的下一条记录 >>
        /// <summary>
        /// 定位到查询后的下一条记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region << 界面：定位到查询后的上一条记录 >>
        /// <summary>
        /// 定位到查询后的上一条记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #endregion

        private void FrmB供应商往来记录_Load(object sender, EventArgs e)
        {

        }

    }
}
