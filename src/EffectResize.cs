/*
 * Scales an image by separate horizontal and vertical factors, rounding each new dimension to the
 * nearest pixel; 1000x500 at 0.5 and 2 becomes 500x1000.
 */
using FreeImageAPI;
using System;
using System.Drawing;

namespace IXTENOR
{
    internal class EffectResize : EffectScale
    {
        float mx;
        float my;
        public float X
        {
            get { return mx; }
        }
        public float Y
        {
            get { return my; }
        }

        /// <summary>
        /// The base PPI is fixed at 96, but ApplyEffect writes no resolution into the result.
        /// </summary>
        public EffectResize(float scaleX, float scaleY) : base(96)
        {
            mx = scaleX;
            my = scaleY;
        }

        public override void ApplyEffect(ref FIBITMAP dib)
        {
            Size imageSize = new Size((int)Math.Round(FreeImage.GetWidth(dib) * mx), (int)Math.Round(FreeImage.GetHeight(dib) * my));
            FIBITMAP temp = FreeImage.Rescale(dib, imageSize.Width, imageSize.Height, FREE_IMAGE_FILTER.FILTER_BICUBIC);

            FreeImage.Unload(dib);
            dib.SetNull();
            dib = temp;
        }
    }
}
