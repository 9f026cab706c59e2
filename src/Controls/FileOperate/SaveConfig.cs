using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BelbeTix.Controls.FileOperate
{
    /// <summary>
    /// The backup settings file config\backupConfig.dat, an XML document
    /// root/server/{IsQuipBackup, QuitBackupDisk, IsAutoQuipBackup, AutoBackupDisk, AutoBackupRate}.
    /// </summary>
    public class SaveConfig
    {
        /// <summary>
        /// The inner text of the first node the xpath finds; "" when the file or the node is missing.
        /// </summary>
        public static string GetValueByNode(string xmlFilePath, string xpath)
        {
            if (!File.Exists(xmlFilePath))
                return "";
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlFilePath);
            XmlNode node = doc.SelectSingleNode(xpath);
            return node == null ? "" : node.InnerText;
        }

        /// <summary>
        /// 保存备份设置: writes the five values to the file, creating it when missing.
        /// </summary>
        public static void SaveConfigBackup(string isQuitBackup, string quitBackupDisk, string isAutoBackup, string autoBackupDisk, string autoBackupRate)
        {
            string path = Application.StartupPath + "\\config\\backupConfig.dat";
            XmlDocument doc = new XmlDocument();
            XmlElement server = doc.CreateElement("server");
            doc.AppendChild(doc.CreateElement("root")).AppendChild(server);
            string[] names = { "IsQuipBackup", "QuitBackupDisk", "IsAutoQuipBackup", "AutoBackupDisk", "AutoBackupRate" };
            string[] values = { isQuitBackup, quitBackupDisk, isAutoBackup, autoBackupDisk, autoBackupRate };
            for (int i = 0; i < names.Length; i++)
                server.AppendChild(doc.CreateElement(names[i])).InnerText = values[i];
            Directory.CreateDirectory(Application.StartupPath + "\\config");
            doc.Save(path);
        }
    }
}
