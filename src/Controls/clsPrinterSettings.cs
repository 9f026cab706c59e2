using System;
using System.Drawing.Printing;

namespace BelbeTix.Controls
{
    /// <summary>
    /// A chosen printer, kept with BinaryFormatter in ticketPrintSet.bin / reportPrintSet.bin.
    /// Only the printer's name is kept; the rest of its settings come from the printer itself.
    /// </summary>
    [Serializable]
    public class clsPrinterSettings
    {
        private string _printerName = null;

        public PrinterSettings getPrinterSettings()
        {
            PrinterSettings ps = new PrinterSettings();
            if (_printerName != null)
                ps.PrinterName = _printerName;
            return ps;
        }

        public void setPrinterSettings(PrinterSettings ps)
        {
            _printerName = ps.PrinterName;
        }
    }
}
