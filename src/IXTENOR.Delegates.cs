/*
 * Delegate signatures for the form's static events, which worker threads raise through BeginInvoke
 * so that the handlers run on the UI thread.
 */
using System.Drawing;

namespace IXTENOR
{
	public partial class IXTENOR
	{
		public delegate void NotifySetPreview(Bitmap fin, string fileName);

		public delegate void NotifySetPreviewText(string fileName, string size, string BPP, string dpi, string width, string height);

		public delegate void NotifySetThumbnail(Bitmap fin, string fileName);

		public delegate void NotifyOutOfDate();

		public delegate void NotifyOfferUpgrade();
	}
}
