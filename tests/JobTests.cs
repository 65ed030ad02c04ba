/*
 * Drives the real widgets and the ApplyChange dialog through Host. Each test sets the active
 * scheme's throttling, shows the form, clicks controls or sends messages, then checks the checked
 * radio, the AC throttling, the messages the AP window received and the drive speeds printed on
 * standard output. An output offset taken before each click makes the following wait look only at
 * what that click produced. The tests share the active scheme, the registry and the console, so
 * they run one at a time.
 */
using System.Linq;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;
using eAcoustics.PowerFunctions;
using Microsoft.Win32;
using Xunit;

namespace eAcoustics.Tests
{
	/// <summary>
	/// The jobs of the widgets and the dialog, as the host creates and shows them.
	/// </summary>
	public class JobTests : Host
	{
		/// <summary>
		/// The active scheme's AC throttling, as the widgets leave it; -1 when the scheme can't be
		/// read.
		/// </summary>
		private static int ActiveThrottle()
		{
			return clsPwrFunctions.RdProcessorPwrScheme(clsPwrFunctions.AtvPwrScheme());
		}

		private static bool IsChecked(Form widget, string radio)
		{
			return ((ImageRadio)widget.Controls[radio]).Checked;
		}

		/// <summary>
		/// Message numbers in arrival order, so comparing arrays also checks their order.
		/// </summary>
		private static int[] Messages(MessageWindow window)
		{
			return window.Received.Select(m => m.Msg).ToArray();
		}

		[Fact]
		public void Widget2OpensOnTheSchemesModeWithItsTextsAndRecordsItsHandle()
		{
			// Constant AC throttling before showing, so the widget should open on Quiet.
			clsPwrFunctions.SetSilentPwrScheme(0);
			eAcoustics_Widget2 widget = Show(new eAcoustics_Widget2());

			Assert.True(IsChecked(widget, "imgBtn_Quiet"));
			Assert.False(IsChecked(widget, "imgBtn_Prof"));
			Assert.Equal("Quiet", widget.Controls["label_Quiet"].Text);
			Assert.Equal("Quiet", Field<System.Windows.Forms.Label>(widget, "label1").Text);
			Assert.Equal("Professional", Field<System.Windows.Forms.Label>(widget, "label2").Text);
			RegistryKey key = Registry.LocalMachine.OpenSubKey(AlririoManagement + @"\WidgetHandle");
			Assert.Equal(widget.Handle.ToInt32(), key.GetValue("WidgetFormHandle"));
			Assert.Equal(1, key.GetValue("WidgetExisted"));
		}

		[Fact]
		public void ChoosingQuietThenProfessionalAppliesEachModeOnlyAndTellsTheAP()
		{
			clsPwrFunctions.SetWhisperPwrScheme(0);
			// APExisted 1 registers this window as an AP that the widget tells of its choices.
			MessageWindow ap = RegisterAP(1);
			eAcoustics_Widget2 widget = Show(new eAcoustics_Widget2());
			// A whisper scheme opens on Professional and prints speed 52. Waiting keeps that
			// output from landing after the mark below, and the clear drops messages sent while
			// opening so only the clicks count.
			Assert.True(WaitForOutput("ODD drive 0: speed 52"));
			ap.Received.Clear();

			int mark = Output().Length;
			Click(widget.Controls["imgBtn_Quiet"]);
			Assert.Equal(clsPwrFunctions.PO_THROTTLE_CONSTANT, ActiveThrottle());
			Assert.Equal(new[] { 786 }, Messages(ap));
			Assert.True(WaitForOutput("ODD drive 0: speed 2", mark));

			mark = Output().Length;
			Click(widget.Controls["imgBtn_Prof"]);
			Assert.Equal(clsPwrFunctions.PO_THROTTLE_ADAPTIVE, ActiveThrottle());
			Assert.Equal(new[] { 786, 787 }, Messages(ap));
			Assert.True(WaitForOutput("ODD drive 0: speed 52", mark));
			// Gives late drive output time to arrive, so a stray Quiet speed after the
			// Professional choice would show.
			Pump(() => false, 300);
			Assert.DoesNotContain("speed 2", Output(mark));
		}

