extern alias app;

using System;
using System.IO;
using System.Windows.Forms;
using app::BelbeTix.Controls;
using app::BelbeTix.Forms;
using Xunit;

namespace BelbeTix.Tests
{
    /// <summary>
    /// A fresh database for each test, with the program's shipped files where the program looks for them.
    ///
    /// Where the program looks: under `dotnet test` on Mono the test host is the SDK's
    /// testhost.net48.&lt;arch&gt;.exe, and Mono takes Application.StartupPath from that exe's path, so
    /// Application.StartupPath is the SDK folder TestHostNetFramework (e.g.
    /// /usr/share/dotnet/sdk/10.0.401/TestHostNetFramework), not the test output folder
    /// (AppDomain.CurrentDomain.BaseDirectory, where the build copies DataLink.udl, the ini files,
    /// DataBase/snooker.sql, config/ ...). Fresh() therefore copies those shipped files from the test output
    /// folder to Application.StartupPath (which must be writable, as it is for root) and removes
    /// DataBase/snooker.mdb there, so the Jet stand-in builds it anew from snooker.sql on the next query.
    /// DataLinkLoader then reads StartupPath/DataLink.udl. The program's own paths are written with
    /// backslashes (Application.StartupPath + "\\Main.ini"): run the tests with MONO_IOMAP=all set, it
    /// reaches the test host.
    ///
    /// Fresh() also logs in as the seeded cashier (id 2, 收银员, site '1') through FrmLogin, which opens her shift.
    /// Tests that use the database belong to [Collection("db")], so they do not run side by side.
    /// </summary>
    public static class TestDb
    {
        static readonly string[] Shipped = { "DataLink.udl", "Main.ini", "AppConfig.ini", "hotkey.ini", "log4net.config",
            "DataBase", "config", "Images", "icon", "sound", "Alert", "NotePad" };

        /// <summary>Application.StartupPath + "/" + name, with this OS's separators.</summary>
        public static string PathOf(string name)
        {
            return Path.Combine(Application.StartupPath, name.Replace('\\', Path.DirectorySeparatorChar));
        }

        public static void Fresh()
        {
            string from = AppDomain.CurrentDomain.BaseDirectory;
            string to = Application.StartupPath;
            if (Path.GetFullPath(from).TrimEnd('/', '\\') != Path.GetFullPath(to).TrimEnd('/', '\\'))
            {
                foreach (string name in Shipped)
                    Copy(Path.Combine(from, name), Path.Combine(to, name));
            }
            File.Delete(PathOf("DataBase\\snooker.mdb"));

            FrmLogin.logIn("1", "收银员", "123456");
        }

        static void Copy(string from, string to)
        {
            if (File.Exists(from))
            {
                File.Copy(from, to, true);
            }
            else if (Directory.Exists(from))
            {
                Directory.CreateDirectory(to);
                foreach (string entry in Directory.GetFileSystemEntries(from))
                    Copy(entry, Path.Combine(to, Path.GetFileName(entry)));
            }
        }
    }

    [CollectionDefinition("db", DisableParallelization = true)]
    public class DbCollection
    {
    }
}
