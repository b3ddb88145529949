/*
 * Adds a nested delegate type to this part of the form class.
 */
using System.Windows.Forms;

using Parameters;
using Frame;
using Common;

namespace Finance
{
    public partial class FrmQ_往来记录_应收 : FrmBaseFrame
    {
        /// <summary>
        /// Matching handlers receive only the sender object and return nothing.
        /// </summary>
        public delegate void BoiledEventHandler(object sender);
    }
}
