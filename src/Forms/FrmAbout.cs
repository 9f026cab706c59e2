using System;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 关于本软件: the title from AppConfig.ini [OFFICIAL] and the version.
    /// </summary>
    public partial class FrmAbout : FrmBase
    {
        public FrmAbout()
        {
            InitializeComponent();
            lblTitle.Text = ClsOperateIni.IniReadValue("OFFICIAL", "AppTitle", Application.StartupPath + "//AppConfig.ini");
            lblVersion.Text = "版本 " + Application.ProductVersion;
        }
    }
}
