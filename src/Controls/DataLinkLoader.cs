using System;
using System.IO;
using System.Windows.Forms;

namespace BelbeTix.Controls
{
    /// <summary>
    /// 读取数据连接文件 (DataLink.udl, 程序目录下)
    /// </summary>
    public class DataLinkLoader
    {
        public const string FILE_NAME = "DataLink.udl";
        private const string DEFAULT_LINK = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=DataBase\\snooker.mdb;Persist Security Info=False";

        /// <summary>
        /// Reads the connection text anew on every call: the last line of the data-link file that is
        /// neither its [oledb] header nor a ';' comment. A relative Data Source is taken from the
        /// program folder. Without the file the Access database in DataBase\snooker.mdb is used.
        /// </summary>
        public static string getDataLink()
        {
            string link = DEFAULT_LINK;
            string file = Path.Combine(Application.StartupPath, FILE_NAME);
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string s = line.Trim().Trim('\0', '\uFEFF');
                    if (s != "" && !s.StartsWith(";") && !s.StartsWith("["))
                    {
                        link = s;
                    }
                }
            }
            if (link.ToUpper().IndexOf("SERVER=") != -1)
            {
                return link;
            }
            string[] parts = link.Split(';');
            for (int i = 0; i < parts.Length; i++)
            {
                int eq = parts[i].IndexOf('=');
                if (eq > 0 && parts[i].Substring(0, eq).Trim().ToUpper() == "DATA SOURCE")
                {
                    string path = parts[i].Substring(eq + 1).Trim();
                    if (!Path.IsPathRooted(path) && !path.StartsWith("\\"))
                    {
                        parts[i] = "Data Source=" + Application.StartupPath + "\\" + path;
                    }
                }
            }
            return string.Join(";", parts);
        }
    }
}
