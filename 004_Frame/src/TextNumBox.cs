/*
 * A DotNetBar text box that filters keystrokes by input type, negative-number setting and decimal
 * places, and strips a few special characters. KeyPress builds the text as it would look after the
 * key and rejects the key if that text fails the checks. KeyDown moves focus to the previous or
 * next control in the parent's tab order on Up, Down or Enter. For restricted input types, leaving
 * the box rewrites Text through DataType.strToDecimal.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Frame
{
	public partial class TextNumBox : TextBoxX
	{
		public enum enumInputType
		{
			不限制=0,整数=1,小数=2
		}
		public enum enum_字符输入控制
		{
			不允许输入特殊字符=1,不限制=2
		}
		bool _allowEnter = false;
		bool _allowDown = false;
		bool _allowUp = false;
		enumInputType _InputType;
		bool _允许负数 = false;
		int _小数位数 = 0;
		enum_字符输入控制 _Input_字符输入控制 = enum_字符输入控制.不允许输入特殊字符;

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
		[Description("当值=小数时,必须设置属性DecimalPlaces小数位")]
		public enumInputType InputType
		{
			get
			{
				return _InputType;
			}
			set
			{
                _InputType = value;
                // Only restricted input types get the Leave handler, which reformats the text as a
                // decimal; setting 不限制 detaches it.
                if (InputType != enumInputType.不限制)
                {
                    this.Leave += new EventHandler(TextNumBox_Leave);
                }
                else
                {
                    this.Leave -= new EventHandler(TextNumBox_Leave);
                }
			}
		}

        private void TextNumBox_Leave(object sender, EventArgs e)
        {
            // Empty text is left alone, so a cleared box stays empty.
            if (this.Text != "")
            {
                Decimal d = DataType.strToDecimal(this.Text.ToString());
                this.Text = d.ToString();
            }
        }
		public bool AllowNegative
		{
			get
			{
				return _允许负数;
			}
			set
			{
				_允许负数 = value;
			}
		}
		public int DecimalPlaces
		{
			get
			{
				return _小数位数;
			}
			set
			{
				_小数位数 = value;
			}
		}
		public enum_字符输入控制 Input_字符输入控制
		{
			get
			{
				return _Input_字符输入控制;
			}
			set
			{
				_Input_字符输入控制 = value;
			}
		}
		public TextNumBox()
		{
			allowEnter = true;
			allowDown = true;
			allowUp = true;
			AllowNegative = true;
			Input_字符输入控制 = enum_字符输入控制.不允许输入特殊字符;
			InitializeComponent();
			// This runs after InitializeComponent, so it replaces the empty border class set
			// there.
			this.Border.Class = "BorderClassPlaceholder";

			this.KeyPress += new KeyPressEventHandler(keyPressEvent);
			this.KeyDown += new KeyEventHandler(TextNumBox_KeyDown);
			this.TextChanged += new EventHandler(TextNumBox_TextChanged);
		}

		private void TextNumBox_TextChanged(object sender, EventArgs e)
		{
			// Runs after every change, so it also catches pasted text, which KeyPress never sees.
			if (this.Input_字符输入控制 == enum_字符输入控制.不允许输入特殊字符)
			{
				this.Text = this.Text.Replace("%", "");
				this.Text = this.Text.Replace("'", "");
				this.Text = this.Text.Replace("|", "");
			}
		}

		private void TextNumBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Up)
			{
				if (_allowUp)
				{
					Control r = (Control)this.Parent;
					// Passing false walks backwards in the parent's tab order; the target is
					// selected only if it is a tab stop, and CommonX.RunMethod is then called on
					// it with this handler's name.
					Control c = (Control)r.GetNextControl(this, false);
					if (c != null)
					{ 
						if (c.TabStop)
						{
							c.Select();
							CommonX.RunMethod(c, "TextNumBox_KeyDown");
						}
					}
				}
				// Up is consumed here whether or not focus moved, so the later key checks never
				// see it.
				return;
			}
			if (e.KeyCode == System.Windows.Forms.Keys.Down)
			{
				if (_allowDown)
				{
					Control r = (Control)this.Parent;
					Control c = (Control)r.GetNextControl(this, true);
					if (c != null)
					{ 
						if (c.TabStop)
						{
							c.Select();
							CommonX.RunMethod(c, "TextNumBox_KeyDown");
						}
					}
				}
				return;
			}
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				if (_allowEnter)
				{
					Control r = (Control)this.Parent;
					Control c = (Control)r.GetNextControl(this, true);
					if (c != null)
					{ 
						if (c.TabStop)
						{
							c.Select();
							CommonX.RunMethod(c, "TextNumBox_KeyDown");
						}
					}
				}
				return;
			}

		}

		private void keyPressEvent(object sender, KeyPressEventArgs e)
		{
			#region 屏蔽某些字符不允许输入
			// When special characters are disallowed, these three are blocked for every input
			// type, before the type check below.
			if (e.KeyChar == '\'' || e.KeyChar == '[' || e.KeyChar == ']')
			{
				if (this.Input_字符输入控制 == enum_字符输入控制.不允许输入特殊字符)
				{
					e.Handled = true;
					return;
				}
			}

			if (this.InputType == enumInputType.不限制)
			{
				return;
			}

			// Backspace (code 8) is always let through.
			if (e.KeyChar == 8)
			{
				return;
			}

			if (e.KeyChar == ' ' || e.KeyChar == '+' || e.KeyChar == ',')
			{
				e.Handled = true;
				return;
			}
			#endregion

			#region 负号
			if (e.KeyChar == '-')
			{
				if (!this.AllowNegative)
				{
					e.Handled = true;
				}
				// Typing a minus into an empty box ends checking here, keeping any rejection set
				// just above.
				if (this.Text.Length == 0)
				{
					return;
				}
			}
			#endregion

			#region 不允许整数时输入小数点
			if ((this.InputType == enumInputType.整数)
				&& e.KeyChar == '.')
			{
				e.Handled = true;
			}
			#endregion

			// s is the text the key would produce: Text "12" with the caret at 1 and key '5' gives
			// "152"; a selection is replaced by the key.
			string s = "";
            if (this.SelectionLength == 0)//未选择数据
			{
				s = this.Text.Insert(this.SelectionStart, Convert.ToString(e.KeyChar));
			}
			else//已经选择了数据
			{
				s = this.Text.Substring(0, this.SelectionStart) + e.KeyChar + this.Text.Substring(this.SelectionStart + this.SelectionLength);
			}

			// A lone minus cannot parse, so it is accepted here so a negative number can be
			// started.
			if (s == "-" || s == "UnreadablePlaceholder")
			{
				return;
			}

			#region   验证当前UI中的数是否合法
			if (this.InputType == enumInputType.整数)
			{
				try
				{
					Convert.ToInt64(s);
				}
				catch
				{
					// Any Int64 parse failure, overflow included, rejects the key; Handled is
					// never reset, so earlier rejections also stand.
					e.Handled = true;
				}
			}
			#endregion

			#region   验证当前UI中的数是否合法
			if (this.InputType == enumInputType.小数)
			{
				// A minus anywhere but the first position rejects the key.
				if (s.IndexOf('-') > 0)
				{
					e.Handled = true;
				}

				if (s.IndexOf('.') >= 0)
				{
					// n counts digits after the last point: with DecimalPlaces 2, "1.234" gives n
					// = 3, so the key is rejected.
					int n = s.Length - (s.LastIndexOf('.') + 1);
					if (n > this._小数位数)
					{
						e.Handled = true;
					}
				}

				try
				{
					decimal d = Convert.ToDecimal(s);
				}
				catch
				{
					e.Handled = true;
				}
			}
			#endregion
		}

		private void InitializeComponent()
		{
            this.SuspendLayout();
            this.Border.Class = "";
            this.FocusHighlightEnabled = true;
            this.ResumeLayout(false);

		}
	}
}
