// Stand-in for SharpFont over FreeType (SharpFont is not served here): only the members that Form1
// calls, doing the work through Debian's libfreetype6. The struct offsets are those of FreeType's
// own headers on 64-bit Linux (x64 and Arm alike).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace SharpFont
{
    public enum LoadFlags
    {
        Default = 0,
    }

    public enum LoadTarget
    {
        Normal = 0,
    }

    public enum RenderMode
    {
        Lcd = 3,
    }

    /// <summary>
    /// A 26.6 fixed-point value, as FreeType keeps sizes and metrics.
    /// </summary>
    public struct Fixed26Dot6
    {
        internal long Value;

        public static explicit operator Fixed26Dot6(int value)
        {
            return new Fixed26Dot6 { Value = (long) value << 6 };
        }

        /// <summary>
        /// Whole pixels, rounded down.
        /// </summary>
        public static explicit operator int(Fixed26Dot6 value)
        {
            return (int) (value.Value >> 6);
        }
    }

    internal static class FT
    {
        private const string Lib = "libfreetype.so.6";

        [DllImport(Lib)]
        internal static extern int FT_Init_FreeType(out IntPtr library);

        [DllImport(Lib)]
        internal static extern int FT_Done_FreeType(IntPtr library);

        [DllImport(Lib)]
        internal static extern int FT_New_Face(IntPtr library, byte[] path, IntPtr faceIndex, out IntPtr face);

        [DllImport(Lib)]
        internal static extern uint FT_Get_Char_Index(IntPtr face, UIntPtr charcode);

        [DllImport(Lib)]
        internal static extern int FT_Set_Char_Size(IntPtr face, IntPtr width, IntPtr height, uint hres, uint vres);

        [DllImport(Lib)]
        internal static extern int FT_Load_Glyph(IntPtr face, uint glyphIndex, int loadFlags);

        [DllImport(Lib)]
        internal static extern int FT_Render_Glyph(IntPtr slot, int renderMode);

        internal static void Check(int error, string call)
        {
            if (error != 0)
            {
                throw new InvalidOperationException(call + " failed: FreeType error " + error);
            }
        }
    }

    public class Library : IDisposable
    {
        internal readonly IntPtr Handle;

        public Library()
        {
            FT.Check(FT.FT_Init_FreeType(out Handle), "FT_Init_FreeType");
        }

        // FT_Done_FreeType also frees every face opened with this library, and closes its file.
        public void Dispose()
        {
            FT.FT_Done_FreeType(Handle);
            GC.SuppressFinalize(this);
        }

        ~Library()
        {
            FT.FT_Done_FreeType(Handle);
        }
    }

    /// <summary>
    /// SharpFont's Face is IDisposable, but this one has no Dispose, and its FreeType face is freed
    /// only with the Library.
    /// </summary>
    public class Face
    {
        private const int GlyphOffset = 152; // FT_FaceRec.glyph

        private readonly Library library; // keeps the library, and so this face, alive while in use
        private readonly IntPtr handle;

        public Face(Library library, string path)
        {
            this.library = library;
            byte[] utf8Path = System.Text.Encoding.UTF8.GetBytes(path + "\0");
            FT.Check(FT.FT_New_Face(library.Handle, utf8Path, IntPtr.Zero, out handle), "FT_New_Face");
        }

        public GlyphSlot Glyph
        {
            get { return new GlyphSlot(Marshal.ReadIntPtr(handle, GlyphOffset)); }
        }

        public uint GetCharIndex(uint charCode)
        {
            return FT.FT_Get_Char_Index(handle, (UIntPtr) charCode);
        }

        public void SetCharSize(Fixed26Dot6 width, Fixed26Dot6 height, uint horizontalResolution,
            uint verticalResolution)
        {
            FT.Check(FT.FT_Set_Char_Size(handle, new IntPtr(width.Value), new IntPtr(height.Value),
                horizontalResolution, verticalResolution), "FT_Set_Char_Size");
        }

        public void LoadGlyph(uint glyphIndex, LoadFlags flags, LoadTarget target)
        {
            FT.Check(FT.FT_Load_Glyph(handle, glyphIndex, (int) flags | (int) target), "FT_Load_Glyph");
        }
    }

    public class GlyphSlot
    {
        private const int MetricsOffset = 48; // FT_GlyphSlotRec.metrics
        private const int AdvanceOffset = 128; // FT_GlyphSlotRec.advance
        private const int BitmapOffset = 152; // FT_GlyphSlotRec.bitmap

        private readonly IntPtr handle;

        internal GlyphSlot(IntPtr handle)
        {
            this.handle = handle;
        }

        public GlyphMetrics Metrics
        {
            get { return new GlyphMetrics(handle + MetricsOffset); }
        }

        public FTVector26Dot6 Advance
        {
            // Only X is filled and Y stays 0, whereas SharpFont reads both parts of the advance.
            get { return new FTVector26Dot6 { X = new Fixed26Dot6 { Value = ReadLong(handle, AdvanceOffset) } }; }
        }

        public FTBitmap Bitmap
        {
            get { return new FTBitmap(handle + BitmapOffset); }
        }

        public void RenderGlyph(RenderMode mode)
        {
            FT.Check(FT.FT_Render_Glyph(handle, (int) mode), "FT_Render_Glyph");
        }

        internal static long ReadLong(IntPtr address, int offset)
        {
            return Marshal.ReadIntPtr(address, offset).ToInt64();
        }
    }

    public struct FTVector26Dot6
    {
        public Fixed26Dot6 X;
    }

    public class GlyphMetrics
    {
        private readonly IntPtr metrics;

        internal GlyphMetrics(IntPtr metrics)
        {
            this.metrics = metrics;
        }

        public Fixed26Dot6 Width
        {
            get { return new Fixed26Dot6 { Value = GlyphSlot.ReadLong(metrics, 0) }; }
        }

        public Fixed26Dot6 Height
        {
            get { return new Fixed26Dot6 { Value = GlyphSlot.ReadLong(metrics, 8) }; }
        }

        public Fixed26Dot6 HorizontalBearingX
        {
            get { return new Fixed26Dot6 { Value = GlyphSlot.ReadLong(metrics, 16) }; }
        }
    }

    public class FTBitmap
    {
        private const byte PixelModeLcd = 5;

        private readonly IntPtr bitmap;

        internal FTBitmap(IntPtr bitmap)
        {
            this.bitmap = bitmap;
        }

        /// <summary>
        /// White ink on black: each pixel of the LCD render takes its three coverage values as red,
        /// green and blue.
        /// </summary>
        public Bitmap ToGdipBitmap()
        {
            int rows = Marshal.ReadInt32(bitmap, 0);
            int width = Marshal.ReadInt32(bitmap, 4);
            int pitch = Marshal.ReadInt32(bitmap, 8);
            IntPtr buffer = Marshal.ReadIntPtr(bitmap, 16);
            byte pixelMode = Marshal.ReadByte(bitmap, 26);

            // SharpFont also converts mono and gray bitmaps, but this stub accepts only the LCD
            // mode and throws for the rest.
            if (pixelMode != PixelModeLcd)
            {
                throw new NotSupportedException("FreeType pixel mode " + pixelMode);
            }

            Bitmap result = new Bitmap(width / 3, rows, PixelFormat.Format32bppArgb);
            byte[] row = new byte[Math.Abs(pitch)];
            for (int y = 0; y < rows; y++)
            {
                Marshal.Copy(buffer + y * pitch, row, 0, row.Length);
                for (int x = 0; x < result.Width; x++)
                {
                    result.SetPixel(x, y, Color.FromArgb(255, row[3 * x], row[3 * x + 1], row[3 * x + 2]));
                }
            }

            return result;
        }
    }
}
