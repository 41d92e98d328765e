/*
 * Runs conversions end to end through the main window, then checks each output's width, height,
 * bits per pixel and DPI. The facts cover a batch changing format into an Export subfolder, resize
 * settings reaching the output and showing again when the dialog reopens, and a depth picked in
 * the advanced dialog. They also cover that depth being refused by a format that cannot write it,
 * and a missing file being named in an error while the rest still convert.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FreeImageAPI;
using Xunit;

namespace IXTENOR.Tests
{
    public class ProcessTests
    {
        [Fact]
        public void ConvertsABatchIntoExportInAnotherFormat()
        {
            Ui.Run(() =>
            {
                string folder = Ui.NewFolder();
                string a = Ui.MakeImage(folder, "a.png", 120, 80);
                // JPEG writes neither 48 bits nor the nearest depth, 32: the next, 24, is taken.
                string b = Ui.MakeImage(folder, "b.png", 90, 60, FREE_IMAGE_FORMAT.FIF_PNG, FREE_IMAGE_COLOR_DEPTH.FICD_48_BPP);
                // With "\\Export", each output goes to an Export folder beside its source, keeps
                // the base name and takes the .jpg extension.
                Ui.WithMain(main => Ui.Process(main, "JPEG", "\\Export", a, b));
                Assert.Equal(new[] { 120, 80, 24, 72 }, Ui.Info(Path.Combine(folder, "Export", "a.jpg")));
                Assert.Equal(new[] { 90, 60, 24, 72 }, Ui.Info(Path.Combine(folder, "Export", "b.jpg")));
            });
        }

        /// <summary>
        /// Packs the resize dialog's state into one string: percentage mode, aspect lock, then X
        /// and Y scale, pixel width, pixel height and PPI. The string lets the state at Apply be
        /// compared with the state on reopening.
        /// </summary>
        private static string ResizeControls(Form dialog)
        {
            return Ui.Get<RadioButton>(dialog, "radioPercentage").Checked + " " + Ui.Get<CheckBox>(dialog, "chkAspectLock").Checked + " "
                + string.Join(" ", new[] { "udScaleX", "udScaleY", "udpxWidth", "udpxHeight", "udPPI" }.Select(n => (double)Ui.Get<NumericUpDown>(dialog, n).Value));
        }

        /// <summary>
        /// On the 200x100 source: 50% with the lock on gives 100x50 at 72 DPI; 640x480 at 300 PPI
        /// with the lock off is taken exactly; 100x100 at 150 PPI with the lock on keeps the 2:1
        /// shape, giving 100x50.
        /// </summary>
        [Theory]
        [InlineData(true, true, 50, 0, 0, 0, 100, 50, 72)]
        [InlineData(false, false, 0, 640, 480, 300, 640, 480, 300)]
        [InlineData(false, true, 0, 100, 100, 150, 100, 50, 150)]
        public void ResizeAppliedInTheDialogReachesTheOutputAndShowsWhenReopened(bool percentage, bool keepAspect,
            int scale, int width, int height, int ppi, int outWidth, int outHeight, int outDpi)
        {
            Ui.Run(() =>
            {
                string image = Ui.MakeImage(Ui.NewFolder(), "wide.png", 200, 100);
                Ui.WithMain(main =>
                {
                    string applied = null, reopened = null;
                    Ui.OnDialog = dialog =>
                    {
                        (percentage ? Ui.Get<RadioButton>(dialog, "radioPercentage") : Ui.Get<RadioButton>(dialog, "radioSize")).Checked = true;
                        Ui.Get<CheckBox>(dialog, "chkAspectLock").Checked = keepAspect;
                        // In percentage mode only the X scale is set, and with the lock on, the 50
                        // must apply to both axes.
                        if (percentage)
                        {
                            Ui.Get<NumericUpDown>(dialog, "udScaleX").Value = scale;
                        }
                        else
                        {
                            Ui.Get<NumericUpDown>(dialog, "udPPI").Value = ppi;
                            Ui.Get<NumericUpDown>(dialog, "udpxWidth").Value = width;
                            Ui.Get<NumericUpDown>(dialog, "udpxHeight").Value = height;
                        }
                        // The state is read just before Apply, because that is what must come back
                        // when the dialog reopens.
                        applied = ResizeControls(dialog);
                        Ui.Click(dialog, "btnApply_Click");
                    };
                    Ui.Click(main, "btnResize_Click");
                    // Scaling runs before the effects in the middle, such as the red-only one.
                    Assert.True(Ui.Get<List<Effect>>(null, "effectList")[0].CompareTo(new EffectRedOnly()) < 0);
                    Ui.Process(main, "PNG", "\\Export", image);
                    Ui.OnDialog = dialog => reopened = ResizeControls(dialog);
                    Ui.Click(main, "btnResize_Click");
                    Assert.Equal(applied, reopened);
                });
                // This is checked after the window work ends; the PNG output keeps the source's
                // name inside the Export folder.
                Assert.Equal(new[] { outWidth, outHeight, 24, outDpi }, Ui.Info(Path.Combine(Path.GetDirectoryName(image), "Export", "wide.png")));
            });
        }

        [Fact]
        public void DepthPickedInAdvancedReachesTheOutputUnlessTheFormatRefusesIt()
        {
            Ui.Run(() =>
            {
                string folder = Ui.NewFolder();
                string image = Ui.MakeImage(folder, "photo.png", 64, 48, FREE_IMAGE_FORMAT.FIF_PNG, FREE_IMAGE_COLOR_DEPTH.FICD_48_BPP);
                // The radio names follow the order of the enabled flags compared below: 1, 4, 8,
                // 16 (555 and 565), 24, 32 and 48 bits.
                string[] depths = { "radio1", "radio4", "radio8", "radio16555", "radio16565", "radio24", "radio32", "radio48" };
                Ui.WithMain(main =>
                {
                    var formats = Ui.Get<ComboBox>(main, "formatComboBox");
                    formats.SelectedItem = "BMP";
                    Ui.OnDialog = dialog =>
                    {
                        Ui.Get<RadioButton>(dialog, "radio4").Checked = true;
                        // Setting DialogResult to OK closes the dialog as accepted, so the 4-bit
                        // choice is kept.
                        dialog.DialogResult = DialogResult.OK;
                    };
                    Ui.Click(main, "btnAdvanced_Click");
                    Ui.Process(main, "BMP", "\\Export", image);
                    // BMP can write 4 bits, so the 48-bit source is reduced to 4 bits per pixel.
                    Assert.Equal(4, Ui.Info(Path.Combine(folder, "Export", "photo.bmp"))[2]);

                    // Of the depths, JPEG writes 8 and 24 bits; the 4 bits kept from before are refused.
                    formats.SelectedItem = "JPEG";
                    bool[] offered = null;
                    Ui.OnDialog = dialog => offered = depths.Select(d => Ui.Get<RadioButton>(dialog, d).Enabled).ToArray();
                    Ui.Click(main, "btnAdvanced_Click");
                    Assert.Equal(new[] { false, false, true, false, false, true, false, false }, offered);
                    // Earlier entries are cleared, so the assertion below sees only this run's
                    // messages.
                    Ui.Dialogs.Clear();
                    // The 4-bit choice is still set even though JPEG cannot write it, so no file
                    // is written and the source's path appears in a single error message.
                    Ui.Process(main, "JPEG", "\\Export", image);
                    Assert.False(File.Exists(Path.Combine(folder, "Export", "photo.jpg")));
                    Assert.Equal(new[] { "Processing: These images could not be converted:\n" + image }, Ui.Dialogs);
                });
            });
        }

        [Fact]
        public void AMissingFileIsSkippedAndNamedWhileTheRestConvert()
        {
            Ui.Run(() =>
            {
                string folder = Ui.NewFolder();
                string gone = Ui.MakeImage(folder, "gone.png", 30, 30);
                string kept = Ui.MakeImage(folder, "kept.png", 30, 30);
                Ui.WithMain(main =>
                {
                    // The file is added to the list and then deleted from disk, so the batch meets
                    // a listed file that no longer exists.
                    Ui.Call(main, "AddFiles", new object[] { new[] { gone } });
                    File.Delete(gone);
                    Ui.Process(main, "TIFF", "\\Export", kept);
                    Assert.Equal(new[] { "Processing: These images could not be converted:\n" + gone }, Ui.Dialogs);
                });
                // Only kept.tif is written, because TIFF output takes the .tif extension and the
                // missing file produces no output.
                Assert.Equal(new[] { "kept.tif" }, Directory.GetFiles(Path.Combine(folder, "Export")).Select(Path.GetFileName));
            });
        }
    }
}
