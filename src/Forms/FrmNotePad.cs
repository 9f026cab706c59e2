/*
 * Edits one text file beside the program: the form fills the box from it when it exists, and Save
 * creates the folder if needed, overwrites the file and closes. getInstance hands out one
 * instance, dropped on closing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 记事本: the quick notepad kept in NotePad\快捷记事本.txt beside the program.
    /// </summary>
    public partial class FrmNotePad : FrmBase
    {
        static FrmNotePad _this = null;
        string npPath = Application.StartupPath + @"\NotePad\快捷记事本.txt";

        public FrmNotePad()
        {
            InitializeComponent();
        }

        public static FrmNotePad getInstance()
        {
            if (_this == null)
                _this = new FrmNotePad();
            return _this;
        }

        private void FrmNotePad_Load(object sender, EventArgs e)
        {
            if (File.Exists(npPath))
                txtNote.Text = File.ReadAllText(npPath);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Does nothing when the folder exists, and lets the first save succeed when it does
            // not.
            Directory.CreateDirectory(Path.GetDirectoryName(npPath));
            File.WriteAllText(npPath, txtNote.Text);
            this.Close();
        }

        private void FrmNotePad_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
