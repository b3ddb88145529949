using MainSpace;
using System.Windows.Forms;
using System.Drawing;
using System;


namespace MainSpace
{
    public partial class Frm_AllButtons : Form
    {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object e, object o)
		{
			return (e as System.Resources.ResourceManager).GetObject((string)o);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemStyleBackgroundImage(object e, object o)
		{
			(e as DevComponents.DotNetBar.ItemStyle).BackgroundImage = (o as Image);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetItemStyleBorderColor(object e)
		{
			return (e as DevComponents.DotNetBar.ItemStyle).BorderColor;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetItemStyleForeColor(object e)
		{
			return (e as DevComponents.DotNetBar.ItemStyle).ForeColor;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemStyleGradientAngle(object e, int o)
		{
			(e as DevComponents.DotNetBar.ItemStyle).GradientAngle = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlTabIndex(object e, int o)
		{
			(e as Control).TabIndex = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlText(object e, object o)
		{
			(e as Control).Text = (string)o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetTransparentColor()
		{
			return System.Drawing.Color.Transparent;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetColorExAlpha(object e, byte o)
		{
			(e as DevComponents.DotNetBar.ColorEx).Alpha = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetColorExColor(object e, System.Drawing.Color o)
		{
			(e as DevComponents.DotNetBar.ColorEx).Color = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemStyleBackgroundImagePosition(object e, DevComponents.DotNetBar.eBackgroundImagePosition o)
		{
			(e as DevComponents.DotNetBar.ItemStyle).BackgroundImagePosition = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemStyleBorderWidth(object e, int o)
		{
			(e as DevComponents.DotNetBar.ItemStyle).BorderWidth = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddMouseDoubleClickHandler(object e, object o)
		{
			(e as Control).MouseDoubleClick += (o as MouseEventHandler);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlAccessibleRole(object e, System.Windows.Forms.AccessibleRole o)
		{
			(e as Control).AccessibleRole = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlAnchor(object e, System.Windows.Forms.AnchorStyles o)
		{
			(e as Control).Anchor = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonColorTable(object e, DevComponents.DotNetBar.eButtonColor o)
		{
			(e as DevComponents.DotNetBar.ButtonX).ColorTable = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetCoralColor()
		{
			return System.Drawing.Color.Coral;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlForeColor(object e, System.Drawing.Color o)
		{
			(e as Control).ForeColor = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPopupItemStyle(object e, DevComponents.DotNetBar.eDotNetBarStyle o)
		{
			(e as DevComponents.DotNetBar.PopupItemControl).Style = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlTag(object e, object o)
		{
			(e as Control).Tag = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonTextAlignment(object e, DevComponents.DotNetBar.eButtonTextAlignment o)
		{
			(e as DevComponents.DotNetBar.ButtonX).TextAlignment = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlVisible(object e, bool o)
		{
			(e as Control).Visible = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object e, object o)
		{
			(e as Control).Click += (o as System.EventHandler);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color ColorFromRgb(int e, int o, int @as)
		{
			return System.Drawing.Color.FromArgb(e, o, @as);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlBackColor(object e, System.Drawing.Color o)
		{
			(e as Control).BackColor = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTextBoxBorder(object e)
		{
			return (e as DevComponents.DotNetBar.Controls.TextBoxX).Border;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetElementBorderBottom(object e, DevComponents.DotNetBar.eStyleBorderType o)
		{
			(e as DevComponents.DotNetBar.ElementStyle).BorderBottom = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetElementBorderBottomWidth(object e, int o)
		{
			(e as DevComponents.DotNetBar.ElementStyle).BorderBottomWidth = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetElementBorderColor(object e, System.Drawing.Color o)
		{
			(e as DevComponents.DotNetBar.ElementStyle).BorderColor = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetElementBorderLeft(object e, DevComponents.DotNetBar.eStyleBorderType o)
		{
			(e as DevComponents.DotNetBar.ElementStyle).BorderLeft = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetElementBorderLeftWidth(object e, int o)
		{
			(e as DevComponents.DotNetBar.ElementStyle).BorderLeftWidth = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetElementBorderRight(object e, DevComponents.DotNetBar.eStyleBorderType o)
		{
			(e as DevComponents.DotNetBar.ElementStyle).BorderRight = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetElementBorderRightWidth(object e, int o)
		{
			(e as DevComponents.DotNetBar.ElementStyle).BorderRightWidth = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetElementBorderTop(object e, DevComponents.DotNetBar.eStyleBorderType o)
		{
			(e as DevComponents.DotNetBar.ElementStyle).BorderTop = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetElementBorderTopWidth(object e, int o)
		{
			(e as DevComponents.DotNetBar.ElementStyle).BorderTopWidth = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetElementClass(object e, object o)
		{
			(e as DevComponents.DotNetBar.ElementStyle).Class = (string)o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetSkyBlueColor()
		{
			return System.Drawing.Color.SkyBlue;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextBoxFocusHighlightColor(object e, System.Drawing.Color o)
		{
			(e as DevComponents.DotNetBar.Controls.TextBoxX).FocusHighlightColor = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextBoxFocusHighlightEnabled(object e, bool o)
		{
			(e as DevComponents.DotNetBar.Controls.TextBoxX).FocusHighlightEnabled = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlImeMode(object e, System.Windows.Forms.ImeMode o)
		{
			(e as Control).ImeMode = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlTabStop(object e, bool o)
		{
			(e as Control).TabStop = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextBoxWatermarkColor(object e, System.Drawing.Color o)
		{
			(e as DevComponents.DotNetBar.Controls.TextBoxX).WatermarkColor = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextBoxWatermarkText(object e, object o)
		{
			(e as DevComponents.DotNetBar.Controls.TextBoxX).WatermarkText = (string)o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddTextChangedHandler(object e, object o)
		{
			(e as Control).TextChanged += (o as System.EventHandler);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddKeyDownHandler(object e, object o)
		{
			(e as Control).KeyDown += (o as System.Windows.Forms.KeyEventHandler);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddMouseEnterHandler(object e, object o)
		{
			(e as Control).MouseEnter += (o as System.EventHandler);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddMouseLeaveHandler(object e, object o)
		{
			(e as Control).MouseLeave += (o as System.EventHandler);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlFont(object e, object o)
		{
			(e as Control).Font = (o as System.Drawing.Font);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetYellowColor()
		{
			return System.Drawing.Color.Yellow;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonImage(object e, object o)
		{
			(e as DevComponents.DotNetBar.ButtonX).Image = (o as Image);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonImageFixedSize(object e, System.Drawing.Size o)
		{
			(e as DevComponents.DotNetBar.ButtonX).ImageFixedSize = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonTooltip(object e, object o)
		{
			(e as DevComponents.DotNetBar.ButtonX).Tooltip = (string)o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBalloonCaption(object e, object o, object @as)
		{
			(e as DevComponents.DotNetBar.BalloonTip).SetBalloonCaption((o as Control), (string)@as);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCalcImage()
		{
			return MainSpace.Properties.Resources.calc;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlMaximumSize(object e, System.Drawing.Size o)
		{
			(e as Control).MaximumSize = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetWhiteColor()
		{
			return System.Drawing.Color.White;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlBackgroundImageLayout(object e, System.Windows.Forms.ImageLayout o)
		{
			(e as Control).BackgroundImageLayout = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddMouseDownHandler(object e, object o)
		{
			(e as Control).MouseDown += (o as System.Windows.Forms.MouseEventHandler);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddMouseMoveHandler(object e, object o)
		{
			(e as Control).MouseMove += (o as System.Windows.Forms.MouseEventHandler);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddMouseUpHandler(object e, object o)
		{
			(e as Control).MouseUp += (o as System.Windows.Forms.MouseEventHandler);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlAutoSize(object e, bool o)
		{
			(e as Control).AutoSize = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetWhiteSmokeColor()
		{
			return System.Drawing.Color.WhiteSmoke;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLabelBorderStyle(object e, System.Windows.Forms.BorderStyle o)
		{
			(e as Label).BorderStyle = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetBlackColor()
		{
			return System.Drawing.Color.Black;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLabelTextAlign(object e, System.Drawing.ContentAlignment o)
		{
			(e as Label).TextAlign = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPictureBoxBorderStyle(object e, System.Windows.Forms.BorderStyle o)
		{
			(e as PictureBox).BorderStyle = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPictureBoxTabIndex(object e, int o)
		{
			(e as PictureBox).TabIndex = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPictureBoxTabStop(object e, bool o)
		{
			(e as PictureBox).TabStop = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPictureBoxSizeMode(object e, System.Windows.Forms.PictureBoxSizeMode o)
		{
			(e as PictureBox).SizeMode = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlBackgroundImage(object e, object o)
		{
			(e as Control).BackgroundImage = (o as Image);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetItemControlBackgroundStyle(object e)
		{
			return (e as DevComponents.DotNetBar.BaseItemControl).BackgroundStyle;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLabelXImage(object e, object o)
		{
			(e as DevComponents.DotNetBar.LabelX).Image = (o as Image);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLabelXImagePosition(object e, DevComponents.DotNetBar.eImagePosition o)
		{
			(e as DevComponents.DotNetBar.LabelX).ImagePosition = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetWorkerReportsProgress(object e, bool o)
		{
			(e as System.ComponentModel.BackgroundWorker).WorkerReportsProgress = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddDoWorkHandler(object e, object o)
		{
			(e as System.ComponentModel.BackgroundWorker).DoWork += (o as System.ComponentModel.DoWorkEventHandler);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddProgressChangedHandler(object e, object o)
		{
			(e as System.ComponentModel.BackgroundWorker).ProgressChanged += (o as System.ComponentModel.ProgressChangedEventHandler);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddRunWorkerCompletedHandler(object e, object o)
		{
			(e as System.ComponentModel.BackgroundWorker).RunWorkerCompleted += (o as System.ComponentModel.RunWorkerCompletedEventHandler);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBalloonAutoCloseTimeOut(object e, int o)
		{
			(e as DevComponents.DotNetBar.BalloonTip).AutoCloseTimeOut = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBalloonEnabled(object e, bool o)
		{
			(e as DevComponents.DotNetBar.BalloonTip).Enabled = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetContainerAutoScaleMode(object e, System.Windows.Forms.AutoScaleMode o)
		{
			(e as ContainerControl).AutoScaleMode = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormClientSize(object e, System.Drawing.Size o)
		{
			(e as System.Windows.Forms.Form).ClientSize = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormControlBox(object e, bool o)
		{
			(e as System.Windows.Forms.Form).ControlBox = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object e)
		{
			return (e as Control).Controls;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormBorderStyle(object e, System.Windows.Forms.FormBorderStyle o)
		{
			(e as System.Windows.Forms.Form).FormBorderStyle = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormMaximizeBox(object e, bool o)
		{
			(e as System.Windows.Forms.Form).MaximizeBox = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormMinimizeBox(object e, bool o)
		{
			(e as System.Windows.Forms.Form).MinimizeBox = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlName(object e, object o)
		{
			(e as Control).Name = (string)o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormShowIcon(object e, bool o)
		{
			(e as System.Windows.Forms.Form).ShowIcon = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormShowInTaskbar(object e, bool o)
		{
			(e as System.Windows.Forms.Form).ShowInTaskbar = o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddFormLoadHandler(object e, object o)
		{
			(e as System.Windows.Forms.Form).Load += (o as System.EventHandler);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object e, bool o)
		{
			(e as Control).ResumeLayout(o);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object e)
		{
			(e as Control).PerformLayout();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void EndInitialization(object e)
		{
			(e as System.ComponentModel.ISupportInitialize).EndInit();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumeFormLayout(object e, bool o)
		{
			(e as Control).ResumeLayout(o);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.ENqc6RFzPLkRp();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RunWorkerAsync(object e)
		{
			(e as System.ComponentModel.BackgroundWorker).RunWorkerAsync();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetElementCount(object e)
		{
			return ((System.Windows.Forms.Layout.ArrangedElementCollection)e).Count;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControlAt(object e, int o)
		{
			return (e as System.Windows.Forms.Control.ControlCollection)[o];
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsControlVisible(object e)
		{
			return (e as Control).Visible;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool TypesEqual(System.Type e, System.Type o)
		{
			return e == o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControlTag(object e)
		{
			return (e as Control).Tag;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool StringsEqual(object e, object o)
		{
			return (string)e == (string)o;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetElementEnumerator(object e)
		{
			return (e as System.Windows.Forms.Layout.ArrangedElementCollection).GetEnumerator();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent(object e)
		{
			return (e as System.Collections.IEnumerator).Current;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControlName(object e)
		{
			return (e as Control).Name;
		}
		}
}
