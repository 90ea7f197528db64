using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

using System.ComponentModel;


namespace FenvaRix
{
	public class SizeForm : Form
	{
		private const int WM_SYSCOMMAND = 274;

		private const int SC_MOVE = 61456;

		private const int HTCAPTION = 2;

		private const int SC_SIZE = 61440;

		private const long SC_MAXIMIZE = 61488L;

		private const int SC_RESTORE = 61728;

		private const long SC_MINIMIZE = 61472L;

		private const long SC_CLOSE = 61536L;

		private const int WMSZ_LEFT = 61441;

		private const int WMSZ_RIGHT = 61442;

		private const int WMSZ_TOP = 61443;

		private const int WMSZ_TOPLEFT = 61444;

		private const int WMSZ_TOPRIGHT = 61445;

		private const int WMSZ_BOTTOM = 61446;

		private const int WMSZ_BOTTOMLEFT = 61447;

		private const int WMSZ_BOTTOMRIGHT = 61448;

		private bool MouDown = false;

		// Mouse down position
		private Point ponelP;

		private Rectangle TopRect = new Rectangle(0, 0, 10, 5);

		private Rectangle LeftTopRect = new Rectangle(0, 0, 5, 5);

		private Rectangle RightTopRect = new Rectangle(5, 0, 5, 5);

		private Rectangle LeftBottonRect = new Rectangle(0, 0, 5, 5);

		private Rectangle RightBottonRect = new Rectangle(5, 0, 5, 5);

		private Rectangle LeftRect = new Rectangle(0, 5, 3, 0);

		private Rectangle RightRect = new Rectangle(0, 5, 3, 0);

		private Rectangle LeftRectL = new Rectangle(0, 5, 3, 0);

		private Rectangle RightRectL = new Rectangle(0, 5, 3, 0);

		private Rectangle BottonRect = new Rectangle(5, 0, 5, 3);

		private Rectangle BottonRectL = new Rectangle(5, 0, 5, 3);
		private bool _cy;

		private IContainer components = null;
		public bool cy {
			get { return _cy; }
			set { _cy = value; }
		}

		[DllImport("user32.dll")]
		public static extern bool ReleaseCapture();

		[DllImport("user32.dll")]
		public static extern bool SendMessage(nint hwnd, int wMsg, int wParam, int lParam);

		public SizeForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// When b is true the frame is display-only: the main window is never told about moves or
		/// resizes, and the designer size is kept.
		/// </summary>
		public SizeForm(MainFrm parent, bool b = false)
		{
			InitializeComponent();
			cy = b;
			TopMost = true;
			ShowInTaskbar = false;
			if (!b)
			{
				Width = 480;
				Height = 480;
				// Reports the starting 480x480 bounds to the main window once both dimensions are
				// set.
				MainFrm.playdeskrect(Bounds);
			}
		}

		private void SizeForm_Paint(object sender, PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			// The 10 px pen is centred on the client edge, so only the inner 5 px shows. That
			// matches the 5 px hit bands, and TransparencyKey lets the inside show through.
			Pen pen = new Pen(Color.Red, 10f);
			graphics.DrawRectangle(pen, DisplayRectangle);
			pen.Dispose();
		}

		private void SizeForm_MouseMove(object sender, MouseEventArgs e)
		{
			// Order matters: each later match overrides the cursor, so the inner bands and the top
			// edge always end up as SizeAll (move) rather than resize.
			Form form = (Form)sender;
			if (LeftTopRect.Contains(e.Location) || RightBottonRect.Contains(e.Location))
			{
				form.Cursor = Cursors.SizeNWSE;
			}

			if (RightTopRect.Contains(e.Location) || LeftBottonRect.Contains(e.Location))
			{
				form.Cursor = Cursors.SizeNESW;
			}

			if (BottonRect.Contains(e.Location))
			{
				form.Cursor = Cursors.SizeNS;
			}

			if (LeftRect.Contains(e.Location) || RightRect.Contains(e.Location))
			{
				form.Cursor = Cursors.SizeWE;
			}

			if (TopRect.Contains(e.Location) || LeftRectL.Contains(e.Location) || RightRectL.Contains(e.Location) || BottonRectL.Contains(e.Location))
			{
				form.Cursor = Cursors.SizeAll;
			}
		}

