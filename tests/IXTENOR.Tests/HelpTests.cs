/*
 * Checks the Help menu: the version check and the About box. The version check reads a number from
 * the address in the VersionCheckUrl setting and reports either a newer version or the latest
 * version. For that check, a python3 http.server serves a folder holding the version file, and the
 * setting is pointed at it. The finally block then restores the setting and stops the server
 * whatever the outcome.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IXTENOR.Tests
{
    public class HelpTests
    {
        [Fact]
        public void TheVersionCheckAsksTheServerInTheSetting()
        {
            // Binding to port 0 makes the OS pick a free port. The listener is stopped straight
            // away so the server process can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // A folder laid out as the update-server stand-in, served as the README says.
            string root = Ui.NewFolder();
            string version = Path.Combine(root, "updates", "version", "ixtenor");
            Directory.CreateDirectory(Path.GetDirectoryName(version));
            // The served number 5 is above the version the About box shows, 4, so the first checks
            // must report a newer version.
            File.WriteAllText(version, "5");
            var server = Process.Start(new ProcessStartInfo("python3", "-m http.server " + port + " --bind 127.0.0.1 --directory " + root)
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            });
            // The loop connects until the server accepts. It allows about 100 tries 100 ms apart,
            // roughly ten seconds, before failing the fact.
            for (int tries = 0; ; tries++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException)
                {
                    Assert.True(tries < 100, "the update server did not start");
                    Thread.Sleep(100);
                }
            }
            // The old value is kept so that finally can put it back for later facts.
            object discard = Properties.Settings.Default["VersionCheckUrl"];
            Properties.Settings.Default["VersionCheckUrl"] = "http://127.0.0.1:" + port + "/updates/version/ixtenor";
            try
            {
                Ui.Run(() => Ui.WithMain(main =>
                {
                    // At start, too.
                    Ui.WaitFor(() => Ui.Dialogs.Count == 1);
                    Assert.StartsWith("New version available: There is a newer version", Ui.Dialogs.Single());
                    Ui.Dialogs.Clear();
                    // A menu click must give the same newer-version answer as the check at
                    // start-up.
                    Ui.Click(main, "checkForNewVersionToolStripMenuItem_Click");
                    Assert.StartsWith("New version available", Ui.Dialogs.Single());

                    // Lowering the served number to 4, equal to the running version, turns every
                    // answer into latest. Repeating the check three times shows that one check
                    // leaves nothing behind that changes the next.
                    File.WriteAllText(version, "4");
                    for (int i = 0; i < 3; i++)
                    {
                        Ui.Dialogs.Clear();
                        Ui.Click(main, "checkForNewVersionToolStripMenuItem_Click");
                        Assert.Equal("Latest version: This is the latest version", Ui.Dialogs.Single());
                    }

                    // With no server it counts as up to date.
                    server.Kill();
                    // Waiting for exit makes sure the port is closed before the next click, so the
                    // check meets no server at all.
                    server.WaitForExit();
                    Ui.Dialogs.Clear();
                    Ui.Click(main, "checkForNewVersionToolStripMenuItem_Click");
                    Assert.Equal("Latest version: This is the latest version", Ui.Dialogs.Single());
                }));
            }
            finally
            {
                // The setting is restored even on failure, and the server is killed if it is still
                // running, so neither outlives the fact.
                Properties.Settings.Default["VersionCheckUrl"] = discard;
                if (!server.HasExited) server.Kill();
            }
        }

        [Fact]
        public void TheAboutBoxShowsVersion4()
        {
            Ui.Run(() => Ui.WithMain(main =>
            {
                string[] shown = null;
                // Collects the text of every control on the dialog, so the product name and the
                // version line can be matched as whole strings.
                Ui.OnDialog = dialog => shown = dialog.Controls.Cast<Control>().Select(c => c.Text).ToArray();
                Ui.Click(main, "aboutIXTENORToolStripMenuItem_Click");
                Assert.Contains("IXTENOR", shown);
                Assert.Contains("Version 4", shown);
            }));
        }
    }
}
