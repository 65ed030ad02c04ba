namespace eAcoustics.PowerFunctions
{
	/// <summary>
	/// The processor throttling to write into a power scheme.
	/// </summary>
	public struct AcDcThrottleMode
	{
		public int iAcDc;				// 0: AC, 1: DC
		public int AcThrottleMode;		// a PO_THROTTLE_ value
	}
}
