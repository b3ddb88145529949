/*
 * Keeps one walkthrough editor window at a time and uses it to record walkthrough steps.
 * getInstance creates or reuses the window and gives it the module name, form type and window
 * control it works for. setFoucus then records the control a step will point at. The add button
 * checks the inputs, creates the walkthrough in NativeConfig under the typed name for that module
 * and form type if it is not there yet, and appends a NativeVo holding the control, the message
 * and the display time. Closing the window clears the shared instance, so the next request builds
 * a new one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Frame
{
    /// <summary>
    /// 导航编辑: the editor of a window's walkthrough (FrmBaseFrame opens it with Ctrl+O when
    /// NativeConfig.is_启用). Ctrl+E in the window hands it the focused control (setFoucus); the
    /// editor then adds a step for that control to the walkthrough named in the title box.
    /// </summary>
    public class FrmD_NativeBuilder : FrmBaseFrame
    {
        /// <summary>
        /// Both static accessors share this field, and the FormClosed handler sets it back to null,
        /// so it holds either the open editor or null.
        /// </summary>
        private static FrmD_NativeBuilder instance;

        /// <summary>
        /// getInstance overwrites these on every call, so steps go to the module and form type of
        /// the latest caller, even while the same window stays open.
        /// </summary>
        private string moudleName, formType;
        private Control formControl, stepControl;
        private readonly TextBox txt_导航名称 = new TextBox();
        private readonly Label lb_控件 = new Label();
        private readonly TextBox txt_提示信息 = new TextBox();
        private readonly NumericUpDown num_显示时间 = new NumericUpDown();
        private readonly Button btn_添加步骤 = new Button();

        private FrmD_NativeBuilder()
        {
            Text = "导航编辑";
            ClientSize = new Size(420, 220);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Label l1 = new Label { Text = "导航名称", Location = new Point(12, 15), AutoSize = true };
            txt_导航名称.SetBounds(90, 12, 310, 23);
            Label l2 = new Label { Text = "控件", Location = new Point(12, 45), AutoSize = true };
            lb_控件.SetBounds(90, 45, 310, 23);
            Label l3 = new Label { Text = "提示信息", Location = new Point(12, 75), AutoSize = true };
            txt_提示信息.Multiline = true;
            txt_提示信息.SetBounds(90, 72, 310, 70);
            Label l4 = new Label { Text = "显示时间", Location = new Point(12, 153), AutoSize = true };
            num_显示时间.SetBounds(90, 150, 100, 23);
            num_显示时间.Maximum = 600000;
            // The chosen value is copied unchanged into NativeVo.description_showTime.
            num_显示时间.Value = 3000;
            btn_添加步骤.Text = "添加步骤";
            btn_添加步骤.SetBounds(300, 180, 100, 28);
            btn_添加步骤.Click += btn_添加步骤_Click;
            Controls.AddRange(new Control[] { l1, txt_导航名称, l2, lb_控件, l3, txt_提示信息, l4, num_显示时间, btn_添加步骤 });
            FormClosed += (s, e) => instance = null;
        }

        /// <summary>The open editor, or null when none is open.</summary>
        public static FrmD_NativeBuilder getInsance()
        {
            return instance;
        }

        /// <summary>
        /// IsDisposed is checked as well as null because a disposed window cannot be shown again.
        /// </summary>
        public static FrmD_NativeBuilder getInstance(string moudle_name, string type, Control current)
        {
            if (instance == null || instance.IsDisposed)
                instance = new FrmD_NativeBuilder();
            instance.moudleName = moudle_name;
            instance.formType = type;
            instance.formControl = current;
            return instance;
        }

        /// <summary>
        /// Passing null clears the choice, and adding a step is then refused until another control
        /// is picked.
        /// </summary>
        public void setFoucus(Control c)
        {
            stepControl = c;
            lb_控件.Text = c == null ? "" : c.Name + " (" + c.GetType().Name + ")";
        }

        private void btn_添加步骤_Click(object sender, EventArgs e)
        {
            // Text that is only blanks counts as empty. This check also guards the later reads of
            // stepControl.Name.
            if (stepControl == null || txt_导航名称.Text.Trim() == "" || txt_提示信息.Text.Trim() == "")
            {
                MessageBox.Show("请选择控件(Ctrl+E)并填写导航名称和提示信息！");
                return;
            }
            NativeConfig config = NativeConfig.getInstance();
            // The walkthrough name goes untrimmed into both calls and into addStep, so leading or
            // trailing spaces become part of the name.
            if (!config.isHaveMenu(txt_导航名称.Text, moudleName, formType))
                config.createMoudle(formType, moudleName, txt_导航名称.Text);
            NativeVo nv = new NativeVo();
            nv.contrlName = stepControl.Name;
            nv.type = formType;
            nv.formTitle = moudleName;
            nv.contrlType = stepControl.GetType().ToString();
            nv.description_showMessage = txt_提示信息.Text;
            nv.description_showTime = (int)num_显示时间.Value;
            // Only the message is cleared on success, so the name and the time stay filled for the
            // next step of the same walkthrough.
            if (config.addStep(formType, moudleName, txt_导航名称.Text, nv))
                txt_提示信息.Text = "";
            else
                MessageBox.Show("添加步骤失败！");
        }
    }
}
