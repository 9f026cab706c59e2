using System;
using System.Collections;
using System.IO.Ports;
using System.Windows.Forms;

namespace BelbeTix.Controls
{
    /// <summary>
    /// The desk-light controller on the serial port named in Main.ini [lightcontrol] com ("无" or
    /// empty = no controller: the calls do nothing). The controller's own protocol is not known,
    /// so each call writes one plain command of two bytes at 9600 8N1: the circuit byte, then
    /// 0x01 for on or 0x00 for off; circuit 0 with 0x00 switches every circuit off.
    /// </summary>
    public class comm
    {
        private static SerialPort _port = null;
        private static readonly object _lock = new object();

        public static byte getByteFromInt(int lightNo)
        {
            return (byte)lightNo;
        }

        public static void lightUp(byte channel)
        {
            send(channel, 0x01);
        }

        public static void lightOff(byte channel)
        {
            send(channel, 0x00);
        }

        public static void lightAllOff()
        {
            send(0x00, 0x00);
        }

        /// <summary>
        /// The serial ports of this machine, or null when there are none.
        /// </summary>
        public static ArrayList GetComList()
        {
            string[] names = SerialPort.GetPortNames();
            return names.Length == 0 ? null : new ArrayList(names);
        }

        /// <summary>
        /// Writes one command to the port named in Main.ini, opening it when it is not open or the
        /// name has changed. A port that cannot be opened or written is logged; the desk work goes on.
        /// </summary>
        private static void send(byte channel, byte code)
        {
            string name = ClsOperateIni.IniReadValue("lightcontrol", "com", Application.StartupPath + "\\Main.ini");
            if (name == "" || name == "无")
                return;
            lock (_lock)
            {
                try
                {
                    if (_port == null || _port.PortName != name)
                    {
                        if (_port != null)
                            _port.Close();
                        _port = new SerialPort(name, 9600, Parity.None, 8, StopBits.One);
                    }
                    if (!_port.IsOpen)
                        _port.Open();
                    _port.Write(new byte[] { channel, code }, 0, 2);
                }
                catch (Exception ex)
                {
                    log.AppLog.AppLogger.Error(log.AppLog.ExceptionMessage(ex));
                }
            }
        }
    }
}
