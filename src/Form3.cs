using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Resource_Management__DRASARIO_
{
    public partial class Form3 : Form
    {
        public Form3()
        {
            InitializeComponent();
        }

        // The program's config file as it stands now (Mono does not refresh ConfigurationManager.AppSettings)
        internal static Configuration OpenConfig()
        {
            ExeConfigurationFileMap configMap = new ExeConfigurationFileMap();
            configMap.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            return ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);
        }

        // Keeps the sign-in in the program's settings (user, apassword), where Form1 reads it;
        // the password encrypted for the Windows user, so the config file does not show it
        private void button1_Click(object sender, EventArgs e)
        {
            Configuration config = OpenConfig();
            // The keys user and apassword must already be in appSettings: a missing key gives null
            // here and the assignment throws.
            config.AppSettings.Settings["user"].Value = textBox1.Text;
            // Only the same Windows user can unprotect this value, and because no entropy is
            // given, reading it back must pass null entropy too.
            config.AppSettings.Settings["apassword"].Value = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(textBox2.Text), null, DataProtectionScope.CurrentUser));
            config.Save(ConfigurationSaveMode.Modified);

            Close();
        }
    }
}
