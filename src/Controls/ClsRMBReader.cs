/*
 * Turns numbers into Chinese uppercase financial wording and can read that wording aloud. Long2Str
 * builds integer text in four-digit groups from the low end, RMB2Str adds the yuan, jiao and fen
 * units, and readRMB passes RMB2Str output to readRMBWord, which plays one wav file per character.
 * The static locks and the playControls list are shared by all callers, so a new reading cancels
 * any reading in progress and two readings never overlap.
 */
namespace BelbeTix.Controls
{
    using System;
    using System.Collections;
    using System.Media;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public class ClsRMBReader
    {
        /// <summary>
        /// Digit words indexed by digit value 0–9.
        /// </summary>
        private static string[] numbers = new string[] { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
        /// <summary>
        /// Units within a four-digit group, indexed by the digit's position j inside that group.
        /// </summary>
        private static string[] intNumers = new string[] { "", "拾", "佰", "仟" };
        /// <summary>
        /// Group suffixes, indexed by how many four-digit groups have already been consumed.
        /// </summary>
        private static string[] secNumbers = new string[] { "", "万", "亿", "兆" };
        /// <summary>
        /// Currency units: index 0 for the integer part, 1 for the first decimal digit, 2 for the
        /// second.
        /// </summary>
        private static string[] rmbs = new string[] { "元", "角", "分" };
        public static string negative = "负";
        public static string blank = " ";

        /// <summary>
        /// Pause in milliseconds between characters when readRMB or readRMBWord is called without a
        /// sleep time.
        /// </summary>
        public static int default_sleap_time = 550;
        private static object lockObj = new object();
        private static object lockObj2 = new object();
        /// <summary>
        /// Holds the PlayControl of the latest reading; guarded by lockObj.
        /// </summary>
        private static ArrayList playControls = new ArrayList();

        public static string Long2Str(string aLongStr)
        {
            return Long2Str(long.Parse(aLongStr));
        }
        public static string Long2Str(long intNum)
        {
            return Long2Str(intNum, false);
        }

        /// <summary>
        /// aNeg forces the sign word even for zero, which RMB2Str uses so that -0.5 reads as the
        /// sign, zero and then five jiao.
        /// </summary>
        public static string Long2Str(long intNum, Boolean aNeg)
        {
            StringBuilder sb = new StringBuilder();
            int num = 0;
            int j = 0;
            int i = 0;
            string lstNum = numbers[0];

            Boolean neg = aNeg;
            if (!neg)
            {
                if (intNum < 0)
                {
                    intNum = -intNum;
                    neg = true;
                }
            }
            intNum = Math.Abs(intNum);
            if (intNum > 0)
            {
                while (intNum > 0)
                {
                    // Takes the lowest four digits as one group; e.g. 10050 gives sec 50 and
                    // leaves intNum 1.
                    int sec = (int)(intNum % 10000);
                    intNum = intNum / 10000;
                    if (sec > 0)
                    {
                        sb.Insert(0, secNumbers[i]);
                    }
                    j = 0;
                    lstNum = numbers[0];
                    while (sec > 0)
                    {
                        num = sec % 10;
                        sec = sec / 10;
                        // A zero digit is written only when the lower digit just written was
                        // non-zero, so runs of zeros collapse to one zero and trailing zeros in a
                        // group are dropped; 1005 reads one-thousand, zero, five.
                        if (num > 0 || (num == 0 && (lstNum != numbers[0])))
                        {
                            if (num > 0)
                            {
                                sb.Insert(0, intNumers[j]);
                            }
                            // A tens digit of 1 that is the highest digit of the whole number
                            // drops its digit word, so 15 reads as ten-five rather than
                            // one-ten-five.
                            if (j != 1 || num > 1 || sec > 0 || intNum > 0)
                            {//工到单位拾的位置如果为壹不读。和跨4位并且小于壹仟
                                sb.Insert(0, numbers[num]);
                                lstNum = numbers[num];
                            }
                        }
                        j++;
                    }
                    // A group below 1000 with higher groups still to come gets a leading zero:
                    // 10050 becomes one-ten-thousand, zero, five-ten.
                    if (j < 4 && intNum > 0 && lstNum != numbers[0])
                    {
                        sb.Insert(0, numbers[0]);
                        lstNum = numbers[num];
                    }
                    i++;
                }
            }
            else
            {
                sb.Append(numbers[0]);
            }
            if (neg)
            {
                sb.Insert(0, negative);
            }
            return sb.ToString();
        }

        public static string RMB2Str(string aNumStr) {
            return RMB2Str(double.Parse(aNumStr));
        }
        /// <summary>
        /// Output ends at the last non-zero decimal digit with no trailing word; 1.05 traces to one
        /// yuan, zero, five fen.
        /// </summary>
        public static string RMB2Str(double aNumber)
        {
            double rounded = Math.Round(aNumber, 2);
            // The cast truncates toward zero, so decimalPart keeps the sign of the input, and a
            // value such as -0.5 still passes the negative flag.
            long intPart = (long)rounded;
            double decimalPart = Math.Round(rounded - intPart, 2);
            StringBuilder sb = new StringBuilder();

            if (intPart == 0 && decimalPart == 0)
            {
                sb.Append(Long2Str(intPart)).Append(rmbs[0]);
            }
            else
            {
                sb.Append(Long2Str(intPart, intPart < 0 || decimalPart < 0)).Append(rmbs[0]);
            }
            decimalPart = Math.Abs(decimalPart);
            if (decimalPart > 0)
            {
                for (int i = 1; i <= 2; i++)
                {
                    decimalPart *= 10;
                    int num = (int)decimalPart;
                    // Rounding to the digits still left removes floating-point residue, so 0.05*10
                    // leaves 0.5 and not 0.4999….
                    decimalPart = Math.Round(decimalPart - num, 2 - i);
                    if (num > 0)
                    {
                        sb.Append(numbers[num]);
                        sb.Append(rmbs[i]);
                    }
                    else
                    {
                        sb.Append(numbers[0]);
                    }
                    if (decimalPart == 0)
                    {
                        break;
                    }
                }
            }
            return sb.ToString();
        }

        public static void readRMB(string aNumStr)
        {
            readRMB(double.Parse(aNumStr), default_sleap_time);
        }
        public static void readRMB(string aNumStr, int aSleepTime)
        {
            readRMB(double.Parse(aNumStr), aSleepTime);
        }

        public static void readRMBWord(string aRMBWrod)
        {
            readRMBWord(aRMBWrod, default_sleap_time);
        }
        /// <summary>
        /// Blocks the calling thread for about (length − 1) × aSleepTime milliseconds; blank
        /// characters are silent but still take a pause.
        /// </summary>
        public static void readRMBWord(string aRMBWrod, int aSleepTime)
        {
            PlayControl control = new PlayControl(true);
            // Disables every earlier reading before registering this one, so a reading still
            // looping stops at its next character.
            lock (lockObj)
            {
                foreach (PlayControl c in playControls)
                {
                    c.enabled = false;
                }
                playControls.Clear();
                playControls.Add(control);
            }
            // Serializes playback: a new call waits here until the earlier reading sees its
            // disabled flag and leaves the loop.
            lock (lockObj2) {

                SoundPlayer player = new SoundPlayer();
                for (int i = 0; i < aRMBWrod.Length; i++)
                {
                    if (!control.enabled)
                    {
                        break;
                    }
                    if (i > 0)
                    {
                        Thread.Sleep(aSleepTime);
                    }
                    if (aRMBWrod[i].ToString() != blank)
                    {
                        // Each character must have a matching wav file in the sound folder under
                        // the startup path.
                        player.SoundLocation = Application.StartupPath + @"\sound\" + aRMBWrod[i] + ".wav";
                        player.Play();
                    }
                }
            }
        }

        public static void readRMB(double aNumber)
        {
            readRMB(aNumber, default_sleap_time);
        }
        public static void readRMB(double aNumber, int aSleepTime)
        {
            readRMBWord(RMB2Str(aNumber), aSleepTime);
        }
    }

    /// <summary>
    /// Cancellation flag shared between the reading thread and later callers of readRMBWord.
    /// </summary>
    internal class PlayControl
    {
        public bool enabled = true;
        public PlayControl(bool aEnabled)
        {
            enabled = aEnabled;
        }
    }
}
