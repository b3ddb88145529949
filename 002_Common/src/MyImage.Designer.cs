using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Common;

public class MyImage : UserControl
{
    public delegate void ClickEventHander(MyImage myImage);

    private Image _image;

    private bool _isSelect;

    private IContainer components;

    private PanelEx panelEx1;

    private Panel pictureBox1;

    private Label lb_报表名称;

    public event ClickEventHander ClickEvent;

    public Image image
    {
        get
        {
            return _image;
        }
        set
        {
            _image = value;
            pictureBox1.BackgroundImage = value;
        }
    }

    public bool isSelect
    {
        get
        {
            return _isSelect;
        }
        set
        {
            _isSelect = value;
            panelEx1.Style.Border = value ? eBorderType.SingleLine : eBorderType.None;
        }
    }

    public string _reportName
    {
        set
        {
            lb_报表名称.Text = value;
        }
    }

    public MyImage()
    {
        InitializeComponent();
    }

    private void pictureBox1_Click(object sender, EventArgs e)
    {
        ClickEventHander clickEventHander = ClickEvent;
        if (clickEventHander != null)
        {
            clickEventHander(this);
        }
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams createParams = base.CreateParams;
            createParams.ExStyle |= 33554432;
            return createParams;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MyImage));
        panelEx1 = new DevComponents.DotNetBar.PanelEx();
        lb_报表名称 = new System.Windows.Forms.Label();
        pictureBox1 = new System.Windows.Forms.Panel();
        panelEx1.SuspendLayout();
        SuspendLayout();
        panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
        panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
        panelEx1.Controls.Add(lb_报表名称);
        panelEx1.Controls.Add(pictureBox1);
        panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
        panelEx1.Location = new System.Drawing.Point(0, 0);
        panelEx1.Name = "panelEx1";
        panelEx1.Size = new System.Drawing.Size(520, 540);
        panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
        panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
        panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
        panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
        panelEx1.Style.BorderColor.Color = System.Drawing.Color.Blue;
        panelEx1.Style.BorderWidth = 2;
        panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
        panelEx1.Style.GradientAngle = 90;
        panelEx1.TabIndex = 3;
        lb_报表名称.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        lb_报表名称.AutoSize = true;
        lb_报表名称.Location = new System.Drawing.Point(196, 521);
        lb_报表名称.Name = "lb_报表名称";
        lb_报表名称.Size = new System.Drawing.Size(65, 12);
        lb_报表名称.TabIndex = 1;
        lb_报表名称.Text = "报表名称";
        pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        pictureBox1.Location = new System.Drawing.Point(5, 4);
        pictureBox1.Name = "pictureBox1";
        pictureBox1.Size = new System.Drawing.Size(512, 512);
        pictureBox1.TabIndex = 0;
        pictureBox1.Click += new System.EventHandler(pictureBox1_Click);
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.Controls.Add(panelEx1);
        base.Name = componentResourceManager.GetString("$this.Name");
        base.Size = new System.Drawing.Size(520, 540);
        panelEx1.ResumeLayout(false);
        panelEx1.PerformLayout();
        ResumeLayout(false);
    }
}
