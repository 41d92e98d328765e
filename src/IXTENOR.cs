/*
 * Main window of a batch image converter built on FreeImage: it collects image paths into a list,
 * shows thumbnails and a preview, and hands the files, export folder text, write format and colour
 * depth to a modal progress dialog. At construction it asks FreeImage which formats it can read
 * and write, and which colour depths each writable format accepts. It builds index tables between
 * combo box positions and FreeImage format numbers. Thumbnails and previews load on
 * lowest-priority threads and, like the start-up version check, report back through static events
 * posted with BeginInvoke, so the handlers that change controls run on the UI thread. A static
 * effect list, shared by all instances, is applied by ApplyEffects and gains a watermark effect
 * when the trial can no longer be used.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using FreeImageAPI;

namespace IXTENOR
{
	public partial class IXTENOR : Form
	{
		/// <summary>
		/// A global registration system
		/// </summary>
		public static Registration regSys = new Registration();

		// The thread used to make the preview picture
		private Thread fillPreview = null;

		/// <summary>
		/// Worker that renders thumbnails for the most recent AddFiles call; each call replaces
		/// this reference without waiting for the earlier thread.
		/// </summary>
		private Thread thumbnailLoad = null;

		private MainMenu mainMenu = new MainMenu();

		// The file waiting to be previewed once the current preview is done
        private string previewImageText = "";

		// List of effects to apply
		private static List<Effect> effectList = new List<Effect>(2);

		// Save Location
		private RecentChoice recentExport = new RecentChoice("Export Location", 5);

		// File Format
		private static string[] formats = new string[] { "BMP", "ICO", "JPEG", "JNG",
			"KOALA", "LBM", "MNG", "PBM", "PBMRAW", "PCD", "PCX", "PGM", "PGMRAW",
			"PNG", "PPM", "PPMRAW", "RAS", "TARGA", "TIFF", "WBMP", "PSD", "CUT",
			"XBM", "XPM", "DDS", "GIF", "HDR", "FAXG3", "SGI", "EXR", "J2K", "JP2",
			"PFM", "PICT", "RAW" };
		/// <summary>
		/// Colour depth handed to the progress dialog; it keeps the enum's default value until the
		/// Advanced dialog returns something other than FICD_AUTO.
		/// </summary>
		private FREE_IMAGE_COLOR_DEPTH selectedColorDepth;

		/// <summary>
		/// Names of formats FreeImage can read, in FreeImage format-number order.
		/// </summary>
		private List<string> formatsRead = new List<string>();

		/// <summary>
		/// Names shown in the format combo box, so a combo index is a position in this list.
		/// </summary>
		private List<string> formatsWrite = new List<string>();

		/// <summary>
		/// Position in formatsRead to FreeImage format number.
		/// </summary>
		private List<int> lookupReadToFIF = new List<int>(formats.Length);

		/// <summary>
		/// FreeImage format number to position in formatsRead; formats that cannot be read also
		/// hold 0.
		/// </summary>
		private List<int> lookupFIFToRead = new List<int>(formats.Length);

		/// <summary>
		/// Combo box index to FreeImage format number, used by ProcessImages and btnAdvanced_Click.
		/// </summary>
		private List<int> lookupWriteToFIF = new List<int>(formats.Length);

		/// <summary>
		/// FreeImage format number to combo box index, with 0 for formats that cannot be written.
		/// Example: if formats 0 and 2 are writable but 1 is not, lookupWriteToFIF is [0, 2] and
		/// this list is [0, 0, 1].
		/// </summary>
		private List<int> lookupFIFToWrite = new List<int>(formats.Length);

		/// <summary>
		/// Indexed by FreeImage format number, then by colour depth enum position minus 3; a cell
		/// is true when a test save succeeded. Shared by all instances and filled by
		/// InitaliseValidFormat.
		/// </summary>
		private static bool[][] ValidFormat = new bool[formats.Length][];

		/// <summary>
		/// Keeps every name containing RAW (RAW, PBMRAW, PGMRAW, PPMRAW) out of the writable list,
		/// whatever FreeImage reports for it.
		/// </summary>
		private bool FilterWrite(string Format)
		{
			if (Format.Contains("RAW"))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public IXTENOR()
		{
			// These are static events, so every IXTENOR instance adds its handlers to the same
			// lists.
			EvSetPreview += new NotifySetPreview(SetPreview);
			EvSetPreviewText += new NotifySetPreviewText(SetPreviewText);
			EvSetThumbnail += new NotifySetThumbnail(SetThumbnail);
			EvOutOfDate += new NotifyOutOfDate(VersionOutOfDate);
			EvOfferUpgrade += new NotifyOfferUpgrade(OfferUpgrade);
			InitializeComponent();
			fileList.FullRowSelect = true;

			// Without the native FreeImage library nothing below can run, so the form reports it
			// and closes.
			if (FreeImage.IsAvailable())
			{
				// Each position i is cast to FREE_IMAGE_FORMAT, so formats[i] is used as the name
				// of format number i.
				for (int i = 0; i < formats.Length; i++)
				{
					if (FreeImage.FIFSupportsReading((FREE_IMAGE_FORMAT)i))
					{
						lookupReadToFIF.Add(i);
						lookupFIFToRead.Add(formatsRead.Count);
						formatsRead.Add(formats[i]);
					}
					else
					{
						lookupFIFToRead.Add(0);
					}
					if (FreeImage.FIFSupportsWriting((FREE_IMAGE_FORMAT)i) && FilterWrite(formats[i]))
					{
						lookupWriteToFIF.Add(i);
						lookupFIFToWrite.Add(formatsWrite.Count);
						formatsWrite.Add(formats[i]);
					}
					else
					{
						lookupFIFToWrite.Add(0);
					}
				}
				//Store the available file formats for export
				formatComboBox.Items.AddRange(formatsWrite.ToArray());
				// Selects PNG by translating its format number into a combo index.
				formatComboBox.SelectedIndex = lookupFIFToWrite[(int)FREE_IMAGE_FORMAT.FIF_PNG];
				//Fill the Directory choices
				UpdateDirectorySelector();
				// Must run after the lookup tables are built, because it walks lookupWriteToFIF.
				InitaliseValidFormat();
				Text += " - Free";
				// A trial already unusable at start-up gets the watermark effect at once; RegUse
				// adds it later if usability is lost while running.
				if (!regSys.CanUse)
				{
					effectList.Add(new WatermarkExpire());
				}
				// The version check runs off the UI thread and reports back only through
				// EvOutOfDate when the server reply differs.
				new Thread(new ThreadStart(AutoVersionCheck)).Start();
			}
			else
			{
				MessageBox.Show(this, "IXTENOR wasn't installed correctly, please try reinstalling");
				Close();
			}
		}

		/// <summary>
		/// Draws a 16x16 white image with two crossed lines and converts it to greyscale. It then
		/// tries to save that image in every writable format at every colour depth from enum
		/// position 3 onward, storing each outcome in one ValidFormat cell.
		/// </summary>
		private void InitaliseValidFormat()
		{
			FREE_IMAGE_COLOR_DEPTH[] vals = (FREE_IMAGE_COLOR_DEPTH[])Enum.GetValues(typeof(FREE_IMAGE_COLOR_DEPTH));
			for (int x = 0; x < ValidFormat.GetLength(0); x++)
			{
				ValidFormat[x] = new bool[vals.Length];
			}
			Bitmap bmp = new Bitmap(16, 16, PixelFormat.Format32bppArgb);
			using (Graphics gfx = Graphics.FromImage(bmp))
			{
				gfx.Clear(Color.White);
				gfx.DrawLine(Pens.Violet, 0, 0, 16, 16);
				gfx.DrawLine(Pens.Red, 0, 16, 16, 0);
			}
			FIBITMAP TestingBitmap = FreeImage.CreateFromBitmap(bmp);
			FIBITMAP DIB = FreeImage.ConvertToGreyscale(TestingBitmap);
			FreeImage.Unload(TestingBitmap);
			TestingBitmap.SetNull();

			// One stream is reused for every attempt; it is rewound and emptied before each save.
			using (MemoryStream Tester = new MemoryStream(1024 * 1024))
			{
				//For all the colordepth that can be saved
				for (int i = 3; i < vals.Length; i++)
				{
					// Column 0 belongs to enum position 3, so the depth at position 5 is stored in
					// column 2.
					int index = i - 3;
					FREE_IMAGE_COLOR_DEPTH tmpDepth = vals[i];
					//For all the formats that can be saved
					foreach (int j in lookupWriteToFIF)
					{
						// A format that throws for a depth is recorded the same as one whose save
						// returns false.
						try
						{
							Tester.Seek(0, SeekOrigin.Begin);
							Tester.SetLength(0);
							ValidFormat[j][index] = FreeImage.SaveToStream(ref DIB, Tester, (FREE_IMAGE_FORMAT)j, FREE_IMAGE_SAVE_FLAGS.DEFAULT, tmpDepth, false);
						}
						catch (Exception)
						{
							ValidFormat[j][index] = false;
						}
					}
				}
				Tester.Seek(0, SeekOrigin.Begin);
				Tester.SetLength(0);
			}
			// The greyscale test image is freed only after the loops, since every save attempt
			// uses it.
			FreeImage.Unload(DIB);
			DIB.SetNull();
		}

		/// <summary>
		/// Rebuilds the list as three fixed entries followed by the recent export choices;
		/// ProcessImages treats indices 0 to 2 as the fixed ones.
		/// </summary>
		private void UpdateDirectorySelector()
		{
			directorySelector.Items.Clear();
			directorySelector.Items.Add("Origin Folder");
			directorySelector.Items.Add("\\Export");
			directorySelector.Items.Add("Pictures\\Exported Pictures");
			directorySelector.Items.AddRange(recentExport.GetChoices());
		}

		/// <summary>
		/// Adds each path not already listed, using the path as the item key, and only when
		/// FreeImage recognises a format from the file name; accepted paths then go to a new
		/// thumbnail thread.
		/// </summary>
		private void AddFiles(string[] files)
		{
			List<string> filePaths = new List<string>();
			foreach (string curr in files)
			{
				if (!fileList.Items.ContainsKey(curr))
				{
					if (FreeImage.GetFIFFromFilename(curr) != FREE_IMAGE_FORMAT.FIF_UNKNOWN)
					{
						ListViewItem lvi = new ListViewItem(curr);
						lvi.Name = curr;
						fileList.Items.Add(lvi);
						filePaths.Add(curr);
					}
				}
			}
			// The thread starts even when no path was accepted, and then ends at once. Its data
			// list holds the paths, the ImageList size of 36x24 and the thread id.
			thumbnailLoad = new Thread(new ParameterizedThreadStart(WorkerLoadThumbnails));
			thumbnailLoad.Priority = ThreadPriority.Lowest;
			List<object> workerData = new List<object>(3);
			workerData.Add(filePaths.ToArray());
			workerData.Add(fileList.SmallImageList.ImageSize);
			workerData.Add(thumbnailLoad.ManagedThreadId);
			thumbnailLoad.Start(workerData);
			// Selecting the first item when nothing is selected raises SelectedIndexChanged, which
			// starts the preview.
			if (fileList.Items.Count > 0 && fileList.SelectedIndices.Count == 0)
			{
				fileList.SelectedIndices.Add(0);
			}
		}

		//Functions for drag & drop support
		private void fileList_DragEnter(object sender, DragEventArgs e)
		{
			// File drops are offered as links and bitmap data as copies; anything else is refused.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Link;
			}
			else if (e.Data.GetDataPresent(DataFormats.Bitmap))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void fileList_DragDrop(object sender, DragEventArgs e)
		{
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
			AddFiles(files);
		}

		/// <summary>
		/// Items are gathered first, because removing them while walking SelectedIndices would
		/// shift the indices still to be read.
		/// </summary>
		public void RemoveSelectedItems()
		{
			if (fileList.SelectedIndices.Count > 0)
			{
				List<ListViewItem> toRemove = new List<ListViewItem>(fileList.SelectedIndices.Count);
				foreach (int curr in fileList.SelectedIndices)
				{
					toRemove.Add(fileList.Items[curr]);
				}
				foreach (ListViewItem curr in toRemove)
				{
					fileList.Items.Remove(curr);
				}
			}
		}

		/// <summary>
		/// Sends only the selected paths, in selection order, through the same ProcessImages path
		/// as the Process button.
		/// </summary>
		public void ProcessSelectedItems()
		{
			int selectedCount = fileList.SelectedIndices.Count;
			if (selectedCount > 0)
			{
				string[] fileNames = new string[selectedCount];
				int i = 0;
				foreach (int sIndex in fileList.SelectedIndices)
				{
					fileNames[i++] = fileList.Items[sIndex].Text;
				}
				ProcessImages(fileNames);
			}
		}

		/// <summary>
		/// Turns the export choice into a folder for one source file. With C:\img\a.png, an empty
		/// text or Origin Folder gives C:\img, \Export gives C:\img\Export, Pictures\Exported
		/// Pictures gives the user's Pictures folder plus \Exported Pictures, out gives C:\img\out,
		/// and D:\out is returned unchanged. Documents and Desktop prefixes work like Pictures.
		/// </summary>
		public static string GetDirectoryFromFile(string file, string directoryText)
		{
			string path = "";
			if (directoryText.Equals("Origin Folder") || directoryText.Length == 0)
			{
				path = Path.GetDirectoryName(file);
			}
			else if (directoryText[0] == '\\')
			{
				path = Path.GetDirectoryName(file) + directoryText;
			}
			else if (directoryText.StartsWith("Pictures"))
			{
				path = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + directoryText.Remove(0, "Pictures".Length);
			}
			else if (directoryText.StartsWith("Documents"))
			{
				path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + directoryText.Remove(0, "Documents".Length);
			}
			else if (directoryText.StartsWith("Desktop"))
			{
				path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + directoryText.Remove(0, "Desktop".Length);
			}
			else if ((directoryText.Length < 2 || directoryText[1] != ':') && !Path.IsPathRooted(directoryText))
			{
				//If there is no second char or it is not ':', and it isn't rooted, then it's relative, put '\' between
				path = directoryText.Insert(0, "\\");
				path = Path.GetDirectoryName(file) + path;
			}
			else
			{
				path = directoryText;
			}

			return path;
		}

		/// <summary>
		/// Asks for images when given none. While the trial is unusable it shows the pricing
		/// question once per session and then carries on.
		/// </summary>
		private void ProcessImages(string[] fileNames)
		{
			if (fileNames.Length == 0)
			{
				MessageBox.Show(this, "Please add images to be processed");
				return;
			}
			else if (!regSys.CanUse && !naggedOnce)
			{
				if (MessageBox.Show(this, "Would you like to view pricing information?", "Trial Expired", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					Process.Start("https://www.vendor.example/product/ixtenor");
				}
				Text = "IXTENOR - Trial Expired";
				naggedOnce = true;
			}

			// The target folder of the first file is checked for invalid path characters; if any
			// are found the method returns without a message.
			char[] invalidChars = Path.GetInvalidPathChars();
			if (GetDirectoryFromFile(fileNames[0], directorySelector.Text).Any(x => invalidChars.Contains(x)))
			{
				return;
			}
			// Text that was typed or browsed, rather than picked from the three fixed entries, is
			// recorded as a recent choice and the list is rebuilt.
			int directoryIndex = directorySelector.Items.IndexOf(directorySelector.Text);
			if (directoryIndex == -1 || directoryIndex > 2)
			{
				recentExport.Choice(directorySelector.Text);
				UpdateDirectorySelector();
			}

			// Maps the combo index back to FreeImage's format number.
			FREE_IMAGE_FORMAT saveFormat = (FREE_IMAGE_FORMAT)lookupWriteToFIF[formatComboBox.SelectedIndex];

			// The modal dialog blocks here until processing ends; it receives the raw selector
			// text, not a resolved folder.
			new ProgressDialog(this, directorySelector.Text, saveFormat, fileNames, selectedColorDepth).ShowDialog(this);//Halts
		}

		/// <summary>
		/// Processes every listed file in list order, whatever is selected.
		/// </summary>
		private void goButton_Click(object sender, EventArgs e)
		{
			//Something to process the images
			string[] fileNames = new string[fileList.Items.Count];
			int i = 0;
			foreach (ListViewItem curr in fileList.Items)
			{
				fileNames[i++] = curr.Text;
			}
			ProcessImages(fileNames);
		}

		/// <summary>
		/// Scales an image to fit DesiredSize with its aspect ratio kept and centres it on a
		/// transparent canvas of exactly that size. It frees the handle it is given or loads, so a
		/// caller must not use dib afterwards. Any exception yields null.
		/// </summary>
		private Bitmap LoadImage(string fileName, Size DesiredSize, FIBITMAP dib = new FIBITMAP())
		{
			Bitmap Preview = null;
			FIBITMAP tmpDIB = new FIBITMAP();
			try
			{
				// First we set a few variables to save some typing later when processing the image
				if (dib.IsNull)
				{
					dib = FreeImage.LoadEx(fileName);
				}
				Size tmpSize = new Size((int)FreeImage.GetWidth(dib), (int)FreeImage.GetHeight(dib));

				// We let FreeImage do the resizing to the requested size for better performance/looks
				// and so we are safe that the next steps in the pipeline will succeed.
				float DesiredAspectRatio = (float)DesiredSize.Width / DesiredSize.Height;
				float ImageAspectRatio = (float)tmpSize.Width / tmpSize.Height;
				float ResizeFactor = 0;
				// Example: a 1000x500 image into 273x189 has ratios 2.0 and 1.44, so width
				// decides. The factor is 3.66, the result 273x136, drawn 26 pixels down.
				if (DesiredAspectRatio <= ImageAspectRatio)
				{
					ResizeFactor = (float)tmpSize.Width / DesiredSize.Width;
				}
				else
				{
					ResizeFactor = (float)tmpSize.Height / DesiredSize.Height;
				}
				tmpSize.Width = (int)(tmpSize.Width / ResizeFactor);
				tmpSize.Height = (int)(tmpSize.Height / ResizeFactor);
				tmpDIB = FreeImage.Rescale(dib, tmpSize.Width, tmpSize.Height, FREE_IMAGE_FILTER.FILTER_BICUBIC);

				// If the resulting image is not in 8bit format we have to ToneMap
				if (FreeImage.GetImageType(tmpDIB) != FREE_IMAGE_TYPE.FIT_BITMAP)
				{
					// Image types other than an ordinary bitmap, such as floating-point data, are
					// tone mapped down before the 24-bit conversion.
					FIBITMAP tDIB = FreeImage.ToneMapping(tmpDIB,
						FREE_IMAGE_TMO.FITMO_DRAGO03, 1, 1);
					FreeImage.Unload(tmpDIB);
					tmpDIB.SetNull();
					tmpDIB = tDIB;
				}

				// One final convert to ensure that the bitmap is 24bit
				AdjustPixelBitsRGB(ref tmpDIB);

				Preview = FreeImage.GetBitmap(tmpDIB);

				//Fit it to the picture box
				Bitmap canvas = new Bitmap(DesiredSize.Width, DesiredSize.Height);
				using (Graphics gfx = Graphics.FromImage(canvas))
				{
					gfx.DrawImage(Preview, (DesiredSize.Width - tmpSize.Width) / 2, (DesiredSize.Height - tmpSize.Height) / 2, tmpSize.Width, tmpSize.Height);
				}
				// The intermediate bitmap is disposed once drawn; the caller receives the canvas.
				Preview.Dispose();
				Preview = canvas;

				FreeImage.Unload(dib);
				FreeImage.Unload(tmpDIB);
				dib.SetNull();
				tmpDIB.SetNull();
			}
			catch (Exception)
			{
				if (!dib.IsNull)
				{
					FreeImage.Unload(dib);
					dib.SetNull();
				}
				if (!tmpDIB.IsNull)
				{
					FreeImage.Unload(tmpDIB);
					tmpDIB.SetNull();
				}
			}
			return Preview;
		}

		/// <summary>
		/// Returns the first selected path, but only if every selected index is still inside the
		/// list and that file still exists; otherwise null, which the selection handler treats as
		/// no selection.
		/// </summary>
		private string GetSelectedFile()
		{
			//Get the current file to load
			if (fileList.SelectedIndices.Count > 0)
			{
				foreach (int i in fileList.SelectedIndices)
				{
					if (i >= fileList.Items.Count)
					{
						return null;
					}
				}
				var enumerator = fileList.SelectedIndices.GetEnumerator();
				enumerator.MoveNext();
				int index = (int)enumerator.Current;
				if (File.Exists(fileList.Items[index].Text))
				{
					return fileList.Items[index].Text;
				}
			}
			return null;
		}

		//This instigates multithreaded behaviour
		public static event NotifySetPreview EvSetPreview;

		//This is the multithreaded behaviour to set the preview text
		public static event NotifySetPreviewText EvSetPreviewText;

		public static event NotifySetThumbnail EvSetThumbnail;

		public static event NotifyOutOfDate EvOutOfDate;

		public static event NotifyOfferUpgrade EvOfferUpgrade;

		/// <summary>
		/// Runs on the preview thread. It loads the file once, posts its header details, then
		/// passes the same handle to LoadImage, which frees it.
		/// </summary>
		private void WorkerLoadPreview(object obj)
		{
			List<object> tmp = (List<object>)obj;
			string fileName = (string)tmp[0];
			Size DesiredSize = (Size)tmp[1];

			try
			{
				FIBITMAP tDIB = FreeImage.LoadEx(fileName);

				BITMAPINFOHEADER header = FreeImage.GetInfoEx(tDIB).bmiHeader;
				// Size in KB is width times height times bits per pixel, divided by 8 and 1024:
				// 1920x1080 at 24 bits gives 6075. DPI multiplies pixels per metre by 0.0254, so
				// 2835 gives 72.
				BeginInvoke(EvSetPreviewText, new object[] {
					fileName,
					(((((long)header.biWidth * header.biHeight) * header.biBitCount) / 8) / 1024).ToString(),
					header.biBitCount.ToString(),
					Math.Round(header.biXPelsPerMeter * 0.0254).ToString(),
					header.biWidth.ToString(),
					header.biHeight.ToString()
				});
				BeginInvoke(EvSetPreview, new object[] { LoadImage(fileName, DesiredSize, tDIB), fileName });
			}
			catch (Exception)
			{
				// A failure is posted as no image, as LoadImage posts its own, so that SetPreview
				// drops a pending request for this same file or starts the one queued meanwhile.
				try
				{
					BeginInvoke(EvSetPreview, new object[] { null, fileName });
				}
				catch (InvalidOperationException)
				{
					//The form was closed while the preview loaded
				}
			}
		}

		/// <summary>
		/// Loads thumbnails one at a time, skips files whose load returns null, and stops once
		/// posting to a closed form fails.
		/// </summary>
		private void WorkerLoadThumbnails(object obj)
		{
			List<object> tmp = (List<object>)obj;
			string[] fileNames = (string[])tmp[0];
			Size DesiredSize = (Size)tmp[1];
			foreach (string currFile in fileNames)
			{
				Bitmap Thumbnail = LoadImage(currFile, DesiredSize);
				//When the form is closed while its loading all the thumbnails this thread will throw an exception
				try
				{
					if (Thumbnail != null)
					{
						BeginInvoke(EvSetThumbnail, new object[] { Thumbnail, currFile });
					}
				}
				catch (InvalidOperationException)
				{
					break;//Anything else would be super unlikely and running it again wouldn't help.
				}
			}
		}

		/// <summary>
		/// Shows the loading text and hides the old picture before the thread starts; a queued file
		/// in previewImageText is left for SetPreview to handle.
		/// </summary>
		private void LoadPreview(string fileName)
		{
			fillPreview = new Thread(WorkerLoadPreview);
			fillPreview.Priority = ThreadPriority.Lowest;
			List<object> workerData = new List<object>(3);
			workerData.Add(fileName);
			workerData.Add(pictureBox1.Size);
			workerData.Add(fillPreview.ManagedThreadId);
			previewPictureLabel.Text = "Loading Preview";
			pictureBox1.Visible = false;
			fillPreview.Start(workerData);
		}

		//SetPreview assigns the image outputted by the worker thread to the picture box
		private void SetPreview(Bitmap fin, string fileName)
		{
			pictureBox1.Image = fin;
			pictureBox1.Visible = true;
			// Example: while A loads, B is selected and queued. When A arrives it is shown and B
			// is loaded; when B arrives the queue is cleared.
			if (previewImageText.Equals(fileName) || previewImageText.Equals(""))
			{
				previewImageText = "";
			}
			else
			{
				LoadPreview(previewImageText);
			}
		}

		/// <summary>
		/// Builds the multi-line info text from strings already formatted by WorkerLoadPreview.
		/// </summary>
		private void SetPreviewText(string fileName, string size, string BPP, string dpi, string width, string height)
		{
			previewText.Text = Path.GetFileName(fileName) + "\nResolution: " + width + "x" + height + "\nBits per pixel: " + BPP + "\nBitmap size: " + size + "KB\nDPI: " + dpi;
		}

		/// <summary>
		/// Items removed while their thumbnail loaded are ignored. The image goes into the list's
		/// shared ImageList under the path as key, so the item can refer to it by that key.
		/// </summary>
		private void SetThumbnail(Bitmap fin, string fileName)
		{
			if (fileList.Items.ContainsKey(fileName))
			{
				ListViewItem lvi = fileList.Items[fileList.Items.IndexOfKey(fileName)];
				lvi.ImageList.Images.Add(fileName, fin);
				lvi.ImageKey = fileName;
			}
		}

		//This will be called when a user changes the selection
		private void fileList_SelectedIndexChanged(object sender, EventArgs e)
		{
			//Get the current file to load
			string fileName = GetSelectedFile();
			// With a preview still pending, the label text is left alone and only the picture is
			// hidden.
			if (fileName == null)//No Valid selection
			{
				if (previewImageText.Equals(""))
				{
					previewPictureLabel.Text = "No Selection";
					previewText.Text = "";
				}
				pictureBox1.Visible = false;
				return;
			}
			else if (fillPreview != null && fillPreview.IsAlive)//An action has already been registered
			{
				// Only the latest selection is kept; SetPreview starts it when the running load
				// ends.
				previewImageText = fileName;
			}
			else
			{
				LoadPreview(fileName);
			}
		}

		//If the PixelFormat is not seen as a standard pixel format, convert it to 24bit
		//A Standard Pixel Format is seen as one array that contains all the bits
		private void AdjustPixelBitsRGB(ref FIBITMAP dib)
		{
			// Formats whose PixelFormat value is above Format32bppRgb are converted; the old handle
			// is freed and replaced through ref.
			if (FreeImage.GetPixelFormat(dib) > PixelFormat.Format32bppRgb)
			{
				FIBITMAP newDIB = FreeImage.ConvertTo24Bits(dib);
				FreeImage.Unload(dib);
				dib.SetNull();
				dib = newDIB;
			}
		}

		//Some Menu and form events

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Paths are added from the FileOk handler, before the dialog closes.
		/// </summary>
		private void filesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFile = new OpenFileDialog() { RestoreDirectory = true, Multiselect = true };
			openFile.FileOk += new System.ComponentModel.CancelEventHandler(OpenFilesOnOK);
			openFile.Title = "Select Images";
			openFile.ShowDialog(this);
		}

		// Events for the popup menu

		private void RemoveSelectedItemsMenuItem_Click(object sender, EventArgs e)
		{
			RemoveSelectedItems();
		}

		private void ProcessSelectedItemsMenuItem_Click(object sender, EventArgs e)
		{
			ProcessSelectedItems();
		}

		//OFD functions
		private void OpenFilesOnOK(Object sender, System.ComponentModel.CancelEventArgs e)
		{
			AddFiles(((OpenFileDialog)sender).FileNames);
		}

		private void folderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
			folderBrowser.ShowNewFolderButton = false;
			if (folderBrowser.ShowDialog(this) == DialogResult.OK)
			{
				// Only the folder's top-level files are passed; AddFiles discards those with
				// unrecognised formats.
				AddFiles(Directory.GetFiles(folderBrowser.SelectedPath));
			}
		}

		private void aboutIXTENORToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AboutBox about = new AboutBox();
			about.ShowDialog(this);
		}

		private void browse_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
			if (folderBrowser.ShowDialog(this) == DialogResult.OK)
			{
				// The browsed path goes into the selector text and becomes a recent choice only
				// when processing starts.
				directorySelector.Text = folderBrowser.SelectedPath;
			}
		}

		/// <summary>
		/// A new context menu is built on each right click, so the remove label matches the current
		/// selection count.
		/// </summary>
		private void fileList_MouseUp(object sender, MouseEventArgs e)
		{
			//Setup the ContextMenu
			if (e.Button == MouseButtons.Right)
			{
				int selected = fileList.SelectedIndices.Count;
				var items = new MenuItem[] {
					new MenuItem("Add Images", filesToolStripMenuItem_Click),
					new MenuItem("Add Folder", folderToolStripMenuItem_Click),
					new MenuItem("-"),
					new MenuItem(selected > 1 ? "Remove Selected Images" : "Remove image", RemoveSelectedItemsMenuItem_Click),
					new MenuItem("-"),
					new MenuItem("Process Selected Images", ProcessSelectedItemsMenuItem_Click) };
				// Index 3 is the remove entry; it is disabled when nothing is selected.
				items[3].Enabled = selected > 0;

				ContextMenu cm = new ContextMenu(items);
				cm.Show(sender as Control, e.Location);
			}
		}

		/// <summary>
		/// Opens the colour depth dialog with the test-save results for the chosen format;
		/// FICD_AUTO from the dialog leaves the current depth unchanged.
		/// </summary>
		private void btnAdvanced_Click(object sender, EventArgs e)
		{
			int selectedFormat = lookupWriteToFIF[formatComboBox.SelectedIndex];
			Advanced advanced = new Advanced(ValidFormat[selectedFormat], selectedColorDepth);
			advanced.ShowDialog(this);
			var selection = advanced.GetPixelFormat();
			if (selection != FREE_IMAGE_COLOR_DEPTH.FICD_AUTO)
			{
				selectedColorDepth = selection;
			}
		}

		/// <summary>
		/// After a successful registration the first watermark effect in the shared list is
		/// removed, so later processing runs without it.
		/// </summary>
		private void registrationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (regSys.ShowDialog(this) == DialogResult.OK)
			{
				Text = "IXTENOR - Registered. Thank you!";
				WatermarkExpire we = null;
				foreach (Effect effect in effectList)
				{
					if (typeof(WatermarkExpire).Equals(effect.GetType()))
					{
						we = (WatermarkExpire)effect;
						break;
					}
				}
				if (we != null)
				{
					effectList.Remove(we);
				}
			}
		}

		private void buyNowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("https://www.vendor.example/product/ixtenor");
		}

		private void formatComboBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Typed format names are upper-cased, and anything not writable falls back to PNG.
			formatComboBox.Text = formatComboBox.Text.ToUpper();
			if (!formatsWrite.Contains(formatComboBox.Text))
			{
				formatComboBox.Text = "PNG";
			}
		}

		//Key handlers

		private void fileList_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+A selects every item; Delete removes the selected ones.
			if (e.Control && e.KeyCode == Keys.A)
			{
				foreach (ListViewItem lvi in fileList.Items)
				{
					lvi.Selected = true;
				}
			}
			else if (e.KeyCode == Keys.Delete)
			{
				foreach (ListViewItem lvi in fileList.SelectedItems)
				{
					fileList.Items.Remove(lvi);
				}
			}
		}

		/// <summary>
		/// Applies each effect in the static list, in list order; each effect gets the handle by
		/// reference, so it can replace it.
		/// </summary>
		public static void ApplyEffects(ref FIBITMAP dib)
		{
			foreach(Effect effect in effectList)
			{
				effect.ApplyEffect(ref dib);
			}
		}

		/// <summary>
		/// Runs on the start-up thread; the out-of-date prompt is posted to the UI thread.
		/// </summary>
		private void AutoVersionCheck()
		{
			if (VersionCheck())
			{
				BeginInvoke(EvOutOfDate);
			}
		}

		private bool VersionCheck()
		{
			try {
				var webRequest = WebRequest.Create(Properties.Settings.Default.VersionCheckUrl);
				webRequest.Proxy = WebRequest.GetSystemWebProxy();
				// The reply must be exactly Defines.Version. Anything else, even with a trailing
				// newline, counts as newer; network errors count as up to date.
				// The response is closed, else the connections to the server run out after two checks.
				using (WebResponse response = webRequest.GetResponse())
				if (!new StreamReader(response.GetResponseStream()).ReadToEnd().Equals(Defines.Version.ToString())) {
					return true;
				}
			} catch (Exception) {
			}
			return false;
		}

		private void VersionOutOfDate()
		{
			if (MessageBox.Show(this, "There is a newer version of IXTENOR available to download. A newer version may have more features and bug fixes. Would you like to visit the webpage to download the latest version?", "New version available", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				Process.Start("https://www.vendor.example/product/ixtenor");
			}
		}

		private void checkForNewVersionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The manual check runs on the UI thread and blocks it for the length of the request.
			if (VersionCheck())
			{
				VersionOutOfDate();
			}
			else
			{
				MessageBox.Show(this, "This is the latest version", "Latest version" );
			}
		}

		/// <summary>
		/// Raised through RegUse. It marks the session as nagged so ProcessImages does not ask
		/// again.
		/// </summary>
		private void OfferUpgrade()
		{
			if (MessageBox.Show("Would you like to view pricing information?", "Trial Expired", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				Process.Start("https://www.vendor.example/product/ixtenor");
			}
			if (!regSys.CanUse)//Either cancelled or failed to register
			{
				Text = "IXTENOR - Trial Expired";
			}
			naggedOnce = true;
		}

		/// <summary>
		/// Set once the pricing question has been shown, by ProcessImages or OfferUpgrade.
		/// </summary>
		private bool naggedOnce = false;

		/// <summary>
		/// Records one use with the registration system. Only the change from usable to unusable
		/// adds the watermark, sorts the effects and posts the upgrade offer.
		/// </summary>
		public void RegUse()
		{
			bool hasUsed = regSys.CanUse;
			regSys.Use();
			if (!regSys.CanUse & hasUsed)//If it used to be able to be used but can't anymore.
			{
				effectList.Add(new WatermarkExpire());
				effectList.Sort();
				BeginInvoke(EvOfferUpgrade);
			}
		}

		private void btnResize_Click(object sender, EventArgs e)
		{
			// The resize dialog is given the shared effect list itself.
			ResizeDialog resize = new ResizeDialog(effectList);
			resize.ShowDialog(this);

		}
	}
}
