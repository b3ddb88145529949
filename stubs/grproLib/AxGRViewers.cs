// Stands in for Grid++Report's viewer controls (ActiveX wrappers in AxgrproLib: AxGRDisplayViewer, AxGRPrintViewer).
// A plain WinForms control: it runs its report when started or refreshed, shows the report's text and writes it
// to a file as ReportText.cs does. Besides a GridppReport it takes grids to show (ReportBody) with titles.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using grproLib;

namespace AxgrproLib
{
    public class AxGRViewer : Control, ISupportInitialize
    {
        string shown = "";

        public AxGRViewer() { BackColor = Color.White; }

        public GridppReport Report { get; set; }
        /// <summary>Kept for the designer's sake; there is no ActiveX state here.</summary>
        public AxHost.State OcxState { get; set; }
        public bool ResizeToFit { get; set; }

        // A report made of the given grids instead of a GridppReport.
        public bool ISFromDataGridView { get; set; }
        public ArrayList ReportName { get; set; }
        public ArrayList ReportBody { get; set; }
        public string ReportHello { get; set; }
        public string ReportZhiDan { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        public void Start() => Run();
        public void Stop() { }
        public override void Refresh() { Run(); base.Refresh(); }

        public void Clear()
        {
            shown = "";
            Invalidate();
        }

        void Run()
        {
            string job = GetType().Name.Replace("AxGR", "").Replace("Viewer", "").ToLowerInvariant();
            if (ReportBody != null && ReportBody.Count > 0)
            {
                var sb = new StringBuilder();
                if (!string.IsNullOrEmpty(ReportHello)) sb.AppendLine(ReportHello);
                for (int i = 0; i < ReportBody.Count; i++)
                {
                    if (ReportName != null && i < ReportName.Count) sb.Append("[Title] ").AppendLine(Convert.ToString(ReportName[i]));
                    if (ReportBody[i] is DataGridView g) Grid(g, sb);
                }
                if (!string.IsNullOrEmpty(ReportZhiDan)) sb.AppendLine(ReportZhiDan);
                string name = ReportName != null && ReportName.Count > 0 ? Convert.ToString(ReportName[0]) : "report";
                ReportText.WriteFile(name, job, sb.ToString());
                shown = sb.ToString();
            }
            else if (Report != null)
            {
                ReportText.Write(Report, job);
                var sb = new StringBuilder();
                ReportText.Render(Report, sb, "");
                shown = sb.ToString();
            }
            Invalidate();
        }

        static void Grid(DataGridView g, StringBuilder sb)
        {
            var cols = g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            sb.AppendLine(string.Join("\t", cols.Select(c => c.HeaderText)));
            foreach (DataGridViewRow r in g.Rows)
                if (!r.IsNewRow) sb.AppendLine(string.Join("\t", cols.Select(c => Convert.ToString(r.Cells[c.Index].FormattedValue))));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString(shown, Font, Brushes.Black, ClientRectangle);
        }
    }

    public class AxGRDisplayViewer : AxGRViewer
    {
        public void DisplayGrid() => Start();
    }

    public class AxGRPrintViewer : AxGRViewer
    {
    }
}
