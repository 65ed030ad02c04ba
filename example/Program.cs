// The host suite's part, "<Brand> Empowering Technology 2.0": it creates a class of eAcoustics by its name and shows it.
// example.exe [ClassName]: eAcoustics_Widget2 when none is given.
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Example
{
	/// <summary>
	/// The host's main window: message 2307 (WM_USER+1283) brings it to the front on the page that wParam asks for.
	/// </summary>
	public class MainWindow : Form
	{
		private const int EESHOWWIDGET = 0x400 + 1283;
		private System.Windows.Forms.Label label_Page = new System.Windows.Forms.Label();

		public MainWindow(string brand)
		{
			Text = brand + " Empowering Technology 2.0";
			ClientSize = new Size(360, 120);
			label_Page.Dock = DockStyle.Fill;
			label_Page.Text = Text;
			Controls.Add(label_Page);
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == EESHOWWIDGET)
			{
				label_Page.Text = "Page " + m.WParam.ToInt32();
				Activate();
				BringToFront();
			}
			base.WndProc(ref m);
		}
	}

	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			// Windows always has HKLM\Software, where the widgets record their handles; Mono's registry starts empty.
			Registry.LocalMachine.CreateSubKey("Software").Close();
			Type type = typeof(eAcoustics.ApplyChange).Assembly.GetType("eAcoustics." + (args.Length > 0 ? args[0] : "eAcoustics_Widget2"), true);
			if (type.IsSubclassOf(typeof(Alririo.Empowering.Windows.Forms.Dialog)))
			{
				((Form)Activator.CreateInstance(type)).ShowDialog();
				return;
			}
			MainWindow mainWindow = new MainWindow(type.BaseType.Namespace.Split('.')[0]);
			mainWindow.Show();
			Application.Run((Form)Activator.CreateInstance(type));
		}
	}
}
