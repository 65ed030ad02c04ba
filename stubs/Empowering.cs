// Stand-in for the host suite's forms library (Empowering Technology 2.0), under its Alririo.Empowering names:
// only the members that eAcoustics calls, written from its callers. Acer.cs gives the same classes their Acer.Empowering names.
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Alririo.Empowering
{
	/// <summary>
	/// The suite's window messages, between the windows of this process.
	/// </summary>
	public class WIN32
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void MessageHandler(int hWnd, int msg, int wParam, int lParam);

		[DllImport("user32.dll")]
		private static extern void SetSendMessageHandler(MessageHandler handler);

		private static MessageHandler sendMessageHandler;

		/// <summary>The handle of this process's open form with that caption; 0 when there is none.</summary>
		public static int FindWindow(string className, string windowName)
		{
			foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
			{
				if (form.Text == windowName)
					return form.Handle.ToInt32();
			}
			return 0;
		}

		/// <summary>Queues the message for the window's WndProc, on the window's own thread.</summary>
		public static bool PostMessage(int hWnd, uint msg, uint wParam, int lParam)
		{
			System.Windows.Forms.Control window = System.Windows.Forms.Control.FromHandle(new IntPtr(hWnd));
			if (window == null)
				return false;
			window.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate { DispatchMessage(window, (int)msg, (int)wParam, lParam); }));
			return true;
		}

		/// <summary>Lets user32's SendMessage reach the windows of this process.</summary>
		internal static void HandleSendMessage()
		{
			if (sendMessageHandler != null)
				return;
			sendMessageHandler = new MessageHandler(SendMessage);
			SetSendMessageHandler(sendMessageHandler);
		}

		private static void SendMessage(int hWnd, int msg, int wParam, int lParam)
		{
			System.Windows.Forms.Control window = System.Windows.Forms.Control.FromHandle(new IntPtr(hWnd));
			if (window != null)
				window.Invoke(new System.Windows.Forms.MethodInvoker(delegate { DispatchMessage(window, msg, wParam, lParam); }));
		}

		private static void DispatchMessage(System.Windows.Forms.Control window, int msg, int wParam, int lParam)
		{
			object[] args = { System.Windows.Forms.Message.Create(window.Handle, msg, new IntPtr(wParam), new IntPtr(lParam)) };
			typeof(System.Windows.Forms.Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, args);
		}
	}
}

namespace Alririo.Empowering.Windows.Forms
{
	/// <summary>
	/// The borderless widget window. Its background is m_mapBG with the texts of lstOtherObject drawn onto it.
	/// </summary>
	public class BaseWidget : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.Button buttonClose;
		protected ArrayList lstOtherObject = new ArrayList();
		protected Bitmap m_mapBG;
		private bool m_bPainting;

		public BaseWidget()
		{
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			buttonClose = new System.Windows.Forms.Button();
			buttonClose.Name = "buttonClose";
			buttonClose.Text = "X";
			buttonClose.Size = new Size(20, 20);
			buttonClose.Click += new EventHandler(buttonClose_Click);
			Controls.Add(buttonClose);
			WIN32.HandleSendMessage();
		}

		protected override void OnLoad(EventArgs e)
		{
			CreateBG();
			base.OnLoad(e);
		}

		protected virtual void CreateBG()
		{
		}

		/// <summary>Draws m_mapBG and the texts of lstOtherObject as the window's background.</summary>
		protected void OnPaint()
		{
			// a new background invalidates the transparent controls, whose Invalidated events call OnPaint() again
			if (m_bPainting)
				return;
			m_bPainting = true;
			Bitmap background = m_mapBG != null ? new Bitmap(m_mapBG) : new Bitmap(Math.Max(ClientSize.Width, 1), Math.Max(ClientSize.Height, 1));
			Graphics graph = Graphics.FromImage(background);
			foreach (System.Windows.Forms.Control control in lstOtherObject)
			{
				using (Brush brush = new SolidBrush(control.ForeColor))
					graph.DrawString(control.Text, control.Font, brush, control.Bounds);
			}
			graph.Dispose();
			Image old = BackgroundImage;
			BackgroundImage = background;
			if (old != null)
				old.Dispose();
			m_bPainting = false;
		}

		protected void Control_Invalidated(object sender, System.Windows.Forms.InvalidateEventArgs e)
		{
			OnPaint();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}

