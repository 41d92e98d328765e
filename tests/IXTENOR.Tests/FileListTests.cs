/*
 * Drives the main window's file list and two helpers through xUnit facts. The facts cover adding
 * files one by one and then as a whole folder, thumbnails for several formats and depths, the
 * preview details for a selected row, Ctrl+A followed by Delete, the rules that turn an
 * export-folder setting into a path, and the recent-choice store. Three of the five facts create
 * sample images in a new folder, then work on the window by the names of its controls and
 * handlers.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FreeImageAPI;
using Xunit;

namespace IXTENOR.Tests
{
    public class FileListTests
    {
        [Fact]
        public void AddingSkipsUnknownAndRepeatedFilesAndLoadsThumbnails()
        {
            Ui.Run(() =>
            {
                string folder = Ui.NewFolder();
                // The five samples cover JPEG, 1-bit BMP, 8-bit palette GIF, 48-bit PNG and TIFF,
                // so thumbnail loading is tested on mono, palette and deep images as well as plain
                // RGB.
                string[] images =
                {
                    Ui.MakeImage(folder, "rgb.jpg", 60, 40, FREE_IMAGE_FORMAT.FIF_JPEG),
                    Ui.MakeImage(folder, "mono.bmp", 60, 40, FREE_IMAGE_FORMAT.FIF_BMP, FREE_IMAGE_COLOR_DEPTH.FICD_01_BPP),
                    Ui.MakeImage(folder, "palette.gif", 60, 40, FREE_IMAGE_FORMAT.FIF_GIF, FREE_IMAGE_COLOR_DEPTH.FICD_08_BPP),
                    Ui.MakeImage(folder, "deep.png", 60, 40, FREE_IMAGE_FORMAT.FIF_PNG, FREE_IMAGE_COLOR_DEPTH.FICD_48_BPP),
                    Ui.MakeImage(folder, "page.tif", 60, 40, FREE_IMAGE_FORMAT.FIF_TIFF),
                };
                // This non-image file sits in the same folder, so adding the whole folder must
                // leave it out of the list.
                File.WriteAllText(Path.Combine(folder, "notes.txt"), "not an image");
                Ui.WithMain(main =>
                {
                    var list = Ui.Get<ListView>(main, "fileList");
                    // The first two images are added here, so the folder add on the next line
                    // repeats them. The comparison below then fails if a repeat is listed twice.
                    Ui.Call(main, "AddFiles", new object[] { new[] { images[0], images[1] } });
                    Ui.Call(main, "AddFiles", new object[] { Directory.GetFiles(folder) });
                    // Both sides are sorted because Directory.GetFiles gives no fixed order. The
                    // list must hold the five image paths exactly once each, with notes.txt
                    // dropped.
                    Assert.Equal(images.OrderBy(x => x), list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(x => x));
                    // Every image, including the 1-, 8- and 48-bit ones, must end up with a
                    // thumbnail keyed by its full path in the list's small image list.
                    Ui.WaitFor(() => images.All(list.SmallImageList.Images.ContainsKey));
                });
            });
        }

        [Fact]
        public void SelectingARowShowsItsPreviewAndDetails()
        {
            Ui.Run(() =>
            {
                string image = Ui.MakeImage(Ui.NewFolder(), "photo.png", 400, 300);
                Ui.WithMain(main =>
                {
                    var text = Ui.Get<Label>(main, "previewText");
                    var picture = Ui.Get<PictureBox>(main, "pictureBox1");
                    Ui.Call(main, "AddFiles", new object[] { new[] { image } });
                    Ui.WaitFor(() => picture.Visible && picture.Image != null);
                    // The size line matches 400*300*3 = 360000 bytes; divided by 1024 that is
                    // 351.56, shown as 351KB, so the fraction is cut off rather than rounded up.
                    Assert.Equal("photo.png\nResolution: 400x300\nBits per pixel: 24\nBitmap size: 351KB\nDPI: 72", text.Text);

                    // Clearing the selection must hide the picture and bring back the "No
                    // Selection" label.
                    Ui.Get<ListView>(main, "fileList").SelectedIndices.Clear();
                    Ui.WaitFor(() => !picture.Visible);
                    Assert.Equal("No Selection", Ui.Get<Label>(main, "previewPictureLabel").Text);
                });
            });
        }

        [Fact]
        public void CtrlAAndDeleteRemoveEveryRow()
        {
            Ui.Run(() =>
            {
                string folder = Ui.NewFolder();
                Ui.WithMain(main =>
                {
                    var list = Ui.Get<ListView>(main, "fileList");
                    Ui.Call(main, "AddFiles", new object[] { new[] { Ui.MakeImage(folder, "a.png", 20, 20), Ui.MakeImage(folder, "b.png", 20, 20) } });
                    // Control+A must select both rows; Delete then removes every selected row,
                    // leaving the list empty.
                    Ui.Call(main, "fileList_KeyDown", list, new KeyEventArgs(Keys.Control | Keys.A));
                    Assert.Equal(2, list.SelectedItems.Count);
                    Ui.Call(main, "fileList_KeyDown", list, new KeyEventArgs(Keys.Delete));
                    Assert.Empty(list.Items);
                });
            });
        }

        [Fact]
        public void ExportFolderRules()
        {
            // The source path is built with Path.Combine, so its separator follows the running
            // platform, while the expected results keep the backslashes that the settings carry.
            string file = Path.Combine("/photos", "b.png");
            // Both "Origin Folder" and an empty setting mean the file's own folder.
            Assert.Equal("/photos", IXTENOR.GetDirectoryFromFile(file, "Origin Folder"));
            Assert.Equal("/photos", IXTENOR.GetDirectoryFromFile(file, ""));
            // A relative setting, with or without a leading backslash, is joined to the file's
            // folder with one backslash between them.
            Assert.Equal("/photos\\Export", IXTENOR.GetDirectoryFromFile(file, "\\Export"));
            Assert.Equal("/photos\\out", IXTENOR.GetDirectoryFromFile(file, "out"));
            // A drive-letter path or a rooted path is returned unchanged.
            Assert.Equal("D:\\x", IXTENOR.GetDirectoryFromFile(file, "D:\\x"));
            Assert.Equal("/home/u/out", IXTENOR.GetDirectoryFromFile(file, "/home/u/out"));
            // A setting starting with "Pictures" is resolved against the user's My Pictures
            // folder, and the rest of the setting is kept after it.
            Assert.Equal(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures) + "\\Exported Pictures",
                IXTENOR.GetDirectoryFromFile(file, "Pictures\\Exported Pictures"));
        }

        [Fact]
        public void RecentChoicesAreNewestFirstWithoutRepeatsLimitedAndKept()
        {
            Ui.Run(() =>
            {
                // The store is named "Test Location" and holds at most three choices.
                var recent = new RecentChoice("Test Location", 3);
                foreach (string choice in new[] { "a", "b", "c", "d", "b" })
                {
                    recent.Choice(choice);
                }
                // Trace: a, b, c, d give d c b a, which is cut to three as d c b. Choosing b again
                // moves it to the front without a second copy, giving b d c.
                Assert.Equal(new[] { "b", "d", "c" }, recent.GetChoices());
                // A new store with the same name reads the same list back, so choices outlive the
                // instance. A different name starts empty, so stores with different names stay
                // apart.
                Assert.Equal(new[] { "b", "d", "c" }, new RecentChoice("Test Location", 3).GetChoices());
                Assert.Empty(new RecentChoice("Other Location", 3).GetChoices());
            });
        }
    }
}
