/*
 * Draws a notice in the top-left corner of images at least 200 pixels on each side, as an effect
 * ordered at EffectOrder.End. It converts the FreeImage bitmap to a GDI+ Bitmap, sizes a bold
 * serif font, paints a half-transparent white box and the text, then converts back and frees the
 * original.
 */
using System;
using System.Linq;
using FreeImageAPI;
using System.Drawing;

namespace IXTENOR
{
    public class WatermarkExpire : Effect
    {
        public WatermarkExpire()
        {
            mOrder = EffectOrder.End;
        }

        public override void ApplyEffect(ref FIBITMAP dib)
        {
            if (FreeImage.GetWidth(dib) < 200 || FreeImage.GetHeight(dib) < 200) return;
            Bitmap bmp = FreeImage.GetBitmap(dib);
            String mesg = "Converted with the free version of IXTENOR image conversion software. Upgrade to remove this watermark.\nimage-tools.example/image-converter";
            Brush brush = new SolidBrush(Color.FromArgb(240, Color.Black));
            Font font = new Font(FontFamily.GenericSerif, 9, FontStyle.Bold);

            float desiredTextWidth = Math.Max(bmp.Width, bmp.Height);
            desiredTextWidth = desiredTextWidth * 2f / 3f;
            // store and restore the resolution, otherwise the image will be upscaled/down...
            var originalResolution = new SizeF(bmp.HorizontalResolution, bmp.VerticalResolution);
            // At 96 DPI font points map to a known pixel size regardless of the file's stored
            // resolution, which is put back afterwards.
            bmp.SetResolution(96, 96);
            using (var g = Graphics.FromImage(bmp))
            {
                var measuredString = g.MeasureString(mesg, font);
                // The 9-point font grows in proportion until one unwrapped line spans two thirds
                // of the longer side; measured 600 against 1200 desired gives 18 points, and it
                // never shrinks.
                if (measuredString.Width < desiredTextWidth)
                    font = new Font(FontFamily.GenericSerif, font.SizeInPoints * desiredTextWidth / (measuredString.Width), FontStyle.Bold);
                // Measuring with a width limit returns the wrapped height, so the backing box
                // covers every line.
                measuredString = g.MeasureString(mesg, font, bmp.Width - 10); // -10 for borders
                g.FillRectangle(new SolidBrush(Color.FromArgb(128, Color.White)), 10, 10, measuredString.Width, measuredString.Height);
                g.DrawString(mesg, font, brush, new RectangleF(10, 10, bmp.Width - 10, bmp.Height));
            }
            bmp.SetResolution(originalResolution.Width, originalResolution.Height);
            FreeImage.Unload(dib);
            dib.SetNull();
            // The FreeImage copy is made from the drawn Bitmap before that Bitmap is disposed.
            dib = FreeImage.CreateFromBitmap(bmp);
            bmp.Dispose();
        }
    }
}