	/// <summary>
	/// The borderless dialog, with its close, minimise and help buttons at the top right.
	/// </summary>
	public class Dialog : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.Button m_btnClose;
		protected System.Windows.Forms.Button m_btnMin;
		protected System.Windows.Forms.Button m_btnHelp;

		public Dialog()
		{
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			m_btnClose = AddTitleButton("X", 24);
			m_btnMin = AddTitleButton("_", 48);
			m_btnHelp = AddTitleButton("?", 72);
			m_btnClose.Click += new EventHandler(m_btnClose_Click);
			m_btnMin.Click += new EventHandler(m_btnMin_Click);
		}

		private System.Windows.Forms.Button AddTitleButton(string text, int right)
		{
			System.Windows.Forms.Button button = new System.Windows.Forms.Button();
			button.Text = text;
			button.Size = new Size(20, 20);
			button.Location = new Point(ClientSize.Width - right, 4);
			button.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			Controls.Add(button);
			return button;
		}

		private void m_btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void m_btnMin_Click(object sender, EventArgs e)
		{
			WindowState = System.Windows.Forms.FormWindowState.Minimized;
		}
	}

	/// <summary>
	/// A radio button drawn with the image of its state. Checking it unchecks the other ImageRadios of its parent.
	/// </summary>
	public class ImageRadio : System.Windows.Forms.Control
	{
		private bool m_bChecked;
		private bool m_bHovered;
		private bool m_bPressed;

		public event EventHandler CheckedChanged;

		public Image NormalImage { get; set; }
		public Image HoveredImage { get; set; }
		public Image PressedImage { get; set; }
		public Image DisabledImage { get; set; }
		public Image CheckedNormalImage { get; set; }
		public Image CheckedHoveredImage { get; set; }
		public Image CheckedPressedImage { get; set; }
		public Image CheckedDisabledImage { get; set; }
		public bool TextVisiable { get; set; }
		public int ImgTextDis { get; set; }
		public bool Strechable { get; set; }

		public ImageRadio()
		{
			SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor | System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
		}

		/// <summary>Raises CheckedChanged on every change, after a check has unchecked the siblings.</summary>
		public bool Checked
		{
			get { return m_bChecked; }
			set
			{
				if (m_bChecked == value)
					return;
				m_bChecked = value;
				Invalidate();
				if (value && Parent != null)
				{
					foreach (System.Windows.Forms.Control control in Parent.Controls)
					{
						if (control != this && control is ImageRadio)
							((ImageRadio)control).Checked = false;
					}
				}
				if (CheckedChanged != null)
					CheckedChanged(this, EventArgs.Empty);
			}
		}

		private Image StateImage
		{
			get
			{
				if (!Enabled)
					return m_bChecked ? CheckedDisabledImage : DisabledImage;
				if (m_bPressed)
					return m_bChecked ? CheckedPressedImage : PressedImage;
				if (m_bHovered)
					return m_bChecked ? CheckedHoveredImage : HoveredImage;
				return m_bChecked ? CheckedNormalImage : NormalImage;
			}
		}

		protected override void OnClick(EventArgs e)
		{
			Checked = true;
			base.OnClick(e);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			m_bHovered = true;
			Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			m_bHovered = false;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			m_bPressed = true;
			Invalidate();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			m_bPressed = false;
			Invalidate();
			base.OnMouseUp(e);
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			Image image = StateImage;
			int textLeft = 0;
			if (image != null)
			{
				Rectangle bounds = Strechable ? ClientRectangle : new Rectangle(Point.Empty, image.Size);
				e.Graphics.DrawImage(image, bounds);
				textLeft = bounds.Width + ImgTextDis;
			}
			if (TextVisiable)
			{
				using (Brush brush = new SolidBrush(ForeColor))
					e.Graphics.DrawString(Text, Font, brush, textLeft, 0);
			}
			base.OnPaint(e);
		}
	}

	/// <summary>A label with the suite's DrawLine, Image2 and ImageCount.</summary>
	public class Label : System.Windows.Forms.Label
	{
		public bool DrawLine { get; set; }
		public Image Image2 { get; set; }
		public int ImageCount { get; set; }
	}

	public class PictureBox : System.Windows.Forms.PictureBox
	{
	}

	public class UserControl : System.Windows.Forms.UserControl
	{
	}
}