		[Fact]
		public void MessagesFromTheAPSwitchTheWidget()
		{
			clsPwrFunctions.SetWhisperPwrScheme(0);
			eAcoustics_Widget2 widget = Show(new eAcoustics_Widget2());

			// No Pump follows, so the asserts count on the message being handled before
			// SendMessage returns.
			eAcoustics_Widget2.SendMessage(widget.Handle.ToInt32(), 786, 0, 0);
			Assert.True(IsChecked(widget, "imgBtn_Quiet"));
			Assert.Equal(clsPwrFunctions.PO_THROTTLE_CONSTANT, ActiveThrottle());

			eAcoustics_Widget2.SendMessage(widget.Handle.ToInt32(), 787, 0, 0);
			Assert.True(IsChecked(widget, "imgBtn_Prof"));
			Assert.Equal(clsPwrFunctions.PO_THROTTLE_ADAPTIVE, ActiveThrottle());
		}

		[Fact]
		public void TheIconOpensEAcousticsInTheSuite()
		{
			MessageWindow suite = Show(new MessageWindow("Alririo Empowering Technology 2.0"));
			eAcoustics_Widget2 widget = Show(new eAcoustics_Widget2());

			Click(widget.Controls["picBox_Icon"]);
			// The message is queued, so the loop must run before the suite window has it; wParam
			// 1000 is the page asked for.
			Assert.True(Pump(() => suite.Received.Count > 0));
			Assert.Equal(2307, suite.Received[0].Msg);
			Assert.Equal(1000, suite.Received[0].WParam.ToInt32());
		}

		[Fact]
		public void AcerWidgetOpensOnTheSchemesModeAndAppliesAChoice()
		{
			clsPwrFunctions.SetWhisperPwrScheme(0);
			MessageWindow ap = RegisterAP(1, AcerManagement);
			eAcoustics_Widget widget = Show(new eAcoustics_Widget());
			Assert.True(IsChecked(widget, "imgBtn_Prof"));

			int mark = Output().Length;
			Click(widget.Controls["imgBtn_Quiet"]);
			Assert.Equal(clsPwrFunctions.PO_THROTTLE_CONSTANT, ActiveThrottle());
			// 787 comes from opening on Professional and is not cleared here; 786 comes from the
			// click.
			Assert.Equal(new[] { 787, 786 }, Messages(ap));
			Assert.True(WaitForOutput("ODD drive 0: speed 2", mark));
		}

		[Fact]
		public void ApplyChangeOpensWithItsIconAndLinesAndCloses()
		{
			ApplyChange dialog = Show(new ApplyChange());

			Assert.Equal(new System.Drawing.Size(40, 40), ((System.Windows.Forms.PictureBox)dialog.Controls["pictureBox_Icon"]).Image.Size);
			Assert.Equal("Northwind eAcoustics Management has been", dialog.Controls["label_ApplyChange_Desp1"].Text);
			Assert.Equal("changed, do you want to apply it when", dialog.Controls["label_ApplyChange_Desp2"].Text);
			Assert.Equal("leaving?", dialog.Controls["label_ApplyChange_Desp3"].Text);
			Click(dialog.Controls["m_btnClose"]);
			Assert.True(dialog.IsDisposed);
		}

		[Fact]
		public void TheCloseButtonClosesTheWidget()
		{
			eAcoustics_Widget2 widget = Show(new eAcoustics_Widget2());

			Click(widget.Controls["buttonClose"]);
			Assert.True(widget.IsDisposed);
		}

		[Fact]
		public void TheAPIsToldOnlyWhenItIsRegisteredAsExisting()
		{
			eAcoustics_Widget2 widget = Show(new eAcoustics_Widget2());
			Click(widget.Controls["imgBtn_Quiet"]);

			// Registered after the Quiet click with APExisted 0, so the Professional click must
			// reach no AP.
			MessageWindow ap = RegisterAP(0);
			Click(widget.Controls["imgBtn_Prof"]);
			Assert.True(IsChecked(widget, "imgBtn_Prof"));
			Assert.Empty(ap.Received);
		}
	}
}
