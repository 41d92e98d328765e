/*
 * Fits an image inside a target width and height while keeping its aspect ratio, then tags the
 * result with the configured pixels per inch. ApplyEffect picks the limiting side, divides both
 * dimensions by one factor, rescales bicubically and swaps the caller's handle for the new bitmap
 * after freeing the old one.
 */
using FreeImageAPI;
using System;
using System.Drawing;

namespace IXTENOR
{
    internal class EffectConstrainSize : EffectScale
    {
        Size desiredSize;
        public Size Output
        {
            get { return desiredSize; }
        }

        public EffectConstrainSize(int ppi, int x, int y) : base(ppi)
        {
            desiredSize.Width = x;
            desiredSize.Height = y;
        }

        public override void ApplyEffect(ref FIBITMAP dib)
        {
            Size imageSize = new Size((int)FreeImage.GetWidth(dib), (int)FreeImage.GetHeight(dib));

            float desiredAspect = (float)desiredSize.Width / desiredSize.Height;
            float imageAspect = (float)imageSize.Width / imageSize.Height;
            float scalingFactor = 0;

            // An image as wide or wider in aspect is limited by width: a 4000x2000 image in an
            // 800x600 box gives factor 5 and 800x400, while narrower images are limited by height.
            if (desiredAspect <= imageAspect)
            {
                scalingFactor = (float)imageSize.Width / desiredSize.Width;
            }
            else
            {
                scalingFactor = (float)imageSize.Height / desiredSize.Height;
            }

            imageSize.Width = (int)(imageSize.Width / scalingFactor);
            imageSize.Height = (int)(imageSize.Height / scalingFactor);
            FIBITMAP temp = FreeImage.Rescale(dib, imageSize.Width, imageSize.Height, FREE_IMAGE_FILTER.FILTER_BICUBIC);

            // Set PPI
            double PPM = Math.Round(PPI / 0.0254);
            // Dots per meter is PPI divided by 0.0254 meters per inch, so 96 PPI becomes 3780.
            FreeImage.SetDotsPerMeterX(temp, (uint)PPM);
            FreeImage.SetDotsPerMeterY(temp, (uint)PPM);

            FreeImage.Unload(dib);
            dib.SetNull();
            dib = temp;
        }
    }
}
