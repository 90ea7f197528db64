/*
 * Draws a radio-style selector from bitmaps with its caption beside it and keeps one button
 * checked among the RadioButton children of the same parent. A mouse release checks the button,
 * unchecks every other RadioButton in Parent.Controls and raises ChangCheck, while releasing over
 * an already checked button changes nothing. Mouse enter, leave, down and up only set flags and
 * repaint; Paint picks the image from those flags and Checked. Setting Caption or AutoWidth
 * re-runs SetAutoWidth so the width can follow the measured caption.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace FenvaRix
{
	/// <summary>
	/// 属性选择框
	/// </summary>
	public class RadioButton : UserControl
	{
		private Rectangle BtnRect = new Rectangle(0, 1, 16, 16);		//复选框尺寸

		/// <summary>
		/// Groups the per-state images; the finalizer disposes whichever are set.
		/// </summary>
		struct RNumPicture
		{
			public Bitmap PicNormal;
			public Bitmap PicMouseOn;
			public Bitmap PicMouseDown;
			public Bitmap PicDisabled;
		}

		private RNumPicture _CheckOnNumPic;

		private IContainer components;


		//导出响应事件函数【点击时】
		public delegate void ChangCheckDel(object sender, bool e);
		public event ChangCheckDel ChangCheck;	//申明事件


		/// <summary>
		/// 已勾选时背景正常图片
		/// </summary>
		public Bitmap CheckOnNormal
		{
			get { return _CheckOnNumPic.PicNormal; }
			set { _CheckOnNumPic.PicNormal = value; Invalidate(); }
		}

		/// <summary>
		/// 已勾选时背景鼠标经过图片
		/// </summary>
		public Bitmap CheckOnMouseOn
		{
			get { return _CheckOnNumPic.PicMouseOn; }
			set { _CheckOnNumPic.PicMouseOn = value; Invalidate(); }
		}

		/// <summary>
		/// 已勾选时背景鼠标按下图片
		/// </summary>
		public Bitmap CheckOnMouseDown
		{
			get { return _CheckOnNumPic.PicMouseDown; }
			set { _CheckOnNumPic.PicMouseDown = value; Invalidate(); }
		}

		/// <summary>
		/// 已勾选时失能背景图片
		/// </summary>
		public Bitmap CheckOnDisabled
		{
			get { return _CheckOnNumPic.PicDisabled; }
			set { _CheckOnNumPic.PicDisabled = value; Invalidate(); }
		}

		private bool _AutoWidth;

		/// <summary>
		/// 是否自动调整控件宽度
		/// </summary>
		[DefaultValue(false)]
		public bool AutoWidth
		{
			get { return _AutoWidth; }
			set { _AutoWidth = value; SetAutoWidth(); Invalidate(); }
		}

		private string _Caption;

		public string Caption
		{
			get { return _Caption; }
			set { _Caption = value; SetAutoWidth(); Invalidate(); }
		}

		private void SetAutoWidth()
		{
			if (AutoWidth)
			{
				Graphics cGraphics = this.CreateGraphics();
				SizeF cStrSize = cGraphics.MeasureString(_Caption, this.Font);
				// Width is the measured caption plus 24 pixels for the box and gap: a caption
				// measuring 40.4 gives 40 + 24 = 64.
				this.Width = Convert.ToInt32(cStrSize.Width) + 15 + 9;
				cGraphics.Dispose();
			}
			else
			{
				// Without AutoWidth only an empty caption resets the width to the 113 default; a
				// null caption leaves the width as it is.
				if (Caption == "") { this.Width = 113; }
			}
		}

		private bool _Checked;

		/// <summary>
		/// 是否已勾选
		/// </summary>
		[DefaultValue(false)]
		public bool Checked
		{
			get { return _Checked; }
			set { _Checked = value; Invalidate(); }
		}

		/// <summary>
		/// Sets each other RadioButton under the same parent to the opposite of this one, skipping
		/// other control types; Parent must be non-null.
		/// </summary>
		private void SetSiblings()
		{
			for (int i = 0; i < this.Parent.Controls.Count; i++)
			{
				if (this.Parent.Controls[i] is RadioButton)
				{
					RadioButton temRB = (RadioButton)this.Parent.Controls[i];
					if (temRB != this)
					{
						temRB.Checked = !Checked;
					}
				}
			}
		}

		private bool _MouseClick;
		private bool _MouseIn;

		public RadioButton()
		{
			InitializeComponent();
		}



		/// <summary>
		/// Disposes every state image still held, including bitmaps the caller assigned.
		/// </summary>
		~RadioButton()
		{
			if (_CheckOnNumPic.PicNormal != null) { _CheckOnNumPic.PicNormal.Dispose(); }
			if (_CheckOnNumPic.PicMouseOn != null) { _CheckOnNumPic.PicMouseOn.Dispose(); }
			if (_CheckOnNumPic.PicMouseDown != null) { _CheckOnNumPic.PicMouseDown.Dispose(); }
			if (_CheckOnNumPic.PicDisabled != null) { _CheckOnNumPic.PicDisabled.Dispose(); }
		}


		private void RadioButton_MouseDown(object sender, MouseEventArgs e)
		{
			_MouseClick = true;
			Invalidate();
		}

		private void RadioButton_MouseUp(object sender, MouseEventArgs e)
		{
			_MouseClick = false;
			// Clicking a button that is already checked changes nothing else and raises no event.
			if (Checked) { return; }
			// Checked must be set before SetSiblings, since siblings take its negation and so all
			// end unchecked.
			Checked = true;
			SetSiblings();
			Invalidate();
			if (ChangCheck != null)
			{
				ChangCheck(this, _Checked);
			}
		}

		private void RadioButton_MouseMove(object sender, MouseEventArgs e)
		{
		
		}

		private void RadioButton_Paint(object sender, PaintEventArgs e)
		{
			// PicNormal is the only image tested; until it is set nothing is drawn, not even the
			// caption.
			if (_CheckOnNumPic.PicNormal == null) { return; }
			if (_MouseIn)
			{
				// A checked button shows the pressed image whether hovered or not; the hover image
				// appears only for an unchecked button that is not pressed.
				if (Checked)
				{
					e.Graphics.DrawImage(_CheckOnNumPic.PicMouseDown, BtnRect);
				}
				else if (_MouseClick)
				{
					e.Graphics.DrawImage(_CheckOnNumPic.PicMouseDown, BtnRect);
				}
				else
				{
					e.Graphics.DrawImage(_CheckOnNumPic.PicMouseOn, BtnRect);
				}
			}
			else
			{
				if (Checked)
				{
					e.Graphics.DrawImage(_CheckOnNumPic.PicMouseDown, BtnRect);
				}
				else
				{
					e.Graphics.DrawImage(_CheckOnNumPic.PicNormal, BtnRect);
				}
			}
			SolidBrush mBrush = new SolidBrush(this.ForeColor);
			// The caption starts at x = 18, just right of the 16-pixel box.
			PointF mPoint = new PointF(18, 1);
			e.Graphics.DrawString(Caption, Font, mBrush, mPoint);
			mBrush.Dispose();
		}

		private void RadioButton_MouseEnter(object sender, EventArgs e)
		{
			_MouseIn = true;
			Invalidate();
		}

		private void RadioButton_MouseLeave(object sender, EventArgs e)
		{
			_MouseIn = false;
			Invalidate();
		}

		private void RadioButton_Load(object sender, EventArgs e)
		{
			// Load replaces the designer size with the 113 by 18 default.
			this.Width = 113;
			this.Height = 18;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.DoubleBuffered = true;
			this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.Name = "RadioButton";
			this.Size = new Size(546, 173);
			this.Load += new EventHandler(this.RadioButton_Load);
			this.Paint += new PaintEventHandler(this.RadioButton_Paint);
			this.MouseDown += new MouseEventHandler(this.RadioButton_MouseDown);
			this.MouseEnter += new EventHandler(this.RadioButton_MouseEnter);
			this.MouseLeave += new EventHandler(this.RadioButton_MouseLeave);
			this.MouseMove += new MouseEventHandler(this.RadioButton_MouseMove);
			this.MouseUp += new MouseEventHandler(this.RadioButton_MouseUp);
			this.ResumeLayout(false);
		}
	}
}
