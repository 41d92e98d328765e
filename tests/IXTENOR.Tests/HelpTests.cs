using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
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
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            string newest = "5";
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = server.GetContext();
                        byte[] body = Encoding.ASCII.GetBytes(context.Request.Url.AbsolutePath == "/updates/version/ixtenor" ? newest : "");
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // The server was stopped.
                }
            }) { IsBackground = true }.Start();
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
                    Ui.Click(main, "checkForNewVersionToolStripMenuItem_Click");
                    Assert.StartsWith("New version available", Ui.Dialogs.Single());

                    newest = "4";
                    Ui.Dialogs.Clear();
                    Ui.Click(main, "checkForNewVersionToolStripMenuItem_Click");
                    Assert.Equal("Latest version: This is the latest version", Ui.Dialogs.Single());

                    // With no server it counts as up to date.
                    server.Stop();
                    Ui.Dialogs.Clear();
                    Ui.Click(main, "checkForNewVersionToolStripMenuItem_Click");
                    Assert.Equal("Latest version: This is the latest version", Ui.Dialogs.Single());
                }));
            }
            finally
            {
                Properties.Settings.Default["VersionCheckUrl"] = discard;
                server.Close();
            }
        }

        [Fact]
        public void TheAboutBoxShowsVersion4()
        {
            Ui.Run(() => Ui.WithMain(main =>
            {
                string[] shown = null;
                Ui.OnDialog = dialog => shown = dialog.Controls.Cast<Control>().Select(c => c.Text).ToArray();
                Ui.Click(main, "aboutIXTENORToolStripMenuItem_Click");
                Assert.Contains("IXTENOR", shown);
                Assert.Contains("Version 4", shown);
            }));
        }
    }
}
