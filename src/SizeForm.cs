/*
 * Shows a borderless, half-transparent, always-on-top frame drawn as a red outline. The user moves
 * and resizes it by its edges, and unless it is display-only, each new screen rectangle goes to
 * MainFrm.playdeskrect. SizeForm_Load and SizeForm_SizeChanged build thin hit rectangles along the
 * edges from the current size. SizeForm_MouseMove picks a resize or move cursor from them, and
 * SizeForm_MouseDown hands the drag to Windows through WM_SYSCOMMAND. Windows then runs its own
 * move or resize loop, and the LocationChanged and SizeChanged events that follow rebuild the hit
 * rectangles and pass the bounds on.
 */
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

		/// <summary>
		/// Each WMSZ_ value is SC_SIZE plus an edge number from 1 to 8 (61440 + 8 = 61448 for
		/// bottom-right), which is the wParam WM_SYSCOMMAND takes to start resizing from that edge.
		/// </summary>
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
		private Point DownPoint;

		/// <summary>
		/// Edge hit zones in client coordinates, rebuilt from the form's size in SizeForm_Load and
		/// SizeForm_SizeChanged. Corners are 5x5 and the side and bottom resize strips are the
		/// outer 3 pixels. The top strip and the 2-pixel strips just inside the side and bottom
		/// strips (the L fields) are move zones.
		/// </summary>
		private Rectangle TopRect = new Rectangle(0, 0, 10, 5);

		private Rectangle LeftTopRect = new Rectangle(0, 0, 5, 5);

		private Rectangle RightTopRect = new Rectangle(5, 0, 5, 5);

		private Rectangle LeftBottomRect = new Rectangle(0, 0, 5, 5);

		private Rectangle RightBottomRect = new Rectangle(5, 0, 5, 5);

		private Rectangle LeftRect = new Rectangle(0, 5, 3, 0);

		private Rectangle RightRect = new Rectangle(0, 5, 3, 0);

		private Rectangle LeftRectL = new Rectangle(0, 5, 3, 0);

		private Rectangle RightRectL = new Rectangle(0, 5, 3, 0);

		private Rectangle BottomRect = new Rectangle(5, 0, 5, 3);

		private Rectangle BottomRectL = new Rectangle(5, 0, 5, 3);
		/// <summary>
		/// Read by the location and size handlers to decide whether bounds are reported to the main
		/// window.
		/// </summary>
		private bool _DisplayOnly;

		private IContainer components = null;
		public bool DisplayOnly {
			get { return _DisplayOnly; }
			set { _DisplayOnly = value; }
		}

		/// <summary>
		/// ReleaseCapture drops the mouse capture WinForms took on the press, so the move or resize
		/// loop started by SendMessage can own the drag.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool ReleaseCapture();

		[DllImport("user32.dll")]
		public static extern bool SendMessage(nint hwnd, int wMsg, int wParam, int lParam);

		public SizeForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A display-only frame (displayOnly true) never tells the main window about moves or
		/// resizes, and keeps the designer size.
		/// </summary>
		public SizeForm(MainFrm parent, bool displayOnly = false)
		{
			InitializeComponent();
			// Set before the size changes below, so the size and location handlers that read it
			// see the chosen mode.
			DisplayOnly = displayOnly;
			TopMost = true;
			ShowInTaskbar = false;
			if (!displayOnly)
			{
				Width = 480;
				Height = 480;
				MainFrm.playdeskrect(Bounds);
			}
		}

		/// <summary>
		/// The 10-pixel pen is centred on the outline of DisplayRectangle, so about 5 pixels fall
		/// inside the client area, matching the width of the hit zones.
		/// </summary>
		private void SizeForm_Paint(object sender, PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			Pen pen = new Pen(Color.Red, 10f);
			graphics.DrawRectangle(pen, DisplayRectangle);
			pen.Dispose();
		}

		/// <summary>
		/// The checks run in order with no else, but the zones from SizeForm_SizeChanged do not
		/// overlap, so at most one sets the cursor for a given point.
		/// </summary>
		private void SizeForm_MouseMove(object sender, MouseEventArgs e)
		{
			Form form = (Form)sender;
			if (LeftTopRect.Contains(e.Location) || RightBottomRect.Contains(e.Location))
			{
				form.Cursor = Cursors.SizeNWSE;
			}

			if (RightTopRect.Contains(e.Location) || LeftBottomRect.Contains(e.Location))
			{
				form.Cursor = Cursors.SizeNESW;
			}

			if (BottomRect.Contains(e.Location))
			{
				form.Cursor = Cursors.SizeNS;
			}

			if (LeftRect.Contains(e.Location) || RightRect.Contains(e.Location))
			{
				form.Cursor = Cursors.SizeWE;
			}

			if (TopRect.Contains(e.Location) || LeftRectL.Contains(e.Location) || RightRectL.Contains(e.Location) || BottomRectL.Contains(e.Location))
			{
				form.Cursor = Cursors.SizeAll;
			}
		}

		/// <summary>
		/// The move branch tests the cursor rather than a rectangle, so it relies on
		/// SizeForm_MouseMove having set SizeAll for this point. Because the top strip gets that
		/// cursor, pressing it moves the frame instead of resizing it.
		/// </summary>
		private void SizeForm_MouseDown(object sender, MouseEventArgs e)
		{
			Form form = (Form)sender;
			DownPoint = e.Location;
			MouDown = true;
			if (MouDown)
			{
				// The drag is handed to Windows: releasing capture, then sending WM_SYSCOMMAND
				// with a WMSZ_ code (SC_SIZE plus the edge) starts the system's own resize loop,
				// and with SC_MOVE + HTCAPTION its move loop.
				if (form.Cursor == Cursors.SizeAll)
				{
					ReleaseCapture();
					SendMessage(base.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
				}

				if (LeftRect.Contains(e.Location))
				{
					ReleaseCapture();
					SendMessage(base.Handle, WM_SYSCOMMAND, WMSZ_LEFT, 0);
				}

				if (RightRect.Contains(e.Location))
				{
					ReleaseCapture();
					SendMessage(base.Handle, WM_SYSCOMMAND, WMSZ_RIGHT, 0);
				}

				if (BottomRect.Contains(e.Location))
				{
					ReleaseCapture();
					SendMessage(base.Handle, WM_SYSCOMMAND, WMSZ_BOTTOM, 0);
				}

				if (LeftTopRect.Contains(e.Location))
				{
					ReleaseCapture();
					SendMessage(base.Handle, WM_SYSCOMMAND, WMSZ_TOPLEFT, 0);
				}

				if (RightTopRect.Contains(e.Location))
				{
					ReleaseCapture();
					SendMessage(base.Handle, WM_SYSCOMMAND, WMSZ_TOPRIGHT, 0);
				}

				if (LeftBottomRect.Contains(e.Location))
				{
					ReleaseCapture();
					SendMessage(base.Handle, WM_SYSCOMMAND, WMSZ_BOTTOMLEFT, 0);
				}

				if (RightBottomRect.Contains(e.Location))
				{
					ReleaseCapture();
					SendMessage(base.Handle, WM_SYSCOMMAND, WMSZ_BOTTOMRIGHT, 0);
				}
			}
		}

		private void SizeForm_MouseUp(object sender, MouseEventArgs e)
		{
			MouDown = false;
		}

		/// <summary>
		/// Keeps the main window up to date while Windows moves the frame.
		/// </summary>
		private void SizeForm_LocationChanged(object sender, EventArgs e)
		{
			if (!DisplayOnly)
			{
				MainFrm.playdeskrect(Bounds);
			}
		}

		/// <summary>
		/// Rebuilds the zones from the outer form size. For 480x480, TopRect is (5,0,470,5),
		/// RightRect (477,5,3,470), RightRectL (475,5,2,470) and BottomRect (5,477,470,3). Refresh
		/// repaints the outline at the new size before the bounds are reported.
		/// </summary>
		private void SizeForm_SizeChanged(object sender, EventArgs e)
		{
			Form form = (Form)sender;
			TopRect = new Rectangle(5, 0, form.Width - 10, 5);
			LeftTopRect = new Rectangle(0, 0, 5, 5);
			RightTopRect = new Rectangle(form.Width - 5, 0, 5, 5);
			LeftBottomRect = new Rectangle(0, form.Height - 5, 5, 5);
			RightBottomRect = new Rectangle(form.Width - 5, form.Height - 5, 5, 5);
			LeftRect = new Rectangle(0, 5, 3, form.Height - 10);
			RightRect = new Rectangle(form.Width - 3, 5, 3, form.Height - 10);
			LeftRectL = new Rectangle(3, 5, 2, form.Height - 10);
			RightRectL = new Rectangle(form.Width - 5, 5, 2, form.Height - 10);
			BottomRect = new Rectangle(5, form.Height - 3, form.Width - 10, 3);
			BottomRectL = new Rectangle(5, form.Height - 5, form.Width - 10, 2);
			Refresh();
			if (!DisplayOnly)
			{
				MainFrm.playdeskrect(Bounds);
			}
		}

		/// <summary>
		/// Uses the same layout as SizeForm_SizeChanged for the starting size, but reports no
		/// bounds.
		/// </summary>
		private void SizeForm_Load(object sender, EventArgs e)
		{
			Form form = (Form)sender;
			TopRect = new Rectangle(5, 0, form.Width - 10, 5);
			LeftTopRect = new Rectangle(0, 0, 5, 5);
			RightTopRect = new Rectangle(form.Width - 5, 0, 5, 5);
			LeftBottomRect = new Rectangle(0, form.Height - 5, 5, 5);
			RightBottomRect = new Rectangle(form.Width - 5, form.Height - 5, 5, 5);
			LeftRect = new Rectangle(0, 5, 3, form.Height - 10);
			RightRect = new Rectangle(form.Width - 3, 5, 3, form.Height - 10);
			LeftRectL = new Rectangle(3, 5, 2, form.Height - 10);
			RightRectL = new Rectangle(form.Width - 5, 5, 2, form.Height - 10);
			BottomRect = new Rectangle(5, form.Height - 3, form.Width - 10, 3);
			BottomRectL = new Rectangle(5, form.Height - 5, form.Width - 10, 2);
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

		/// <summary>
		/// TransparencyKey matches the default Control back colour, so the unpainted interior is
		/// see-through and only the red outline shows, at half opacity. DoubleBuffered keeps the
		/// repeated Refresh calls during a resize from flickering.
		/// </summary>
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
