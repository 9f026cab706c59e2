/*
 * Checks two file helpers outside any window: ClsOperateIni, which reads and writes a temporary
 * ini file where section and key names match in any letter case and anything missing reads as "",
 * and SaveConfig, which writes the backup settings to the file under the startup path and reads
 * each back by an XPath under root/server.
 */
extern alias app;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using app::BelbeTix.Controls;
using app::BelbeTix.Controls.FileOperate;
using Xunit;

namespace BelbeTix.Tests
{
    public class SharedTests
    {
        [Fact]
        public void IniKeysMatchInAnyCaseAndAMissingKeyIsEmpty()
        {
            string ini = Path.GetTempFileName();
            try
            {
                File.WriteAllText(ini, "[alert]\r\nsoundAlert=old\r\n[ticketPrinter]\r\nisPrint=1\r\n");
                // Written as the settings window writes it ("handover" against a read of "handOver").
                ClsOperateIni.IniWriteValue("ALERT", "SoundAlert", "D:\\a.wav", ini);
                ClsOperateIni.IniWriteValue("Handover", "handover", "1", ini);

                Assert.Equal("D:\\a.wav", ClsOperateIni.IniReadValue("alert", "soundalert", ini));
                Assert.Equal("1", ClsOperateIni.IniReadValue("handOver", "handOver", ini));
                Assert.Equal("1", ClsOperateIni.IniReadValue("ticketprinter", "ISPRINT", ini));
                // The write replaced the existing soundAlert=old line instead of adding a second
                // one.
                Assert.Single(File.ReadAllLines(ini), l => l.ToLower().StartsWith("soundalert"));
                Assert.Equal("", ClsOperateIni.IniReadValue("alert", "soundbirth", ini));
                Assert.Equal("", ClsOperateIni.IniReadValue("nosuch", "isPrint", ini));
                // A missing key, a missing section and a missing file all read as "".
                Assert.Equal("", ClsOperateIni.IniReadValue("alert", "soundAlert", ini + ".missing"));
            }
            finally
            {
                // The temporary file is removed even when an assertion fails.
                File.Delete(ini);
            }
        }

        [Fact]
        public void BackupSettingsAreSavedAndReadBack()
        {
            // The path FrmMain and FrmMainSetting read; SaveConfigBackup writes it.
            string xmlFilePath = Application.StartupPath + @"\config\backupConfig.dat";
            SaveConfig.SaveConfigBackup("1", "E:", "0", "F:", "30");

            string[] read = new[] { "IsQuipBackup", "QuitBackupDisk", "IsAutoQuipBackup", "AutoBackupDisk", "AutoBackupRate" }
                .Select(n => SaveConfig.GetValueByNode(xmlFilePath, "//root//server//" + n)).ToArray();
            // Values come back in the order SaveConfigBackup took them.
            Assert.Equal(new[] { "1", "E:", "0", "F:", "30" }, read);
            Assert.Equal("", SaveConfig.GetValueByNode(xmlFilePath, "//root//server//NoSuchNode"));
        }
    }
}
