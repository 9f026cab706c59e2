using SoftKey;

namespace BelbeTix.Controls
{
    /// <summary>
    /// 加密锁检测: asks the dongle driver for the program's dongle.
    /// </summary>
    public class ClsSoftKey
    {
        public static bool CheckKey()
        {
            return SoftKeyDriver.FindPort(0) != null;
        }
    }
}
