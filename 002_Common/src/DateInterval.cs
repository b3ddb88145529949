/*
 * Wraps two date pickers, a quick-range menu and a dialog button into a fixed-size control that
 * edits a date range. The pickers hold the range: the public begin/end properties read them
 * directly, and the menu, the dialog and the current-date setter all work by writing into them.
 * Each picker write raises the parameterless ValueChanged event through Date_ValueChanged, so
 * setting a whole range can notify twice. Quick ranges are counted from CurrentDate, while several
 * of them end at the real current time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public partial class DateInterval : UserControl
    {
        #region 属性
        private DateTime BeginDate = DateTime.Now;
        [Description("返回值：开始日期")]
        public DateTime _BeginDate
        {
            // The getter reads the picker, so a date the user picks by hand is returned even
            // though the backing field only changes through the setter or the menu.
            get { return dtp_From.Value; }
            set { dtp_From.Value = BeginDate=value; }
        }

        private DateTime EndDate = DateTime.Now;
        [Description("返回值：结束日期")]
        public DateTime _EndDate
        {
            get { return dtp_To.Value; }
            set { dtp_To.Value = EndDate=value; }
        }

        private DateTime CurrentDate = DateTime.Now;
        [Description("可传入参数：当前日期")]
        public DateTime _CurrentDate
        {
            get { return CurrentDate; }
            // Setting the current date also resets both pickers to span that whole day.
            set { SetCurrentDate(value); }
        }

        private bool IsHorizontal = true; //缺省值为横向
        [Description("可传入参数：是否为横向排列")]
        public bool _IsHorizontal
        {
            get { return IsHorizontal; }
            // Changing the orientation re-lays out the children and resizes the control.
            set { SetHorizontal(value); }
        }

        
        #endregion;

        #region 事件
        public event ValueChangeHanlder ValueChanged;
        private void FireValueChanged()
        {
            if (null != this.ValueChanged)
            {
                // Handlers get no arguments and must read _BeginDate/_EndDate or the string
                // properties to learn the new range.
                ValueChanged();
            }
        }
        #endregion
        public DateInterval()
        {
            // InitializeComponent must run first because it creates the pickers that the following
            // lines write to.
            InitializeComponent();
            this.BeginDate = DateTime.Now;
            this.EndDate = DateTime.Now;
            this.CurrentDate = DateTime.Now;             
            this.dtp_From.Value = this.dtp_To.Value = DateTime.Now;            
        }

        private void DateInterval_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            // This resets only the field, not the pickers, so a date passed in through
            // _CurrentDate before the control loads stays in the pickers while later menu choices
            // count from the load time.
            this.CurrentDate = System.DateTime.Now;
        }
                
        /// <summary>
        /// 用途：改变本日同区间的日期
        /// </summary>
        /// <param name="SetValue">目标日期</param>
        private void SetCurrentDate(DateTime SetValue)
        {
            this.CurrentDate = SetValue;
            // The day is rebuilt from its date text, so a value at 14:20 gives a range from
            // 00:00:00 to 23:59:59 on that same day.
            this.dtp_From.Value = Convert.ToDateTime(this.CurrentDate.ToString("yyyy-MM-dd") + " 00:00:00");
            this.dtp_To.Value = Convert.ToDateTime(this.CurrentDate.ToString("yyyy-MM-dd") + " 23:59:59");
        }

        /// <summary>
        /// 用途：改变排列方式
        /// </summary>
        private void SetHorizontal(bool SetValue)
        {
            this.IsHorizontal = SetValue;
            // The designer locks the size to 320x23, so the lock is lifted here to let Width and
            // Height change.
            this.MinimumSize = this.MaximumSize = new System.Drawing.Size(0, 0);

            // Anchors are cleared before moving children so that the resize below does not drag or
            // stretch them.
            dtp_From.Anchor = lb_至.Anchor = dtp_To.Anchor = btn_Menu.Anchor = btn_日期区间.Anchor
                = AnchorStyles.None;

            if (this.IsHorizontal)
            {
                // With the designer sizes this gives 120+120+20+20+20+4*5 = 320 wide by 23 high,
                // matching the designer layout.
                this.Width = this.dtp_From.Width + this.dtp_To.Width + this.lb_至.Width + this.btn_日期区间.Width + this.btn_Menu.Width + 4 * this.iEdge;
                this.Height = this.dtp_From.Height;
                this.dtp_From.Top = this.lb_至.Top = this.dtp_To.Top = this.btn_Menu.Top = this.btn_日期区间.Top = 0;
                this.dtp_From.Left = 0;
                this.lb_至.Left = this.dtp_From.Width + this.iEdge;
                this.dtp_To.Left = this.lb_至.Left + this.lb_至.Width + this.iEdge;
                this.btn_Menu.Left = this.dtp_To.Left + this.dtp_To.Width + this.iEdge;
                this.btn_日期区间.Left = this.btn_Menu.Left + this.btn_Menu.Width + this.iEdge;

                lb_至.Anchor = AnchorStyles.Left;

                dtp_To.Anchor = dtp_From.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                btn_Menu.Anchor = btn_日期区间.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            }
            else
            {
                // In vertical mode the pickers are stacked: 20+120+20+2*5 = 170 wide and 2*23 = 46
                // high, with the dialog button on the top row and the label and menu button on the
                // bottom row.
                this.Width = this.lb_至.Width + this.dtp_From.Width + this.btn_Menu.Width + 2 * this.iEdge;
                this.Height = this.dtp_From.Height * 2;
                this.dtp_From.Top = this.btn_日期区间.Top = 0;
                this.lb_至.Left = 0;
                this.dtp_From.Left = this.dtp_To.Left = this.lb_至.Width + this.iEdge;
                this.lb_至.Top = this.dtp_To.Top = this.btn_Menu.Top = this.dtp_From.Top + this.dtp_From.Height;
                this.btn_Menu.Left = this.btn_日期区间.Left = this.dtp_From.Left + this.dtp_From.Width + this.iEdge;

                lb_至.Anchor = AnchorStyles.Left;

                dtp_To.Anchor = dtp_From.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                btn_Menu.Anchor = btn_日期区间.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            }
            // The new size is locked again so that the parent cannot resize the control.
            this.MinimumSize = this.MaximumSize = new System.Drawing.Size(this.Width, this.Height);
        }
        /// <summary>
        /// Gap in pixels placed between neighbouring children by SetHorizontal.
        /// </summary>
        private int iEdge = 5;

        private void btn_Menu_Click(object sender, EventArgs e)
        {
            // The menu opens directly below the button.
            this.Menu_Main.Show(this.btn_Menu, new Point(0, this.btn_Menu.Height));
        }
        //菜单：
        private void Menu_Main_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            DateTime dt;
            // The switch uses the position in Items, which counts separators, so indexes 3 and 6
            // are separators; inserting or reordering menu items shifts every case.
            switch((sender as ContextMenuStrip).Items.IndexOf(e.ClickedItem))
            {
                case 0://今天
                    this.BeginDate=dtp_From.Value = Convert.ToDateTime(CurrentDate.ToString("yyyy-MM-dd") + " 00:00:00");
                    // The range runs from midnight of CurrentDate up to the actual current time,
                    // not to the end of the day.
                    this.EndDate = dtp_To.Value = DateTime.Now;
                    break;
                case 1://昨天
                    this.dtp_From.Value = Convert.ToDateTime(CurrentDate.AddDays(-1).ToString("yyyy-MM-dd") + " 00:00:00");
                    this.dtp_To.Value =  Convert.ToDateTime(CurrentDate.AddDays(-1).ToString("yyyy-MM-dd") + " 23:59:59");
                    this.BeginDate=dtp_From.Value;
                    this.EndDate = dtp_To.Value;
                    break;
                case 2://两天前
                    this.dtp_From.Value = Convert.ToDateTime(CurrentDate.AddDays(-2).ToString("yyyy-MM-dd") + " 00:00:00");
                    this.dtp_To.Value = Convert.ToDateTime(CurrentDate.AddDays(-2).ToString("yyyy-MM-dd") + " 23:59:59");
                    this.BeginDate=dtp_From.Value;
                    this.EndDate = dtp_To.Value;
                    break;
                case 4://最近一周
                    // Going back six days covers seven calendar days counting the current one.
                    dt = Convert.ToDateTime(CurrentDate.AddDays(-6).ToString("yyyy-MM-dd") + " 00:00:00");
                    this.dtp_From.Value = dt;
                    this.dtp_To.Value = DateTime.Now;
                    this.BeginDate = dtp_From.Value;
                    this.EndDate = dtp_To.Value;
                    break;
                case 5://最近一月
                    // AddMonths keeps the day number, so the range starts on the same day one
                    // month earlier at midnight.
                    dt=Convert.ToDateTime(CurrentDate.AddMonths(-1).ToString("yyyy-MM-dd") + " 00:00:00");
                    this.dtp_From.Value = dt;
                    this.dtp_To.Value = DateTime.Now;
                    this.BeginDate = dtp_From.Value;
                    this.EndDate = dtp_To.Value;
                    break;
                case 7://本月
                    dt = Convert.ToDateTime(CurrentDate.ToString("yyyy-MM-dd"));
                    // Subtracting Day-1 moves to the first of the month: day 15 gives
                    // AddDays(-14), landing on day 1.
                    dt=dt.AddDays(1-dt.Day);                    
                    this.dtp_From.Value =Convert.ToDateTime(dt.ToString("yyyy-MM-dd") + " 00:00:00");
                    this.dtp_To.Value = DateTime.Now;
                    this.BeginDate = dtp_From.Value;
                    this.EndDate = dtp_To.Value;
                    break;
                case 8://上月
                    this.dtp_From.Value = Convert.ToDateTime(CurrentDate.AddMonths(-1).ToString("yyyy-MM")+"-01" + " 00:00:00");
                    dt = Convert.ToDateTime(CurrentDate.AddMonths(-1).ToString("yyyy-MM-dd"));
                    // From a day of last month this goes to its first day, forward one month, then
                    // back one day, giving that month's last day; AddMonths clamps, so day 31 with
                    // a 30-day previous month still ends on day 30.
                    dt = dt.AddDays(1 - dt.Day).AddMonths(1).AddDays(-1);
                    this.dtp_To.Value = Convert.ToDateTime(dt.ToString("yyyy-MM-dd") + " 23:59:59");
                    this.BeginDate = dtp_From.Value;
                    this.EndDate = dtp_To.Value;
                    break;
                default:
                    // Separators and any unmatched item leave the pickers as they are and only
                    // copy them into the fields.
                    this.BeginDate = dtp_From.Value;
                    this.EndDate = dtp_To.Value;
                    break;
            }
        }

        private void DateInterval_SizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 用途：指按扭，弹出日期选择框
        /// </summary>
        private void btn_日期区间_Click(object sender, EventArgs e)
        {
            FrmD_ChooseDays frm = new FrmD_ChooseDays();
            // The current range is handed to the dialog only when it begins no earlier than the
            // first of the month five months back and ends no later than now; otherwise the dialog
            // keeps its own defaults.
            if (this.dtp_From.Value >= DateTime.Parse(DateTime.Now.AddMonths(-5).ToString("yyyy-MM") + "-1 00:00:00")
                && this.dtp_To.Value <= DateTime.Now)
            {
                frm._dtFrom = this.dtp_From.Value;
                frm._dtTo = this.dtp_To.Value;
            }
            // Cancel leaves both pickers unchanged; any other result copies the dialog's range in.
            if (DialogResult.Cancel == frm.ShowDialog())
            {
                return;
            }
            this.dtp_From.Value = frm._dtFrom;
            this.dtp_To.Value = frm._dtTo;
        }

        private void Date_ValueChanged(object sender, EventArgs e)
        {
            // Both pickers feed this handler, so an edit to either end raises the control's event.
            this.FireValueChanged();
        }
    }

    public partial class DateInterval
    {
        public delegate void ValueChangeHanlder();
        public string _strBeginDate
        {
            get 
            {
                DateTime dtmp = this.dtp_From.Value;
                // Only the date part is returned, so times set by the menu such as 23:59:59 are
                // dropped from the text.
                return dtmp.ToString("yyyy-MM-dd");
            }
        }
        public string _strEndDate
        {
            get 
            {
                DateTime dtmp = this.dtp_To.Value;
                return dtmp.ToString("yyyy-MM-dd");
            }
        }
    }
}
