/*
 * Provides a masked date entry box in the pattern 0000-99-99 that converts between its text and a
 * DateTime and handles keyboard navigation. The value property and both DateValue overloads all go
 * through Text: setting writes yyyyMMdd digits into the mask, and reading splits the text on its
 * dashes and parses year, month and day. Unparseable text or a year before 1753 resets the box to
 * 00010101, takes focus and yields 9999-12-31. Key-down moves focus between sibling controls, and
 * key-up keeps a one-character selection that skips the dash literals.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

namespace Frame.MyControls
{
    /// <summary>
    /// DateBox
    /// 继承 MaskedTextBoxAdv
    /// </summary>
    public class MyDateBox : DevComponents.DotNetBar.Controls.MaskedTextBoxAdv
    {
        /// <summary>
        /// 默认时间:DateTime.MinValue
        /// 返回值是99991231
        /// </summary>
        private DateTime _value;

        /// <summary>
        /// Each flag enables one navigation key in the key-down handler; the constructor sets all
        /// three to true.
        /// </summary>
        private bool _allowEnter;
        private bool _allowDown;
        private bool _allowUp;

        /// <summary>
        /// Method name passed to CommonX.RunMethod together with the control that has just been
        /// selected.
        /// </summary>
        private const string FocusMethodName = "FocusMethod";

        private System.ComponentModel.IContainer components;

        #region 属性，方法
        /// <summary>
        /// 设置 DateBox 的时间
        /// </summary>
        /// <param name="dateValue">时间</param>
        public void DateValue(DateTime dateValue)
        {
            // Only the eight digits are written, and they fill the four year, two month and two
            // day slots around the mask's dashes.
            this.Text = dateValue.ToString("yyyyMMdd");
        }
        /// <summary>
        /// 获取 DateBox 的时间
        /// </summary>
        /// <returns>时间</returns>
        public DateTime DateValue()
        {
            try
            {
                string[] s = this.Text.Split(new char[] { '-' });
                // Splitting on dashes relies on Text containing the mask literals. Any index,
                // parse or DateTime range error, such as a month of 13, lands in the same catch as
                // a year below 1753.
                if (int.Parse(s[0]) < 1753)
                {
                    throw new Exception();
                }
                return new DateTime(int.Parse(s[0]), int.Parse(s[1]), int.Parse(s[2]));
            }
            catch
            {
                // On failure the box is reset to the digits 00010101 and takes focus, and the
                // 9999-12-31 sentinel is returned instead of throwing.
                this.Text = "00010101";
                this.Focus();
                return DateTime.Parse("9999-12-31");
            }
        }
        /// <summary>
        /// DateBox.value
        /// </summary>
        public DateTime value
        {
            get
            {
                // Each read re-parses the current text, so a failed parse also resets the text and
                // moves focus as a side effect.
                _value = this.DateValue();
                return _value;
            }
            set
            {
                // Years before 1753 are stored as the 9999-12-31 sentinel while the text shows
                // 00010101, which matches what the getter returns for such text.
                _value = ((value.Year < 1753) ? DateTime.Parse("9999-12-31") : value);
                this.Text = (value.Year < 1753) ? "00010101" : value.ToString("yyyyMMdd");
            }
        }
        public bool allowEnter
        {
            get
            {
                return _allowEnter;
            }
            set
            {
                _allowEnter = value;
            }
        }
        public bool allowDown
        {
            get
            {
                return _allowDown;
            }
            set
            {
                _allowDown = value;
            }
        }
        public bool allowUp
        {
            get
            {
                return _allowUp;
            }
            set
            {
                _allowUp = value;
            }
        }
        #endregion
        public MyDateBox()
        {
            // The mask is set before the initial text so that today's digits land in the mask
            // slots.
            this.KeyDown += new KeyEventHandler(MyDateBox_KeyDown);

            InitializeComponent();
            _value = DateTime.MinValue;
            _allowEnter = true;
            _allowDown = true;
            _allowUp = true;

            this.KeyUp += new KeyEventHandler(keyUpEvent);
            this.Leave += new EventHandler(leaveEvent);

            this.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;

            this.Mask = "0000-99-99";
            this.Text = DateTime.Now.ToString("yyyyMMdd");
        }
        #region 事件
        private void MyDateBox_KeyDown(object sender, KeyEventArgs e)
        {
            //up down enter
            if (e.KeyCode == Keys.Return)
            {
                if (_allowEnter)
                {
                    // Passing true to GetNextControl walks forward in the parent's tab order; if
                    // no control follows, the key does nothing more.
                    Control t = (Control)this.Parent;
                    Control c = (Control)t.GetNextControl(this, true);
                    if (c != null)
                    {
                        c.Select();
                    }
                    else
                    {
                        return;
                    }
                    CommonX.RunMethod(c, FocusMethodName);
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (_allowDown)
                {
                    Control t = (Control)this.Parent;
                    Control c = (Control)t.GetNextControl(this, true);
                    if (c != null)
                    {
                        c.Select();
                    }
                    else
                    {
                        return;
                    }
                    CommonX.RunMethod(c, FocusMethodName);
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                if (_allowUp)
                {
                    Control t = (Control)this.Parent;
                    // Up mirrors Enter and Down but passes false to step backward in tab order.
                    Control c = (Control)t.GetNextControl(this, false);
                    if (c != null)
                    {
                        c.Select();
                    }
                    else
                    {
                        return;
                    }
                    CommonX.RunMethod(c, FocusMethodName);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        private void keyUpEvent(Object sender, KeyEventArgs e)
        {
            int pos = SelectionStart;
            StringBuilder s = new StringBuilder(this.Text);
            //1 设置回Text（包含格式）
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                // Back or Delete has just cleared a character, so a 0 is reinserted at the caret
                // and the text is reassigned to keep every digit slot filled.
                s.Insert(pos, '0');
                this.Text = s.ToString();
            }
            if (e.KeyCode == Keys.Back)//back
            {
                if (pos > 0)
                {
                    pos--;
                }
                // Indices 4 and 7 are the dash literals in 0000-99-99, so the caret hops over
                // them. For example, Back at 5 goes to 4 and then to 3, the last year digit.
                if (pos == 4 || pos == 7)
                {
                    pos--;
                }
            }
            else if (e.KeyCode == Keys.Delete)//delete
            {
                // Delete advances the caret up to index 10, one past the last day digit, and also
                // skips dashes.
                if (pos < 10)
                {
                    pos++;
                }
                if (pos == 4 || pos == 7)
                {
                    pos++;
                }
            }
            else if (pos <= this.Text.Length && pos > 0)
            {
                if (e.KeyData == Keys.Left)//<-
                {
                    pos--;
                    if (pos == 4 || pos == 7)
                    {
                        pos--;
                    }
                }
                else if (e.KeyData == Keys.Right)//->
                {
                    // For Right, the caret steps back one unless it already sits on the first
                    // month or day digit, at index 5 or 8.
                    if (pos != 5 && pos != 8)
                    {
                        pos--;
                    }
                }
                else if (pos == 4 || pos == 7)
                {
                    // For any other key, such as a typed digit, a caret left on a dash moves past
                    // it. Typing at index 3 leaves pos at 4, which becomes 5, the first month
                    // digit.
                    pos++;
                }
            }
            SelectionStart = pos;
            // With InsertKeyMode set to Overwrite in the constructor, the single highlighted
            // character at pos is the one the next keystroke replaces.
            SelectionLength = 1;
        }

        private void leaveEvent(Object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released here before the base control disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
