/*
 * Checks clsPwrFunctions against the active power scheme. AC and DC throttling are written apart,
 * an unreadable scheme fails both ways, and the silent and whisper setters follow whichever scheme
 * is active.
 */
using eAcoustics.PowerFunctions;
using Xunit;

namespace eAcoustics.Tests
{
	/// <summary>
	/// The rules of clsPwrFunctions that the mode jobs rest on.
	/// </summary>
	public class PowerFunctionsTests
	{
		private static AcDcThrottleMode Mode(int iAcDc, int iThrottleMode)
		{
			AcDcThrottleMode mode = new AcDcThrottleMode();
			mode.iAcDc = iAcDc;
			mode.AcThrottleMode = iThrottleMode;
			return mode;
		}

		[Fact]
		public void WritingDCLeavesACAsItWas()
		{
			int iSchemeID = clsPwrFunctions.AtvPwrScheme();
			clsPwrFunctions.SetWhisperPwrScheme(0);
			AcDcThrottleMode mode = Mode(1, clsPwrFunctions.PO_THROTTLE_CONSTANT);

			Assert.True(clsPwrFunctions.WtProcessorPwrScheme(iSchemeID, ref mode));
			// The DC write went to its own byte, so the AC throttling set by the whisper call
			// still reads adaptive.
			Assert.Equal(clsPwrFunctions.PO_THROTTLE_ADAPTIVE, clsPwrFunctions.RdProcessorPwrScheme(iSchemeID));
		}

		[Fact]
		public void AnUnknownSchemeReadsMinusOneAndIsNotWritten()
		{
			AcDcThrottleMode mode = Mode(0, clsPwrFunctions.PO_THROTTLE_CONSTANT);

			Assert.Equal(-1, clsPwrFunctions.RdProcessorPwrScheme(99));
			Assert.False(clsPwrFunctions.WtProcessorPwrScheme(99, ref mode));
		}

		[Fact]
		public void SilentAndWhisperActOnTheActiveScheme()
		{
			AcDcThrottleMode adaptive = Mode(0, clsPwrFunctions.PO_THROTTLE_ADAPTIVE);
			// Each write makes its scheme active, so afterwards scheme 2 is active and both
			// schemes start adaptive on AC.
			clsPwrFunctions.WtProcessorPwrScheme(0, ref adaptive);
			clsPwrFunctions.WtProcessorPwrScheme(2, ref adaptive);
			try
			{
				Assert.Equal(2, clsPwrFunctions.AtvPwrScheme());
				clsPwrFunctions.SetSilentPwrScheme(0);
				Assert.Equal(clsPwrFunctions.PO_THROTTLE_CONSTANT, clsPwrFunctions.RdProcessorPwrScheme(2));
				Assert.Equal(clsPwrFunctions.PO_THROTTLE_ADAPTIVE, clsPwrFunctions.RdProcessorPwrScheme(0));
				clsPwrFunctions.SetWhisperPwrScheme(0);
				Assert.Equal(clsPwrFunctions.PO_THROTTLE_ADAPTIVE, clsPwrFunctions.RdProcessorPwrScheme(2));
			}
			finally
			{
				// Writing scheme 0 again makes it the active scheme for the tests that follow.
				clsPwrFunctions.WtProcessorPwrScheme(0, ref adaptive);
			}
		}
	}
}
