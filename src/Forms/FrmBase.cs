using System.Windows.Forms;

namespace BelbeTix.Forms
{
    /// <summary>
    /// Base of the program's windows: one common look for every form.
    /// </summary>
    public class FrmBase : DevComponents.DotNetBar.Office2007Form
    {
        public FrmBase()
        {
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
