using System;
using System.Windows.Forms;

namespace BelbeTix.Forms
{
    /// <summary>
    /// Message box of the program. Type "1": a message with OK; "2" and "0": a question with OK
    /// and Cancel, asked through confirm(). Not a singleton: every call builds a new one.
    /// </summary>
    public partial class FrmDialog : FrmBase
    {
        public FrmDialog(string caption, string text, string type)
        {
            InitializeComponent();
            this.Text = caption;
            this.lblText.Text = text;
            // The window grows with the text; the buttons sit below it.
            lblText.Height = TextRenderer.MeasureText(text, lblText.Font, new System.Drawing.Size(lblText.Width, 0), TextFormatFlags.WordBreak).Height + 4;
            int top = Math.Max(lblText.Bottom, 60) + 16;
            btnOK.Top = top;
            btnCancel.Top = top;
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, top + btnOK.Height + 12);
            if (type == "1")
            {
                btnCancel.Visible = false;
                btnOK.Left = (this.ClientSize.Width - btnOK.Width) / 2;
                this.CancelButton = btnOK;
            }
        }

        /// <summary>
        /// Shows the question and returns the dialog, whose DialogResult is OK when it was accepted.
        /// </summary>
        public Form confirm()
        {
            this.ShowDialog();
            return this;
        }
    }
}
