// Stand-in for the FreeImage .NET wrapper over Debian's libfreeimage3 (libfreeimage.so.3):
// the enums that IXTENOR uses. Format, type, filter and tone-mapping values are the native ids.
namespace FreeImageAPI
{
    /// <summary>Native format ids, in the order of IXTENOR.formats.</summary>
    public enum FREE_IMAGE_FORMAT
    {
        FIF_UNKNOWN = -1, FIF_BMP, FIF_ICO, FIF_JPEG, FIF_JNG, FIF_KOALA, FIF_LBM, FIF_MNG, FIF_PBM,
        FIF_PBMRAW, FIF_PCD, FIF_PCX, FIF_PGM, FIF_PGMRAW, FIF_PNG, FIF_PPM, FIF_PPMRAW, FIF_RAS,
        FIF_TARGA, FIF_TIFF, FIF_WBMP, FIF_PSD, FIF_CUT, FIF_XBM, FIF_XPM, FIF_DDS, FIF_GIF, FIF_HDR,
        FIF_FAXG3, FIF_SGI, FIF_EXR, FIF_J2K, FIF_JP2, FIF_PFM, FIF_PICT, FIF_RAW
    }

    /// <summary>
    /// Depth wanted from SaveToStream. FICD_AUTO keeps the image's own depth where the format
    /// writes it; the two modifiers may be or-ed onto a depth of 8 bits or less; the eight
    /// depths follow, each its bit count shifted left by 8 (555 counts 15 bits).
    /// </summary>
    public enum FREE_IMAGE_COLOR_DEPTH
    {
        FICD_AUTO = 0,
        FICD_FORCE_GREYSCALE = 0x1,
        FICD_DITHER = 0x2,
        FICD_01_BPP = 1 << 8,
        FICD_04_BPP = 4 << 8,
        FICD_08_BPP = 8 << 8,
        FICD_16_BPP_555 = 15 << 8,
        FICD_16_BPP = 16 << 8,
        FICD_24_BPP = 24 << 8,
        FICD_32_BPP = 32 << 8,
        FICD_48_BPP = 48 << 8
    }

    public enum FREE_IMAGE_SAVE_FLAGS
    {
        DEFAULT = 0
    }

    public enum FREE_IMAGE_FILTER
    {
        FILTER_BICUBIC = 1
    }

    public enum FREE_IMAGE_TYPE
    {
        FIT_UNKNOWN = 0, FIT_BITMAP = 1, FIT_RGB16 = 9, FIT_RGBA16 = 10, FIT_RGBF = 11
    }

    public enum FREE_IMAGE_TMO
    {
        FITMO_DRAGO03 = 0
    }
}
