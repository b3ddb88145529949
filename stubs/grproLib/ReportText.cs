// Stands in for Grid++Report's rendering and printing: a report run is written as plain text to
// <program folder>/print/<report>-<time>.txt (or to the file an export names), so a print job's content can be read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace grproLib
{
    internal static class ReportText
    {
        static int seq;

        /// <summary>Runs the report (its events fill it) and writes its text; returns the file written.</summary>
        public static string Write(GridppReport report, string job, string fileName = null)
        {
            report.Generate();
            var sb = new StringBuilder();
            Render(report, sb, "");
            return WriteFile(Name(report), job, sb.ToString(), fileName);
        }

        public static string WriteFile(string report, string job, string body, string fileName = null)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print");
                Directory.CreateDirectory(dir);
                string safe = string.Concat(report.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
                fileName = Path.Combine(dir, $"{safe}-{DateTime.Now:yyyyMMdd-HHmmss-fff}-{++seq}.txt");
            }
            string head = $"Report: {report}\r\nJob: {job}\r\nTime: {DateTime.Now:yyyy-MM-dd HH:mm:ss}\r\n";
            File.WriteAllText(fileName, head + body, Encoding.UTF8);
            return fileName;
        }

        internal static string Name(GridppReport r)
        {
            if (!string.IsNullOrEmpty(r.Title)) return r.Title;
            string f = (r.FileName ?? "").Replace('\\', '/');
            return f.Length > 0 ? Path.GetFileNameWithoutExtension(f) : "report";
        }

        internal static void Render(GridppReport r, StringBuilder sb, string ind)
        {
            if (!string.IsNullOrEmpty(r.FileName)) sb.Append(ind).Append("Template: ").AppendLine(r.FileName);
            if (r.Parameters.Count > 0)
            {
                sb.Append(ind).AppendLine("[Parameters]");
                foreach (var p in r.Parameters.Values) sb.Append(ind).Append(p.Name).Append(": ").AppendLine(Str(p.Value));
            }
            IGRRecordset rs = r.DetailGrid.Recordset;
            if (rs.QuerySQL.Length > 0) sb.Append(ind).Append("QuerySQL: ").AppendLine(rs.QuerySQL);
            if (rs.Current.Count > 0)
            {
                sb.Append(ind).AppendLine("[Fields]");
                foreach (var kv in rs.Current) sb.Append(ind).Append(kv.Key).Append(": ").AppendLine(Str(kv.Value));
            }
            if (rs.Rows.Count > 0)
            {
                var cols = rs.FieldNames.Concat(rs.Rows.SelectMany(x => x.Keys)).Distinct().ToList();
                sb.Append(ind).AppendLine("[Detail]");
                sb.Append(ind).AppendLine(string.Join("\t", cols));
                foreach (var row in rs.Rows)
                    sb.Append(ind).AppendLine(string.Join("\t", cols.Select(c => row.TryGetValue(c, out object v) ? Str(v) : "")));
            }
            foreach (IGRControl c in r.Controls.Values)
            {
                if (c.Text != null) sb.Append(ind).Append("[Control ").Append(c.Name).Append("] ").AppendLine(c.Text);
                if (c.Chart != null) RenderChart(c.Name, c.Chart, sb, ind);
                if (c.SubReport?.Report != null)
                {
                    sb.Append(ind).Append("[Sub-report ").Append(c.Name).AppendLine("]");
                    Render(c.SubReport.Report, sb, ind + "  ");
                }
            }
        }

        static void RenderChart(string name, IGRChart ch, StringBuilder sb, string ind)
        {
            sb.Append(ind).Append($"[Chart {name}] {ch.Title} ({ch.ChartType}); X: {ch.XAxisLabel}; Y: {ch.YAxisLabel}").AppendLine();
            int groups = Math.Max(ch.GroupCount, ch.GroupLabels.Keys.Concat(ch.Values.Keys.Select(k => k.Item2)).DefaultIfEmpty(-1).Max() + 1);
            int series = Math.Max(ch.SeriesCount, ch.SeriesLabels.Keys.Concat(ch.Values.Keys.Select(k => k.Item1)).DefaultIfEmpty(-1).Max() + 1);
            sb.Append(ind).Append("series");
            for (int g = 0; g < groups; g++) sb.Append('\t').Append(ch.get_GroupLabel(g));
            sb.AppendLine();
            for (int s = 0; s < series; s++)
            {
                sb.Append(ind).Append(ch.get_SeriesLabel(s));
                for (int g = 0; g < groups; g++) sb.Append('\t').Append(ch.get_Value(s, g));
                sb.AppendLine();
            }
        }

        static string Str(object v) => v is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(v);
    }
}
