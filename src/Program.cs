using System;
using System.IO;
using System.Windows.Forms;
using BelbeTix.Controls;
using BelbeTix.Forms;

namespace BelbeTix
{
    static class Program
    {
        /// <summary>
        /// Starts the program: logging, the database back end, the login, then the main window.
        /// args[0] is "1" when FrmMain.Restart starts the program again after a restore.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            log4net.Config.XmlConfigurator.Configure(new FileInfo(Path.Combine(Application.StartupPath, "log4net.config")));
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            GlobalControl.IsAccess = DataLinkLoader.getDataLink().ToUpper().IndexOf("SERVER=") == -1;
            if (FrmLogin.getInstance().ShowDialog() != DialogResult.OK)
                return;
            Application.Run(FrmMain.getInstance());
        }
    }
}
