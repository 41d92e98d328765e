/*
 * Rescales an image to exact pixel dimensions without keeping its aspect ratio, and records the
 * base class PPI as its resolution.
 */
using FreeImageAPI;
using System;

namespace IXTENOR
{
    internal class EffectFixedSize : EffectScale
    {
        int mx;
        int my;

        public int X
        {
            get { return mx; }
        }
        public int Y
        {
            get { return my; }
        }

        public EffectFixedSize(int ppi, int x, int y) : base(ppi)
        {
            mx = x;
            my = y;
        }

        public override void ApplyEffect(ref FIBITMAP dib)
        {
            // An image already at the target size is returned untouched, keeping its existing
            // resolution.
            if (FreeImage.GetWidth(dib) == mx && FreeImage.GetHeight(dib) == my) return;
            FIBITMAP temp = FreeImage.Rescale(dib, mx, my, FREE_IMAGE_FILTER.FILTER_BICUBIC);

            // Set PPI
            double PPM = Math.Round(PPI / 0.0254);
            FreeImage.SetDotsPerMeterX(temp, (uint)PPM);
            FreeImage.SetDotsPerMeterY(temp, (uint)PPM);

            // The old bitmap is freed only after the rescaled copy exists; the ref parameter hands
            // the new handle back.
            FreeImage.Unload(dib);
            dib.SetNull();
            dib = temp;
        }
    }
}
