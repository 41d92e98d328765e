/*
 * Checks the main window as it opens: its title, the output formats listed and the format chosen
 * by default, which is PNG. Only formats that libfreeimage can write appear, so the RAW kinds and
 * KOALA are left out.
 */
using System.Linq;
using System.Windows.Forms;
using FreeImageAPI;
using Xunit;

namespace IXTENOR.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void OpensWithTheFormatsTheLibraryWritesAndPngSelected()
        {
            Ui.Run(() =>
            {
                Ui.WithMain(main =>
                {
                    Assert.Equal("IXTENOR - Free", main.Text);
                    var formats = Ui.Get<ComboBox>(main, "formatComboBox");
                    string[] listed = formats.Items.Cast<string>().ToArray();
                    Assert.Contains("JPEG", listed);
                    Assert.Contains("TIFF", listed);
                    Assert.DoesNotContain(listed, f => f.Contains("RAW"));
                    // KOALA is read but not written by libfreeimage.
                    Assert.DoesNotContain("KOALA", listed);
                    // Shows that KOALA is missing because of write support, not because the
                    // library lacks it altogether.
                    Assert.True(FreeImage.FIFSupportsReading(FREE_IMAGE_FORMAT.FIF_KOALA));
                    Assert.Equal("PNG", formats.SelectedItem);
                });
            });
        }
    }
}
