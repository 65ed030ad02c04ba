using System;
using System.Runtime.InteropServices;

namespace eAcoustics.PowerFunctions
{
	/// <summary>
	/// The processor throttling of the Windows power schemes, through powrprof.dll.
	/// </summary>
	public class clsPwrFunctions
	{
		public const int PO_THROTTLE_CONSTANT = 1;
		public const int PO_THROTTLE_ADAPTIVE = 3;

		// MACHINE_PROCESSOR_POWER_POLICY: its size, and where DynamicThrottle stands in ProcessorPolicyAc and ProcessorPolicyDc
		private const int MACHINE_PROCESSOR_POWER_POLICY_SIZE = 156;
		private static readonly int[] DynamicThrottleOffset = { 8, 84 };

		[DllImport("powrprof.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool GetActivePwrScheme(out uint puiID);

		[DllImport("powrprof.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool ReadProcessorPwrScheme(uint uiID, [Out] byte[] pMachineProcessorPowerPolicy);

		[DllImport("powrprof.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool WriteProcessorPwrScheme(uint uiID, byte[] pMachineProcessorPowerPolicy);

		[DllImport("powrprof.dll")]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool SetActivePwrScheme(uint uiID, IntPtr lpGlobalPowerPolicy, IntPtr lpPowerPolicy);

		/// <summary>The active power scheme's id.</summary>
		public static int AtvPwrScheme()
		{
			uint uiID;
			GetActivePwrScheme(out uiID);
			return (int)uiID;
		}

		/// <summary>The scheme's AC DynamicThrottle; -1 when the scheme can't be read.</summary>
		public static int RdProcessorPwrScheme(int iSchemeID)
		{
			byte[] policy = new byte[MACHINE_PROCESSOR_POWER_POLICY_SIZE];
			if (!ReadProcessorPwrScheme((uint)iSchemeID, policy))
				return -1;
			return policy[DynamicThrottleOffset[0]];
		}

		/// <summary>Writes the AC or DC DynamicThrottle into the scheme, and makes it active again so that the change takes effect.</summary>
		public static bool WtProcessorPwrScheme(int iSchemeID, ref AcDcThrottleMode instAcDcThrottleMode)
		{
			byte[] policy = new byte[MACHINE_PROCESSOR_POWER_POLICY_SIZE];
			if (!ReadProcessorPwrScheme((uint)iSchemeID, policy))
				return false;
			policy[DynamicThrottleOffset[instAcDcThrottleMode.iAcDc]] = (byte)instAcDcThrottleMode.AcThrottleMode;
			return WriteProcessorPwrScheme((uint)iSchemeID, policy) && SetActivePwrScheme((uint)iSchemeID, IntPtr.Zero, IntPtr.Zero);
		}

		/// <summary>The active scheme's silent throttling, on AC (0) or DC (1).</summary>
		public static bool SetSilentPwrScheme(int iAcDc)
		{
			return SetActiveSchemeThrottle(iAcDc, PO_THROTTLE_CONSTANT);
		}

		/// <summary>The active scheme's whisper throttling, on AC (0) or DC (1).</summary>
		public static bool SetWhisperPwrScheme(int iAcDc)
		{
			return SetActiveSchemeThrottle(iAcDc, PO_THROTTLE_ADAPTIVE);
		}

		private static bool SetActiveSchemeThrottle(int iAcDc, int iThrottleMode)
		{
			AcDcThrottleMode instAcDcThrottleMode = new AcDcThrottleMode();
			instAcDcThrottleMode.iAcDc = iAcDc;
			instAcDcThrottleMode.AcThrottleMode = iThrottleMode;
			return WtProcessorPwrScheme(AtvPwrScheme(), ref instAcDcThrottleMode);
		}
	}
}
