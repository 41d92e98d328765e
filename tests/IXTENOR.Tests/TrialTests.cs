/*
 * Checks the program's trial limits through the Ui helper, which runs each body on its UI thread
 * and records and closes every dialog. The first test spends most of a fresh trial, processes
 * images past its end, then opens the main window again on the same registry.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IXTENOR.Tests
{
    public class TrialTests
    {
        /// <summary>
        /// Plain black images read 0 here, so a red value over 64 can only come from the notice.
        /// </summary>
        private static bool HasNotice(string path)
        {
            // The notice's backing box is half-transparent white from (10, 10) on a black image.
            return Ui.Pixel(path, 12, 12).R > 64;
        }

        [Fact]
        public void AnExpiringTrialWatermarksThatImageAndLaterOnesAndSaysSoOnceAlsoAfterARestart()
        {
            Ui.Run(() =>
            {
                string folder = Ui.NewFolder();
                string[] images = new[] { "a.png", "b.png", "c.png" }.Select(n => Ui.MakeImage(folder, n, 300, 300)).ToArray();
                string small = Ui.MakeImage(folder, "small.png", 150, 150);
                string later = Ui.MakeImage(folder, "later.png", 300, 300);
                Ui.WithMain(main =>
                {
                    // Leaves two uses before TrialImages, so the four processed images cross the
                    // limit; the expected flags below follow the order a, b, c, small.
                    for (int i = 0; i < Registration.TrialImages - 2; i++)
                    {
                        IXTENOR.regSys.Use();
                    }
                    Ui.Process(main, "PNG", "\\Export", images.Concat(new[] { small }).ToArray());
                    Ui.WaitFor(() => main.Text == "IXTENOR - Trial Expired");
                    Assert.Single(Ui.Dialogs, d => d.StartsWith("Trial Expired"));
                });
                string export = Path.Combine(folder, "Export");
                Assert.Equal(new[] { false, true, true, false }, new[] { "a.png", "b.png", "c.png", "small.png" }.Select(n => HasNotice(Path.Combine(export, n))));

                // freshRegistry false keeps the registry key that WithMain otherwise deletes, so
                // the spent trial carries over as after a restart; Dialogs is cleared again, so
                // the Single check counts only this run.
                Ui.WithMain(main =>
                {
                    Assert.False(IXTENOR.regSys.CanUse);
                    Ui.Process(main, "PNG", "\\Export", later);
                    Assert.Equal("IXTENOR - Trial Expired", main.Text);
                    Assert.Single(Ui.Dialogs, d => d.StartsWith("Trial Expired"));
                }, freshRegistry: false);
                Assert.True(HasNotice(Path.Combine(export, "later.png")));
            });
        }

        [Fact]
        public void TheTrialCountSurvivesANewRegistration()
        {
            Ui.Run(() => Ui.WithMain(main =>
            {
                // WithMain has just deleted the registry key, so a new Registration starts with a
                // full trial.
                var first = new Registration();
                Assert.True(first.CanUse);
                for (int i = 0; i < Registration.TrialImages; i++)
                {
                    first.Use();
                }
                // A second instance sees the uses spent through the first, so the count is kept
                // outside the object.
                Assert.False(new Registration().CanUse);
            }));
        }

        [Fact]
        public void InvalidAndEmptyKeysAreRefused()
        {
            Ui.Run(() => Ui.WithMain(main =>
            {
                // Each refused key opens a message box that Ui records and closes while the
                // registration dialog stays open.
                Ui.OnDialog = dialog =>
                {
                    foreach (string key in new[] { "ABCDEFGHIJKLMNOP", "" })
                    {
                        Ui.Get<TextBox>(dialog, "txtKey").Text = key;
                        Ui.Click(dialog, "btnRegister_Click");
                    }
                    Assert.Equal(DialogResult.None, dialog.DialogResult);
                };
                Ui.Click(main, "registrationToolStripMenuItem_Click");
                // One entry for the registration dialog itself and one for each refused key.
                Assert.Equal(3, Ui.Dialogs.Count);
                Assert.All(Ui.Dialogs.Skip(1), d => Assert.StartsWith("Registration: The registration key is invalid", d));
                Assert.Equal("IXTENOR - Free", main.Text);
            }));
        }
    }
}
