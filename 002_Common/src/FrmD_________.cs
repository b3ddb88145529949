/*
 * Shows report templates from a web-service result as clickable preview images, lets the user
 * filter them by comma-separated tags, and writes the chosen template's bytes to a local report
 * file. _osReports and _type are read in Load and Shown, so they must be set before the form is
 * shown. If _osReports is null, the form names the type and closes. Load copies _osReports.objs
 * into a cached list, builds one check box per distinct tag and shows every report. Ticking boxes
 * rebuilds the picture panel from that cache, clicking a picture records it in _now_Selected, and
 * OK saves that report under a file name chosen from _type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Frame;

namespace Common
{
    public class FrmD_选择网络报表样式 : FrmBaseDialog
    {
        //这个list为所有报表数据
        public Frame.Service1.Web1.os_Reports _osReports;
        /// <summary>
        /// Picks the file name suffix in do_下载报表到本地 and is named in the message shown when there is
        /// no report data.
        /// </summary>
        public Frame.Service1.Web1.enum_FunType _type;
        /// <summary>
        /// Copy of _osReports.objs made in Load; both the tag list and every filter pass read from
        /// it, never from the web-service object directly.
        /// </summary>
        List<Frame.Service1.Web1.o_Reports> _list_缓存数据;
        /// <summary>
        /// Set only by clicking a picture and read by OK; refresh_Data does not clear it, so a
        /// report hidden by a later filter stays selected.
        /// </summary>
        Frame.Service1.Web1.o_Reports _now_Selected;

        private System.ComponentModel.IContainer components;
        private ImageList images;
        private FlowLayoutPanel panel_标签;
        private FlowLayoutPanel panel_图片容器;

        public FrmD_选择网络报表样式()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load runs before Shown, so returning early here on null leaves Shown to show the message
        /// and close the form.
        /// </summary>
        private void FrmD_SelectSerial_Load(object sender, EventArgs e)
        {
            if (_osReports == null)
            {
                return;
            }

            _list_缓存数据 = new List<Frame.Service1.Web1.o_Reports>();
            foreach (Frame.Service1.Web1.o_Reports o in (Frame.Service1.Web1.o_Reports[])_osReports.objs)
            {
                _list_缓存数据.Add(o);
            }

            //添加全部标签
            refresh_标签列表();
            // An empty tag string shows every report: Split gives one empty piece, and every
            // string Contains "".
            this.refresh_Data(_list_缓存数据, "");
            this.lb_Caption.Focus();
        }

        private void FrmD_选择网络报表样式_Shown(object sender, EventArgs e)
        {
            if (_osReports == null)
            {
                MessageBox.Show(_type + "报表不支持样式设置。");
                this.Close();
            }
        }

        /// <summary>
        /// Collects distinct tags in first-seen order; pieces are not trimmed, so "A, B" yields "A"
        /// and " B", and a trailing comma yields an empty tag.
        /// </summary>
        List<string> get_标签列表(List<Frame.Service1.Web1.o_Reports> list)
        {
            List<string> list_return = new List<string>();
            foreach (Frame.Service1.Web1.o_Reports report in list)
            {
                // Reports whose tag text is blank add nothing to the list.
                if (report.标签.Trim() == "")
                {
                    continue;
                }
                foreach (string tag in report.标签.Split(new char[1] { ',' }))
                {
                    if (!list_return.Contains(tag))
                    {
                        list_return.Add(tag);
                    }
                }
            }
            return list_return;
        }

        /// <summary>
        /// The label is always the panel's first control, followed by one check box per tag;
        /// tmp_CheckedChanged skips it because it is not a CheckBox.
        /// </summary>
        void refresh_标签列表()
        {
            List<string> labels = get_标签列表(_list_缓存数据);
            panel_标签.Controls.Clear();

            Label label = new Label();
            label.Text = "暂无标签";
            label.Width = 20;
            label.AutoSize = true;
            panel_标签.Controls.Add(label);

            foreach (string tag in labels)
            {
                CheckBox cb = new CheckBox();
                cb.AutoSize = true;
                cb.Text = tag;
                panel_标签.Controls.Add(cb);
                cb.CheckedChanged += new EventHandler(tmp_CheckedChanged);
            }
            panel_标签.Refresh();
        }

        /// <summary>
        /// Rebuilds the filter from all ticked boxes in panel order, e.g. ticking "A" then "B"
        /// builds ",A,B", which the Trim turns into "A,B"; with nothing ticked the result is "" and
        /// all reports reappear.
        /// </summary>
        void tmp_CheckedChanged(object sender, EventArgs e)
        {
            string select_tag = "";
            foreach (Control c in panel_标签.Controls)
            {
                CheckBox tmp = c as CheckBox;
                if (tmp != null)
                {
                    if (tmp.Checked)
                    {
                        select_tag += "," + tmp.Text;
                    }
                }
            }

            select_tag = select_tag.Trim(new char[1] { ',' });

            refresh_Data(_list_缓存数据, select_tag);
        }

        /// <summary>
        /// A report is shown if any filter piece is a substring of its tag text, so it matches any
        /// ticked tag, and "A" also matches a report tagged "AB".
        /// </summary>
        void refresh_Data(List<Frame.Service1.Web1.o_Reports> list,string tags)
        {
            // The panel is hidden while it is cleared and refilled and shown again only at the
            // end.
            this.panel_图片容器.Visible = false;
            this.panel_图片容器.Controls.Clear();
            bool b_有标签;
            foreach (Frame.Service1.Web1.o_Reports o in list)
            {
                b_有标签 = false;
                foreach (string tag in tags.Split(new char[1] { ',' }))
                {
                    if (o.标签.Contains(tag))
                    {
                        b_有标签 = true;
                        break;
                    }
                }
                if (b_有标签)
                {
                    MyImage tmpPicture = new MyImage();
                    tmpPicture.image = byteToImage(o.图片内容);
                    tmpPicture.isSelect = false;
                    tmpPicture._reportName = o.报表名称;
                    tmpPicture.Tag = o;
                    tmpPicture.ClickEvent += new MyImage.ClickEventHander(tmpPicture_ClickEvent);
                    this.panel_图片容器.Controls.Add(tmpPicture);
                    // An image of 200×300 gives a 203×303 control.
                    tmpPicture.Width = tmpPicture.image.Width + 3;//控件长宽 = 图片长宽 + 边线宽度
                    tmpPicture.Height = tmpPicture.image.Height + 3;
                }
            }
            //在panel的最后添加一个按钮控件，用来保证第一个控件为选中状态
            _btn_焦点 = new Button();
            // A new 1×1 button is added as the panel's last control after each rebuild; the
            // previous one went away with the Clear above.
            _btn_焦点.Size = new Size(1, 1);
            this.panel_图片容器.Controls.Add(_btn_焦点);
            _btn_焦点.Focus();
            this.panel_图片容器.Visible = true;
        }
        //取消了其它图片的选中状态,并设置当前选中状态
        private void tmpPicture_ClickEvent(MyImage myImage)//MyImage为事件的传递参数
        {
            MyImage tmp_ = null;
            foreach (Control c in panel_图片容器.Controls)
            {
                tmp_ = c as MyImage;
                if (tmp_ == null) continue;
                //把其它图片的选中状态取消
                tmp_.isSelect = false;
            }
            //设置当前图片为选中状态
            myImage.isSelect = true;
            _now_Selected = (Frame.Service1.Web1.o_Reports)myImage.Tag;

            if (_btn_焦点 != null)
            {
                //修改鼠标滚动BUG
                _btn_焦点.Focus();
            }
        }

        /// <summary>
        /// ReportPath is concatenated with no separator, so it must already end in one for the file
        /// to land in that folder. A _type matching none of the branches leaves fileName as
        /// ReportPath alone.
        /// </summary>
        public void do_下载报表到本地(Frame.Service1.Web1.o_Reports oReports)
        {
            if (oReports == null)
            {
                return;
            }

            string fileName = Frame.global_Set.ReportPath;

            //根据临时数据中的选中模板类型来判断要下载的报表名称
            if (_type == Frame.Service1.Web1.enum_FunType.发票报表纸)
            {
                fileName += ("发票报表纸");
            }
            else if (_type == Frame.Service1.Web1.enum_FunType.二联单报表纸)
            {
                fileName += ("二联单报表纸");
            }
            else if (_type == Frame.Service1.Web1.enum_FunType.销售报表)
            {
                fileName += (_fileName_网络下载报表);
            }
            else if (_type == Frame.Service1.Web1.enum_FunType.检测详情模板号)
            {
                fileName += ("检测详情报表");
            }
            else if (_type == Frame.Service1.Web1.enum_FunType.边角线报表纸)
            {
                fileName += ("边角线报表纸");
            }
            else if (_type == Frame.Service1.Web1.enum_FunType.服务卡报表)
            {
                fileName += ("服务卡报表");
            }

            string ss = "";
            try
            {
                ss = "保存文件失败";
                // File.Delete does not throw when the file is absent, so a first-time save reaches
                // WriteAllBytes.
                File.Delete(fileName);
                ss = "保存文件失败";
                File.WriteAllBytes(fileName, oReports.报表内容);
            }
            catch (Exception ex)
            {
                // Errors are only shown; DialogResult is not reset here, so btn_Ok_Click does not
                // keep the form open after a failed save.
                MessageBox.Show(ss + ex.Message);
            }
        }
        /// <summary>
        /// Maps a type, and for 销售报表 a format string, to a file name. An unknown format falls back
        /// to the 平推格式 name, and an unlisted type returns "". The other listed types give the same
        /// names that do_下载报表到本地 appends, and 中山外销格式 gives the same name as _fileName_网络下载报表.
        /// </summary>
        public static string return_物理报表文件名(Frame.Service1.Web1.enum_FunType type,string str_销售报表格式)
        {
            string str_物理文件名 = "";
            if (type == Frame.Service1.Web1.enum_FunType.发票报表纸)
            {
                str_物理文件名 = "发票报表纸";
            }
            else if (type == Frame.Service1.Web1.enum_FunType.二联单报表纸)
            {
                str_物理文件名 = "二联单报表纸";
            }
            else if (type == Frame.Service1.Web1.enum_FunType.销售报表)
            {
                switch (str_销售报表格式)
                {
                    case "EXE售货格式(84列)":
                        str_物理文件名 = "销售报表（0）";
                        break;
                    case "EXE列印税控格式(34列)":
                        str_物理文件名 = "销售报表（1）";
                        break;
                    case "EXE不列印税控格式(34列)":
                        str_物理文件名 = "销售报表（2）";
                        break;
                    case "平推格式(84列)":
                        str_物理文件名 = "销售报表（3）";
                        break;
                    case "售否外企格式(84列)":
                        str_物理文件名 = "销售报表（4）";
                        break;
                    case "中山外销格式(84列)":
                        str_物理文件名 = "检测详情报表模板号.grf";
                        break;
                    default:
                        str_物理文件名 = "销售报表（3）";
                        break;
                }
            }
            else if (type == Frame.Service1.Web1.enum_FunType.检测详情模板号)
            {
                str_物理文件名 = "检测详情报表";
            }
            else if (type == Frame.Service1.Web1.enum_FunType.边角线报表纸)
            {
                str_物理文件名 = "边角线报表纸";
            }
            else if (type == Frame.Service1.Web1.enum_FunType.服务卡报表)
            {
                str_物理文件名 = "服务卡报表";
            }
            return str_物理文件名;
        }
        //转换原始图片流为图片
        private Image byteToImage(byte[] myByte)
        {
            // Null bytes give a null image; bytes that are not a valid image make Image.FromStream
            // throw.
            if (myByte == null)
            {
                return null;
            }
            // The stream is left open because GDI+ needs the source stream for the whole life of
            // an Image created from it.
            MemoryStream ms = new MemoryStream(myByte);
            Image outputImg = Image.FromStream(ms);
            return outputImg;
        }


        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (_now_Selected == null)
            {
                MessageBox.Show("请先选择一个报表样式。");
                // Resetting DialogResult to None keeps the form open so the user can still pick a
                // style or confirm.
                this.DialogResult = DialogResult.None;
                return;
            }
            if (MessageBox.Show("确定选择该报表样式？", "询问", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                do_下载报表到本地(_now_Selected);
            }
            else
            {
                this.DialogResult = DialogResult.None;
            }
        }
        //保存文件名称
        private static string _fileName_网络下载报表 = "检测详情报表模板号.grf";
        private Button _btn_焦点;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel_标签 is docked to the top with a height of 25 and panel_图片容器 fills the rest. The
        /// last SetChildIndex puts the picture panel at the front, so it is docked last and takes
        /// the remaining space. Enter triggers btn_Cancel through AcceptButton, and Load and Shown
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.panel_标签 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_图片容器 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_Bottom.SuspendLayout();
            this.panel_BottomBtn.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(118, 3);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(12, 3);
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Location = new System.Drawing.Point(0, 484);
            this.panel_Bottom.Size = new System.Drawing.Size(884, 38);
            // 
            // panel_BottomBtn
            // 
            this.panel_BottomBtn.Location = new System.Drawing.Point(654, 0);
            this.panel_BottomBtn.Size = new System.Drawing.Size(230, 38);
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(884, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(794, 0);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(884, 40);
            this.lb_Caption.Text = "选择网络报表样式";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.panel_图片容器);
            this.panel_Main.Controls.Add(this.panel_标签);
            this.panel_Main.Size = new System.Drawing.Size(884, 522);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            this.panel_Main.Controls.SetChildIndex(this.panel_标签, 0);
            this.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
            this.panel_Main.Controls.SetChildIndex(this.panel_图片容器, 0);
            // 
            // images
            // 
            this.images.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.images.ImageSize = new System.Drawing.Size(256, 256);
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel_标签
            // 
            this.panel_标签.AutoScroll = true;
            this.panel_标签.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_标签.Location = new System.Drawing.Point(0, 0);
            this.panel_标签.Name = "panel_标签";
            this.panel_标签.Size = new System.Drawing.Size(884, 25);
            this.panel_标签.TabIndex = 9;
            // 
            // panel_图片容器
            // 
            this.panel_图片容器.AutoScroll = true;
            this.panel_图片容器.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_图片容器.Location = new System.Drawing.Point(0, 25);
            this.panel_图片容器.Name = "panel_图片容器";
            this.panel_图片容器.Size = new System.Drawing.Size(884, 459);
            this.panel_图片容器.TabIndex = 11;
            // 
            // FrmD_选择网络报表样式
            // 
            this.AcceptButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(884, 562);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.Name = "FrmD_选择网络报表样式";
            this.Text = "";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmD_SelectSerial_Load);
            this.Shown += new System.EventHandler(this.FrmD_选择网络报表样式_Shown);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_BottomBtn.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
