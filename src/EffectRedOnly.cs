/*
 * Keeps only each pixel's red channel: the FreeImage bitmap is converted to a System.Drawing
 * bitmap, rewritten pixel by pixel, converted back, and the caller's handle is replaced with the
 * new one.
 */
using System.Drawing;
using FreeImageAPI;

namespace IXTENOR
{
    class EffectRedOnly : Effect
    {
        public EffectRedOnly()
        {
            mOrder = EffectOrder.Middle;
        }

        public override void ApplyEffect(ref FIBITMAP dib)
        {
            var bmp = FreeImage.GetBitmap(dib);

            int width = bmp.Width;
            int height = bmp.Height;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {

                    Color col = bmp.GetPixel(x, y);
                    // FromArgb with three values sets alpha to 255; for example (200,100,50)
                    // becomes (200,0,0).
                    bmp.SetPixel(x, y, Color.FromArgb(col.R, 0, 0));
                }
            }

            var dib2 = FreeImage.CreateFromBitmap(bmp);
            bmp.Dispose();

            FreeImage.Unload(dib);
            dib.SetNull();
            dib = dib2;
        }
    }
}
