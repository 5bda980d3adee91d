using System;

namespace PriroDex.Tests
{
    /// <summary>
    /// Reads a font file as the devices do: the area records after the 64-byte header, then the
    /// 3-byte index entry of a code, then its glyph record.
    /// </summary>
    public class FontFile
    {
        public readonly byte[] Bytes;

        public FontFile(byte[] bytes)
        {
            Bytes = bytes;
        }

        public int AreaCount => Bytes[12] | Bytes[13] << 8;

        public int BitsPerPixel => Bytes[16];

        public int AreaStart(int area) => UInt16(64 + 8 * area);

        public int AreaEnd(int area) => UInt16(66 + 8 * area);

        /// <summary>
        /// The 6-byte prefix and packed pixels of the code's record, or null where the index holds 0.
        /// </summary>
        public byte[] Glyph(int code)
        {
            for (int area = 0; area < AreaCount; area++)
            {
                if (code >= AreaStart(area) && code <= AreaEnd(area))
                {
                    int entry = (int) UInt32(68 + 8 * area) + (code - AreaStart(area)) * 3;
                    int record = Bytes[entry] | Bytes[entry + 1] << 8 | Bytes[entry + 2] << 16;
                    if (record == 0)
                    {
                        return null;
                    }

                    byte[] glyph = new byte[6 + (Bytes[record + 2] * Bytes[record + 3] * BitsPerPixel + 7) / 8];
                    Array.Copy(Bytes, record, glyph, 0, glyph.Length);
                    return glyph;
                }
            }

            return null;
        }

        public int UInt16(int offset) => Bytes[offset] | Bytes[offset + 1] << 8;

        public uint UInt32(int offset) => BitConverter.ToUInt32(Bytes, offset);
    }
}
