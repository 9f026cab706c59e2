using BelbeTix.Forms;

namespace BelbeTix.Controls
{
    /// <summary>
    /// One open checkout window (an entry of GlobalControl.frmArr): the ticket it checks out, the
    /// member card and the window.
    /// </summary>
    public class ClsCheckoutItem
    {
        public string ticketNo;
        public string cardNo;
        public FrmBalance frmBalance;
    }
}
