using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FreeImageAPI;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IXTENOR.Tests
{
    /// <summary>
    /// Runs test bodies on one STA thread with a message loop, as the program runs. Every modal
    /// dialog that opens meanwhile but the progress dialog is recorded in Dialogs (title, and a
    /// message box's text), handed to OnDialog unless it is a message box, and closed, so that no
    /// test waits on a dialog.
    /// </summary>
    static class Ui
    {
        public static readonly List<string> Dialogs = new List<string>();

        public static Action<Form> OnDialog;

        private static readonly HashSet<Form> handled = new HashSet<Form>();

        public static readonly string Temp = Path.Combine(Path.GetTempPath(), "ixtenor-tests-" + Guid.NewGuid().ToString("N"));

        private static Control marshal;

        static Ui()
        {
            // test.runsettings keeps HOME, and so the registry, apart from the user's.
            // The check at start asks this machine, where nothing listens on the discard port.
            Properties.Settings.Default["VersionCheckUrl"] = "http://127.0.0.1:9/updates/version/ixtenor";
            Directory.CreateDirectory(Temp);
            Control control = null;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                control = new Control();
                // The handle ties the control to this thread, so BeginInvoke runs bodies here.
                IntPtr handle = control.Handle;
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => CloseDialogs();
                timer.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            // The thread reads no static field of this class: it would wait for this constructor.
            ready.WaitOne();
            marshal = control;
        }

        private static void CloseDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is ProgressDialog)).ToList())
            {
                if (!handled.Add(form)) continue;
                var text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Dialogs.Add(form.Text + (text == null ? "" : ": " + text.GetValue(form)));
                Action<Form> onDialog = text == null ? OnDialog : null;
                // Handled outside this tick, so that the timer closes what the handler opens.
                form.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        if (onDialog != null) onDialog(form);
                    }
                    catch (Exception e)
                    {
                        dialogError = e;
                    }
                    if (!form.IsDisposed && form.Visible) form.Close();
                }));
            }
        }

        private static Exception dialogError;

        /// <summary>Runs body on the UI thread, failing after the given time.</summary>
        public static void Run(Action body, int seconds = 120)
        {
            Exception error = null;
            var done = new ManualResetEvent(false);
            marshal.BeginInvoke((Action)(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            }));
            Assert.True(done.WaitOne(seconds * 1000), "the test's UI work did not end in time");
            error = error ?? dialogError;
            dialogError = null;
            if (error != null) throw new Exception("on the UI thread", error);
        }

        /// <summary>Pumps messages until done is true, failing after the given time.</summary>
        public static void WaitFor(Func<bool> done, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "waited in vain");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs test on a shown main window, by default with a fresh trial and no recent
        /// choices, then waits for its loading threads and closes it.
        /// Each IXTENOR adds its handlers to static events and shares a static effect list, so
        /// both are cleared first, as for a program that starts anew.
        /// </summary>
        public static void WithMain(Action<IXTENOR> test, bool freshRegistry = true)
        {
            if (freshRegistry)
            {
                Registry.CurrentUser.DeleteSubKeyTree(RecentChoice.RegistryKey, false);
            }
            foreach (var field in typeof(IXTENOR).GetFields(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
            {
                field.SetValue(null, null);
            }
            Get<List<Effect>>(null, "effectList").Clear();
            Dialogs.Clear();
            OnDialog = null;
            using (var main = new IXTENOR())
            {
                main.Show();
                try
                {
                    test(main);
                }
                finally
                {
                    WaitFor(() => new[] { "thumbnailLoad", "fillPreview" }.All(t => Get<Thread>(main, t) == null || !Get<Thread>(main, t).IsAlive));
                }
            }
        }

        public static T Get<T>(object obj, string field)
        {
            Type type = obj == null ? typeof(IXTENOR) : obj.GetType();
            return (T)type.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic).GetValue(obj);
        }

        public static object Call(object obj, string method, params object[] args)
        {
            Type type = obj == null ? typeof(IXTENOR) : obj.GetType();
            return type.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }

        public static void Click(object obj, string handler)
        {
            Call(obj, handler, obj, EventArgs.Empty);
        }

        /// <summary>Picks the save format and export folder, then presses Process.</summary>
        public static void Process(IXTENOR main, string format, string exportFolder, params string[] files)
        {
            Call(main, "AddFiles", new object[] { files });
            Get<ComboBox>(main, "formatComboBox").SelectedItem = format;
            Get<ComboBox>(main, "directorySelector").Text = exportFolder;
            Click(main, "goButton_Click");
        }

        /// <summary>The colour of a saved image's pixel.</summary>
        public static Color Pixel(string path, int x, int y)
        {
            FIBITMAP dib = FreeImage.LoadEx(path);
            using (Bitmap bmp = FreeImage.GetBitmap(dib))
            {
                FreeImage.Unload(dib);
                return bmp.GetPixel(x, y);
            }
        }

        /// <summary>A new folder under the tests' temporary folder.</summary>
        public static string NewFolder()
        {
            string folder = Path.Combine(Temp, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Writes a black image at 72 DPI in the given format and depth.</summary>
        public static string MakeImage(string folder, string name, int width, int height,
            FREE_IMAGE_FORMAT format = FREE_IMAGE_FORMAT.FIF_PNG, FREE_IMAGE_COLOR_DEPTH depth = FREE_IMAGE_COLOR_DEPTH.FICD_24_BPP)
        {
            string path = Path.Combine(folder, name);
            using (var bmp = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
            using (var file = File.Create(path))
            {
                using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Black);
                bmp.SetResolution(72, 72);
                FIBITMAP dib = FreeImage.CreateFromBitmap(bmp);
                Assert.True(FreeImage.SaveToStream(ref dib, file, format, FREE_IMAGE_SAVE_FLAGS.DEFAULT, depth, true));
            }
            return path;
        }

        /// <summary>Width, height, bits per pixel and DPI of a saved image.</summary>
        public static int[] Info(string path)
        {
            FIBITMAP dib = FreeImage.LoadEx(path);
            Assert.False(dib.IsNull, path + " does not load");
            BITMAPINFOHEADER header = FreeImage.GetInfoEx(dib).bmiHeader;
            FreeImage.Unload(dib);
            return new[] { header.biWidth, header.biHeight, header.biBitCount, (int)Math.Round(header.biXPelsPerMeter * 0.0254) };
        }
    }
}
