/*
 * Edits proxy settings in SettingsBuilder.settings. On Shown the stored values fill the controls.
 * Save writes them back, persists them and closes; Cancel closes without writing. The address and
 * port boxes stay enabled only while the default-proxy toggle is off.
 */
using System;
using System.Windows.Forms;


namespace MyTubePlayer
{
    public partial class Proxy : Form
    {
        public Proxy()
        {
            InitializeComponent();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            SettingsBuilder.settings.ProxyAddress = tbProxyAddress.Text;
            SettingsBuilder.settings.ProxyPort = tbProxyPort.Text;
            SettingsBuilder.settings.UseDefaultProxy = checkBoxDefaultProxy.Checked;
            SettingsBuilder.Save();
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //Display the proxy settings
        private void Proxy_Shown(object sender, EventArgs e)
        {
            tbProxyAddress.Text = SettingsBuilder.settings.ProxyAddress;
            tbProxyPort.Text = SettingsBuilder.settings.ProxyPort;
            checkBoxDefaultProxy.Checked = SettingsBuilder.settings.UseDefaultProxy;
        }

        private void Proxy_Load(object sender, EventArgs e)
        {
            // Load runs before Shown, so this first uses the designer's checked state. Setting
            // Checked in Proxy_Shown then fires the change handlers, which rerun this.
            EnableDisable();
        }

        //Disable or enable proxy address and port boxes
        private void EnableDisable()
        {
            if (checkBoxDefaultProxy.Checked)
            {
                tbProxyAddress.Enabled = false;
                tbProxyPort.Enabled = false;
            }
            else
            {
                tbProxyAddress.Enabled = true;
                tbProxyPort.Enabled = true;
            }
        }

        private void checkBoxDefaultProxy_CheckStateChanged(object sender, EventArgs e)
        {
            EnableDisable();
        }

    }
}
