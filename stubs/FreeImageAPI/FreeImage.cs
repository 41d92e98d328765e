// Stand-in for the FreeImage .NET wrapper over Debian's libfreeimage3 (libfreeimage.so.3):
// only the members IXTENOR calls, handing the image work on to the native library.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace FreeImageAPI
{
    /// <summary>A native bitmap handle; the default value is the null handle.</summary>
    public struct FIBITMAP
    {
        private IntPtr data;

        public bool IsNull
        {
            get { return data == IntPtr.Zero; }
        }

        public void SetNull()
        {
            data = IntPtr.Zero;
        }
    }

    public struct BITMAPINFOHEADER
    {
        public int biWidth;
        public int biHeight;
        public ushort biBitCount;
        public int biXPelsPerMeter;
    }

    public struct BITMAPINFO
    {
        public BITMAPINFOHEADER bmiHeader;
    }

    public static class FreeImage
    {
        private const string Lib = "libfreeimage.so.3";

        [DllImport(Lib, EntryPoint = "FreeImage_GetVersion")]
        private static extern IntPtr GetVersion();

        [DllImport(Lib, EntryPoint = "FreeImage_FIFSupportsReading")]
        public static extern bool FIFSupportsReading(FREE_IMAGE_FORMAT fif);

        [DllImport(Lib, EntryPoint = "FreeImage_FIFSupportsWriting")]
        public static extern bool FIFSupportsWriting(FREE_IMAGE_FORMAT fif);

        [DllImport(Lib, EntryPoint = "FreeImage_FIFSupportsExportBPP")]
        private static extern bool FIFSupportsExportBPP(FREE_IMAGE_FORMAT fif, int bpp);

        [DllImport(Lib, EntryPoint = "FreeImage_FIFSupportsExportType")]
        private static extern bool FIFSupportsExportType(FREE_IMAGE_FORMAT fif, FREE_IMAGE_TYPE type);

        [DllImport(Lib, EntryPoint = "FreeImage_GetFIFFromFilename")]
        public static extern FREE_IMAGE_FORMAT GetFIFFromFilename(string filename);

        [DllImport(Lib, EntryPoint = "FreeImage_GetFIFExtensionList")]
        private static extern IntPtr GetFIFExtensions(FREE_IMAGE_FORMAT fif);

        [DllImport(Lib, EntryPoint = "FreeImage_GetFileType")]
        private static extern FREE_IMAGE_FORMAT GetFileType(string filename, int size);

        [DllImport(Lib, EntryPoint = "FreeImage_Load")]
        private static extern FIBITMAP Load(FREE_IMAGE_FORMAT fif, string filename, int flags);

        [DllImport(Lib, EntryPoint = "FreeImage_Unload")]
        public static extern void Unload(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_GetWidth")]
        public static extern uint GetWidth(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_GetHeight")]
        public static extern uint GetHeight(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_GetBPP")]
        private static extern int GetBPP(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_GetGreenMask")]
        private static extern uint GetGreenMask(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_GetScanLine")]
        private static extern IntPtr GetScanLine(FIBITMAP dib, int scanline);

        [DllImport(Lib, EntryPoint = "FreeImage_GetImageType")]
        public static extern FREE_IMAGE_TYPE GetImageType(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_GetDotsPerMeterX")]
        private static extern uint GetDotsPerMeterX(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_GetDotsPerMeterY")]
        private static extern uint GetDotsPerMeterY(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_SetDotsPerMeterX")]
        public static extern void SetDotsPerMeterX(FIBITMAP dib, uint res);

        [DllImport(Lib, EntryPoint = "FreeImage_SetDotsPerMeterY")]
        public static extern void SetDotsPerMeterY(FIBITMAP dib, uint res);

        [DllImport(Lib, EntryPoint = "FreeImage_Rescale")]
        public static extern FIBITMAP Rescale(FIBITMAP dib, int dst_width, int dst_height, FREE_IMAGE_FILTER filter);

        [DllImport(Lib, EntryPoint = "FreeImage_ToneMapping")]
        public static extern FIBITMAP ToneMapping(FIBITMAP dib, FREE_IMAGE_TMO tmo, double first_param, double second_param);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertTo24Bits")]
        public static extern FIBITMAP ConvertTo24Bits(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertTo32Bits")]
        private static extern FIBITMAP ConvertTo32Bits(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertToGreyscale")]
        public static extern FIBITMAP ConvertToGreyscale(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertTo4Bits")]
        private static extern FIBITMAP ConvertTo4Bits(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertTo8Bits")]
        private static extern FIBITMAP ConvertTo8Bits(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_ColorQuantize")]
        private static extern FIBITMAP ColorQuantize(FIBITMAP dib, int quantize);

        [DllImport(Lib, EntryPoint = "FreeImage_Threshold")]
        private static extern FIBITMAP Threshold(FIBITMAP dib, byte t);

        [DllImport(Lib, EntryPoint = "FreeImage_Dither")]
        private static extern FIBITMAP Dither(FIBITMAP dib, int algorithm);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertTo16Bits555")]
        private static extern FIBITMAP ConvertTo16Bits555(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertTo16Bits565")]
        private static extern FIBITMAP ConvertTo16Bits565(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertToRGB16")]
        private static extern FIBITMAP ConvertToRGB16(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertToRGBF")]
        private static extern FIBITMAP ConvertToRGBF(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertFromRawBits")]
        private static extern FIBITMAP ConvertFromRawBits(IntPtr bits, int width, int height, int pitch, int bpp, uint red_mask, uint green_mask, uint blue_mask, bool topdown);

        [DllImport(Lib, EntryPoint = "FreeImage_OpenMemory")]
        private static extern IntPtr OpenMemory(IntPtr data, int size);

        [DllImport(Lib, EntryPoint = "FreeImage_CloseMemory")]
        private static extern void CloseMemory(IntPtr stream);

        [DllImport(Lib, EntryPoint = "FreeImage_AcquireMemory")]
        private static extern bool AcquireMemory(IntPtr stream, out IntPtr data, out int size);

        [DllImport(Lib, EntryPoint = "FreeImage_SaveToMemory")]
        private static extern bool SaveToMemory(FREE_IMAGE_FORMAT fif, FIBITMAP dib, IntPtr stream, FREE_IMAGE_SAVE_FLAGS flags);

        public static bool IsAvailable()
        {
            try
            {
                return GetVersion() != IntPtr.Zero;
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                return false;
            }
        }

        /// <summary>The format's extensions, comma separated, the usual one first.</summary>
        public static string GetFIFExtensionList(FREE_IMAGE_FORMAT fif)
        {
            return Marshal.PtrToStringAnsi(GetFIFExtensions(fif));
        }

        /// <summary>Loads by the file's content, else by its name; a null handle when it can't.</summary>
        public static FIBITMAP LoadEx(string filename)
        {
            // A missing file just yields a null handle in this stub, whereas the wrapper's LoadEx
            // throws FileNotFoundException.
            FREE_IMAGE_FORMAT fif = GetFileType(filename, 0);
            if (fif == FREE_IMAGE_FORMAT.FIF_UNKNOWN)
            {
                fif = GetFIFFromFilename(filename);
            }
            if (fif == FREE_IMAGE_FORMAT.FIF_UNKNOWN || !FIFSupportsReading(fif))
            {
                return new FIBITMAP();
            }
            return Load(fif, filename, 0);
        }

        public static BITMAPINFO GetInfoEx(FIBITMAP dib)
        {
            if (dib.IsNull) throw new ArgumentNullException("dib");
            // Only four header fields are filled here, whereas the wrapper's GetInfoEx returns the
            // library's whole header.
            BITMAPINFO info = new BITMAPINFO();
            info.bmiHeader.biWidth = (int)GetWidth(dib);
            info.bmiHeader.biHeight = (int)GetHeight(dib);
            info.bmiHeader.biBitCount = (ushort)GetBPP(dib);
            info.bmiHeader.biXPelsPerMeter = (int)GetDotsPerMeterX(dib);
            return info;
        }

        public static PixelFormat GetPixelFormat(FIBITMAP dib)
        {
            switch (GetImageType(dib))
            {
                case FREE_IMAGE_TYPE.FIT_BITMAP:
                    break;
                case FREE_IMAGE_TYPE.FIT_RGB16:
                    return PixelFormat.Format48bppRgb;
                case FREE_IMAGE_TYPE.FIT_RGBA16:
                    return PixelFormat.Format64bppArgb;
                default:
                    return PixelFormat.Undefined;
            }
            switch (GetBPP(dib))
            {
                case 1: return PixelFormat.Format1bppIndexed;
                case 4: return PixelFormat.Format4bppIndexed;
                case 8: return PixelFormat.Format8bppIndexed;
                case 16: return GetGreenMask(dib) == 0x7E0 ? PixelFormat.Format16bppRgb565 : PixelFormat.Format16bppRgb555;
                case 24: return PixelFormat.Format24bppRgb;
                case 32: return PixelFormat.Format32bppArgb;
                default: return PixelFormat.Undefined;
            }
        }

        /// <summary>A 24-bit image stays 24-bit, any other becomes 32-bit ARGB; the resolution is kept.</summary>
        public static Bitmap GetBitmap(FIBITMAP dib)
        {
            if (dib.IsNull) throw new ArgumentNullException("dib");
            bool rgb = GetPixelFormat(dib) == PixelFormat.Format24bppRgb;
            // The wrapper's GetBitmap instead keeps the image's own pixel format, palette
            // included.
            FIBITMAP src = rgb ? dib : ConvertTo32Bits(dib);
            if (src.IsNull) throw new ArgumentException("The image can't be converted to a bitmap");
            int width = (int)GetWidth(src), height = (int)GetHeight(src);
            Bitmap bmp = new Bitmap(width, height, rgb ? PixelFormat.Format24bppRgb : PixelFormat.Format32bppArgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, bmp.PixelFormat);
            byte[] line = new byte[width * (rgb ? 3 : 4)];
            for (int y = 0; y < height; y++)
            {
                // FreeImage keeps its lines bottom-up.
                Marshal.Copy(GetScanLine(src, height - 1 - y), line, 0, line.Length);
                Marshal.Copy(line, 0, data.Scan0 + y * data.Stride, line.Length);
            }
            bmp.UnlockBits(data);
            if (GetDotsPerMeterX(dib) > 0 && GetDotsPerMeterY(dib) > 0)
            {
                bmp.SetResolution((float)(GetDotsPerMeterX(dib) * 0.0254), (float)(GetDotsPerMeterY(dib) * 0.0254));
            }
            if (!rgb) Unload(src);
            return bmp;
        }

        /// <summary>A 24-bit bitmap gives a 24-bit image, any other a 32-bit one; the DPI is kept.</summary>
        public static FIBITMAP CreateFromBitmap(Bitmap bmp)
        {
            // The wrapper's CreateFromBitmap keeps indexed bitmaps indexed, with their palette,
            // while here they become 32-bit.
            bool rgb = bmp.PixelFormat == PixelFormat.Format24bppRgb;
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly,
                rgb ? PixelFormat.Format24bppRgb : PixelFormat.Format32bppArgb);
            FIBITMAP dib = ConvertFromRawBits(data.Scan0, bmp.Width, bmp.Height, data.Stride, rgb ? 24 : 32,
                0x00FF0000, 0x0000FF00, 0x000000FF, true);
            bmp.UnlockBits(data);
            SetDotsPerMeterX(dib, (uint)Math.Round(bmp.HorizontalResolution / 0.0254));
            SetDotsPerMeterY(dib, (uint)Math.Round(bmp.VerticalResolution / 0.0254));
            return dib;
        }

        /// <summary>A depth SaveToStream can convert to: its bits, image type, and the conversion.</summary>
        private sealed class Depth
        {
            public readonly int Bits;
            public readonly FREE_IMAGE_TYPE Type;
            public readonly Func<FIBITMAP, FREE_IMAGE_COLOR_DEPTH, FIBITMAP> Convert;

            public Depth(int bits, FREE_IMAGE_TYPE type, Func<FIBITMAP, FREE_IMAGE_COLOR_DEPTH, FIBITMAP> convert)
            {
                Bits = bits;
                Type = type;
                Convert = convert;
            }
        }

        private static readonly Depth[] Depths =
        {
            new Depth(1, FREE_IMAGE_TYPE.FIT_BITMAP, (d, m) => (m & FREE_IMAGE_COLOR_DEPTH.FICD_DITHER) != 0 ? Dither(d, 0) : Threshold(d, 128)),
            new Depth(4, FREE_IMAGE_TYPE.FIT_BITMAP, (d, m) => ConvertTo4Bits(d)),
            new Depth(8, FREE_IMAGE_TYPE.FIT_BITMAP, (d, m) => (m & FREE_IMAGE_COLOR_DEPTH.FICD_FORCE_GREYSCALE) != 0 ? ConvertToGreyscale(d)
                : GetBPP(d) > 8 ? Quantize(d) : ConvertTo8Bits(d)),
            new Depth(15, FREE_IMAGE_TYPE.FIT_BITMAP, (d, m) => ConvertTo16Bits555(d)),
            new Depth(16, FREE_IMAGE_TYPE.FIT_BITMAP, (d, m) => ConvertTo16Bits565(d)),
            new Depth(24, FREE_IMAGE_TYPE.FIT_BITMAP, (d, m) => ConvertTo24Bits(d)),
            new Depth(32, FREE_IMAGE_TYPE.FIT_BITMAP, (d, m) => ConvertTo32Bits(d)),
            new Depth(48, FREE_IMAGE_TYPE.FIT_RGB16, (d, m) => ConvertToRGB16(d)),
            new Depth(96, FREE_IMAGE_TYPE.FIT_RGBF, (d, m) => ConvertToRGBF(d)),
        };

        /// <summary>A colour image to an 8-bit palette of its own colours.</summary>
        private static FIBITMAP Quantize(FIBITMAP dib)
        {
            FIBITMAP rgb = ConvertTo24Bits(dib);
            FIBITMAP result = ColorQuantize(rgb, 0);
            Unload(rgb);
            return result;
        }

        /// <summary>
        /// The bitmap depths convert from an ordinary bitmap, so a 16-bit-per-channel image
        /// becomes one first, and a floating point one is tone mapped.
        /// </summary>
        private static FIBITMAP Convert(FIBITMAP dib, Depth depth, FREE_IMAGE_COLOR_DEPTH colorDepth)
        {
            FREE_IMAGE_TYPE type = GetImageType(dib);
            if (depth.Type != FREE_IMAGE_TYPE.FIT_BITMAP || type == FREE_IMAGE_TYPE.FIT_BITMAP)
            {
                return depth.Convert(dib, colorDepth);
            }
            FIBITMAP standard = type == FREE_IMAGE_TYPE.FIT_RGBA16 ? ConvertTo32Bits(dib)
                : type == FREE_IMAGE_TYPE.FIT_RGB16 ? ConvertTo24Bits(dib) : ToneMapping(dib, FREE_IMAGE_TMO.FITMO_DRAGO03, 0, 0);
            FIBITMAP result = depth.Convert(standard, colorDepth);
            Unload(standard);
            return result;
        }

        private static bool Writes(FREE_IMAGE_FORMAT format, FREE_IMAGE_TYPE type, int bits)
        {
            // libfreeimage 3.18 writes past its buffer when it saves a 1-bit PSD (seen under
            // valgrind), which later crashes the process, so that depth is refused.
            if (format == FREE_IMAGE_FORMAT.FIF_PSD && type == FREE_IMAGE_TYPE.FIT_BITMAP && bits == 1) return false;
            return type == FREE_IMAGE_TYPE.FIT_BITMAP ? FIFSupportsExportBPP(format, bits == 15 ? 16 : bits) : FIFSupportsExportType(format, type);
        }

        /// <summary>
        /// Saves dib into stream at colorDepth, or with FICD_AUTO at its own depth, else at the
        /// nearest depth that the format writes. False when the format can't write it.
        /// </summary>
        public static bool SaveToStream(ref FIBITMAP dib, Stream stream, FREE_IMAGE_FORMAT format, FREE_IMAGE_SAVE_FLAGS flags,
            FREE_IMAGE_COLOR_DEPTH colorDepth, bool unloadSource)
        {
            // Only dib is checked here; the wrapper's SaveToStream also throws
            // ArgumentNullException for a null stream and ArgumentException for one that can't be
            // written.
            if (dib.IsNull) throw new ArgumentNullException("dib");
            int wanted = (int)colorDepth >> 8;
            FREE_IMAGE_TYPE type = GetImageType(dib);
            int own = type == FREE_IMAGE_TYPE.FIT_BITMAP && GetBPP(dib) == 16 && GetGreenMask(dib) != 0x7E0 ? 15 : GetBPP(dib);
            // With FICD_AUTO, the image as it is, then the other depths nearest first, until one saves.
            var tries = wanted != 0 ? Depths.Where(x => x.Bits == wanted)
                : new[] { new Depth(own, type, null) }.Concat(Depths.OrderBy(x => Math.Abs(x.Bits - own)).ThenBy(x => -x.Bits));
            bool saved = false;
            foreach (Depth depth in tries.Where(x => Writes(format, x.Type, x.Bits)))
            {
                FIBITMAP output = depth.Convert == null ? dib : Convert(dib, depth, colorDepth);
                saved = !output.IsNull && Save(output, stream, format, flags);
                if (depth.Convert != null && !output.IsNull) Unload(output);
                if (saved) break;
            }
            if (unloadSource)
            {
                Unload(dib);
                dib.SetNull();
            }
            return saved;
        }

        private static bool Save(FIBITMAP dib, Stream stream, FREE_IMAGE_FORMAT format, FREE_IMAGE_SAVE_FLAGS flags)
        {
            IntPtr memory = OpenMemory(IntPtr.Zero, 0);
            try
            {
                IntPtr data;
                int size;
                if (!SaveToMemory(format, dib, memory, flags) || !AcquireMemory(memory, out data, out size)) return false;
                byte[] bytes = new byte[size];
                Marshal.Copy(data, bytes, 0, size);
                stream.Write(bytes, 0, size);
                return true;
            }
            finally
            {
                CloseMemory(memory);
            }
        }
    }
}
