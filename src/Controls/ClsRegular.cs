/*
 * Static helpers that check or normalize user-entered text: regex tests for positive integers,
 * decimals and IPv4 addresses, parsing into two-decimal or integer strings, full-width to
 * half-width conversion, and a sign and decimal-point check.
 */
namespace BelbeTix.Controls
{
    using System;
    using System.Text;
    using System.Text.RegularExpressions;

    public class ClsRegular
    {
        /// <summary>
        /// Positive integers without leading zeros; "0" and "007" do not match.
        /// </summary>
        private static string _IsAreInt = @"^[1-9]\d*$";
        /// <summary>
        /// The alternation is grouped so both anchors apply to each branch, and the whole text
        /// must match.
        /// </summary>
        private static string _IsAreFloat = @"^(?:[1-9]\d*\.\d*|0\.\d*[1-9]\d*)$";
        private static string _isIPAddress = @"(((2[0-4]\d)|(25[0-5]))|(1\d{2})|([1-9]\d)|(\d))[.](((2[0-4]\d)|(25[0-5]))|(1\d{2})|([1-9]\d)|(\d))[.](((2[0-4]\d)|(25[0-5]))|(1\d{2})|([1-9]\d)|(\d))[.](((2[0-4]\d)|(25[0-5]))|(1\d{2})|([1-9]\d)|(\d))";

        public static bool IsAreInt(string aString)
        {
            Regex regex = new Regex(_IsAreInt);
            if (regex.IsMatch(aString))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool IsAreFloat(string aString)
        {
            Regex regex = new Regex(_IsAreFloat);
            if (regex.IsMatch(aString))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool isIpaddres(string ip)
        {
            Regex r = new Regex(_isIPAddress);
            if (r.IsMatch(ip, 0))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 将参数值 格式化为保留2为小数的可用值
        /// </summary>
        /// <param name="sDbl"></param>
        /// <returns></returns>
        public static string getFormateDouble(string sDbl)
        {
            // Inputs longer than 11 characters return "0.00" without parsing; unparsable input
            // also yields "0.00" because TryParse leaves d at 0. "5" gives "5.00".
            if (sDbl.Length > 11)
            {
                return "0.00";

            }
            else
            {
                double d = 0;
                Double.TryParse(sDbl, out d);
                return d.ToString("#0.00");
            }
        }
        /// <summary>
        /// 将参数值 格式化为可用的整数值
        /// </summary>
        /// <param name="sInt"></param>
        /// <returns></returns>
        public static string getFormateInt(string sInt)
        {
            int d = 0;
            // Unparsable or out-of-range input gives "0" because TryParse leaves d at 0.
            Int32.TryParse(sInt,out d);
            return d.ToString();
        }

        /// <summary>
        /// Any character whose UTF-16 high byte is 0xFF gets 0x20 added to its low byte and its
        /// high byte cleared, which maps the full-width forms U+FF01–U+FF5E onto ASCII 0x21–0x7E,
        /// e.g. U+FF21 to 'A'; other characters come back unchanged.
        /// </summary>
        public static char SBCToDBC(char cx)
        {
            char[] charValue = cx.ToString().ToCharArray();
            byte[] bytes = Encoding.Unicode.GetBytes(charValue, 0, 1);
            if (bytes.Length == 2)
            {
                if (bytes[1] == 0xff)
                {
                    bytes[0] = (byte)(bytes[0] + 0x20);
                    bytes[1] = 0;
                    charValue[0] = Encoding.Unicode.GetChars(bytes)[0];
                }
            }
            return charValue[0];
        }
        /// <summary>
        /// 验证数字格式是否正确 负号只能在首位 小数点只能有一个且不能在首位
        /// </summary>
        /// <param name="strNo"></param>
        /// <returns></returns>
        public static bool isValidNumber(string strNo)
        {
            // Needs a non-empty string because ca[0] is read first. A leading '-' is allowed, and
            // digits are not checked, so "abc" returns true.
            char[] ca = strNo.ToCharArray();
            if (ca[0] == '.')
            {
                return false;
            }
            for (int i = 1; i < strNo.Length; i++)
            {
                if (ca[i] == '-')
                    return false;
                if (ca[i] == '.')
                {
                    // For each '.', scans the later positions for a second one.
                    for (int j = strNo.Length - 1; j > i; j--)
                    {
                        if (ca[j] == '.')
                            return false;
                    }
                }
            }
            return true;
        }
    }
}
