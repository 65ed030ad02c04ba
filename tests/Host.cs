using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace eAcoustics.Tests
{
	/// <summary>
	/// A window of the test's own, captioned as the suite's main window or registered as the AP: it keeps the messages it receives.
	/// </summary>
	public class MessageWindow : Form
	{
		public readonly List<Message> Received = new List<Message>();

		public MessageWindow(string text)
		{
			Text = text;
			Show();
		}

		protected override void WndProc(ref Message m)
		{
			// Only the messages the widgets send are kept. 786 and 787 follow a Quiet or a
			// Professional choice, and 2307 follows a click on the icon, as JobTests checks.
			if (m.Msg == 786 || m.Msg == 787 || m.Msg == 2307)
				Received.Add(m);
			base.WndProc(ref m);
		}
	}

	/// <summary>
	/// What the host does around the widgets, and what the tests read: the forms it shows, the registry, and standard output.
	/// </summary>
	public abstract class Host : IDisposable
	{
		private readonly StringWriter output = new StringWriter();
		private readonly TextWriter syncOutput;
		private readonly TextWriter stdout = Console.Out;
		private readonly List<Form> forms = new List<Form>();

		protected const string AlririoManagement = @"Software\alririo\Alririo eAcoustics Management";
		protected const string AcerManagement = @"Software\acer\Acer eAcoustics Management";

		protected Host()
		{
			Registry.LocalMachine.CreateSubKey("Software").Close();
			// Each test starts with no AP recorded, so a widget tells no AP unless RegisterAP is
			// called first.
			Registry.LocalMachine.DeleteSubKeyTree(AlririoManagement + @"\APHandle", false);
			Registry.LocalMachine.DeleteSubKeyTree(AcerManagement + @"\APHandle", false);
			// Output may be written from other threads while a test reads it. Writes go through
			// this synchronized writer, and Output() locks on the same object.
			syncOutput = TextWriter.Synchronized(output);
			Console.SetOut(syncOutput);
		}

		public void Dispose()
		{
			// Standard output is restored before the forms are disposed, so anything written
			// during disposal goes to the real console.
			Console.SetOut(stdout);
			foreach (Form form in forms)
				form.Dispose();
		}

		protected T Show<T>(T form) where T : Form
		{
			forms.Add(form);
			form.Show();
			// This gives the form time to load and to run the work posted to it before the test
			// goes on.
			Pump(() => false, 200);
			return form;
		}

		protected MessageWindow RegisterAP(int iAPExisted, string management = AlririoManagement)
		{
			MessageWindow ap = Show(new MessageWindow("eAcoustics"));
			RegistryKey key = Registry.LocalMachine.CreateSubKey(management + @"\APHandle");
			key.SetValue("APFormHandle", ap.Handle.ToInt32());
			key.SetValue("APExisted", iAPExisted);
			key.Close();
			return ap;
		}

		/// <summary>Clicks the control as the user does: its OnClick.</summary>
		protected static void Click(Control control)
		{
			// OnClick is called through reflection because it is protected, and ImageRadio and
			// PictureBox have no PerformClick.
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
		}

		protected static T Field<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		/// <summary>Standard output from the character at 'from' on.</summary>
		protected string Output(int from = 0)
		{
			lock (syncOutput)
				return output.ToString().Substring(from);
		}

		/// <summary>Runs the message loop until the condition holds, or the time is up.</summary>
		protected static bool Pump(Func<bool> condition, int milliseconds = 5000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (!condition() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			// The condition is checked once more after the deadline, so one that becomes true
			// during the last sleep still counts.
			return condition();
		}

		protected bool WaitForOutput(string text, int from = 0)
		{
			return Pump(() => Output(from).Contains(text));
		}
	}
}
