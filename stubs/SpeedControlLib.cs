// Stand-in for SpeedControlLib, the COM library of the optical-drive speed device:
// SetGlobalSpeed prints the drive and the speed on standard output.
using System;
using System.Runtime.InteropServices;

namespace SpeedControlLib
{
	[ComImport, Guid("815bb416-9b55-4ac5-bd27-d7f7af2a659a"), CoClass(typeof(ODDSpeedControllerClass))]
	public interface ODDSpeedController
	{
		void SetGlobalSpeed(int drive, int speed);
	}

	public class ODDSpeedControllerClass : ODDSpeedController
	{
		public void SetGlobalSpeed(int drive, int speed)
		{
			Console.WriteLine("ODD drive {0}: speed {1}", drive, speed);
		}
	}
}
