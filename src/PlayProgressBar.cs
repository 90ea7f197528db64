/*
 * Draws a horizontal seek bar from bitmap pieces and moves a thumb along it, mapping between a
 * pixel offset and a value from 0 to the video duration. The host sets VideoDuration, then pushes
 * positions through SampleTime, which moves the thumb and repaints. The mouse handlers let the
 * user drag the thumb, and each position is converted back and reported through ValueChang. All
 * handlers share BtnRect, the thumb rectangle, which Paint reads to place the thumb and to decide
 * how far the played section reaches.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace FenvaRix
{
	/// <summary>
	/// A custom control that displays a progress bar, with a draggable thumb.
	/// </summary>
	public class PlayProgressBar : UserControl
	{
		/// <summary>
		/// Handler type for ValueChang; the int is the thumb position scaled back to
		/// 0..VideoDuration.
		/// </summary>
		public delegate void ValueChangDel(int e);
		public event ValueChangDel ValueChang;					//事件声明 

		Rectangle BtnRect;										//按钮位置
		/// <summary>
		/// True between a MouseDown that landed on the thumb and the next MouseUp; MouseMove drags
		/// only while it is set.
		/// </summary>
		bool MouDown;
		/// <summary>
		/// Cursor point and thumb left edge captured at MouseDown; a drag places the thumb at
		/// TemBtnLeft plus the cursor's horizontal travel from DownPoint.
		/// </summary>
		Point DownPoint;
		int TemBtnLeft;
		/// <summary>
		/// Selects the thumb image in Paint: 0 normal, 1 hovered, 2 pressed; any other value draws
		/// no thumb.
		/// </summary>
		int BtnState;
		int _VideoDuration;
		int _SampleTime;

		private IContainer components;

		public PlayProgressBar()
		{
			InitializeComponent();
			Height = 14;
			Width = 100;
			Point cPoint = new Point(0, 0);
			Size cSize = new Size(14, 14);
			// The thumb starts at the left edge with a 14 by 14 size that later moves keep.
			BtnRect = new Rectangle(cPoint, cSize);
		}

		public int VideoDuration
		{
			set
			{
				_VideoDuration = value;
			}
		}

		public int SampleTime
		{
			set
			{
				_SampleTime = value;
				// Integer scaling that multiplies before dividing: Width 100, a 14-wide
				// PlanBtnNol, duration 200 and sample 50 give 86*50/200 = 21. VideoDuration must
				// be nonzero and PlanBtnNol set first.
				int X = (this.Width - _PlanBtnNol.Width) * _SampleTime / _VideoDuration;
				Point cPoint;
				// Once sample + 1 reaches the duration, the thumb is pinned to the far end, 86 in
				// the example above.
				if ((_SampleTime + 1) < _VideoDuration)
				{
					cPoint = new Point(X, BtnRect.Top);
				}
				else
				{
					cPoint = new Point(this.Width - _PlanBtnNol.Width, BtnRect.Top);
				}
				Size cSize = new Size(BtnRect.Width, BtnRect.Height);
				BtnRect = new Rectangle(cPoint, cSize);
				Invalidate();
			}
		}

		private Bitmap _PlanBtnNol;

		/// <summary>
		///滚动按钮默认的背景图片
		/// </summary>
		public Bitmap PlanBtnNol
		{
			get { return _PlanBtnNol; }
			set { _PlanBtnNol = value; Invalidate(); }
		}

		private Bitmap _PlanBtnOn;

		/// <summary>
		///滚动按钮背景图片(鼠标经过)
		/// </summary>
		public Bitmap PlanBtnOn
		{
			get { return _PlanBtnOn; }
			set { _PlanBtnOn = value; Invalidate(); }
		}

		private Bitmap _PlanBtnDown;

		/// <summary>
		///滚动按钮背景图片(鼠标点击)
		/// </summary>
		public Bitmap PlanBtnDown
		{
			get { return _PlanBtnDown; }
			set { _PlanBtnDown = value; Invalidate(); }
		}

		private Bitmap _PlanLeft;

		/// <summary>
		///进度背景条左面图片
		/// </summary>
		public Bitmap PlanLeft
		{
			get { return _PlanLeft; }
			set { _PlanLeft = value; Invalidate(); }
		}

		private Bitmap _PlanMid;

		/// <summary>
		///进度背景条中间图片
		/// </summary>
		public Bitmap PlanMid
		{
			get { return _PlanMid; }
			set { _PlanMid = value; Invalidate(); }
		}

		private Bitmap _PlanMidOn;

		/// <summary>
		///已滚动条中间图片
		/// </summary>
		public Bitmap PlanMidOn
		{
			get { return _PlanMidOn; }
			set { _PlanMidOn = value; Invalidate(); }
		}

		private Bitmap _PlanRight;

		/// <summary>
		///进度背景条右面图片
		/// </summary>
		public Bitmap PlanRight
		{
			get { return _PlanRight; }
			set { _PlanRight = value; Invalidate(); }
		}

		private void PlayProgressBar_Paint(object sender, PaintEventArgs e)
		{
			// Nothing is drawn until all four track images are set.
			if (_PlanLeft == null || _PlanRight == null || _PlanMid == null || _PlanMidOn == null)
			{
				return;
			}

			e.Graphics.DrawImage(_PlanLeft, 0, 3);
			e.Graphics.DrawImage(_PlanRight, this.Width - _PlanRight.Width, 3);

			// The middle image is tiled into a scratch bitmap sized to the gap between the two
			// caps, then copied in at y = 3 like the caps.
			TextureBrush textureBrushMid = new TextureBrush(_PlanMid);

			Rectangle rmid = new Rectangle(_PlanLeft.Width, 3, this.Width - _PlanRight.Width - _PlanLeft.Width, _PlanMid.Height);
			Bitmap mid = new Bitmap(rmid.Width, rmid.Height);
			Graphics g = Graphics.FromImage(mid);
			g.FillRectangle(textureBrushMid, new Rectangle(0, 0, mid.Width, mid.Height));
			e.Graphics.DrawImage(mid, rmid, new Rectangle(0, 0, mid.Width, mid.Height), GraphicsUnit.Pixel);
			g.Dispose();
			mid.Dispose();
			textureBrushMid.Dispose();

			// The played section runs from the left cap to the thumb's left edge and is drawn only
			// when the thumb is past the cap, which keeps the bitmap width positive.
			if (BtnRect.Left > _PlanLeft.Width)
			{
				Bitmap midon = new Bitmap(BtnRect.Left - _PlanLeft.Width, _PlanMidOn.Height);
				Graphics g1 = Graphics.FromImage(midon);
				textureBrushMid = new TextureBrush(_PlanMidOn);
				g1.FillRectangle(textureBrushMid, new Rectangle(0, 0, midon.Width, midon.Height));
				Rectangle r1 = new Rectangle(_PlanLeft.Width, 3, midon.Width, midon.Height);
				e.Graphics.DrawImage(midon, r1, new Rectangle(0, 0, midon.Width, midon.Height), GraphicsUnit.Pixel);
				g1.Dispose();
				midon.Dispose();
				textureBrushMid.Dispose();
			}
			switch (BtnState)
			{
				case 0:
					e.Graphics.DrawImage(_PlanBtnNol, BtnRect, new Rectangle(0, 0, _PlanBtnNol.Width, _PlanBtnNol.Height), GraphicsUnit.Pixel);
					break;
				case 1:
					e.Graphics.DrawImage(_PlanBtnOn, BtnRect, new Rectangle(0, 0, _PlanBtnNol.Width, _PlanBtnNol.Height), GraphicsUnit.Pixel);
					break;
				case 2:
					e.Graphics.DrawImage(_PlanBtnDown, BtnRect, new Rectangle(0, 0, _PlanBtnNol.Width, _PlanBtnNol.Height), GraphicsUnit.Pixel);
					break;
				default:
					break;
			}
		}

		private bool _ClickEnabled = true;

		public bool ClickEnabled
		{
			get { return _ClickEnabled; }
			set { _ClickEnabled = value; }
		}

		private void PlayProgressBar_MouseDown(object sender, MouseEventArgs e)
		{
			if (!ClickEnabled) { return; }
			// Only a press inside the thumb starts a drag.
			if (BtnRect.Contains(e.X, e.Y))
			{
				DownPoint = new Point(e.X, e.Y);
				MouDown = true;
				TemBtnLeft = BtnRect.Left;
				Invalidate();
			}
		}

		private void PlayProgressBar_MouseUp(object sender, MouseEventArgs e)
		{
			if (!ClickEnabled) { return; }
			// Ending a drag only clears the flag, since MouseMove already reported each position.
			if (MouDown)
			{
				MouDown = false;
				return;
			}
			// Reached when the press did not start a drag; the thumb moves by the cursor's offset
			// from the stored DownPoint, clamped to 0..Width minus thumb width, and is reported.
			Point cPoint = new Point(TemBtnLeft + (e.X - DownPoint.X), BtnRect.Top);
			if (cPoint.X < 0) { cPoint.X = 0; }
			if (cPoint.X > (this.Width - _PlanBtnNol.Width)) { cPoint.X = this.Width - _PlanBtnNol.Width; }
			Size cSize = new Size(BtnRect.Width, BtnRect.Height);
			BtnRect = new Rectangle(cPoint, cSize);
			Invalidate();
			if (ValueChang!=null) 
			{
				// Inverse of the SampleTime mapping: with the numbers above, X = 43 gives
				// 43*200/86 = 100.
				int Value = cPoint.X * _VideoDuration / (this.Width - _PlanBtnNol.Width);
				ValueChang(Value);
			}
		}

		private void PlayProgressBar_MouseMove(object sender, MouseEventArgs e)
		{
			// Hover state is recomputed on every move and overridden to pressed while dragging,
			// with no ClickEnabled check.
			if (BtnRect.Contains(e.X, e.Y))
			{
				BtnState = 1;
			}
			else
			{
				BtnState = 0;
			}

			if (MouDown)
			{
				Point cPoint;
				cPoint = new Point(TemBtnLeft + (e.X - DownPoint.X), BtnRect.Top);
				if (cPoint.X < 0) { cPoint.X = 0; }
				if (cPoint.X > (this.Width - _PlanBtnNol.Width)) { cPoint.X = this.Width - _PlanBtnNol.Width; }
				Size cSize = new Size(BtnRect.Width, BtnRect.Height);
				BtnRect = new Rectangle(cPoint, cSize);
				BtnState = 2;

				// ValueChang fires on each move of a drag, not only on release.
				if (ValueChang!=null)
				{
					int Value=cPoint.X * _VideoDuration / (this.Width - _PlanBtnNol.Width);
					ValueChang(Value);
				}
			}
			Invalidate();
		}

		private void PlayProgressBar_DragLeave(object sender, EventArgs e)
		{
			
		}

		private void PlayProgressBar_MouseLeave(object sender, EventArgs e)
		{
			// Leaving the control drops the hover image but does not clear MouDown.
			BtnState = 0;
			Invalidate();
		}

		private void PlayProgressBar_Resize(object sender, EventArgs e)
		{
			// Track widths come from Width at paint time, so a resize only needs a repaint;
			// BtnRect moves again only on the next SampleTime or mouse input.
			Invalidate();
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
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.DoubleBuffered = true;
			this.Name = "PlayProgressBar";
			this.DragLeave += new EventHandler(this.PlayProgressBar_DragLeave);
			this.Paint += new PaintEventHandler(this.PlayProgressBar_Paint);
			this.MouseDown += new MouseEventHandler(this.PlayProgressBar_MouseDown);
			this.MouseLeave += new EventHandler(this.PlayProgressBar_MouseLeave);
			this.MouseMove += new MouseEventHandler(this.PlayProgressBar_MouseMove);
			this.MouseUp += new MouseEventHandler(this.PlayProgressBar_MouseUp);
			this.Resize += new EventHandler(this.PlayProgressBar_Resize);
			this.ResumeLayout(false);
		}
	}
}
