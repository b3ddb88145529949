// The report window the queries and documents print through (Common.Frm_PrintBase and Common.printType; nothing
// defined them): a Grid++Report loaded from Report\<name>.grf beside the program, filled with the detail rows,
// report parameters / control texts and sub-reports handed to it, shown in a viewer with print and preview
// buttons. It can also sit in another window (TopLevel = false).
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using grproLib;

namespace Common
{
    public enum printType
    {
        RptFix_ONEPAGE,
        其他,
        _打印_原型,
        Excel,
        报表样式,
        Payment_账务系统_付款
    }

    public class Frm_PrintBase : Form
    {
        public GridppReport GridppReport = new GridppReport();
        public DataTable DataSource;
        /// <summary>Shows the print and preview buttons.</summary>
        public bool _IsShowButton = true;
        public readonly printType _printType;

        private AxgrproLib.AxGRPrintViewer viewer;
        private Panel panel_Button;

        /// <summary>reportName names the template; a non-empty fileName is the template's file instead.</summary>
        public Frm_PrintBase(string reportName, string fileName, printType type)
        {
            _printType = type;
            Text = reportName;
            GridppReport.Title = reportName;
            GridppReport.LoadFromFile(fileName != "" ? fileName : Path.Combine(Application.StartupPath, "Report", reportName + ".grf"));
            GridppReport.FetchRecord += new _IGridppReportEvents_FetchRecordEventHandler(FetchRecord);
            InitializeComponent();
        }

        /// <summary>The detail rows, one record per row with a field per column.</summary>
        public void fill_From_DataTable(DataTable dt)
        {
            DataSource = dt;
        }

        private void FetchRecord()
        {
            if (DataSource == null)
                return;
            foreach (DataRow row in DataSource.Rows)
            {
                GridppReport.DetailGrid.Recordset.Append();
                foreach (DataColumn c in DataSource.Columns)
                    GridppReport.FieldByName(c.ColumnName).Value = row[c];
                GridppReport.DetailGrid.Recordset.Post();
            }
        }

        /// <summary>A value shown in the report: the parameter and the control of that name.</summary>
        public void set_控件赋值(string name, string value)
        {
            SetParameter(name, value);
            GridppReport.ControlByName(name).Text = value;
        }

        public void SetParameter(string name, object value)
        {
            GridppReport.ParameterByName(name).Value = value;
        }

        public void myPageVarNum(string name, string value)
        {
            set_控件赋值(name, value);
        }

        /// <summary>Puts the other report into the sub-report control of that name; false when it has no report.</summary>
        public bool set_子报表(Frm_PrintBase sub, string name)
        {
            if (sub == null)
                return false;
            GridppReport.ControlByName(name).AsSubReport.Report = sub.GridppReport;
            return true;
        }

        public void Print()
        {
            GridppReport.Print(true);
        }

        public void PrintPreview()
        {
            GridppReport.PrintPreview(true);
        }

        private void InitializeComponent()
        {
            this.viewer = new AxgrproLib.AxGRPrintViewer();
            this.panel_Button = new Panel();
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.viewer.Dock = DockStyle.Fill;
            this.viewer.Report = this.GridppReport;
            this.panel_Button.Dock = DockStyle.Top;
            this.panel_Button.Height = 34;
            LayoutHelper.Add(this.panel_Button, new Button(), "btn_打印", 6, 4, 80, 26).Text = "打印";
            LayoutHelper.Add(this.panel_Button, new Button(), "btn_预览", 90, 4, 80, 26).Text = "预览";
            this.panel_Button.Controls["btn_打印"].Click += delegate { Print(); };
            this.panel_Button.Controls["btn_预览"].Click += delegate { PrintPreview(); };
            this.Controls.Add(this.viewer);
            this.Controls.Add(this.panel_Button);
            this.Load += delegate { this.panel_Button.Visible = _IsShowButton; this.viewer.Start(); };
            this.Name = "Frm_PrintBase";
            this.ResumeLayout(false);
        }
    }
}
