/*
 * Converts a BDF bitmap font into a binary font library. The two path buttons fill their text
 * boxes from file dialogs, and Convert passes both paths to ConvertBdf, reporting success or the
 * exception's message in a message box. ConvertBdf checks for a STARTFONT line and lets ReadGlyphs
 * parse each glyph into a packed record through GlyphRecord. It then groups the codes into areas
 * and builds the header, area records, index and glyph records in memory before writing them in
 * that order. Every offset it stores is an absolute file position, so the area count and index
 * size must be known before any glyph is placed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PriroDex
{
    /// <summary>
    /// 把 BDF 点阵字体转换成导出字库的格式（A1）。
    /// </summary>
    public partial class BdfConvert_Form : Form
    {
        private static BdfConvert_Form _form;

        public BdfConvert_Form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The one instance, made again when there is none or it was disposed.
        /// </summary>
        public static BdfConvert_Form GetForm()
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new BdfConvert_Form();
            }

            return _form;
        }

        private void button_OpenBdf_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "BDF字体文件|*.bdf";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                textBox_BdfPath.Text = openFileDialog.FileName;
            }
        }

        private void button_SaveBin_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "字库文件|*.bin";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                textBox_BinPath.Text = saveFileDialog.FileName;
            }
        }

        private void button_Convert_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty path boxes reach ConvertBdf unchanged; the file call then throws and the
                // catch shows its message.
                ConvertBdf(textBox_BdfPath.Text, textBox_BinPath.Text);
                MessageBox.Show("BDF转换完成");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes the BDF's glyphs at 1 bit per pixel: the 64-byte header, an 8-byte record per
        /// code area, a 3-byte index entry per code of each area, then the glyph records.
        /// </summary>
        public void ConvertBdf(string bdfPath, string binPath)
        {
            string[] lines = File.ReadAllLines(bdfPath);
            if (!lines.Any(line => line.StartsWith("STARTFONT")))
            {
                throw new InvalidDataException("不是BDF字体文件");
            }

            SortedDictionary<int, byte[]> glyphs = ReadGlyphs(lines);

            // An area closes after 256 codes in a row without a glyph, as in search_table.
            var areas = new List<int[]>();
            foreach (int code in glyphs.Keys)
            {
                // The keys come in ascending order, so only the gap to the current area's end
                // matters: 0x41 then 0x141 (gap 256) share an area, while 0x41 then 0x142 start a
                // new one.
                if (areas.Count == 0 || code - areas[areas.Count - 1][1] > 256)
                {
                    areas.Add(new[] {code, code});
                }

                areas[areas.Count - 1][1] = code;
            }

            byte[] header = new byte[64];
            // With two areas spanning 3 and 1 codes, the index starts at 64 + 16 = 80 and the
            // glyph records at 80 + 4 * 3 = 92.
            int indexOffset = 64 + 8 * areas.Count;
            int glyphOffset = indexOffset + areas.Sum(area => area[1] - area[0] + 1) * 3;
            var areaRecords = new MemoryStream();
            var index = new MemoryStream();
            var records = new MemoryStream();
            foreach (int[] area in areas)
            {
                areaRecords.Write(BitConverter.GetBytes((ushort) area[0]), 0, 2);
                areaRecords.Write(BitConverter.GetBytes((ushort) area[1]), 0, 2);
                // The offset is taken before this area's entries are written, so it points at its
                // first index entry.
                areaRecords.Write(BitConverter.GetBytes(indexOffset + (int) index.Length), 0, 4);
                for (int code = area[0]; code <= area[1]; code++)
                {
                    byte[] record;
                    // A code with no glyph keeps offset 0, which no glyph can have because glyphs
                    // start after the header.
                    int offset = 0;
                    if (glyphs.TryGetValue(code, out record))
                    {
                        offset = glyphOffset + (int) records.Length;
                        records.Write(record, 0, record.Length);
                        // Bytes 14 and 15 track the largest x + width and y + height over all
                        // glyphs, cut to a byte.
                        header[14] = Math.Max(header[14], (byte) (record[0] + record[2]));
                        header[15] = Math.Max(header[15], (byte) (record[1] + record[3]));
                    }

                    // Only the first three of the four bytes BitConverter gives are kept, the low
                    // 24 bits on a little-endian machine.
                    index.Write(BitConverter.GetBytes(offset), 0, 3);
                }
            }

            header[0] = 0x46;
            header[1] = 0x4F;
            header[2] = 0x4E;
            header[3] = 0x54;
            // Bytes 4 to 7 hold the total file size.
            BitConverter.GetBytes(glyphOffset + (int) records.Length).CopyTo(header, 4);
            header[8] = 0x40;
            // The area count is stored as 16 bits, low byte first.
            header[12] = (byte) (areas.Count & 0x00FF);
            header[13] = (byte) ((areas.Count & 0xFF00) >> 8);
            header[16] = 0x01;
            header[20] = 0x01;

            // Nothing is written until every stream is built, so a parse error leaves no output
            // file; FileMode.Create replaces an existing one.
            using (FileStream fs = new FileStream(binPath, FileMode.Create))
            {
                fs.Write(header, 0, header.Length);
                areaRecords.WriteTo(fs);
                index.WriteTo(fs);
                records.WriteTo(fs);
            }
        }

        /// <summary>
        /// Each glyph of code 0..0xFFFF becomes its record: x, y, width, height, advance 0, delta
        /// 0, then the pixels row after row, lowest bit first, with no row padding.
        /// </summary>
        private static SortedDictionary<int, byte[]> ReadGlyphs(string[] lines)
        {
            var glyphs = new SortedDictionary<int, byte[]>();
            int ascent = 0;
            int code = -1;
            int[] bbx = new int[4];
            List<string> rows = null;
            foreach (string line in lines)
            {
                // Runs of spaces or tabs count as one separator, and blank lines yield no fields.
                string[] fields = line.Split(new[] {' ', '\t'}, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length == 0)
                {
                    continue;
                }

                // Between BITMAP and ENDCHAR, the first field of each line is kept as a hex row.
                if (rows != null && fields[0] != "ENDCHAR")
                {
                    rows.Add(fields[0]);
                }
                else if (fields[0] == "FONT_ASCENT")
                {
                    // The ascent and the last BBX carry over to every later glyph until they are
                    // replaced.
                    ascent = int.Parse(fields[1]);
                }
                else if (fields[0] == "ENCODING")
                {
                    code = int.Parse(fields[1]);
                }
                else if (fields[0] == "BBX")
                {
                    bbx = fields.Skip(1).Take(4).Select(int.Parse).ToArray();
                }
                else if (fields[0] == "BITMAP")
                {
                    rows = new List<string>();
                }
                else if (fields[0] == "ENDCHAR")
                {
                    // Codes outside 0..0xFFFF are dropped, and a repeated code replaces the
                    // earlier glyph.
                    if (code >= 0 && code <= 0xFFFF)
                    {
                        glyphs[code] = GlyphRecord(bbx, ascent, rows);
                    }

                    rows = null;
                }
            }

            return glyphs;
        }

        private static byte[] GlyphRecord(int[] bbx, int ascent, List<string> rows)
        {
            int width = bbx[0];
            int height = bbx[1];
            // A 5 x 7 glyph has 35 pixels, which fill 5 bytes, so its record is 11 bytes.
            byte[] record = new byte[6 + (width * height + 7) / 8];
            // With ascent 14 and BBX 5 7 0 -2, the glyph top is -2 + 7 = 5, so y = 14 - 5 = 9.
            record[0] = (byte) Math.Max(bbx[2], 0);
            record[1] = (byte) (ascent - (bbx[3] + height));
            record[2] = (byte) width;
            record[3] = (byte) height;
            // If there are fewer rows than the height, the remaining pixels stay 0.
            for (int y = 0; y < height && y < rows.Count; y++)
            {
                // The leftmost pixel of a BITMAP row is the highest bit of its first hex byte.
                for (int x = 0; x < width; x++)
                {
                    // x / 8 * 2 picks the two hex characters of the byte holding x: x = 10 reads
                    // characters 2 and 3.
                    int bits = Convert.ToInt32(rows[y].Substring(x / 8 * 2, 2), 16);
                    int n = y * width + x;
                    // For width 5, y = 1 and x = 3, n = 8, so the pixel goes to bit 0 of record
                    // byte 7.
                    record[6 + n / 8] |= (byte) (((bits >> (7 - x % 8)) & 1) << (n % 8));
                }
            }

            return record;
        }
    }
}
