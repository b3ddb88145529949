/*
 * Runs a timed, step-by-step guide over Windows Forms controls. start loads the NativeVo steps for
 * a key and title from NativeConfig, indexes every named control under that key and starts a
 * WinForms timer. Each tick applies the current step to its control: it may set a value, show a
 * balloon tip or click the control, then it advances stepIndex and restarts the timer with the
 * step's display time. When a click opens another form, startNewForm adds that form's controls and
 * resumes the timer. Setting isStop makes the next tick call callBack and end the guide, and all
 * of this state lives in one shared instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
namespace Frame
{
    public class Native
    {
        /// <summary>
        /// Shared instance returned by getInstance; timer_Tick sets it to null when the guide
        /// completes, so the next getInstance builds a fresh one.
        /// </summary>
        private static Native native;
        private DevComponents.DotNetBar.BalloonTip balloonTip;
        private Timer timer = null;

        /// <summary>
        /// Prefix for control_dictionary entries in the form type-formTitle; lookups in showtoFrame
        /// only hit when it matches the step's type and formTitle.
        /// </summary>
        private String key;

        private String title;

        /// <summary>
        /// Maps "key-controlName" to a control across every form registered during a tour; while it
        /// is empty no tour is running, and startNewForm and set_突然关闭窗口 return at once.
        /// </summary>
        Dictionary<String, Control> control_dictionary;

        List<NativeVo> nativeVoList;

        /// <summary>
        /// Fixed by start from the step list length; stepIndex is the step to run next.
        /// </summary>
        int stepCount;

        int stepIndex;

        public finishCallBack callBack;

        /// <summary>
        /// 是否停止
        /// </summary>
        bool isStop = false;
        private Native()
        {
            nativeVoList = new List<NativeVo>();
            this.balloonTip = new DevComponents.DotNetBar.BalloonTip();
            this.balloonTip.AntiAlias = true;
            this.balloonTip.InitialDelay = 100;
            this.balloonTip.ShowCloseButton = false;

            control_dictionary = new Dictionary<string, Control>();
        }

        public static Native getInstance()
        {
            if (native == null)
            {
                native = new Native();
            }

            return native;
        }
        /// <summary>
        /// Replaces the shared instance, dropping its steps, registered controls and isStop flag.
        /// </summary>
        public static Native getReInstance()
        {
            native = new Native();
            return native;
        }
        /// <summary>
        /// Stops the guide only when the closing form's runtime type name equals the current step's
        /// type, so closing an unrelated form leaves the tour running.
        /// </summary>
        public void set_突然关闭窗口(Control formControl)
        {
            if (control_dictionary.Count == 0)
            {
                return;
            }
            if (this.stepIndex < this.stepCount)
            {
                NativeVo nativeVo = this.nativeVoList[this.stepIndex];
                if (formControl.GetType().ToString() == nativeVo.type)
                {
                    this.stop();
                }

            }
        }
        /// <summary>
        /// Halts the timer; isStop then makes any later tick call callBack and return instead of
        /// running a step.
        /// </summary>
        public void stop()
        {
            if (this.timer != null)
            {
                this.timer.Stop();
            }
            isStop = true;
        }

        public void startNewForm(String newFormKey, string title, Control control)
        {
            if (control_dictionary.Count == 0)
            {
                return;
            }
            NativeVo nativeVo = this.nativeVoList[this.stepIndex];
            // Continues only for the form the current step expects, e.g. type "X" with formTitle
            // "Y" requires newFormKey "X-Y".
            if (nativeVo.type + "-" + nativeVo.formTitle != newFormKey)
            {
                return;
            }
            this.key = newFormKey;
            this.title = title;
            // The dictionary is not cleared here, so controls from earlier forms of the tour stay
            // reachable.
            load_AllControl(control);
            if (isStop)
            {
                return;
            }
            this.timer.Start();
        }

        public void start(String key, string title, Control control)
        {
            this.stepIndex = 0;
            this.key = key;
            nativeVoList = NativeConfig.getInstance().getNativeVoList(key, title);

            this.title = title;
            // Cleared so a restarted tour cannot match controls left over from a previous one.
            control_dictionary.Clear();
            load_AllControl(control);

            // A new timer per start, with its first tick after 1000 ms.
            timer = this.getTimer();
            this.stepCount = this.nativeVoList.Count;
            this.timer.Start();
        }

        /// <summary>
        /// 显示到窗体
        /// </summary>
        /// <param name="nativeVo"></param>
        private void showtoFrame(NativeVo nativeVo)
        {
            try
            {
                String[] ss = new String[5];
                ss[0] = nativeVo.type;
                ss[1] = "-";
                ss[2] = nativeVo.formTitle;
                ss[3] = "-";
                ss[4] = nativeVo.contrlName;
                // Gives "type-formTitle-contrlName", the same shape load_AllControl builds from
                // key plus control.Name.
                string controlName = string.Concat(ss);
                Control c = this.getControl(controlName);
                if (c == null)
                {
                    // Returns without advancing stepIndex; timer_Tick then restarts the timer, so
                    // the same step is retried on the next tick.
                    return;
                }

                if (nativeVo.setValue_property != "" && nativeVo.setValue_value != "")
                {
                    string property = nativeVo.setValue_property;
                    string value = nativeVo.setValue_value;
                    if (c.GetType() == typeof(System.Windows.Forms.DataGridView))
                    {
                        this.setValue(c, property, nativeVo.colName, value);
                    }
                    else
                    {
                        this.setValue(c, property, value);
                    }
                }

                if (nativeVo.description_showMessage != "")
                {
                    String message = nativeVo.description_showMessage;
                    if (c.GetType() == typeof(System.Windows.Forms.DataGridView))
                    {
                        this.showTip(c, message, nativeVo.colName);
                    }
                    else
                    {
                        this.showTip(c, message);
                    }
                }

                // The next tick waits this step's showTime in milliseconds, which is how long its
                // tip stays up.
                this.timer.Interval = nativeVo.description_showTime;
                this.stepIndex++;

                if (nativeVo.event_eventType != "")
                {
                    // The click comes after stepIndex advanced, so a form it opens is compared by
                    // startNewForm against the following step.
                    this.openFrom(c, nativeVo.event_eventType);
                }

                // If the click closed or hid the control's form, isStop makes the next tick call
                // callBack and end.
                if (c.FindForm() == null || !c.FindForm().Visible)
                {
                    isStop = true;
                    MessageBox.Show("窗口已关闭，引导已停止");
                }
            }
            catch (Exception ee) { MessageBox.Show((ee.Message).ToString()); }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Stopped first so no further tick fires while this step runs, including while a
            // message box or a form opened by a click pumps messages.
            this.timer.Stop();
            if (isStop)
            {
                callBack();
                return;
            }
            this.showtoFrame(this.nativeVoList[this.stepIndex]);
            if (this.stepIndex >= this.stepCount)
            {
                callBack();
                this.timer.Stop();
                // Clears the shared instance so getInstance starts the next guide from scratch.
                native = null;
                MessageBox.Show("引导已完成");
                return;
            }
            this.timer.Start();
        }


        public Timer getTimer()
        {
            Timer t = new Timer();
            t.Interval = 1000;
            t.Tick += new EventHandler(this.timer_Tick);
            return t;
        }

        /// <summary>
        /// Matches exact types only, so subclasses and other controls are left unchanged;
        /// bool.Parse accepts "True" or "False" in any case, and other text throws a
        /// FormatException that showtoFrame's handler shows.
        /// </summary>
        private void setValue(Control c, string property, Object value)
        {
            if (c.GetType() == typeof(DevComponents.DotNetBar.Controls.TextBoxX))
            {
                DevComponents.DotNetBar.Controls.TextBoxX t = (DevComponents.DotNetBar.Controls.TextBoxX)c;

                t.Text = value.ToString();

                return;
            }
            if (c.GetType() == typeof(System.Windows.Forms.CheckBox))
            {
                System.Windows.Forms.CheckBox cb = (System.Windows.Forms.CheckBox)c;
                cb.Checked = bool.Parse(value.ToString());
                return;
            }
            if (c.GetType() == typeof(System.Windows.Forms.RadioButton))
            {
                System.Windows.Forms.RadioButton rb = (System.Windows.Forms.RadioButton)c;
                rb.Checked = bool.Parse(value.ToString());
                return;
            }

        }

        private void setValue(Control c, string property, string colName, object value)
        {
            if (c.GetType() != typeof(System.Windows.Forms.DataGridView))
            {
                return;
            }
            DataGridView c1 = (DataGridView)c;
            // Only the first row is written, in the column named by the step.
            c1.Rows[0].Cells[colName].Value = value.ToString();
            // A cell currently in edit mode shows its editor's text, so that is updated too to
            // display the new value.
            if (c1.EditingControl != null)
            {
                c1.EditingControl.Text = value.ToString();
            }
            c1.Rows[0].Cells[0].Selected = true;
        }


        private Control getControl(string controlName)
        {
            if (!control_dictionary.ContainsKey(controlName))
            {
                return null;
            }
            return control_dictionary[controlName];
        }
        /// <summary>
        /// A hidden control is made visible first so the balloon has something to point at.
        /// </summary>
        private void showTip(Control c, String msg)
        {
            if (!c.Visible)
            {
                c.Visible = true;
            }
            this.balloonTip.SetBalloonCaption(c, msg);
            this.balloonTip.ShowBalloon(c);
        }
        public void openFrom(Control c, string eventType)
        {
            if (!c.Enabled)
            {
                MessageBox.Show("错误应该是PerformClick");
            }
            // Only exact Button and ButtonX types are clicked; any other control type does nothing
            // here.
            if (c.GetType() == typeof(System.Windows.Forms.Button))
            {
                ((Button)c).PerformClick();
                return;
            }
            if (c.GetType() == typeof(DevComponents.DotNetBar.ButtonX))
            {
                ((DevComponents.DotNetBar.ButtonX)c).PerformClick();
                return;
            }
        }




        private void showTip(Control c, String msg, string colName)
        {
            if (c.GetType() == typeof(System.Windows.Forms.DataGridView))
            {
                DataGridView dgv = (DataGridView)c;

                this.balloonTip.SetBalloonCaption(dgv, msg);
                this.balloonTip.ShowBalloon(dgv);

                System.Drawing.Point p = dgv.Location;
                int x = p.X;

                // The point is built from the grid's Location plus the cell's X, and header height
                // plus row 0 height, e.g. Location.X 20, cell X 150, header 23 and row 22 give
                // (170, 45) before PointToScreen.
                System.Drawing.Rectangle r = dgv.GetCellDisplayRectangle(dgv.Columns[colName].DisplayIndex, 0, true);

                x = x + r.X;
                int y = dgv.ColumnHeadersHeight;
                y = y + dgv.Rows[0].Height;


                System.Drawing.Point point = dgv.PointToScreen(new System.Drawing.Point(x, y));


                this.balloonTip.BalloonControl.Location = point;
            }
        }
        /// <summary>
        /// Walks child controls recursively; unnamed controls are skipped, and for a repeated key
        /// the first control registered is kept.
        /// </summary>
        private void load_AllControl(Control c)
        {
            String key;
            foreach (Control control in c.Controls)
            {
                key = this.key + "-" + control.Name;
                if (control.Name != "" && !control_dictionary.ContainsKey(key))
                {
                    control_dictionary.Add(key, control);
                }
                if (control.Controls.Count > 0)
                {
                    this.load_AllControl(control);
                }
            }
        }
    }
}
