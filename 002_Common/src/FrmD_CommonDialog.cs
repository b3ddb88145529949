/*
 * A borderless, topmost, semi-transparent popup that shows a message for a time set by its length,
 * then fades out and hides. ShowMsg sets the text, sizes and starts the timer, and shows the form.
 * The timer's tick runs the fade and hides the form, and a click hides it at once. The form is
 * hidden, not closed, so one instance can be reused.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace Common
{
  /// <summary>
  /// 윈도우 베이스 메시지 Dialog 클래스 입니다.
  /// </summary>
  public class FrmD_CommonDialog : Form
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Timer time_close;
    private System.Windows.Forms.Label lb_Msg;

    public FrmD_CommonDialog()
    {
      //
      // Windows 폼 디자이너 지원에 필요합니다.
      //
      InitializeComponent();
    }

    /// <summary>
    /// 사용 중인 모든 리소스를 정리합니다.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows 폼 디자이너에서 생성한 코드
    #region 윈도우 폼 컨트롤러에서 생성한 디자이너 코드
    /// <summary>
    /// 디자이너 지원에 필요한 메서드입니다.
    /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmD_CommonDialog));
      this.time_close = new System.Windows.Forms.Timer(this.components);
      this.lb_Msg = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // time_close
      // 
      this.time_close.Interval = 3000;
      this.time_close.Tick += new System.EventHandler(this.time_close_Tick);
      // 
      // lb_Msg
      // 
      this.lb_Msg.BackColor = System.Drawing.Color.Transparent;
      this.lb_Msg.Font = new System.Drawing.Font("Gulim", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lb_Msg.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
      this.lb_Msg.Location = new System.Drawing.Point(12, 27);
      this.lb_Msg.Name = "lb_Msg";
      this.lb_Msg.Size = new System.Drawing.Size(386, 59);
      this.lb_Msg.TabIndex = 0;
      this.lb_Msg.Text = "lb_Msg";
      this.lb_Msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lb_Msg.Click += new System.EventHandler(this.FrmD_CommonDialog_Click);
      // 
      // FrmD_CommonDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.BackgroundImage = ((System.Drawing.Image)(global::Common.Properties.Resources.ResourceManager.GetObject("$this.BackgroundImage")));
      this.ClientSize = new System.Drawing.Size(410, 110);
      this.Controls.Add(this.lb_Msg);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "FrmD_CommonDialog";
      this.Opacity = 0.8;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "";
      this.TopMost = true;
      this.TransparencyKey = System.Drawing.SystemColors.Control;
      this.Load += new System.EventHandler(this.FrmD_CommonDialog_Load);
      this.Click += new System.EventHandler(this.FrmD_CommonDialog_Click);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmD_CommonDialog_Paint);
      this.ResumeLayout(false);

    }
    #endregion
    #endregion

    private void FrmD_CommonDialog_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// 화면에 표출할 메시지를 출력합니다.
    /// </summary>
    /// <param name="sMsg1">메시지</param>
    public void ShowMsg(string sMsg1)
    {
      if (this.time_close.Enabled)
      {
        this.time_close.Stop();
      }

      // sMsg1 must not be null, because its Length sets the display time.
      lb_Msg.Text = sMsg1;

      // 표시 시간(문자의 길이 + 여유, 최대 4초)
      time_close.Interval = sMsg1.Length * 100 + 300;

      // The time is 100 ms per character plus 300 ms: 20 characters give 2300 ms, while 50
      // characters give 5300 ms, which is capped here to 4000.
      if (time_close.Interval > 4000)
      {
        this.time_close.Interval = 4000;
      }

      this.time_close.Start();
      // Resets the opacity, since an earlier fade may have left it at 0.
      this.Opacity = 0.85;
      this.Visible = true;
    }

    /// <summary>
    /// 타이머가 끝나면 점차 화면을 흐리게 합니다.
    /// </summary>
    private void time_close_Tick(object sender, EventArgs e)
    {
      // Each pass lowers opacity by 0.05, so from 0.85 the form reaches 0 in about 17 passes,
      // roughly 1.2 seconds at 70 ms each.
      for ( int i = 0; i < 100; i++ )
      {
        double opacity = this.Opacity - 0.05;

        if ( opacity < 0 )
        {
          opacity = 0;
        }

        this.Opacity = opacity;

        if ( this.Opacity <= 0 )
        {
          break;
        }

        System.Threading.Thread.Sleep(70);
        // Pumps messages so each opacity step is drawn while this handler holds the UI thread.
        Application.DoEvents();
      }

      // Stops the timer so Tick does not fire again while the form is hidden.
      this.time_close.Stop();
      lb_Msg.Text = "";

      this.Refresh();
      this.Hide();
    }

    /// <summary>
    /// Dialog 영역을 클릭하면 창을 종료합니다.
    /// </summary>
    private void FrmD_CommonDialog_Click(object sender, EventArgs e)
    {
      if ( this.time_close.Enabled )
      {
        this.time_close.Stop();
      }

      lb_Msg.Text = "";

      this.Refresh();
      this.Hide();
    }

    /// <summary>
    /// 전체 영역을 테두리를 그립니다.
    /// TransparencyKey 설정때문에 테두리 색이 Black이 되는 현상이 발생함에 따라 처리
    /// </summary>
    private void FrmD_CommonDialog_Paint(object sender, PaintEventArgs e)
    {
      // Width-1 and Height-1 keep the 1-pixel border inside the form, since DrawRectangle also
      // covers the right and bottom edge pixels.
      e.Graphics.DrawRectangle(Pens.Silver, 0, 0, this.Width - 1, this.Height - 1);
    }
  }
}
