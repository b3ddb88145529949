/*
 * Plays a short on-screen animation: a borderless, topmost, click-through-coloured form slides
 * between screen points taken from shared global controls, optionally shrinking and fading, then
 * hides. The caller sets _ActionKind, which the Load handler turns into start and end coordinates,
 * path type and effects. PlayAction then starts tim_Action, whose ticks call ChangeFormPosition
 * and ChangeFormSize until the step count is reached. Closing is refused while playing; afterwards
 * queued follow-up actions are replayed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Common
{
    public partial class Frm_ActionForm : Form
    {
        /// <summary>
        /// Screen coordinates of the form's top-left at the start and end of the path, except that
        /// _EndX from an end control is that control's centre X.
        /// </summary>
        public double _StartX, _StartY, _EndX, _EndY;
        public bool _Zoom, _Opacity;
        /// <summary>
        /// One-based index into _ChangeValue: step count N = _ChangeValue[_Speed - 1].
        /// </summary>
        public int _Speed;
        public Control _EndCtrl, _StartCtrl;
        public string _ActionKind;
        public List<string> _lst_ActionType, _lst_ShowText;
        /// <summary>
        /// Total step counts per speed; every path, size and fade formula divides by the selected
        /// entry.
        /// </summary>
        private int[] _ChangeValue;
        private bool _Play;
        private double _StartW, _StartH, _StartO;
        private int _EndW, _EndH, _EndO;
        /// <summary>
        /// _CurNum counts path steps from 0 to N; _ActionR is the radius of the circular jump path.
        /// </summary>
        private int _CurNum, _ActionR;
        private string _ActionType, _ChangeType;
        /// <summary>
        /// Counts ticks in the second half of the animation; the fade and the shrink both advance
        /// this one counter.
        /// </summary>
        private int _CurNum2;

        public Frm_ActionForm()
        {
            InitializeComponent();
        }
        private void Frm_ActionForm_Load(object sender, EventArgs e)
        {
            InitContent();
        }

        /// <summary>
        /// Each kind either names an end control (the form flies to it from 150 px below its top)
        /// or a start control (it flies from the control to that point), then sets path type,
        /// effects and text colour.
        /// </summary>
        private void InitContent()
        {
            if (_ActionKind == "药品明细")
            {
                _Speed = 3;
                _Zoom = true;
                _ActionType = ActionType.批发;
                _ChangeType = "递减";
                // _StartX/_StartY here come from the end control, since _StartCtrl stays null in
                // this branch and the block below will not overwrite them.
                _EndCtrl = Frame.global_Set.Ctrl_库存;
                _StartX = _EndCtrl.PointToScreen(new Point(_EndCtrl.Width / 2, _EndCtrl.Height / 2)).X - this.Width / 2;
                _StartY = _EndCtrl.PointToScreen(new Point(0, 0)).Y + 150;
                this.panel_Pic.BackgroundImage = CommonBiz.GetImageResource("药品明细");
            }
            else if (_ActionKind == "单据保存")
            {
                _Speed = 3;
                _Opacity = true;
                this.lb_提示.ForeColor = Color.DarkGreen;
                _ActionType = ActionType.零售;
                _Zoom = false;
                _StartCtrl = Frame.global_Set.Ctrl_库存;
                _EndX = _StartCtrl.PointToScreen(new Point(_StartCtrl.Width / 2, _StartCtrl.Height / 2)).X - this.Width / 2;
                _EndY = _StartCtrl.PointToScreen(new Point(0, 0)).Y + 150;
                this.panel_Pic.BackgroundImage = CommonBiz.GetImageResource("药品明细");
            }
            else if (_ActionKind ==Common.ActionKind.零售批发_赊账销售)
            {
                _Opacity = true;
                _ActionType = ActionType.零售_跳跃;
                _StartCtrl = Frame.global_Set.Ctrl_库存;
            }
            else if (_ActionKind == "应收转化")
            {
                _Speed = 3;
                _Opacity = true;
                this.lb_提示.ForeColor = Color.DarkGreen;
                _ActionType = ActionType.批发;
                _EndCtrl = Frame.global_Set.Ctrl_现金;
                _StartX = _EndCtrl.PointToScreen(new Point(_EndCtrl.Width / 2, _EndCtrl.Height / 2)).X - this.Width / 2;
                _StartY = _EndCtrl.PointToScreen(new Point(0, 0)).Y + 150;
                this.panel_Pic.BackgroundImage = null;
            }
            else if (_ActionKind == "应收管理")
            {
                _Speed = 3;
                _Opacity = true;
                this.lb_提示.ForeColor = Color.Red;
                _ActionType = ActionType.零售;
                _Zoom = false;
                _StartCtrl = Frame.global_Set.Ctrl_现金;
                _EndX = _StartCtrl.PointToScreen(new Point(_StartCtrl.Width / 2, _StartCtrl.Height / 2)).X - this.Width / 2;
                _EndY = _StartCtrl.PointToScreen(new Point(0, 0)).Y + 150;
                this.panel_Pic.BackgroundImage = null;
            }
            else if (_ActionKind == "应付管理")
            {
                _Speed = 3;
                _Opacity = true;
                this.lb_提示.ForeColor = Color.DarkGreen;
                _ActionType = ActionType.批发;
                _EndCtrl = Frame.global_Set.Ctrl_应收;
                _StartX = _EndCtrl.PointToScreen(new Point(_EndCtrl.Width / 2, _EndCtrl.Height / 2)).X - this.Width / 2;
                _StartY = _EndCtrl.PointToScreen(new Point(0, 0)).Y + 150;
                this.panel_Pic.BackgroundImage = null;
            }
            else if (_ActionKind == "现金付款")
            {
                _Speed = 3;
                _Opacity = true;
                this.lb_提示.ForeColor = Color.Red;
                _ActionType = ActionType.零售;
                _Zoom = false;
                _StartCtrl = Frame.global_Set.Ctrl_应收;
                _EndX = _StartCtrl.PointToScreen(new Point(_StartCtrl.Width / 2, _StartCtrl.Height / 2)).X - this.Width / 2;
                _EndY = _StartCtrl.PointToScreen(new Point(0, 0)).Y + 150;
                this.panel_Pic.BackgroundImage = null;
            }
            else if (_ActionKind == "应付转化")
            {
                _Speed = 3;
                _Opacity = true;
                this.lb_提示.ForeColor = Color.DarkGreen;
                _ActionType = ActionType.批发;
                _EndCtrl = Frame.global_Set.Ctrl_应付;
                _StartX = _EndCtrl.PointToScreen(new Point(_EndCtrl.Width / 2, _EndCtrl.Height / 2)).X - this.Width / 2;
                _StartY = _EndCtrl.PointToScreen(new Point(0, 0)).Y + 150;
                this.panel_Pic.BackgroundImage = null;
            }
            else if (_ActionKind == "现金管理")
            {
                _Speed = 3;
                _Opacity = true;
                this.lb_提示.ForeColor = Color.Red;
                _ActionType = ActionType.零售;
                _Zoom = false;
                _StartCtrl = Frame.global_Set.Ctrl_应付;
                _EndX = _StartCtrl.PointToScreen(new Point(_StartCtrl.Width / 2, _StartCtrl.Height / 2)).X - this.Width / 2;
                _EndY = _StartCtrl.PointToScreen(new Point(0, 0)).Y + 150;
                this.panel_Pic.BackgroundImage = null;
            }
            // Runs after the branches so a start control overrides any start point set above,
            // centring the form on the control's centre.
            if (_StartCtrl != null)
            {
                _StartX = _StartCtrl.PointToScreen(new Point(_StartCtrl.Width / 2, _StartCtrl.Height / 2)).X - this.Width / 2;
                _StartY = _StartCtrl.PointToScreen(new Point(_StartCtrl.Width / 2, _StartCtrl.Height / 2)).Y - this.Height / 2;
            }
            if (_EndCtrl != null)
            {
                _EndX = _EndCtrl.PointToScreen(new Point(_EndCtrl.Width / 2, _EndCtrl.Height / 2)).X;
                // Depends on the branch having already set or cleared the background image; with
                // an image the end Y is the control's raw centre, otherwise the form is centred
                // vertically on it.
                if (this.panel_Pic.BackgroundImage == null)
                    _EndY = _EndCtrl.PointToScreen(new Point(_EndCtrl.Width / 2, _EndCtrl.Height / 2)).Y - this.Height / 2;
                else
                    _EndY = _EndCtrl.PointToScreen(new Point(_EndCtrl.Width / 2, _EndCtrl.Height / 2)).Y;
            }
            // Position is applied before capturing the size, which becomes the baseline that
            // ChangeFormSize scales from and keeps the aspect ratio of.
            Left = (int)_StartX;
            Top = (int)_StartY;
            _StartW = this.Width;
            _StartH = this.Height;
            _StartO = 1d;
        }

        /// <summary>
        /// Must run after Load so the coordinates exist; resets the step counter and lets the timer
        /// drive the animation.
        /// </summary>
        public void PlayAction()
        {
            ((Frame.IInterAction)Frame.global_Set.IInteraction).ShowAction(_ActionKind);
            _Play = true;
            _CurNum = 0;
            tim_Action.Start();
        }
        //定时器
        /*-----------------------------------------------------------------
         * 渐变变化窗口位置: 原理是根据确定的终点位置,
         * 起点位置,定时器间隔和动画速度来持续改变窗口的位置
         * (x2-x1)*时间间隔/动画速度
         * --------------------------------------------------------------*/

        private void tim_Action_Tick(object sender, EventArgs e)
        {
            // ChangeFormPosition clears _Play once N steps are done, so the following tick falls
            // into the else branch and stops and hides the form.
            if (_Play)
            {
                ChangeFormPosition();
                if (_Zoom)
                    ChangeFormSize();
                // Fades only in the second half: with N = 100, _CurNum2 = 25 gives Opacity = 1 -
                // 25 * 1 / 100 * 2 = 0.5, reaching 0 after 50 steps.
                if (_Opacity && _CurNum > _ChangeValue[_Speed - 1] / 2)
                {
                    this.Opacity = (_StartO - _CurNum2 * _StartO / _ChangeValue[_Speed - 1] * 2);
                    _CurNum2++;
                }
            }
            else
            {
                _Play = false;
                tim_Action.Stop();
                Visible = false;
            }
            // Pumps pending messages so each new position and size is painted before the next
            // tick.
            Application.DoEvents();

        }
        /*-----------------------------------------------------------------
         * 改变根据动作类型改变窗体位置
         * --------------------------------------------------------------*/
        private void ChangeFormPosition()
        {
            double x;
            if (_ActionType == ActionType.零售)
            {
                if (_CurNum < _ChangeValue[_Speed - 1])
                {
                    // Linear step over N ticks; for Top, with _StartY = 100, _EndY = 300, N = 100,
                    // step 50 gives 100 + 50 * 200 / 100 = 200.
                    Left = (int)(_StartX - _CurNum * (_EndX - _StartX) / _ChangeValue[_Speed - 1]);
                    Top = (int)(_StartY + _CurNum * (_EndY - _StartY) / _ChangeValue[_Speed - 1]);
                    _CurNum++;
                }
                else
                {
                    _Play = false;
                }
            }
            else if (_ActionType == ActionType.批发)
            {
                if (_CurNum < _ChangeValue[_Speed - 1])
                {
                    // Interpolates the form's horizontal centre rather than its left edge: _StartX
                    // = 100, width 160 gives x = 180; with _EndX = 380, N = 100, step 50 the
                    // centre is 280 and Left = 200.
                    x = _StartX + this.Width / 2d;
                    Left = (int)(x + _CurNum * (_EndX - x) / _ChangeValue[_Speed - 1]) - (int)(this.Width / 2d);
                    Top = (int)(_StartY + _CurNum * (_EndY - _StartY) / _ChangeValue[_Speed - 1]);
                    _CurNum++;
                }
                else
                {
                    _Play = false;
                }
            }
            else if (_ActionType == Common.ActionType.零售_跳跃)
            {
                if (_CurNum < _ChangeValue[_Speed - 1])
                {
                    // Traces a circle of radius _ActionR centred _ActionR below the start point,
                    // beginning at its top; the angle uses integer division, so N = 100 moves in
                    // 3-degree steps (1 * 360 / 100 = 3).
                    Left = (int)(_StartX - Math.Sin(_CurNum * 360 / _ChangeValue[_Speed - 1] * Math.PI / 180) * _ActionR);
                    Top = (int)(_StartY + _ActionR - Math.Cos(_CurNum * 360 / _ChangeValue[_Speed - 1] * Math.PI / 180) * _ActionR);
                    Console.WriteLine(this.Left + "~" + this.Top);
                    _CurNum++;
                }
                else
                {
                    _Play = false;
                }
            }
        }
        /*-----------------------------------------------------------------
         * 改变窗体的大小
         * --------------------------------------------------------------*/
        private void ChangeFormSize()
        {
            if (_ChangeType == "递减")
            {
                // Shrinks width linearly over the second half, e.g. width 159, N = 100, _CurNum2 =
                // 25 gives 159 - 25 * 159 / 100 * 2 = 79.
                if (_CurNum > _ChangeValue[_Speed - 1] / 2)
                {
                    this.Width = (int)(_StartW - _CurNum2 * _StartW / _ChangeValue[_Speed - 1] * 2d);
                    _CurNum2++;
                }
                // Height always follows width using the starting aspect ratio, so the picture
                // keeps its proportions.
                this.Height = (int)(this.Width * _StartH / _StartW);
            }
            else if (_ChangeType == "一致递减")
            {
                if (_CurNum > _ChangeValue[_Speed - 1] / 2)
                {
                    // Here the width grows by _EndW per step pair instead of shrinking; height
                    // follows by the same ratio.
                    this.Width = (int)(_StartW + _CurNum2 * _EndW / _ChangeValue[_Speed - 1] * 2);
                    _CurNum2++;
                }
                this.Height = (int)(this.Width * _StartH / _StartW);
            }
        }

        private void Frm_ActionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled while the animation runs so the timer never ticks on a closed
            // form.
            if (_Play == true)
            {
                e.Cancel = true;
                return;
            }
            try
            {
                if (_lst_ActionType.Count < 1)
                    return;
                // The two lists are paired by index; any exception from them or from playback is
                // swallowed so the close still completes.
                for (int i = 0; i < _lst_ActionType.Count; i++)
                {
                    CommonFunction.PlayAction(_lst_ActionType[i], _lst_ShowText[i]);
                }
            }
            catch (Exception)
            { }
        }

        //tim_Trans Tick
        private void tim_Trans_Tick(object sender, EventArgs e)
        {
            // Fades the form in by 0.5 per tick, from 0 to 1 in two ticks, and stops on the tick
            // after reaching full opacity.
            if (Opacity < 1)
            {
                this.Opacity = this.Opacity + 0.5;
            }
            else
            {
                tim_Trans.Stop();
            }
        }
    }
}
