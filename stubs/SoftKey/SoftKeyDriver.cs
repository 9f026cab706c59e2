// Stand-in for the hardware dongle (加密锁) driver, which cannot be had here. It never finds a
// dongle, so ClsSoftKey.CheckKey() answers false and the program's check stays in force.
namespace SoftKey
{
    public static class SoftKeyDriver
    {
        /// <summary>
        /// The device path of the start-th dongle found, or null when there is none (always here).
        /// </summary>
        public static string FindPort(int start)
        {
            return null;
        }
    }
}
