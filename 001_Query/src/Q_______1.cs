/*
 * Adds to the partial form an enum of three chart kinds, numbered from 1 upward.
 */
namespace Query
{
    public partial class FrmQ_费用曲线图 : Frame.FrmBaseFrame
    {
        public enum MapTypes
        {
            柱状图 = 1,
            曲线图 = 2,
            饼状图 = 3,
        }
    }
}
