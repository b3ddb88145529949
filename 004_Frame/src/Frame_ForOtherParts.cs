using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Frame.Language
{
    /// <summary>Text lookup by number for the other parts (PLAN.md "Hidden strings"): the number as text.</summary>
    public class txtReader
    {
        private static readonly txtReader instance = new txtReader();

        public static txtReader Instance() { return instance; }

        public string GetValueByKey(int n) { return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(n); }
    }
}

namespace Frame
{
    public partial class CommFun
    {
        /// <summary>True for null, empty or blank text.</summary>
        public static bool IsNul(string s)
        {
            return s == null || s.Trim() == "";
        }
    }

    /// <summary>Text conversions of goods names (input codes).</summary>
    public static class My_数据转换
    {
        // First GB2312 area-position code of each pinyin initial (I, U and V start no syllable).
        private static readonly int[] 区位码 = { 1601, 1637, 1833, 2078, 2274, 2302, 2433, 2594, 2787, 3106, 3212, 3472, 3635, 3722, 3730, 3858, 4027, 4086, 4390, 4558, 4684, 4925, 5249 };
        private const string 声母 = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>输入码: the pinyin initial of each Chinese character (GB2312 level 1), other characters kept, letters in capitals.</summary>
        public static string ShuRuMa(string name)
        {
            if (string.IsNullOrEmpty(name)) return "";
            Encoding gb = Encoding.GetEncoding(936);
            StringBuilder sb = new StringBuilder(name.Length);
            foreach (char ch in name)
            {
                if (ch < 128)
                {
                    sb.Append(char.ToUpper(ch));
                    continue;
                }
                byte[] b = gb.GetBytes(ch.ToString());
                if (b.Length < 2)
                {
                    sb.Append(ch);
                    continue;
                }
                int code = (b[0] - 160) * 100 + (b[1] - 160);
                if (code < 区位码[0] || code > 5589)
                {
                    sb.Append(ch);
                    continue;
                }
                int i = 区位码.Length - 1;
                while (code < 区位码[i]) i--;
                sb.Append(声母[i]);
            }
            return sb.ToString();
        }

        /// <summary>根据全角和半角的编码范围，将名字转成半角</summary>
        public static string str_转换全角为半角(string source)
        {
            if (string.IsNullOrEmpty(source)) return source ?? "";
            StringBuilder result = new StringBuilder(source.Length);
            foreach (char c in source)
            {
                // 65281-65373 are the full-width forms of ASCII 33-125; 12288 is the ideographic space.
                if (c >= 65281 && c <= 65373) result.Append((char)(c - 65248));
                else if (c == 12288) result.Append(' ');
                else result.Append(c);
            }
            return result.ToString();
        }
    }

    /// <summary>A grid whose column headings can be grouped under a spanning heading (AddSpanHeader).</summary>
    public class DataGridViewEx : DataGridView
    {
        private class Span
        {
            public int Column, Count;
            public string Text;
        }

        private readonly List<Span> spans = new List<Span>();

        /// <summary>Draws text above count columns starting at columnIndex; their own headings move to the lower half.</summary>
        public void AddSpanHeader(int columnIndex, int count, string text)
        {
            spans.Add(new Span { Column = columnIndex, Count = count, Text = text });
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            if (ColumnHeadersHeight < 2 * Font.Height + 8)
                ColumnHeadersHeight = 2 * Font.Height + 8;
            Invalidate();
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            Span span = null;
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
                span = spans.Find(s => e.ColumnIndex >= s.Column && e.ColumnIndex < s.Column + s.Count);
            if (span == null)
            {
                base.OnCellPainting(e);
                return;
            }
            e.PaintBackground(e.CellBounds, false);
            Font font = ColumnHeadersDefaultCellStyle.Font ?? Font;
            Color fore = ColumnHeadersDefaultCellStyle.ForeColor.IsEmpty ? ForeColor : ColumnHeadersDefaultCellStyle.ForeColor;
            int half = e.CellBounds.Height / 2;
            Rectangle lower = new Rectangle(e.CellBounds.X, e.CellBounds.Y + half, e.CellBounds.Width, e.CellBounds.Height - half);
            TextRenderer.DrawText(e.Graphics, Columns[e.ColumnIndex].HeaderText, font, lower, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);

            // The spanning heading covers the span's visible columns; each cell paints its own share of it.
            int left = e.CellBounds.X, width = 0;
            for (int c = span.Column; c < span.Column + span.Count && c < Columns.Count; c++)
            {
                if (!Columns[c].Visible) continue;
                if (c < e.ColumnIndex) left -= Columns[c].Width;
                width += Columns[c].Width;
            }
            Rectangle upper = new Rectangle(left, e.CellBounds.Y, width, half);
            e.Graphics.SetClip(e.CellBounds);
            e.Graphics.DrawLine(SystemPens.ControlDark, e.CellBounds.X, e.CellBounds.Y + half, e.CellBounds.Right, e.CellBounds.Y + half);
            TextRenderer.DrawText(e.Graphics, span.Text, font, upper, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            e.Graphics.ResetClip();
            e.Handled = true;
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            Invalidate(new Rectangle(0, 0, Width, ColumnHeadersHeight));
        }
    }

    /// <summary>What the main window offers the other parts through global_Set.IInteraction.</summary>
    public interface IInterAction
    {
        void ShowAction(string ActionType);
        object GetWindows_SelectGoods();
        void RefreshTree_SelectGoods();
    }

    public static partial class global_Set
    {
        /// <summary>Main-window controls the action animation flies to (set by MainForm).</summary>
        public static Control Ctrl_库存, Ctrl_现金, Ctrl_应收, Ctrl_应付;
        /// <summary>"是": the goods picker hides stock quantities.</summary>
        public static string str_不显示数量 = "";
        /// <summary>"选定价格": the customer dialog offers the price tier.</summary>
        public static string CustomerTypeCaption = "";
        /// <summary>The customer dialog offers points.</summary>
        public static bool UseIntegration;

        /// <summary>A right's 多窗口限制 for a standalone window / a simple window (opened once); rights with others open freely.</summary>
        public const int AloneMdiID = 1, SimPropMdiID = 2;
        /// <summary>Texts of the main window: between dll and class name, the class not found, the tab icon, the saved buttons.</summary>
        public const string sClassSeparator = ".", sClassNotFoundMessage = "未找到窗口类：", sNoIco = "无", sDefaultIco = "默认",
            sButtonsSavedMessage = "按钮设置已保存";
        /// <summary>Without the maker's online services the support and registration buttons do nothing (not so here: registration opens and refuses).</summary>
        public static bool IsOffline;
        /// <summary>Menu rows without a title are shown only with cost accounting on.</summary>
        public static bool is_启用成本核算;

        /// <summary>Where the software is sold: the sales-contact page opens for China.</summary>
        public static class SRes
        {
            public static bool IsSoftAtChina = true;
        }

        /// <summary>The rented server's contract from the maker's rent service, which can't be had: none.</summary>
        public static ServerRent.Web1.o_Service Get_WebRent(string 新海账号)
        {
            return null;
        }
    }

    public partial class CommFun
    {
        /// <summary>The registration check code is the maker's licence algorithm, which is not had: it refuses (callers then treat the software as unregistered).</summary>
        public static string ChkHexCode(string hex)
        {
            throw new NotSupportedException("注册校验码算法不可用");
        }
    }
}
