/*
 * Shows FrmDialog modally; msgBox passes mode "1" and discards the result, while confirm passes
 * "2" and returns the DialogResult.
 */
using System.Windows.Forms;
using BelbeTix.Forms;

namespace BelbeTix.Controls
{
    /// <summary>
    /// Message and confirm boxes over FrmDialog.
    /// </summary>
    public class ClsMsg
    {
        public static void msgBox(string title, string text, Form owner)
        {
            new FrmDialog(title, text, "1").ShowDialog(owner);
        }

        /// <summary>
        /// Without an owner, the dialog is shown with no owner window given.
        /// </summary>
        public static void msgBox(string title, string text)
        {
            new FrmDialog(title, text, "1").ShowDialog();
        }

        public static DialogResult confirm(string title, string text, Form owner)
        {
            return new FrmDialog(title, text, "2").ShowDialog(owner);
        }
    }
}
