// Small classes Query's windows use that no part reachable from Query defines (each says what calls it).
using System;
using System.Windows.Forms;

namespace Query
{
    /// <summary>
    /// The serials of a stock row or slip line, read only (opened by the current-stock, purchase, sales and
    /// web-shop queries with _str_序列号: serials separated by commas or spaces).
    /// </summary>
    public class FrmD_QuerySerial : Form
    {
        public string _str_序列号 = "";

        public FrmD_QuerySerial()
        {
            ListBox list = new ListBox();
            list.Dock = DockStyle.Fill;
            this.Controls.Add(list);
            this.Text = "序列号";
            this.ClientSize = new System.Drawing.Size(300, 360);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += delegate { list.Items.AddRange((_str_序列号 ?? "").Split(new[] { ',', '，', ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)); };
        }
    }
}

namespace Query
{
    /// <summary>Query's copy of the runtime type-token hook (a token means something only in its caller's module); it does nothing.</summary>
    internal class JIeEb4un8IMKPGyRAi
    {
        internal class M3rVYw9C4dON5ByYfI
        {
            internal static RuntimeTypeHandle mudqM2pVTrmC3(int token) { return default(RuntimeTypeHandle); }
        }
    }
}
