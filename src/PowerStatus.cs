/*
 * Reports true only when querying the system power status succeeds and its status flag equals 1.
 */
namespace Library
{
    internal class PowerStatus
    {
        public bool BatterySaverModeEnabled
        {
            get
            {
                NativeMethods.SystemPowerStatus status;

                return NativeMethods.GetSystemPowerStatus(out status) && status.SystemStatusFlag == 1;
            }
        }
    }
}