		private void SizeForm_MouseDown(object sender, MouseEventArgs e)
		{
			Form form = (Form)sender;
			ponelP = e.Location;
			MouDown = true;
			if (MouDown)
			{
				// The drag is handed to Windows: releasing capture, then sending WM_SYSCOMMAND
				// with SC_SIZE plus a WMSZ_ code (61440 + 1 = 61441 for the left edge) starts the
				// system's own resize loop. 61458 is SC_MOVE + HTCAPTION (61456 + 2).
				if (form.Cursor == Cursors.SizeAll)
				{
					ReleaseCapture();
					SendMessage(base.Handle, 274, 61458, 0);
				}

				if (LeftRect.Contains(e.Location))
				{
					ReleaseCapture();
					SendMessage(base.Handle, 274, 61441, 0);
				}

				if (RightRect.Contains(e.Location))
				{
					ReleaseCapture();
					SendMessage(base.Handle, 274, 61442, 0);
				}

				if (BottonRect.Contains(e.Location))
				{
					ReleaseCapture();
					SendMessage(base.Handle, 274, 61446, 0);
				}

				if (LeftTopRect.Contains(e.Location))
				{
					ReleaseCapture();
					SendMessage(base.Handle, 274, 61444, 0);
				}

				if (RightTopRect.Contains(e.Location))
				{
					ReleaseCapture();
					SendMessage(base.Handle, 274, 61445, 0);
				}

				if (LeftBottonRect.Contains(e.Location))
				{
					ReleaseCapture();
					SendMessage(base.Handle, 274, 61447, 0);
				}

				if (RightBottonRect.Contains(e.Location))
				{
					ReleaseCapture();
					SendMessage(base.Handle, 274, 61448, 0);
				}
			}
		}

		private void SizeForm_MouseUp(object sender, MouseEventArgs e)
		{
			MouDown = false;
		}

		private void SizeForm_LocationChanged(object sender, EventArgs e)
		{
			if (!cy)
			{
				MainFrm.playdeskrect(Bounds);
			}
		}

		private void SizeForm_SizeChanged(object sender, EventArgs e)
		{
			Form form = (Form)sender;
			// The hit bands depend on the current size and must be rebuilt after every resize. For
			// example, at width 480 the top-right corner starts at x = 475.
			TopRect = new Rectangle(5, 0, form.Width - 10, 5);
			LeftTopRect = new Rectangle(0, 0, 5, 5);
			RightTopRect = new Rectangle(form.Width - 5, 0, 5, 5);
			LeftBottonRect = new Rectangle(0, form.Height - 5, 5, 5);
			RightBottonRect = new Rectangle(form.Width - 5, form.Height - 5, 5, 5);
			LeftRect = new Rectangle(0, 5, 3, form.Height - 10);
			RightRect = new Rectangle(form.Width - 3, 5, 3, form.Height - 10);
			LeftRectL = new Rectangle(3, 5, 2, form.Height - 10);
			RightRectL = new Rectangle(form.Width - 5, 5, 2, form.Height - 10);
			BottonRect = new Rectangle(5, form.Height - 3, form.Width - 10, 3);
			BottonRectL = new Rectangle(5, form.Height - 5, form.Width - 10, 2);
			// Redraws the border at the new edges.
			Refresh();
			if (!cy)
			{
				Rectangle rect = Bounds;
				MainFrm.playdeskrect(rect);
			}
		}

		private void SizeForm_Load(object sender, EventArgs e)
		{
			Form form = (Form)sender;
			// Same layout as SizeChanged, but the main window is not notified here.
			TopRect = new Rectangle(5, 0, form.Width - 10, 5);
			LeftTopRect = new Rectangle(0, 0, 5, 5);
			RightTopRect = new Rectangle(form.Width - 5, 0, 5, 5);
			LeftBottonRect = new Rectangle(0, form.Height - 5, 5, 5);
			RightBottonRect = new Rectangle(form.Width - 5, form.Height - 5, 5, 5);
			LeftRect = new Rectangle(0, 5, 3, form.Height - 10);
			RightRect = new Rectangle(form.Width - 3, 5, 3, form.Height - 10);
			LeftRectL = new Rectangle(3, 5, 2, form.Height - 10);
			RightRectL = new Rectangle(form.Width - 5, 5, 2, form.Height - 10);
			BottonRect = new Rectangle(5, form.Height - 3, form.Width - 10, 3);
			BottonRectL = new Rectangle(5, form.Height - 5, form.Width - 10, 2);
			Refresh();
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
			SuspendLayout();
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(292, 267);
			DoubleBuffered = true;
			FormBorderStyle = FormBorderStyle.None;
			Name = "SizeForm";
			Opacity = 0.5;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "SizeForm";
			TransparencyKey = SystemColors.Control;
			Load += SizeForm_Load;
			base.LocationChanged += SizeForm_LocationChanged;
			base.SizeChanged += SizeForm_SizeChanged;
			base.Paint += SizeForm_Paint;
			base.MouseDown += SizeForm_MouseDown;
			base.MouseMove += SizeForm_MouseMove;
			base.MouseUp += SizeForm_MouseUp;
			ResumeLayout(performLayout: false);
		}
	}
}
