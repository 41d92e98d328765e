/*
 * Shown starts a background worker that walks mFileNames in order. For each file, the worker calls
 * the owner's RegUse and then ConvertFile, which loads the file, applies IXTENOR.ApplyEffects and
 * writes the encoded result into a folder from IXTENOR.GetDirectoryFromFile. The worker reaches
 * controls only through BeginInvoke, and Finish runs last on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using FreeImageAPI;

namespace IXTENOR
{
    /// <summary>
    /// Converts the files on a worker thread and closes itself when done. Files that can't be
    /// loaded or saved are skipped and named at the end; Cancel stops after the current file.
    /// </summary>
    public partial class ProgressDialog : Form
    {
        private readonly IXTENOR mOwner;

        private readonly string mExportText;

        private readonly FREE_IMAGE_FORMAT mFormat;

        private readonly string[] mFileNames;

        private readonly FREE_IMAGE_COLOR_DEPTH mColorDepth;

        private readonly List<string> mFailed = new List<string>();

        /// <summary>
        /// Set by btnCancel_Click on the UI thread and read by the worker before each file, so a
        /// file already under way still completes.
        /// </summary>
        private volatile bool mCancelled;

        public ProgressDialog(IXTENOR owner, string exportText, FREE_IMAGE_FORMAT format, string[] fileNames, FREE_IMAGE_COLOR_DEPTH colorDepth)
        {
            mOwner = owner;
            mExportText = exportText;
            mFormat = format;
            mFileNames = fileNames;
            mColorDepth = colorDepth;
            InitializeComponent();
            // Value counts finished files, so with 3 files it reaches 3 as the last one ends; with
            // none the loop never runs and Finish closes at once.
            progressBar.Maximum = fileNames.Length;
        }

        private void ProgressDialog_Shown(object sender, EventArgs e)
        {
            // Started in Shown, once the window handle exists, which BeginInvoke needs; as a
            // background thread it won't keep the process alive after exit.
            new Thread(ConvertFiles) { IsBackground = true }.Start();
        }

        private void ConvertFiles()
        {
            // The first of the format's extensions is its usual one.
            string extension = FreeImage.GetFIFExtensionList(mFormat).Split(',')[0];
            for (int i = 0; i < mFileNames.Length && !mCancelled; i++)
            {
                string file = mFileNames[i];
                BeginInvoke((Action)(() => lblFile.Text = file));
                mOwner.RegUse();
                if (!ConvertFile(file, extension))
                {
                    mFailed.Add(file);
                }
                // A fresh copy for each pass, because the lambda would otherwise capture i itself,
                // which has moved on by the time the UI thread runs it.
                int done = i + 1;
                BeginInvoke((Action)(() => progressBar.Value = done));
            }
            // Queued after every progress update, so it runs last and reads mFailed only once the
            // worker has stopped adding to it.
            BeginInvoke((Action)Finish);
        }

        private bool ConvertFile(string file, string extension)
        {
            FIBITMAP dib = FreeImage.LoadEx(file);
            if (dib.IsNull)
            {
                return false;
            }
            try
            {
                // Passed by ref, so the finally block unloads whatever handle the effects leave in
                // dib.
                IXTENOR.ApplyEffects(ref dib);
                using (MemoryStream output = new MemoryStream())
                {
                    // Encoding to memory first means nothing reaches the disk unless the save
                    // succeeds.
                    if (!FreeImage.SaveToStream(ref dib, output, mFormat, FREE_IMAGE_SAVE_FLAGS.DEFAULT, mColorDepth, false))
                    {
                        return false;
                    }
                    string folder = IXTENOR.GetDirectoryFromFile(file, mExportText);
                    Directory.CreateDirectory(folder);
                    // An existing file is overwritten; photo.png saved as JPEG becomes photo.jpg.
                    File.WriteAllBytes(Path.Combine(folder, Path.GetFileNameWithoutExtension(file) + "." + extension), output.ToArray());
                    return true;
                }
            }
            catch (Exception)
            {
                // Any exception from the effects, folder creation or writing marks the file failed
                // instead of ending the worker.
                return false;
            }
            finally
            {
                FreeImage.Unload(dib);
            }
        }

        private void Finish()
        {
            // Under Mono, a dialog closed while another opened over it (the trial's upgrade prompt)
            // never returns from ShowDialog, so closing waits until that one is gone.
            if (Application.OpenForms.Cast<Form>().Any(f => f != this && f.Modal && f.Visible))
            {
                // Polls every 200 ms: each tick disposes its timer and reruns Finish, which checks
                // again.
                Timer retry = new Timer { Interval = 200 };
                retry.Tick += (s, e) =>
                {
                    retry.Dispose();
                    Finish();
                };
                retry.Start();
                return;
            }
            if (mFailed.Count > 0)
            {
                MessageBox.Show(this, "These images could not be converted:\n" + string.Join("\n", mFailed), "Processing");
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            mCancelled = true;
            btnCancel.Enabled = false;
            lblFile.Text = "Cancelling...";
        }
    }
}
