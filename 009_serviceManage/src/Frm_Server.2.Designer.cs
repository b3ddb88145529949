using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Web.Services;
using System.Windows.Forms;

namespace service_Manage;

public partial class Frm_Server : Form
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void StartWorker(object e)
	{
		((BackgroundWorker)e).RunWorkerAsync();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void StopTimer(object e)
	{
		((Timer)e).Stop();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static DateTime GetNow()
	{
		return DateTime.Now;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ClearTextBox(object e)
	{
		((TextBoxBase)e).Clear();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void WriteErrorInfo(object e, object i, object m)
	{
		CommonX.Write_出错信息((Control)e, (string)i, (string)m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void WriteAppLog(object e, bool isSystem)
	{
		SaveLog.Write_App((string)e, isSystem);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetExceptionMessage(object e)
	{
		return ((Exception)e).Message;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object ConcatStrings(object e)
	{
		return string.Concat((string[])e);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object CheckCloudBackupParameters()
	{
		return Class_云备份参数管理.Check_检查必备参数_云备份();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void WriteInfoLine(object e, object i)
	{
		CommonX.Write_显示信息_换行((Control)e, (string)i);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RunCloudBackup(object e)
	{
		Class_云备份管理.do_云备份((TextBox)e);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object Concat4(object e, object i, object m, object o)
	{
		return string.Concat((string)e, (string)i, (string)m, (string)o);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object Concat3(object e, object i, object m)
	{
		return string.Concat((string)e, (string)i, (string)m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static DialogResult ShowFormDialog(object e)
	{
		return ((Form)e).ShowDialog();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int IndexOfString(object e, object i)
	{
		return ((string)e).IndexOf((string)i);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object SubstringOf(object e, int i, int m)
	{
		return ((string)e).Substring(i, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool IsMenuItemChecked(object e)
	{
		return ((ToolStripMenuItem)e).Checked;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object TrimString(object e)
	{
		return ((string)e).Trim();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static DialogResult ShowMessageBox(object e, object i, MessageBoxButtons m)
	{
		return MessageBox.Show((string)e, (string)i, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ShowNotifyBalloonTip(object e, int i)
	{
		((NotifyIcon)e).ShowBalloonTip(i);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetCancel(object e, bool i)
	{
		((CancelEventArgs)e).Cancel = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static IntPtr ToIntPtr(int e)
	{
		return (IntPtr)e;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static MouseButtons GetMouseButton(object e)
	{
		return ((MouseEventArgs)e).Button;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ExitApplication()
	{
		Application.Exit();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetControlVisible(object e, bool i)
	{
		((Control)e).Visible = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ActivateForm(object e)
	{
		((Form)e).Activate();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int GetStringLength(object e)
	{
		return ((string)e).Length;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SelectText(object e, int i, int m)
	{
		((TextBoxBase)e).Select(i, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ScrollTextToCaret(object e)
	{
		((TextBoxBase)e).ScrollToCaret();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static DateTime GetPickerValue(object e)
	{
		return ((DateTimePicker)e).Value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static decimal GetNumericValue(object e)
	{
		return ((NumericUpDown)e).Value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int DecimalToInt(decimal e)
	{
		return (int)e;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetTimerEnabled(object e, bool i)
	{
		((Timer)e).Enabled = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static decimal LongToDecimal(long e)
	{
		return e;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static decimal RoundDecimal(decimal e)
	{
		return Math.Round(e);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object SplitString(object e, object i)
	{
		return ((string)e).Split((char[])i);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetDirectoryFiles(object e, object i, SearchOption m)
	{
		return ((DirectoryInfo)e).GetFiles((string)i, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static DateTime GetLastWriteTime(object e)
	{
		return ((FileSystemInfo)e).LastWriteTime;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static TimeSpan SubtractDates(DateTime e, DateTime i)
	{
		return e - i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double RoundDouble(double e)
	{
		return Math.Round(e);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static long GetFileLength(object e)
	{
		return ((FileInfo)e).Length;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetFullName(object e)
	{
		return ((FileSystemInfo)e).FullName;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void DeleteFileSystemInfo(object e)
	{
		((FileSystemInfo)e).Delete();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetSubDirectories(object e, object i, SearchOption m)
	{
		return ((DirectoryInfo)e).GetDirectories((string)i, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetFileSystemInfos(object e)
	{
		return ((DirectoryInfo)e).GetFileSystemInfos();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void DisposeObject(object e)
	{
		((IDisposable)e).Dispose();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void DisposeForm(object e, bool i)
	{
		((Frm_Server)e).Dispose(i);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static RuntimeTypeHandle ResolveTypeHandle(int token)
	{
		return JIeEb4un8IMKPGyRAi.M3rVYw9C4dON5ByYfI.PopkLDAiT8JO6(token);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Type TypeFromHandle(RuntimeTypeHandle e)
	{
		return Type.GetTypeFromHandle(e);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SuspendControlLayout(object e)
	{
		((Control)e).SuspendLayout();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void BeginInitialize(object e)
	{
		((ISupportInitialize)e).BeginInit();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SuspendChildLayout(object e)
	{
		((Control)e).SuspendLayout();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetFlatStyle(object e, FlatStyle i)
	{
		((ButtonBase)e).FlatStyle = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetControlFont(object e, object i)
	{
		((Control)e).Font = (Font)i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetControlLocation(object e, Point i)
	{
		((Control)e).Location = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetControlName(object e, object i)
	{
		((Control)e).Name = (string)i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetControlSize(object e, Size i)
	{
		((Control)e).Size = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetControlTabIndex(object e, int i)
	{
		((Control)e).TabIndex = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetButtonUseVisualStyleBackColor(object e, bool i)
	{
		((ButtonBase)e).UseVisualStyleBackColor = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddClickHandler(object e, object i)
	{
		((Control)e).Click += (EventHandler)i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetControlAnchor(object e, AnchorStyles i)
	{
		((Control)e).Anchor = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetControlAutoSize(object e, bool i)
	{
		((Control)e).AutoSize = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Color GetTransparentColor()
	{
		return Color.Transparent;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetControlBackColor(object e, Color i)
	{
		((Control)e).BackColor = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddCheckedChangedHandler(object e, object i)
	{
		((CheckBox)e).CheckedChanged += (EventHandler)i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetBalloonTipText(object e, object i)
	{
		((NotifyIcon)e).BalloonTipText = (string)i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetBalloonTipTitle(object e, object i)
	{
		((NotifyIcon)e).BalloonTipTitle = (string)i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetNotifyContextMenu(object e, object i)
	{
		((NotifyIcon)e).ContextMenuStrip = (ContextMenuStrip)i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetResourceObject(object e, object i)
	{
		return ((System.Resources.ResourceManager)e).GetObject((string)i);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetNotifyText(object e, object i)
	{
		((NotifyIcon)e).Text = (string)i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetNotifyVisible(object e, bool i)
	{
		((NotifyIcon)e).Visible = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddNotifyDoubleClickHandler(object e, object i)
	{
		((NotifyIcon)e).DoubleClick += (EventHandler)i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddNotifyMouseClickHandler(object e, object i)
	{
		((NotifyIcon)e).MouseClick += (MouseEventHandler)i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetToolStripItems(object e)
	{
		return ((ToolStrip)e).Items;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddToolStripItems(object e, object i)
	{
		((ToolStripItemCollection)e).AddRange((ToolStripItem[])i);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetToolStripItemName(object e, object i)
	{
		((ToolStripItem)e).Name = (string)i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetToolStripItemSize(object e, Size i)
	{
		((ToolStripItem)e).Size = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetToolStripItemText(object e, object i)
	{
		((ToolStripItem)e).Text = (string)i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddToolStripItemClickHandler(object e, object i)
	{
		((ToolStripItem)e).Click += (EventHandler)i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetWorkerSupportsCancellation(object e, bool i)
	{
		((BackgroundWorker)e).WorkerSupportsCancellation = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddDoWorkHandler(object e, object i)
	{
		((BackgroundWorker)e).DoWork += (DoWorkEventHandler)i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddRunWorkerCompletedHandler(object e, object i)
	{
		((BackgroundWorker)e).RunWorkerCompleted += (RunWorkerCompletedEventHandler)i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetChildControls(object e)
	{
		return ((Control)e).Controls;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddChildControl(object e, object i)
	{
		((Control.ControlCollection)e).Add((Control)i);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetPanelBorderStyle(object e, BorderStyle i)
	{
		((Panel)e).BorderStyle = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetSelectedTabIndex(object e, int i)
	{
		((TabControl)e).SelectedIndex = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetTabPageLocation(object e, Point i)
	{
		((TabPage)e).Location = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetControlPadding(object e, Padding i)
	{
		((Control)e).Padding = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetTabPageTabIndex(object e, int i)
	{
		((TabPage)e).TabIndex = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetTabPageUseVisualStyleBackColor(object e, bool i)
	{
		((TabPage)e).UseVisualStyleBackColor = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Color ColorFromRgb(int e, int i, int m)
	{
		return Color.FromArgb(e, i, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetTextBoxBorderStyle(object e, BorderStyle i)
	{
		((TextBoxBase)e).BorderStyle = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetTextBoxMultiline(object e, bool i)
	{
		((TextBoxBase)e).Multiline = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetTextBoxReadOnly(object e, bool i)
	{
		((TextBoxBase)e).ReadOnly = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetTextBoxScrollBars(object e, ScrollBars i)
	{
		((TextBox)e).ScrollBars = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddTextChangedHandler(object e, object i)
	{
		((Control)e).TextChanged += (EventHandler)i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetGroupBoxTabStop(object e, bool i)
	{
		((GroupBox)e).TabStop = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Color GetRedColor()
	{
		return Color.Red;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetControlForeColor(object e, Color i)
	{
		((Control)e).ForeColor = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetUpDownBorderStyle(object e, BorderStyle i)
	{
		((UpDownBase)e).BorderStyle = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetNumericValue(object e, decimal i)
	{
		((NumericUpDown)e).Value = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetPickerCustomFormat(object e, object i)
	{
		((DateTimePicker)e).CustomFormat = (string)i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetPickerFormat(object e, DateTimePickerFormat i)
	{
		((DateTimePicker)e).Format = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetPickerShowUpDown(object e, bool i)
	{
		((DateTimePicker)e).ShowUpDown = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetPickerValue(object e, DateTime i)
	{
		((DateTimePicker)e).Value = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetTimerInterval(object e, int i)
	{
		((Timer)e).Interval = i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AddTimerTickHandler(object e, object i)
	{
		((Timer)e).Tick += (EventHandler)i;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetDropDownItems(object e)
	{
		return ((ToolStripDropDownItem)e).DropDownItems;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetMenuItemCheckOnClick(object e, bool i)
	{
		((ToolStripMenuItem)e).CheckOnClick = i;
	}
}
