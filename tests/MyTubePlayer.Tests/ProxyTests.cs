/*
 * Tests proxy settings in two places. The Proxy dialog must show the saved SettingsBuilder values,
 * disable the manual fields when the default proxy is chosen, persist on Save and leave the store
 * unchanged on Cancel. Downloads must go through the saved proxy. SettingsBuilder.settings is a
 * shared static that other test classes also change, so each test first sets the fields it relies
 * on.
 */
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace MyTubePlayer.Tests
{
    public class ProxyTests
    {
        /// <summary>
        /// Shows the dialog non-modally and pumps once, so its load handling fills the controls
        /// before the test reads them.
        /// </summary>
        static Proxy Open()
        {
            Proxy form = new Proxy();
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void ProxyDialogShowsSavesAndCancels()
        {
            UI.Run(delegate
            {
                SettingsBuilder.settings.UseDefaultProxy = false;
                SettingsBuilder.settings.ProxyAddress = "proxy.invalid";
                SettingsBuilder.settings.ProxyPort = "3128";
                // Saved first, so the dialog and the later Load comparisons start from known
                // values.
                SettingsBuilder.Save();

                Proxy form = Open();
                Assert.Equal("proxy.invalid", UI.Get<TextBox>(form, "tbProxyAddress").Text);
                Assert.True(UI.Get<TextBox>(form, "tbProxyPort").Enabled);
                UI.Get<TextBox>(form, "tbProxyPort").Text = "8080";
                UI.Get<CheckBox>(form, "checkBoxDefaultProxy").Checked = true;
                Assert.False(UI.Get<TextBox>(form, "tbProxyAddress").Enabled);
                // SettingsBuilder.Load reads the store back, so the asserts check what Save
                // persisted.
                UI.Get<Button>(form, "buttonSave").PerformClick();
                Assert.Equal("8080", SettingsBuilder.Load().ProxyPort);
                Assert.True(SettingsBuilder.Load().UseDefaultProxy);

                form = Open();
                Assert.True(UI.Get<CheckBox>(form, "checkBoxDefaultProxy").Checked);
                UI.Get<TextBox>(form, "tbProxyPort").Text = "9999";
                // Cancel must discard the edited port, so the stored value stays 8080.
                UI.Get<Button>(form, "buttonCancel").PerformClick();
                Assert.Equal("8080", SettingsBuilder.Load().ProxyPort);
            });
        }

        [Fact]
        public void DownloadGoesThroughTheSavedProxy()
        {
            UI.Run(delegate
            {
                int port;
                HttpListener proxy = UI.Serve(new byte[] { 70, 76, 86 }, out port);
                SettingsBuilder.settings.UseDefaultProxy = true;
                MainForm main = DownloadTests.StartWithEmptyLibrary();
                // With the default proxy the .invalid host cannot be reached, so the download
                // fails and shows the "Supported Sites" dialog.
                Assert.Contains("Supported Sites", DownloadTests.Download(main, "http://video.invalid/proxied.flv"));

                SettingsBuilder.settings.UseDefaultProxy = false;
                SettingsBuilder.settings.ProxyAddress = "127.0.0.1";
                SettingsBuilder.settings.ProxyPort = port.ToString();
                // With the proxy pointed at the local listener, the same address succeeds with no
                // dialogs. The default proxy is restored before closing so that later tests are
                // not routed to a closed port.
                Assert.Empty(DownloadTests.Download(main, "http://video.invalid/proxied.flv"));
                SettingsBuilder.settings.UseDefaultProxy = true;
                main.Close();
                proxy.Close();

                // The title comes from the URL's file name without its extension, as in
                // DownloadTests.
                Assert.Equal("proxied", main.Videos.getVideoTitle(System.Convert.ToInt32(main.Videos.Tables[0].Rows[0]["ID"])));
            });
        }
    }
}
