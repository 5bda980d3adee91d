/*
 * Builds bitmap font files from installed or external TrueType/OpenType fonts. The user adds rows
 * to listView1 (GB2312 sets, ASCII, Unicode ranges, custom code lists); button5_Click turns the
 * rows into per-group settings, and scan_fontlib queues each group's code points in UCS2_Big_Auto
 * and scans them with button_Scan_FontLib to find minimum blank margins and maximum sizes.
 * fontlib_output then renders every code again, trims it, optionally removes dotted circles and
 * rotates, packs it at 1, 2, 4 or 8 bits per pixel, and writes a header, a 3-byte-per-code index
 * and glyph records. The static offsets, fontinfo, GB2312_table and unicode_table carry results
 * from the scan to the export, so a scan must finish (scan_down) before exporting. Command-line
 * arguments drive the same load, scan and export path without user input.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PriroDex;
using PriroDex.Data;
using PriroDex.Fun;
using OpenCvSharp;
using OpenCvSharp.Extensions;
using SharpFont;
using ColorConversionCodes=OpenCvSharp.ColorConversionCodes;
using Encoding=System.Text.Encoding;
using Font=System.Drawing.Font;
using Mat=OpenCvSharp.Mat;
using Point=System.Drawing.Point;
using Size=System.Drawing.Size;
using ThresholdTypes=OpenCvSharp.ThresholdTypes;

namespace 测试程序
{
    public partial class Form1 : Form
    {
        #region 字段定义 相关的全局变量定义


        #region -> 全局变量

        /// <summary>
        /// Set only at the end of a successful scan_fontlib; button_Save_FontLib_Click refuses to
        /// export while it is false, and clear_font_Click resets it.
        /// </summary>
        private bool scan_down;
        /// <summary>
        /// Code points in scan order: slot 0 is 0x007F, then each enabled group appends its codes.
        /// num_index counts the filled slots, and each group records the start and end (exclusive)
        /// of its part so GetStyleSize can look codes up by position.
        /// </summary>
        private readonly ushort[] UCS2_Big_Auto = new ushort[80000];
        /// <summary>
        /// Indexed directly by code point; a 1 marks a code that belongs to the GB2312 set.
        /// ColorTwobit uses it to subtract the GB2312 offsets and to track the GB2312 width and
        /// height written into the header.
        /// </summary>
        private readonly ushort[] GB2312_table = new ushort[65536];
        /// <summary>
        /// Replaced with _fontLibrary.GetUnicodes() whenever custom libraries are loaded, removed
        /// or edited; user_info.user_len is kept equal to its length.
        /// </summary>
        private ushort[] user_table = new ushort[9600];

        /// <summary>
        /// Settings taken from a GB2312 or GB2312_ALL row. gb2312_info selects the full set and
        /// gb2312_nomal the common set; gb2312_start and gb2312_end bound the group's slots in
        /// UCS2_Big_Auto, with the end excluded.
        /// </summary>
        public struct GB2312
        {
            public bool gb2312_nomal;
            public bool gb2312_info;
            public string font_style;
            public int font_size;
            public ushort gb2312_start;
            public ushort gb2312_end;
            public ushort len;
            public int font_spacing;
            public int font_th;
        }

        /// <summary>
        /// Settings for the ASCII row. xoffset and yoffset receive the minimum left and top margins
        /// found while scanning the ASCII group.
        /// </summary>
        public struct Ascii_info
        {
            public bool ascii_en;
            public int font_size;
            public string font_style;
            public int ascii_len;
            public ushort ascii_start;
            public ushort ascii_end;
            public int xoffset;
            public int yoffset;
            public int font_spacing;
            public int font_th;
        }

        /// <summary>
        /// Settings for custom-library rows; the code points themselves come from user_table, and
        /// user_start/user_end bound them in UCS2_Big_Auto.
        /// </summary>
        public struct User_info
        {
            public bool user_en;
            public int font_size;
            public string font_style;
            public int user_len;
            public ushort user_start;
            public ushort user_end;
            public int xoffset;
            public int yoffset;
            public int font_spacing;
            public int font_th;
        }

        /// <summary>
        /// Parallel arrays with one entry per UNICODE row, each sized 1024 in Form1_Load; only the
        /// first unicode_count entries are meaningful, and start/end are both inclusive.
        /// </summary>
        public struct Unicode_info
        {
            public ushort[] start_index;
            public ushort[] end_index;
            public int[] font_size;
            public string[] font_style;
            public ushort unicode_count;
            public int[] len;
            public int[] font_spacing;
            public int[] font_th;
        }

        /// <summary>
        /// A trimmed glyph and where it sat in the render canvas: x_offset and y_offset are the
        /// blank columns and rows cut from the left and top, and wight/height the trimmed size
        /// stored in the glyph record.
        /// </summary>
        public struct BitmapInfo
        {
            public Bitmap bitmap;
            public int backend;
            public int backend_threshold;
            public int x_offset;
            public int y_offset;
            public int wight;
            public int height;
            public int full_angle;
        }

        /// <summary>
        /// Running maxima gathered while glyphs are written; fontlib_output stores wight, height,
        /// width_gb2312 and height_gb2312 in header bytes 14, 15, 17 and 18. space_len and
        /// space_len_full hold measured widths of the half-width and full-width space.
        /// </summary>
        public struct FontInfo
        {
            public int wight;
            public int height;
            public int width_gb2312;
            public int height_gb2312;
            public int width_ascii;
            public int height_ascii;
            public int half_ascii;
            public bool extern_font;
            public int space_len_full;
            public int space_len;
        }

        /// <summary>
        /// Font, size, extra spacing and trim threshold chosen for one code by GetStyleSize; a
        /// font_size of 0 means no row matched.
        /// </summary>
        public struct Style_Size
        {
            public string font_style;
            public int font_size;
            public int font_spacing;
            public int font_th;
        }

        public enum ColorMode
        {
            ARGB_MODE = 0,
            MONO_MODE = 1,
        }

        public enum ScanMode
        {
            ROW_LRTB = 0,
            ROW_RLTB = 1,
            ROW_LRBT = 2,
            ROW_RLBT = 3,
            COL_LRTB = 4,
            COL_RLTB = 5,
            COL_LRBT = 6,
            COL_RLBT = 7,
        }

        /// <summary>
        /// Configuration type accepted by GetCodeTabFromBitmap, made of the colour and scan-order
        /// enums above plus module geometry.
        /// </summary>
        public struct ModConfig
        {
            public ColorMode cmode;
            public ScanMode smode;
            public int mod_width;
            public int mod_height;
            public int offset_row;
            public int offset_col;
            public int bit_mode;
            public int padding_width;
        }

        public enum FontType
        {
            GB2312_NOMAL = 0,
            GB2312_ALL = 1,
            UCODE_SELECT = 2,
        }

        /// <summary>
        /// Static minimum blank margins found during scanning. scan_fontlib resets them to 20 and
        /// clear_font_Click to 40, and bitmap_fonts_remove_the_blank lowers them whenever a glyph
        /// has a smaller left or top margin.
        /// </summary>
        private static int xoffset;
        private static int yoffset;
        private static int gb2312_xoffset;
        private static int gb2312_yoffset;

        private GB2312 gb2312_font;
        private Unicode_info unicode_font;
        private Ascii_info ascii_info;
        private User_info user_info;
        private FontInfo fontinfo;
        


        /// <summary>
        /// Options read from the command line in Form1_Load; they preset the controls and let
        /// Form1_Load run a scan and export without user input.
        /// </summary>
        public struct Cmd_info_t
        {
            /// <summary>
            /// True when any argument follows the executable path; it also makes fontlib_output
            /// write to font_name and close the form instead of showing a message.
            /// </summary>
            public bool font_cmd_call;
            /// <summary>
            /// Set when scan_fontlib finishes and cleared by cmd_create_font, so one scan leads to
            /// at most one command-line export.
            /// </summary>
            public bool font_scan_done;

            /// <summary>
            /// 描边
            /// </summary>
            public int font_circle;

            /// <summary>
            /// A1,A2格式
            /// </summary>
            public int font_type;

            /// <summary>
            /// rotate_index becomes Rotate_font.SelectedIndex; halt_alignment equal to 1 ticks the
            /// half-width alignment box, and halt_alignment_offset is applied only when it lies
            /// within -10 to 10.
            /// </summary>
            public int rotate_index;
            public int halt_alignment;
            public int halt_alignment_offset;
            /// <summary>
            /// font_name is the output file path from -o; font_path is the CSV configuration from
            /// -s, loaded into listView1 before the automatic scan.
            /// </summary>
            public string font_name;
            public string font_path;
        }

        
        
        private Cmd_info_t cmd_info;
        #endregion
        // 外部字体地址数组，用来检索系统字体是否在外部字体中被引用
        private string[] externFontPath;


        /// <summary>
        /// GB2312 全部满角的Unicode
        /// </summary>
        private ushort[] GB2312_InfoUnicodes;
        /// <summary>
        /// GB2312 文内正常使用的Unicode
        /// </summary>
        private ushort[] GB2312_NomalUnicodes;

        /// <summary>
        /// Bit flags that select which edges ColorEdge trims; they can be combined, and AllEdge is
        /// 1|2|4|8 = 15.
        /// </summary>
        private const int AllEdge = 15;
        private const int TopEdge = 1;
        private const int LeftEdge = 2;
        private const int BottomEdge = 4;
        private const int RightEdge = 8;

        /// <summary>
        /// Code points 0x20 through 0x7F, 96 entries, appended to UCS2_Big_Auto when an ASCII row
        /// is present.
        /// </summary>
        private readonly ushort[] UCS2_ASCII = new ushort[]
        {
            0x0020, // ASCII编码的空格字符 默认从0x20开始的
            0x0021,
            0x0022,
            0x0023,
            0x0024,
            0x0025,
            0x0026,
            0x0027,
            0x0028,
            0x0029,
            0x002A,
            0x002B,
            0x002C,
            0x002D,
            0x002E,
            0x002F,
            0x0030,
            0x0031,
            0x0032,
            0x0033,
            0x0034,
            0x0035,
            0x0036,
            0x0037, //   7   
            0x0038,
            0x0039,
            0x003A,
            0x003B,
            0x003C,
            0x003D,
            0x003E,
            0x003F,
            0x0040,
            0x0041,
            0x0042,
            0x0043,
            0x0044,
            0x0045,
            0x0046,
            0x0047,
            0x0048,
            0x0049,
            0x004A,
            0x004B,
            0x004C,
            0x004D, //   M   
            0x004E,
            0x004F,
            0x0050,
            0x0051,
            0x0052,
            0x0053,
            0x0054,
            0x0055,
            0x0056,
            0x0057,
            0x0058,
            0x0059,
            0x005A,
            0x005B,
            0x005C,
            0x005D,
            0x005E,
            0x005F,
            0x0060,
            0x0061,
            0x0062,
            0x0063, //   c   
            0x0064,
            0x0065,
            0x0066,
            0x0067,
            0x0068,
            0x0069,
            0x006A,
            0x006B,
            0x006C,
            0x006D, //   m   
            0x006E,
            0x006F,
            0x0070,
            0x0071,
            0x0072,
            0x0073,
            0x0074,
            0x0075,
            0x0076,
            0x0077,
            0x0078,
            0x0079,
            0x007A,
            0x007B,
            0x007C,
            0x007D,
            0x007E,
            0x007F,
        };


        #region 文本选择范围相关的字段

        /// <summary>
        /// 满角字符 （泰文）
        /// </summary>
        private readonly ushort[] UCS2_dash_thai = new ushort[]
        {
            0x0e31, //◌ั ·
            0x0e33, //◌ิ ·
            0x0e34, //◌ิ ·
            0x0e35, //◌ี ·
            0x0e36, //◌ึ ·
            0x0e37, //◌ื ·
            0x0e38, //◌ุ ·
            0x0e39, //◌ู ·
            0x0e3a, //ฺ·
            0x0e47, //◌็ ·
            0x0e48, //◌่ ·
            0x0e49, //◌้ ·
            0x0e4a, //◌๊ ·
            0x0e4b, //◌๋ ·
            0x0e4c, //◌์ ·
            0x0e4d, //◌ํ ·
            0x0e4e, //◌ ๎ ·
        };

        /// <summary>
        /// 满角字符 （MD）
        /// </summary>
        private readonly ushort[] UCS2_dash_md = new ushort[]
        {
            0x102b,
            0x102c,
            0x102d,
            0x102e,
            0x102f,
            0x1030,
            0x1031, //◌ေ ·
            0x1032, //◌ဲ ·
            0x1033, //◌ဳ ·
            0x1034, //◌ဴ ·
            0x1035, //◌ဵ ·
            0x1036, //◌ံ ·
            0x1037, //◌့ ·
            0x1038, //◌း ·
            0x1039, //◌္ ·
            0x103a, //◌် ·
            0x103b, //◌ျ ·
            0x103c, //◌ြ ·
            0x103d, //◌ွ ·
            0x103e, //◌ှ ·
            0x1056,
            0x1057,
            0x1058,
            0x1059,
            0x105e,
            0x105f, //◌ၟ ·
            0x1060,
            0x1062, //◌ၢ ·
            0x1063, //◌ၣ ·
            0x1064, //◌ၤ ·
            0x1067, //ၧ
            0x1068, //◌ၨ ·
            0x1069, //◌ၩ ·
            0x106a, //◌ၪ ·
            0x106b, //ၫ
            0x106c, //◌ၬ ·
            0x106d, //◌ၭ ·
            0x1071, //◌ၱ ·
            0x1072, //◌ၲ ·
            0x1073, //◌ၳ ·
            0x1074, //◌ၴ ·
            0x1082, //◌ႂ ·
            0x1083, //◌ႃ ·
            0x1084,
            0x1085,
            0x1086,
            0x1087,
            0x1088,
            0x1089,
            0x108a,
            0x108b,
            0x108c,
            0x108d, //◌ႍ ·
            0x108f,
            0x109a,
            0x109b,
            0x109c,
            0x109d, //◌ႝ ·
        };

        /// <summary>
        /// 满角字符 （印地）
        /// </summary>
        private readonly ushort[] UCS2_dash_indi = new ushort[]
        {
            0x0900,
            0x0901,
            0x0902,
            0x0903,
            0x093a,
            0x093b,
            0x093c,
            0x093e,
            0x093f,
            0x0940,
            0x0941,
            0x0942,
            0x0943,
            0x0944,
            0x0945,
            0x0946,
            0x0947,
            0x0948,
            0x0949,
            0x094a,
            0x094b,
            0x094c,
            0x094d,
            0x094e,
            0x094f,
            0x0951,
            0x0952,
            0x0953,
            0x0954,
            0x0955,
            0x0956,
            0x0957,
            0x0962,
            0x0963,
        };

        /// <summary>
        /// 满角字符 （希伯来文）
        /// </summary>
        private readonly ushort[] UCS2_dash_xb = new ushort[]
        {
            0x0591,
            0x0592,
            0x0593,
            0x0594,
            0x0595,
            0x0596,
            0x0597,
            0x0598,
            0x0599,
            0x059a,
            0x059b,
            0x059c,
            0x059d,
            0x059e,
            0x059f,
            0x05a0,
            0x05a1,
            0x05a2,
            0x05a3,
            0x05a4,
            0x05a5,
            0x05a6,
            0x05a7,
            0x05a8,
            0x05a9,
            0x05aa,
            0x05ab,
            0x05ac,
            0x05ad,
            0x05ae,
            0x05af,
            0x05b0,
            0x05b1,
            0x05b2,
            0x05b3,
            0x05b4,
            0x05b5,
            0x05b6,
            0x05b7,
            0x05b8,
            0x05b9,
            0x05ba,
            0x05bb,
            0x05bc,
            0x05bd,
            0x05be,
            0x05bf,
            0x05c1,
            0x05c2,
            0x05c4,
            0x05c5,
            0x05c7,
        };

        /// <summary>
        /// 满角字符 （阿拉伯文）
        /// </summary>
        private readonly ushort[] UCS2_dash_arab = new ushort[]
        {
            0x064b, //◌ً ·
            0x064c, //◌ٌ ·
            0x064d, //◌ٍ ·
            0x064e, //◌َ ·
            0x064f, //◌ُ ·
            0x0650, //◌ِ ·
            0x0651, //◌ّ ·
            0x0652, //◌ْ ·
            0x0653, //◌ٓ ·
            0x0654, //◌ٔ ·
            0x0655, //◌ٕ ·
            0x0656, //◌ٖ ·
            0x0657, //◌ٗ ·
            0x0658, //◌٘ ·
            0x0659, //◌ٙ ·
            0x065a, //◌ٚ ·
            0x065b, //◌ٛ ·
            0x065c, //◌ٜ ·
            0x065d, //◌ٝ ·
            0x065e, //◌ٞ ·
            0x065f, //◌ٟ ·
            0x0670, //ٰ◌ ·
            0x06d6,
            0x06d7,
            0x06d8,
            0x06d9,
            0x06da,
            0x06db,
            0x06dc,
            0x06dd,
            0x06de,
            0x06df,
            0x06de,
            0x06df,
            0x06e0,
            0x06e1,
            0x06e2,
            0x06e3,
            0x06e4,
            0x06e7,
            0x06e8,
            0x06ea,
            0x06eb,
            0x06ec,
            0x06ed,
        };
        #endregion


        // 协议版本，支持调整字间距，描边等功能
        private byte ProtocolVersion = 0x01;

        // 是否使用我们的Ypuboffset，如果为1，则使用全局的Ypuboffset
        private bool _isPubYoffset;

        // 是否支持，简易判断是否支持当前格式
        private bool IsSupport = true;

        // int search_table 记录起始偏移地址
        // int get_length 记录终止偏移地址
        private int[] strat_area = new int[256];
        /// <summary>
        /// Start and end code of each area found by search_table, used for the header's area
        /// descriptors and the index; area_cnt tells how many of the 256 slots are valid.
        /// </summary>
        private int[] end_area = new int[256];
        private int area_cnt;
        /// <summary>
        /// Number of filled slots in UCS2_Big_Auto; search_table reads only this many.
        /// </summary>
        private int num_index;
        /// <summary>
        /// One flag per code point. The array reaches past 0xFFFF, so search_table always finds at
        /// least 256 zero entries after the last code and closes the final area even when it ends
        /// at 0xFFFF.
        /// </summary>
        private byte[] unicode_table = new byte[66047];
        /// <summary>
        /// Becomes true when a UNICODE row spans 0x0000 to 0xFFFF; then only codes listed in
        /// Unicodes (the characters the row's font file defines) are queued and drawn. It stays set
        /// until that row is deleted or the list is cleared.
        /// </summary>
        private bool AllSelected;

        /// <summary>
        /// Set when any custom or Unicode code falls in the full GB2312 set; together with
        /// AllSelected it lets trimming update the GB2312 and ASCII minimum offsets.
        /// </summary>
        private bool isGB2312;
        private List<int> Unicodes = new List<int>(); //对用户输入的范围进行检索。

        /// <summary>
        /// Render canvas replaced by each call of the byte-code GenFontBitmap, which returns this
        /// field; callers keep the bitmap they received, the next call assigns a new one.
        /// </summary>
        private Bitmap bitmap_test = new Bitmap(60, 80);
        /// <summary>
        /// The temporary editor placed over a listView1 cell: box is the control, box_idx its
        /// column (counting the type column as -1 when opened), item_idx its row. null means no
        /// editor is open.
        /// </summary>
        private Control box = null;
        private int box_idx = -1;
        private int item_idx = -1;
        private FontLibrary _fontLibrary = new FontLibrary();


        #endregion
        #region 函数定义 相关的全局函数定义

        // search_table 建立 搜索表对需要输出的字库进行搜索
        public enum Space_len
        {
            /// <summary>
            /// States of the Checkspace column walker: in ink (Col_start/Col_end), and inside a
            /// blank gap after ink (Col_left_start). Col_left_end is not entered by Checkspace.
            /// </summary>
            Col_start,
            Col_end,
            Col_left_start,
            Col_left_end,
        };

        /// <summary>
        /// Static so the walker keeps its state across columns; Checkspace returns to Col_start
        /// only when it reports a gap, so a scan that ends mid-gap leaves the state for the next
        /// call.
        /// </summary>
        private static Space_len space_state = Space_len.Col_start;
        private static int Col_left = 0;
        private static int Col_rigth = 0;

        #endregion
        #region 实现

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the high-byte and low-byte preview combos for an encoding; the item index equals
        /// the byte value for UTF-16, while GB2312 lists start at 0xA1.
        /// </summary>
        public void GenerateShowCharCombox(EncodeType type)
        {
            comboBox_areacode.Items.Clear();
            comboBox_bitcode.Items.Clear();

            int areaStart = 0xA1;
            int areaEnd = 0xF7;
            bool enable = false;
            int bitStart = 0xA1;
            int bitEnd = 0xFE;


            // For UTF-16 both lists cover 0x00 to 0xFF; for GB2312 the high byte runs 0xA1 to 0xF7
            // and the low byte 0xA1 to 0xFE; any other value leaves enable false and disables the
            // high-byte combo.
            switch (type)
            {
                case EncodeType.GB2312:
                    areaStart = 0xA1;
                    areaEnd = 0xF7;
                    enable = true;

                    bitStart = 0xA1;
                    bitEnd = 0xFE;

                    break;
                case EncodeType.ASCII:
                    areaStart = 0x00;
                    areaEnd = 0x00;
                    enable = true;

                    bitStart = 0x00;
                    bitEnd = 0x7F;

                    break;
                case EncodeType.UTF16LE:
                case EncodeType.UTF16BE:
                    areaStart = 0x00;
                    areaEnd = 0xFF;
                    enable = true;

                    bitStart = 0x00;
                    bitEnd = 0xFF;

                    break;
            }


            if (enable)
            {
                comboBox_areacode.Enabled = true;
                comboBox_areacode.BeginUpdate();
                for (int i = areaStart; i <= areaEnd; i++)
                {
                    comboBox_areacode.Items.Add("0x" + string.Format("{0:X2}", i));
                }

                comboBox_bitcode.BeginUpdate();
                for (int i = bitStart; i <= bitEnd; i++)
                {
                    comboBox_bitcode.Items.Add("0x" + string.Format("{0:X2}", i));
                }


                comboBox_areacode.EndUpdate();
                comboBox_bitcode.EndUpdate();
                // Default selection by index: with UTF-16 lists this shows 0x29 and 0x02; with
                // GB2312 lists the same indexes give 0xA1+0x29 = 0xCA and 0xA1+0x02 = 0xA3.
                comboBox_areacode.SelectedIndex = 0x29;
                comboBox_bitcode.SelectedIndex = 0x02;
            }
            else
            {
                comboBox_areacode.Enabled = false;
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Replaces the window title set in InitializeComponent.
            Text = "PriroDex_V1.3.2";
            

            // Default font size 21; fontinfo maxima start at zero and are raised as glyphs are
            // written.
            comboBox_CodeMode.SelectedIndex = 0;
            numericUpDown_Font_Size.Value = 21;
            fontinfo.wight = 0x00;
            fontinfo.height = 0x00;
            fontinfo.width_gb2312 = 0x00;
            fontinfo.height_gb2312 = 0x00;
            fontinfo.extern_font = false;
            radioButton_Standark_FontLib.Checked = true;
            num_index = 0;
            pictureBox_Font.BackColor = Color.White;


            comboBox_Font_text.Items.Clear();
            InstalledFontCollection ifc = new InstalledFontCollection();
            cmd_info.font_cmd_call = false;
            cmd_info.font_scan_done = false;

            comboBox_FontStyle.SelectedIndex = 0;
            // 65536 entries per combo, so an item index equals its code point, which lets code
            // such as the -rp option and comboBox_Replace.SelectedIndex = 0x25A1 select a code
            // directly by number.
            for (int i = 0; i <= 0xFFFF; i++)
            {
                Area_start.Items.Add("0x" + string.Format("{0:X4}", i));
                Area_end.Items.Add("0x" + string.Format("{0:X4}", i));
                comboBox_Replace.Items.Add("0x" + string.Format("{0:X4}", i));
            }
            // Default replacement code; GenFontBitmap draws this code in place of the 0x007F slot
            // that every font starts with.
            comboBox_Replace.SelectedIndex = 0x25A1;


            // The first argument is the executable path, so more than one entry means options were
            // given.
            string[] cmd_chars = Environment.GetCommandLineArgs();
            Console.WriteLine("Args.Length {0}", cmd_chars.Length);
            if (cmd_chars.Length > 1)
            {
                cmd_info.font_cmd_call = true;
            }

            #region ->  从命令行导入字库

            if (cmd_info.font_cmd_call)
            {
                // Each option takes the next argument as its value: -o output file, -s CSV
                // configuration, -r rotation index, -c nonzero to remove dotted circles, -a
                // anti-alias level index, -ha 1 for half-width alignment, -hao alignment offset,
                // -rp replacement code in hex, -fs style index, -adv 1 to compute advances.
                for (int i = 0; i < cmd_chars.Length; i++)
                {
                    Console.WriteLine("GetCommandLineArgs: {0:S}", cmd_chars[i]);
                    if (cmd_chars[i] == "-o")
                    {
                        cmd_info.font_name = cmd_chars[i + 1];
                    }

                    if (cmd_chars[i] == "-s")
                    {
                        cmd_info.font_path = cmd_chars[i + 1];
                    }

                    if (cmd_chars[i] == "-r")
                    {
                        // Convert.ToByte reads decimal text, so for example "-r 2" selects the
                        // 180° entry of Rotate_font.
                        cmd_info.rotate_index = Convert.ToByte(cmd_chars[i + 1]);
                    }

                    if (cmd_chars[i] == "-c")
                    {
                        cmd_info.font_circle = Convert.ToByte(cmd_chars[i + 1]);
                    }

                    if (cmd_chars[i] == "-a")
                    {
                        cmd_info.font_type = Convert.ToByte(cmd_chars[i + 1]);
                    }

                    if (cmd_chars[i] == "-ha")
                    {
                        cmd_info.halt_alignment = Convert.ToByte(cmd_chars[i + 1]);
                    }

                    if (cmd_chars[i] == "-hao")
                    {
                        cmd_info.halt_alignment_offset = Convert.ToInt16(cmd_chars[i + 1]);
                    }

                    if (cmd_chars[i] == "-rp")
                    {
                        // Parsed as hex, for example "25A1" gives index 0x25A1, the same code the
                        // combo item shows.
                        comboBox_Replace.SelectedIndex = Convert.ToInt32(cmd_chars[i + 1],16);
                    }

                    if (cmd_chars[i] == "-fs")
                    {
                        comboBox_FontStyle.SelectedIndex = Convert.ToInt16(cmd_chars[i + 1]);
                    }

                    if (cmd_chars[i] == "-adv")
                    {
                        checkBox_adv.Checked =  cmd_chars[i + 1]=="1"? true:false;
                    }
                }
            }

            #endregion

            #region->  显示系统所有字体

            // The font combo lists installed family names; the external-font radio button later
            // replaces them with ".\" file names.
            foreach (var f in ifc.Families)
            {
                comboBox_Font_text.Items.Add(f.Name);
            }

            comboBox_Font_text.EndUpdate();
            comboBox_Font_text.SelectedIndex = 0;

            #endregion

            #region-> init

            Area_start.BeginUpdate();
            Area_end.BeginUpdate();

            Area_start.EndUpdate();
            Area_end.EndUpdate();

            Area_start.SelectedIndex = 0;
            Area_end.SelectedIndex = 0;

            // Builds UTF-16 lists, then the two assignments below select 0x00 and 0x31, so the
            // first preview is U+0031.
            GenerateShowCharCombox(EncodeType.UTF16BE);

            gb2312_font.font_style = comboBox_Font_text.Text;
            gb2312_font.font_size = (int) numericUpDown_Font_Size.Value;

            comboBox_areacode.SelectedIndex = 0;
            comboBox_bitcode.SelectedIndex = 0x31;


            gb2312_font.gb2312_nomal = false;
            gb2312_font.gb2312_info = false;

            ascii_info.ascii_en = false;
            ascii_info.ascii_len = 0;

            // Capacity of 1024 UNICODE rows; button5_Click fills these arrays from the list.
            unicode_font.unicode_count = 0;
            unicode_font.start_index = new ushort[1024];
            unicode_font.end_index = new ushort[1024];
            unicode_font.font_spacing = new int[1024];
            unicode_font.font_size = new int[1024];
            unicode_font.len = new int[1024];
            unicode_font.font_style = new string[1024];
            unicode_font.font_th = new int[1024];


            // Starting minimum margins; scan_fontlib resets them to 20 before each scan.
            xoffset = 40;
            yoffset = 40;
            fontinfo.half_ascii = 40;

            scan_down = false;


            if (cmd_info.font_cmd_call)
            {
                // In command-line mode the anti-alias level, rotation, alignment and circle
                // options come from the arguments; otherwise A2 (index 1) and no rotation are the
                // defaults.
                comboBox1.SelectedIndex = cmd_info.font_type;
                Rotate_font.SelectedIndex = cmd_info.rotate_index;
                checkBox1_halt_alignment.Checked = cmd_info.halt_alignment == 1 ? true : false;
                // The range matches the NumericUpDown limits of -10 to 10; assigning Value outside
                // them would throw ArgumentOutOfRangeException.
                if (cmd_info.halt_alignment_offset <= 10 && cmd_info.halt_alignment_offset >= -10)
                {
                    numericUpDown_halt_xoffset.Value = cmd_info.halt_alignment_offset;
                }

                if (cmd_info.font_circle > 0)
                {
                    checkBox_delect_dashed_line.Checked = true;
                }
            }
            else
            {
                comboBox1.SelectedIndex = 1;
                Rotate_font.SelectedIndex = 0;
                checkBox_delect_dashed_line.Checked = false;
            }


            #endregion


            Array.Clear(GB2312_table, 0, GB2312_table.Length);
            comboBox2.BeginUpdate();
            // Threshold choices 0 to 200; index 65 selects "65", the same default that
            // GetStyleSize and the trim code use.
            for (int i = 0; i <= 200; i++) comboBox2.Items.Add(string.Format("{0}", i));
            comboBox2.EndUpdate();
            comboBox2.SelectedIndex = 65;

            // Font files with .ttf or .otf extensions in the working directory only.
            string[] externs = (from s in Directory.GetFiles(".", "*.*", SearchOption.TopDirectoryOnly)
                where s.EndsWith(".ttf") || s.EndsWith(".otf")
                select s).ToArray();
            externFontPath = new string[externs.Length];
            Array.Copy(externs, 0, externFontPath, 0, externs.Length);


            // Both code tables are built once here; they are used for the GB2312 rows, for marking
            // GB2312_table and for the text files written by button1/button2.
            GB2312_InfoUnicodes = GetGB2312InfoUnicodes();
            GB2312_NomalUnicodes = GetGB2312NomalUnicodes();
            // Automatic run: load the CSV rows and custom libraries, then start the same scan as
            // the scan button; scan_fontlib ends by calling cmd_create_font, which exports and
            // closes the form.
            if (cmd_info.font_cmd_call)
            {
                var sf1 = new SaveFile();
                sf1.ParseCSVData(listView1, cmd_info.font_path, _fontLibrary);
                user_table = _fontLibrary.GetUnicodes();
                user_info.user_len = user_table.Length;
                button5_Click(null, null);
            }
        }


        /// <summary>
        /// Command-line export. It runs the export only once per finished scan.
        /// </summary>
        public void cmd_create_font()
        {
            if (cmd_info.font_scan_done)
            {
                cmd_info.font_scan_done = false;
                // scan_fontlib sets scan_down before calling here, so button_Save_FontLib_Click
                // proceeds straight to fontlib_output.
                button_Save_FontLib_Click(null, null);
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only changes the title; the close is not cancelled.
            Text = "确认关闭窗口";
        }

        /// <summary>
        /// Turns the queued codes into areas. Each area starts at a queued code and ends at the
        /// last queued code before a run of 256 unqueued codes, so shorter gaps stay inside an area
        /// and get zero index entries. Example: queued 0x41, 0x42 and 0x4E00 give areas 0x41–0x42
        /// and 0x4E00–0x4E00; queued 0x41 and 0x100 give one area 0x41–0x100 because the gap is
        /// only 190 codes.
        /// </summary>
        private void search_table()
        {
            int i = 0;
            int size = num_index;

            Console.WriteLine("size = {0:X2}\n", size);
            Array.Clear(unicode_table, 0, unicode_table.Length);

            for (i = 0; i < size; i++)
            {
                // Duplicate codes in UCS2_Big_Auto just set the same flag again, so each code
                // appears once in the output.
                unicode_table[UCS2_Big_Auto[i]] = 0x1;
            }

            int flag = 0;
            int end_flag = 0;
            int num_cnt = 0;
            int end_addr = 0;
            Array.Clear(strat_area, 0, strat_area.Length);
            Array.Clear(end_area, 0, end_area.Length);
            int j = 0;

            for (i = 0; i < unicode_table.Length; i++)
            {
                if (flag == 1)
                {
                    //寻找终止地址
                    if (unicode_table[i] == 0)
                    {
                        // end_addr remembers the last queued code before the current gap; num_cnt
                        // counts the gap length and is reset when another queued code appears.
                        if (end_flag == 0)
                        {
                            end_addr = (ushort) (i - 1);
                            end_flag = 1;
                        }

                        num_cnt++;
                    }

                    if (unicode_table[i] == 1)
                    {
                        num_cnt = 0;
                        end_flag = 0;
                    }

                    // Area closes after 256 unqueued codes: for a last code 0x42 this happens at i
                    // = 0x42 + 256 = 0x142, and end_area gets 0x42.
                    if (num_cnt >= 256)
                    {
                        end_area[j] = end_addr;
                        num_cnt = 0;
                        flag = 0;
                        end_flag = 0;
                        Console.WriteLine("strat_area[{0}] = {1:X2}\n", j, strat_area[j]);
                        Console.WriteLine("end_area[{0}] = {1:X2}\n", j, end_area[j]);
                        Console.WriteLine("size = {0}\n", end_area[j] - strat_area[j] + 1);

                        j++;
                    }
                }

                //寻找起始地址
                if (unicode_table[i] == 1 && flag == 0)
                {
                    strat_area[j] = i;

                    flag = 1;
                }
            }

            area_cnt = j;
        }

        //传统编码类型
        private static string[] encodeTypeDisplayTable = new string[]
       {
           "GB2312", "ASCII", "UTF-16LE", "UTF-16BE"
       };

        /// <summary>
        /// Names for Encoding.GetEncoding, in EncodeType order: "utf-16" is little-endian UTF-16
        /// and "unicodeFFFE" big-endian.
        /// </summary>
        private static string[] encodeTypeDisplayConvertTable = new string[]
        {
            "GB2312", "us-ascii", "utf-16", "unicodeFFFE"
        };

        
        /// <summary>
        /// The order must match both name tables, because GetText and GetEncodeTypeTable index them
        /// with the enum value.
        /// </summary>
        public enum EncodeType
        {
            GB2312,

            ASCII,
            UTF16LE,
            UTF16BE,

            MAX_TYPE
        }
        private static string[] GetEncodeTypeTable(bool is_convert)
        {

                if (!is_convert)
                {
                    return encodeTypeDisplayTable;
                }
                else
                {
                    return encodeTypeDisplayConvertTable;
                }
       

        }

        /// <summary>
        /// Decodes one character from its code bytes; the two-byte encodings take areaCode first,
        /// so UTF16BE with 0x00 and 0x41 gives "A". ASCII uses only bitCode.
        /// </summary>
        public static string GetText(EncodeType type, byte areaCode, byte bitCode)
        {

            string encodingName = GetEncodeTypeTable(true)[(int) type];

            switch (type)
            {
                case EncodeType.GB2312:
                case EncodeType.UTF16LE:
                case EncodeType.UTF16BE:
                    return Encoding.GetEncoding(encodingName).GetString(new byte[] {areaCode, bitCode});
                case EncodeType.ASCII:
                    return Encoding.GetEncoding(encodingName).GetString(new byte[] {bitCode});
                default:
                    return "";
            }
        }

        /// <summary>
        /// Expects text such as "0x4E" and reads the two digits after the prefix, giving 0x4E. Null
        /// or empty text gives 0; shorter text or non-hex digits throw, which button_ShowFont_Click
        /// catches.
        /// </summary>
        public static byte hex_string_to_byte(string hex)

        {
            if (hex == null || hex.Length == 0)
            {
                return 0;
            }

            byte g_byte = (byte) Convert.ToInt16(hex.Substring(2, 2), 16);
            return g_byte;
        }

        /// <summary>
        ///     Get字库生成需要的字体，来自于 GetFontPath 函数的返回值
        /// </summary>
        public Font GetFont(bool is_extern, string path,int size)
        {
            // Style comes from comboBox_FontStyle: 1 bold, 2 italic, 3 underline, anything else
            // regular. The name or path is first made absolute relative to the executable by
            // SaveFile.GetAbsolutePath.
            FontStyle style = FontStyle.Regular;
            SaveFile sf = new SaveFile();
            string fullFontPath = sf.GetAbsolutePath(path, Application.ExecutablePath);

            switch (comboBox_FontStyle.SelectedIndex)
            {
                case 1:
                    style = FontStyle.Bold;
                    break;
                case 2:
                    style = FontStyle.Italic;
                    break;
                case 3:
                    style = FontStyle.Underline;
                    break;
                default:
                    style = FontStyle.Regular;
                    break;
            }

            try
            {
                // An external file is loaded into a PrivateFontCollection and its first family is
                // used; otherwise the text is used as a family name. Any exception falls back to
                // 宋体 with the same size and style.
                if (is_extern)
                {
                    PrivateFontCollection pfc = new PrivateFontCollection();
                    pfc.AddFontFile(fullFontPath);
                    Font fr = new Font(pfc.Families[0], size, style);
                    return fr;
                }
                else
                {
                    Font ft = new Font(fullFontPath, size, style);
                    return ft;
                }
            }
            catch (Exception ex)
            {
                Font ft = new Font("宋体", size, style);
                return ft;
            }
        }

        private List<int> GetUnicodes(string path)
        {
            FileInfo fileInfo=new FileInfo(path);
            
            List<int> allUnicode=new List<int>();

    
            // Reads the character map of each family in the font file through WPF's GlyphTypeface;
            // the break keeps only the first typeface of each family.
            ICollection<System.Windows.Media.FontFamily> families = System.Windows.Media.Fonts.GetFontFamilies(fileInfo.FullName);
            //遍历字体
            foreach (var family in families)
            {
                ICollection<System.Windows.Media.Typeface> typefaces = family.GetTypefaces();
               
                //遍历字形
                foreach (var typeface in typefaces)
                {
                    System.Windows.Media.GlyphTypeface gtp;
                    typeface.TryGetGlyphTypeface(out gtp);  
                    var charMaps = gtp.CharacterToGlyphMap; 
                    
                    allUnicode.AddRange(charMaps.Keys.ToArray());
                    break;
                }
            }

            // Codes above 0xFFFF cannot be stored in the 16-bit tables, so they are removed.
            if (allUnicode.Max() > 65535)
            {
                
                int[] uint32s = allUnicode.Where(t => t <= 65535).ToArray();
                allUnicode.Clear();
                allUnicode.AddRange(uint32s);
            }

            return allUnicode;
        }


        /// <summary>
        ///     根据bitmap数据返回点阵模块
        /// </summary>
        public byte[] GetCodeTabFromBitmap
            (BitmapInfo bitmapInfo, ModConfig modConfig)
        {
            // Packs a bitmap into one bit per pixel, row by row, with each row padded to whole
            // bytes: byte_width = (width + 7) / 8, so a 10-pixel row takes 2 bytes. The bitmap is
            // also shown in the preview box.
            int modWidth = bitmapInfo.bitmap.Width;
            int modHeight = bitmapInfo.bitmap.Height;

            int srcWidth = bitmapInfo.bitmap.Width;
            int srcHeight = bitmapInfo.bitmap.Height;
            // The threshold is scaled as a percentage: backend 200 with threshold 50 gives 100.
            int backend = (bitmapInfo.backend * bitmapInfo.backend_threshold) / 100;

            
            Console.WriteLine(string.Format("modWidth = 0x{0:X2} modHeight = 0x{1:X2}", modWidth, modHeight));

            Console.WriteLine(string.Format("srcWidth = 0x{0:X2} srcHeight = 0x{1:X2}", srcWidth, srcHeight));

            Console.WriteLine(string.Format("backend = 0x{0:X2}", backend));

            Console.WriteLine(string.Format("bitmapInfo.backend = 0x{0:X2}", bitmapInfo.backend));

            Console.WriteLine(string.Format("bitmapInfo.backend_threshold = 0x{0:X2}", bitmapInfo.backend_threshold));


            Bitmap modBitmap = bitmapInfo.bitmap;

            pictureBox_Font.Image = modBitmap;


            int byte_width = (modWidth + 7) / 8;

            Console.WriteLine(string.Format("图片宽 = 0x{0:X2}，高 = 0x{1:X2} ", byte_width, modHeight));

            byte[] codetab = new byte[byte_width * modHeight];
            //先高位在前 否则 低位在前
            bool is16X16 = true;

            //为了进行位置调整，进行偏移计算
            int modtSubsrcWidth = modWidth - srcWidth;
            // Module and source sizes are both taken from the bitmap, so these differences are 0
            // and pixel (col, row) is read directly.
            int modHeightSubsrcHeight = modHeight - srcHeight;

            for (int row = 0; row < modHeight; row++)
            {
                byte codebyte = 0x00;
                int cnt = 0x00;
                uint bitshift = 0;

                for (int col = 0; col < byte_width * 8; col++)
                {
                    // Columns past the bitmap width keep the backend value, which does not exceed
                    // backend, so padding bits stay 0.
                    int pixelCode = backend;

                    if ((col >= modtSubsrcWidth && col - modtSubsrcWidth < srcWidth) &&
                        (row >= modHeightSubsrcHeight && row - modHeightSubsrcHeight < srcHeight))
                    {
                        Console.WriteLine(string.Format("col = 0x{0:X2}", col));
                        Console.WriteLine(string.Format("diff_mod_col = 0x{0:X2}", modtSubsrcWidth));

                        Console.WriteLine(string.Format("row = 0x{0:X2}", row));
                        Console.WriteLine(string.Format("diff_mod_row = 0x{0:X2}", modHeightSubsrcHeight));

                        Console.WriteLine(string.Format("col - diff_mod_col = 0x{0:X2}", col - modtSubsrcWidth));
                        Console.WriteLine(string.Format("row - diff_mod_row = 0x{0:X2}", row - modHeightSubsrcHeight));

                        pixelCode = modBitmap.GetPixel
                            (col - modtSubsrcWidth, row - modHeightSubsrcHeight).ToArgb();
                    }

                    bitshift++;

                    if (pixelCode > backend)
                    {
                        if (is16X16)
                        {
                            codebyte |= 0x01;
                        }
                        else
                        {
                            codebyte |= 0x80;
                        }
                    }

                    // Every eighth column the finished byte is stored at row * byte_width + cnt
                    // and a new byte begins.
                    if ((bitshift) % (8) == 0)
                    {
                        codetab[row * byte_width + cnt] = codebyte;
                        cnt++;
                        codebyte = 0x00;

                        // In the other bit order, once a row is complete its bytes are rotated
                        // left by one byte.
                        if (!is16X16)
                        {
                            if (cnt == byte_width)
                            {
                                byte temp = codetab[row * byte_width];

                                for (int i = 0; i < byte_width - 1; i++)
                                {
                                    codetab[row * byte_width + i] = codetab[row * byte_width + i + 1];
                                }

                                codetab[row * byte_width + byte_width - 1] = temp;
                                Console.WriteLine(string.Format("tmp = 0x{0:X2}", temp));
                            }
                        }
                    }

                    if (is16X16)
                    {
                        codebyte <<= 1;
                    }
                    else
                    {
                        codebyte >>= 1;
                    }
                }
            }

            return codetab;
        }

        
        /// <summary>
        ///     检查bitmap中某一行是否在backend阈值处
        /// </summary>
        public static bool CheckBitmapRow(Bitmap src, int row, int backend)
        {
            // A row counts as ink when any pixel's red channel exceeds backend; only red is
            // tested, which suits the white-on-black grey renders used here.
            for (int col = 0; col < src.Width; col++)
            {
                if (src.GetPixel(col, row).R > backend)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Called for each column from left to right. After a column with ink it waits for the
        /// first blank column (Col_left), then for the next inked column, and returns their
        /// distance. Example: ink in columns 0–9, blank 10–14, ink at 15 returns 15 - 10 = 5; every
        /// other column returns 0.
        /// </summary>
        public static int Checkspace(Bitmap src, int col, int backend)
        {
            if (space_state == Space_len.Col_left_start)
            {
                for (int row = 0; row < src.Height; row++)
                {
                    if (src.GetPixel(col, row).R > backend)
                    {
                        Col_rigth = col;
                        Console.WriteLine("Col_rigth = {0}\n", Col_rigth);
                        int len = Col_rigth - Col_left;
                        Col_left = 0;
                        Col_rigth = 0;
                        space_state = Space_len.Col_start;
                        return len;
                    }
                }
            }

            // While still in ink, an inked column returns 0; the first blank column records
            // Col_left and starts the gap.
            if (space_state == Space_len.Col_end)
            {
                for (int row = 0; row < src.Height; row++)
                {
                    if (src.GetPixel(col, row).R > backend)
                    {
                        return 0;
                    }
                }

                Col_left = col;
                Console.WriteLine("Col_left = {0}\n", Col_left);
                space_state = Space_len.Col_left_start;
            }

            // Any ink in the current column marks the walker as inside a glyph, so a later blank
            // column can start a gap.
            for (int row = 0; row < src.Height; row++)
            {
                if (src.GetPixel(col, row).R > backend)
                {
                    space_state = Space_len.Col_end;
                }
            }

            return 0;
        }

        /// <summary>
        ///     检查bitmap中某一列是否在backend阈值处
        /// </summary>
        public static bool CheckBitmapCol(Bitmap src, int col, int backend)
        {
            // Same test as CheckBitmapRow, applied down one column.
            for (int row = 0; row < src.Height; row++)
            {
                if (src.GetPixel(col, row).R > backend)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Forms the 16-bit code from its two bytes and searches UCS2_dash_md only when the high
        /// byte is 0x10, the block all of that table's entries share.
        /// </summary>
        public bool Is_dash_md(byte Ucode_MSB, byte Ucode_LSB)
        {
            ushort UCS_code = (ushort) ((Ucode_MSB << 8) | Ucode_LSB);

            if (Ucode_MSB == 0x10)
            {
                Console.WriteLine("UCS = 0x{0:X2}", UCS_code);

                for (int i = 0; i < UCS2_dash_md.Length; i++)
                {
                    if (UCS_code == UCS2_dash_md[i])
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same lookup as Is_dash_md against the Thai table, whose entries all have high byte 0x0E.
        /// </summary>
        public bool Is_dash_thai(byte Ucode_MSB, byte Ucode_LSB)
        {
            ushort UCS_code = (ushort) ((Ucode_MSB << 8) | Ucode_LSB);

            if (Ucode_MSB == 0x0E)
            {
                Console.WriteLine("UCS = 0x{0:X2}", UCS_code);

                for (int i = 0; i < UCS2_dash_thai.Length; i++)
                {
                    if (UCS_code == UCS2_dash_thai[i])
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same lookup against the Indic table, whose entries all have high byte 0x09.
        /// </summary>
        public bool Is_dash_indi(byte Ucode_MSB, byte Ucode_LSB)
        {
            ushort UCS_code = (ushort) ((Ucode_MSB << 8) | Ucode_LSB);

            if (Ucode_MSB == 0x09)
            {
                Console.WriteLine("UCS = 0x{0:X2}", UCS_code);

                for (int i = 0; i < UCS2_dash_indi.Length; i++)
                {
                    if (UCS_code == UCS2_dash_indi[i])
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same lookup against the Hebrew table, whose entries all have high byte 0x05.
        /// </summary>
        public bool Is_dash_xbl(byte Ucode_MSB, byte Ucode_LSB)
        {
            ushort UCS_code = (ushort) ((Ucode_MSB << 8) | Ucode_LSB);

            if (Ucode_MSB == 0x05)
            {
                Console.WriteLine("UCS = 0x{0:X2}", UCS_code);

                for (int i = 0; i < UCS2_dash_xb.Length; i++)
                {
                    if (UCS_code == UCS2_dash_xb[i])
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        //TEST  将输入的字节转换成utf16文本
        public static string BytesToStringC_TEST(byte[] InBytes)
        {
            // Writes 16 values per line, indented, each after the literal text 0x09, so byte 0x4E
            // appears as 0x094E; the last value ends with a comma and a line break.
            string returnStr = "";
            int i = 0;
            int Bytes_size = InBytes.Length;
            foreach (byte b in InBytes)
            {
                if (i % 16 == 0)
                {
                    returnStr += ("    ");
                }

                returnStr = returnStr + ("0x09") + String.Format("{0:X2}", b);
                if (i < Bytes_size - 1)
                {
                    returnStr += (", ");
                }
                else
                {
                    returnStr += ",\r\n";
                }

                if (i % 16 == 15) /*new line after writing 16 characters*/
                {
                    returnStr += "\r\n";
                }

                i++;
            }

            return returnStr;
        }

        /// <summary>
        /// Comma-separated hex bytes with no trailing comma, for example {0x01, 0xFF} becomes
        /// "0x01, 0xFF"; used for the preview text box.
        /// </summary>
        public static string BytesToStringC(byte[] InBytes)
        {
            string returnStr = "";
            int i = 0;
            int Bytes_size = InBytes.Length;
            foreach (byte b in InBytes)
            {
                returnStr = returnStr + ("0x") + String.Format("{0:X2}", b);
                if (i < Bytes_size - 1)
                {
                    returnStr += (", ");
                }

                i++;
            }

            return returnStr;
        }

        /// <summary>
        ///     生成位图函数
        /// </summary>
        private Bitmap GenFontBitmap(string str)
        {
            // Renders a string black on white on a 60×60 canvas with the selected preview font and
            // returns the copy; A1 uses single-bit rendering, other levels anti-aliasing.
            int font_width = 60;
            int font_height = 60;

            int width = font_width;
            int height = font_height;

            Bitmap tmp = new Bitmap(width, height);

            Graphics g = Graphics.FromImage(tmp);
            Brush b = new SolidBrush(Color.Black);
            StringFormat sf = new StringFormat();

            Font font = GetFont(false, comboBox_Font_text.Text, (int) numericUpDown_Font_Size.Value);
            Rectangle rf;
            Bitmap bitmap = new Bitmap(font_width, font_height);
            Graphics g2 = Graphics.FromImage(bitmap);

            sf.FormatFlags = StringFormatFlags.NoWrap;
            rf = new Rectangle(0, 0, font_width, font_height);

            g2.Clear(Color.White);


            if (comboBox1.SelectedIndex == 0)
            {
                g2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            }
            else
            {
                g2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            }

            g2.DrawString(str, font, b, rf, sf);

            g.DrawImage(bitmap, 0, 0);

            g2.Dispose();
            g.Dispose();
            bitmap.Dispose();

            return tmp;
        }

        private Style_Size GetStyleSize(byte Areacode, byte Bitcode)
        {
            // Default when no row matches: the GB2312 font name, size 0, spacing 0 and threshold
            // 65. Callers treat size 0 as "no style found".
            Style_Size style;
            style.font_style = gb2312_font.font_style;
            style.font_size = 0;
            style.font_spacing = 0;
            style.font_th = 65;

            ushort UCS_code = (ushort) ((Areacode << 8) | Bitcode);

            Console.WriteLine("UCS_code = {0:X2}\n", UCS_code);
            // Custom libraries come first; GetField fills the ref fields and returns true when the
            // code belongs to one of them.
            if (user_info.user_en)
            {
                if (_fontLibrary.GetField(UCS_code, ref style.font_style, ref style.font_size, ref style.font_spacing,
                    ref style.font_th))
                {
                    return style;
                }
            }

            // ASCII and GB2312 groups are found by searching their slot range of UCS2_Big_Auto, so
            // scan_fontlib must have filled the array first; the range end is excluded.
            if (ascii_info.ascii_en)
            {
                for (int i = ascii_info.ascii_start; i < ascii_info.ascii_end; i++)
                {
                    if (UCS_code == UCS2_Big_Auto[i])
                    {
                        style.font_style = ascii_info.font_style;
                        style.font_size = ascii_info.font_size;
                        style.font_spacing = ascii_info.font_spacing;
                        style.font_th = ascii_info.font_th;
                        return style;
                    }
                }
            }

            if (gb2312_font.gb2312_info || gb2312_font.gb2312_nomal)
            {
                for (int i = gb2312_font.gb2312_start; i < gb2312_font.gb2312_end; i++)
                {
                    if (UCS_code == UCS2_Big_Auto[i])
                    {
                        style.font_style = gb2312_font.font_style;
                        style.font_size = gb2312_font.font_size;
                        style.font_spacing = gb2312_font.font_spacing;
                        style.font_th = gb2312_font.font_th;
                        Console.WriteLine("汉字\n");
                        Console.WriteLine("style.font_size = {0}\n", style.font_size);
                        Console.WriteLine("style.font_style = {0:S}\n", style.font_style);
                        return style;
                    }
                }
            }

            // UNICODE rows are checked in list order with both ends inclusive, so where ranges
            // overlap the earlier row wins.
            int index = ((Areacode << 8) | Bitcode);
            if (unicode_font.unicode_count > 0)
            {
                int start = 0;
                int end = 0;
                for (int i = 0; i < unicode_font.unicode_count; i++)
                {
                    start = unicode_font.start_index[i];
                    end = unicode_font.end_index[i];

                    if (index >= start && index <= end)
                    {
                        style.font_style = unicode_font.font_style[i];
                        style.font_size = unicode_font.font_size[i];
                        style.font_spacing = unicode_font.font_spacing[i];
                        style.font_th = unicode_font.font_th[i];
                        return style;
                    }
                }
            }

            return style;
        }

        /// <summary>
        ///     生成位图函数
        /// </summary>
        private int GenFontBitmap_space(string str, bool i_extern, string name, string fontStyle, int fontSize)
        {
            // Renders white text on a black 200×50 canvas and returns the first gap width found by
            // bitmap_search_space, or 0 when there is no gap.
            Bitmap tmp = new Bitmap(200, 50);
            int offset_space;
            int width = 200;
            int height = 50;

            bool isPath = false;
            // A font name containing ".\" or "..\" is treated as a font file, matching the ".\"
            // prefix given to external fonts in the combo lists.
            if (fontStyle.IndexOf(@".\") != -1 || fontStyle.IndexOf(@"..\") != -1)
            {
                isPath = true;
            }

            Graphics g = Graphics.FromImage(tmp);
            Brush b = new SolidBrush(Color.White);
            StringFormat sf = new StringFormat();

            Font font = GetFont(isPath, fontStyle, fontSize);
            Rectangle rf;
            Bitmap bitmap = new Bitmap(width, height);
            Graphics g2 = Graphics.FromImage(bitmap);
            sf.FormatFlags = StringFormatFlags.NoWrap;
            rf = new Rectangle(0, 0, width, height);
            g2.Clear(Color.Black);

            if (comboBox1.SelectedIndex == 0)
            {
                g2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            }
            else
            {
                g2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            }

            g2.DrawString(str, font, b, rf, sf);

            g.DrawImage(bitmap, 0, 0);


            offset_space = bitmap_search_space(tmp);


            g2.Dispose();
            g.Dispose();
            bitmap.Dispose();

            return offset_space;
        }


        /// <summary>
        ///     生成位图函数
        /// </summary>
        private Bitmap GenFontBitmap(byte Areacode, byte Bitcode, bool i_extern, bool test_en)
        {
            // Renders one glyph white on black and returns bitmap_test. With test_en true it uses
            // the preview font and size; otherwise it takes the font, size and threshold of the
            // code's row through GetStyleSize.
            Graphics g = Graphics.FromImage(bitmap_test);
            Brush b = new SolidBrush(Color.White);
            StringFormat sf = new StringFormat();

            Font font;

            var style = new Style_Size();
            bool IsPath = false;
            int x_offset_font = 0;
            style.font_size = 18;
            if (!test_en)
            {
                style = GetStyleSize(Areacode, Bitcode);
                if (style.font_style.IndexOf(@".\") != -1 || style.font_style.IndexOf(@"..\") != -1)
                {
                    IsPath = true;
                }

                // Size 0 means no row matched. The 0x7F replacement slot then falls back to 宋体 at
                // the size of the first list row; any other code stops with a message and an
                // exception.
                if (style.font_size == 0)
                {
                    if (Areacode == 0x00 && Bitcode == 0x7f)
                    {
                        style.font_style = "宋体";
                        // Column 4 of a row holds the font size (column 0 is the type).
                        style.font_size = Convert.ToInt16(listView1.Items[0].SubItems[4].Text);
                        style.font_spacing = 0;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("字号大小为0");
                        throw new Exception("字体信息异常");
                    }
                }

                font = GetFont(IsPath, style.font_style, style.font_size);
                // Only file fonts can be measured with FreeType; the bearing lets a negative left
                // bearing be compensated below. Any failure leaves the offset at 0.
                if (IsPath)
                {
                    try
                    {
                        x_offset_font = GetXoffset((uint) Areacode << 8 | Bitcode, style.font_size,
                            style.font_style);
                    }
                    catch (Exception ex)
                    {
                        x_offset_font = 0;
                    }
                }
            }
            else
            {
                font = GetFont(i_extern, comboBox_Font_text.Text, (int) numericUpDown_Font_Size.Value);
                try
                {
                    x_offset_font = GetXoffset((uint) Areacode << 8 | Bitcode, (int) numericUpDown_Font_Size.Value,
                        comboBox_Font_text.Text);
                }
                catch (Exception ex)
                {
                    x_offset_font = 0;
                }
            }

            string s = "";

            if (Areacode == 0x00 && Bitcode == 0x7f)
            {
                // Convert.ToInt16 with base 16 accepts the "0x" prefix. Codes above 0x7FFF parse
                // as negative numbers, but the masks still recover both bytes: 0xFFFD gives -3,
                // and (-3 & 0xFF00) >> 8 = 0xFF, -3 & 0xFF = 0xFD.
                int replace_str = Convert.ToInt16(comboBox_Replace.Text, 16);
                
                byte[] editSymbol= new byte[2]{ (byte)((replace_str & 0XFF00)>>8),(byte)(replace_str & 0x00FF)};
                s = Encoding.GetEncoding("UTF-16BE").GetString(editSymbol);
            }
            else
            {
                s = Encoding.GetEncoding("UTF-16BE").GetString(new byte[] {Areacode, Bitcode});
            }

            var measureSize = g.MeasureString(s, font);
            // The canvas is the measured text size plus 100 pixels each way, leaving room for
            // overhangs that trimming later removes.
            bitmap_test = new Bitmap((int) measureSize.Width + 100, (int) measureSize.Height + 100);
            g = Graphics.FromImage(bitmap_test);

            int bmp_width = (int) (measureSize.Width + 100);
            int bmp_height = (int) (measureSize.Height + 100);


            Bitmap bitmap = new Bitmap(bmp_width, bmp_height);
            Graphics g2 = Graphics.FromImage(bitmap);
            // NoClip lets glyph parts outside the layout rectangle still be drawn.
            sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

            Rectangle rectangle = new Rectangle();
            
                // A negative left bearing moves the layout rectangle right by that amount, so a
                // glyph that reaches left of its origin is not cut off at the canvas edge.
                if (x_offset_font < 0)
                {
                    rectangle = new Rectangle(-x_offset_font, 0, bmp_width, bmp_height);
                }
                else
                {
                    rectangle = new Rectangle(0, 0, bmp_width, bmp_height);
                }
     

            g2.Clear(Color.Black);
            // A1 renders single-bit; other levels anti-alias, with grid fitting unless the A2
            // settings form reports level 1.
            if (comboBox1.SelectedIndex == 0)
            {
                g2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            }
            else
            {
                if (SettingA2_Form.GetForm().GetLevel() == 1)
                {
                    g2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                }
                else
                {
                    g2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                }
            }

            // With a full-range row, codes missing from the font are left undrawn, so they trim to
            // a 1×1 blank and get a zero index entry.
            if (AllSelected)
            {
                if ((Unicodes.IndexOf((Areacode << 8) | Bitcode) != -1))
                {
                    g2.DrawString(s, font, b, rectangle, sf);
                }
            }
            else
            {
                g2.DrawString(s, font, b, rectangle, sf);
            }

            g.DrawImage(bitmap, 0, 0);

            g2.Dispose();
            g.Dispose();
            bitmap.Dispose();
            // A full collection runs after every glyph, which keeps memory flat during long scans
            // at the cost of speed.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            return bitmap_test;
        }


        private int ColorToOnebit(Color color)
        {
            // Brightness is the luma of the colour scaled by its alpha, so transparent pixels
            // count as dark.
            double bright = ((0.299 * color.R + 0.587 * color.G + 0.114 * color.B) * color.A) / 255.0;
            byte[] Color_standord = new byte[2] { 0x00, 0xff };

            int byte_color;
            // Returns 0 when brightness is below 128 and 1 otherwise, since every brightness is
            // below 255 + 128.
            for (byte_color = 0; byte_color < 2; byte_color++)
            {
                if (bright < (Color_standord[byte_color] + 128))
                {
                    break;
                }
            }

            return byte_color;
        }

        private int ColorToTwobit(Color color)
        {
            double bright = ((0.299 * color.R + 0.587 * color.G + 0.114 * color.B) * color.A) / 255.0;

            // Level boundaries come from the A2 settings form; the result is the first index whose
            // colour plus 43 exceeds the brightness.
            byte[] Color_standord = SettingA2_Form.GetForm().GetColors();
            int byte_color;
            for (byte_color = 0; byte_color < 4; byte_color++)
            {
                if (bright < (Color_standord[byte_color] + 43))
                {
                    break;
                }
            }

            return byte_color;
        }

        private int ColorToFourbit(Color color)
        {
            double bright = ((0.299 * color.R + 0.587 * color.G + 0.114 * color.B) * color.A) / 255.0;
            // Returns the first index whose level plus 9 exceeds the brightness: brightness 40
            // passes 9, 27 and 35 and stops at 0x22 + 9 = 43, giving 3. Because the last bound is
            // 255 + 9 = 264, results range from 0 to 14.
            byte[] Color_standord = new byte[15]
                { 0x00, 0x12, 0x1A, 0x22, 0x32, 0x46, 0x5A, 0x6E, 0x78, 0x9C, 0xAA, 0xBC, 0xC8, 0xDC, 0xff };

            int byte_color;
            for (byte_color = 0; byte_color < 15; byte_color++)
            {
                if (bright < (Color_standord[byte_color] + 9))
                {
                    break;
                }
            }

            return byte_color;
        }

        private int ColorToA8(Color color)
        {
            double bright = ((0.299 * color.R + 0.587 * color.G + 0.114 * color.B) * color.A) / 255.0;
            // A8 keeps the brightness itself, truncated to 0–255.
            int byte_color = (int) bright;
            return byte_color;
        }

        /// <summary>
        /// Preview packing without the record header. Pixels are packed across rows with no row
        /// padding, lowest bits first: at A2 pixel k of a byte fills bits 2k and 2k+1, at A4 the
        /// first pixel takes the low nibble. The byte count is rounded up: a 10×7 bitmap at A2
        /// takes (70 + 3) &gt;&gt; 2 = 18 bytes.
        /// </summary>
        private int ColorTwobit_show(
            Bitmap bitmap, int adv_w, int ucode,int X)
        {
            byte[] converbitmap;
            int totalBytes = 0x00;

            int bytenum = 0x00;
            int bitshift = 0x00;

            if (comboBox1.SelectedIndex == 0)
            {
                totalBytes = (bitmap.Width * bitmap.Height + 7) >> 3;
            }
            else if (comboBox1.SelectedIndex == 1)
            {
                totalBytes = (bitmap.Width * bitmap.Height + 3) >> 2;
            }
            else if (comboBox1.SelectedIndex == 2)
            {
                totalBytes = (bitmap.Width * bitmap.Height + 1) >> 1;
            }
            else if (comboBox1.SelectedIndex == 3)
            {
                totalBytes = bitmap.Width * bitmap.Height;
            }

            converbitmap = new byte[totalBytes];

            int x; //wight
            
            bytenum = 0;
            bitshift = 0;

            for (int i = 0; i < bitmap.Height; i++)
            {
                for (x = 0; x < bitmap.Width; x++)
                {
                    Color c = bitmap.GetPixel(x, i);
                    if (comboBox1.SelectedIndex == 0)
                    {
                        int code = ColorToOnebit(c);
                        converbitmap[bytenum] |= (byte) (code << bitshift);

                        bitshift++;
                        if (bitshift >= 8)
                        {
                            bitshift = 0;
                            bytenum++;
                        }
                    }
                    else if (comboBox1.SelectedIndex == 1)
                    {
                        int code = ColorToTwobit(c);
                        converbitmap[bytenum] |= (byte) (code << (2 * bitshift));

                        bitshift++;
                        if (bitshift >= 4)
                        {
                            bitshift = 0; /* start at the LSB */
                            bytenum++; /* use next byte to continue compressing */
                        }
                    }
                    else if ((comboBox1.SelectedIndex == 2))
                    {
                        int code = ColorToFourbit(c);
                        converbitmap[bytenum] |= (byte) (code << (4 * bitshift));

                        bitshift++;
                        if (bitshift >= 2)
                        {
                            bitshift = 0; /* start at the LSB */
                            bytenum++; /* use next byte to continue compressing */
                        }
                    }
                    else if ((comboBox1.SelectedIndex == 3))
                    {
                        int code = ColorToA8(c);
                        converbitmap[bytenum] |= (byte) code;
                        bytenum++;
                    }
                }
            }

            // Shows the glyph size, the given des x and advance, and the packed bytes in the info
            // box; this overload always reports the glyph as unscanned.
            String check_en = "未扫描  ";
            var str = BytesToStringC(converbitmap);
            String textstr = check_en + "w = 0x" + string.Format("{0:X2},", bitmap.Width) + "  h = 0x" +
                             string.Format("{0:X2}", bitmap.Height) + "  des x = " + string.Format("{0}", X) +
                             " adv_w = 0x" + string.Format("{0:X2}\r\n", adv_w);
            fnt_info.Text = "字体预览信息:\r\n" + textstr + "data = {\r\n" + str + "\r\n}";


            /* outputing results */

            return converbitmap.Length;
        }

        /// <summary>
        /// Preview packing like the Bitmap overload, but after a scan it also shows the offsets
        /// that ColorTwobit would store, so the preview can be checked against the export.
        /// </summary>
        private int ColorTwobit_show(
            BitmapInfo bitmapinfo, int Ucode, int adv_w, int X)
        {
            byte[] converbitmap;
            int totalBytes = 0x00;

            int bytenum = 0x00;
            int bitshift = 0x00;

            if (comboBox1.SelectedIndex == 0)
            {
                totalBytes = (bitmapinfo.wight * bitmapinfo.height + 7) >> 3;
            }
            else if (comboBox1.SelectedIndex == 1)
            {
                totalBytes = (bitmapinfo.wight * bitmapinfo.height + 3) >> 2;
            }
            else if (comboBox1.SelectedIndex == 2)
            {
                totalBytes = (bitmapinfo.wight * bitmapinfo.height + 1) >> 1;
            }
            else if (comboBox1.SelectedIndex == 3)
            {
                totalBytes = bitmapinfo.wight * bitmapinfo.height;
            }

            converbitmap = new byte[totalBytes];

            int x; //wight
            
            bytenum = 0;
            bitshift = 0;

            for (int i = 0; i < bitmapinfo.bitmap.Height; i++)
            {
                for (x = 0; x < bitmapinfo.bitmap.Width; x++)
                {
                    Color c = bitmapinfo.bitmap.GetPixel(x, i);
                    if (comboBox1.SelectedIndex == 0)
                    {
                        int code = ColorToOnebit(c);
                        converbitmap[bytenum] |= (byte) (code << bitshift);

                        bitshift++;
                        if (bitshift >= 8)
                        {
                            bitshift = 0;
                            bytenum++;
                        }
                    }
                    else if (comboBox1.SelectedIndex == 1)
                    {
                        int code = ColorToTwobit(c);
                        converbitmap[bytenum] |= (byte) (code << (2 * bitshift));

                        bitshift++;
                        if (bitshift >= 4)
                        {
                            bitshift = 0; /* start at the LSB */
                            bytenum++; /* use next byte to continue compressing */
                        }
                    }
                    else if ((comboBox1.SelectedIndex == 2))
                    {
                        int code = ColorToFourbit(c);
                        converbitmap[bytenum] |= (byte) (code << (4 * bitshift));

                        bitshift++;
                        if (bitshift >= 2)
                        {
                            bitshift = 0; /* start at the LSB */
                            bytenum++; /* use next byte to continue compressing */
                        }
                    }
                    else if ((comboBox1.SelectedIndex == 3))
                    {
                        int code = ColorToA8(c);
                        converbitmap[bytenum] |= (byte) code;
                        bytenum++;
                    }
                }
            }
            var x_offset = bitmapinfo.x_offset;
            var y_offset = bitmapinfo.y_offset;

            string ischeck = "未扫描  ";
            // Mirrors ColorTwobit: GB2312 codes (except U+3000) subtract the GB2312 minimum
            // offsets, printable ASCII and other codes use x 2, and the two spaces keep their
            // measured values.
            if (scan_down)
            {
                if (GB2312_table[Ucode] == 0x01 && Ucode!=0x3000)
                {
                    x_offset = bitmapinfo.x_offset-gb2312_xoffset;
                    y_offset = bitmapinfo.y_offset -gb2312_yoffset;
                }
                else
                {
                    if (Ucode > 0x20&&Ucode<0x7f)
                    {
                        x_offset = 0x02;
                        if (_isPubYoffset)
                        {
                            y_offset = bitmapinfo.y_offset - ascii_info.yoffset;
                        }
                        
                    }
                    else
                    {
                        if (Ucode == 0x3000||Ucode == 0x20)
                        {
                            x_offset = bitmapinfo.x_offset;
                            y_offset = bitmapinfo.y_offset;
                        }
                        else
                        {
                            x_offset = 0x02;
                            if (_isPubYoffset)
                            {
                                y_offset = bitmapinfo.y_offset - yoffset;
                            }
                           
                        }
                        
                        
                    }
                    
                }

                ischeck = "已扫描  ";
            }

            var str = BytesToStringC(converbitmap);
            String textstr = ischeck + "x = 0x" + string.Format("{0:X2},", x_offset) + "  y = 0x" +
                             string.Format("{0:X2},", y_offset) + "  w = 0x" +
                             string.Format("{0:X2},", bitmapinfo.bitmap.Width) + "  h = 0x" +
                             string.Format("{0:X2}", bitmapinfo.bitmap.Height) + "  des x = " +
                             string.Format("{0}", X) + " adv_w = 0x" + string.Format("{0:X2}\r\n", adv_w);
            fnt_info.Text = "字体预览信息:\r\n" + textstr + "data = {\r\n" + str + "\r\n}";


            /* outputing results */

            return converbitmap.Length;
        }

        /// <summary>
        /// Advance and bearing data are computed only for 0x0900–0x097F, 0xA8E0–0xA8FF,
        /// 0xE300–0xEE02 and 0x0080–0x0086.
        /// </summary>
        bool IsNeedAdvW(int ucode)
        {
            if ((IsInRange(ucode, 0x097F, 0x0900) ||  ///印地文
                     IsInRange(ucode, 0xA8FF, 0xA8E0) ||  ///印地文扩展
                     IsInRange(ucode, 0xEE02, 0xE300)) || //私有区
                    IsInRange(ucode, 0x0086, 0x0080))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Inclusive range test; note the maximum comes before the minimum in the arguments.
        /// </summary>
        bool IsInRange(int ucode, int maxUcode, int minUcode)
        {
            if (ucode >= minUcode && ucode <= maxUcode)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when the code equals one of the listed values.
        /// </summary>
        bool IsInRange(int ucode, int[] ranges)
        {
            foreach (int range in ranges)
            {
                if (ucode == range)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes one glyph record to bw: six header bytes (x offset, y offset, width, height,
        /// advance, delta) followed by the packed pixels, and returns the record length so
        /// fontlib_output can advance its offsets. It also raises the fontinfo maxima stored in the
        /// file header.
        /// </summary>
        private int ColorTwobit(
            BitmapInfo bitmapinfo, BinaryWriter bw, int Ucode, Style_Size style, int type = 0)
        {
            byte[] converbitmap;
            int totalBytes = 0x00;

            int bytenum = 0x00;
            int bitshift = 0x00;

            if (comboBox1.SelectedIndex == 0)
            {
                totalBytes = (bitmapinfo.wight * bitmapinfo.height + 7) >> 3;
            }
            else if (comboBox1.SelectedIndex == 1)
            {
                totalBytes = (bitmapinfo.wight * bitmapinfo.height + 3) >> 2;
            }
            else if (comboBox1.SelectedIndex == 2)
            {
                totalBytes = (bitmapinfo.wight * bitmapinfo.height + 1) >> 1;
            }
            else if (comboBox1.SelectedIndex == 3)
            {
                totalBytes = bitmapinfo.wight * bitmapinfo.height;
            }

            converbitmap = new byte[totalBytes + 6 /* x_offset,y_offset,wight,height,advance,delta*/
            ];

            // GB2312 codes are placed relative to the smallest GB2312 left margin found by the
            // scan; U+3000 keeps its measured space width.
            if (GB2312_table[Ucode] == 0x01 && Ucode != 0x3000)
            {
                bitmapinfo.x_offset -= gb2312_xoffset;
                if (_isPubYoffset)
                {
                    bitmapinfo.y_offset -= gb2312_yoffset;
                }
            }
            else
            {
                // Printable ASCII (0x21–0x7E): with half-width alignment, digits and the
                // characters up to 0x3B are centred in width_ascii, e.g. width_ascii 12 and glyph
                // width 7 gives x = 2; others get x = 2.
                if (Ucode > 0x20 && Ucode < 0x7f)
                {
                    if (checkBox1_halt_alignment.Checked)
                    {
                        if (Ucode > 0x2f && Ucode <= 0x3b)
                        {
                            bitmapinfo.x_offset = (fontinfo.width_ascii - bitmapinfo.wight) / 2;
                        }
                        else
                        {
                            bitmapinfo.x_offset = 0x02;
                        }
                    }
                    else
                    {
                        bitmapinfo.x_offset = 0x02;
                        if (_isPubYoffset)
                        {
                            bitmapinfo.y_offset -= ascii_info.yoffset;
                        }
                    }
                }
                else
                {
                    // The two spaces keep x_offset, which bitmap_fonts_remove_the_blank set to the
                    // measured space width; every other code gets x = 2.
                    if (Ucode == 0x3000 || Ucode == 0x20)
                    {
                    }
                    else
                    {
                        bitmapinfo.x_offset = 0x02;
                        if (_isPubYoffset)
                        {
                            bitmapinfo.y_offset -= yoffset;
                        }
                    }
                }
            }
            if (bitmapinfo.x_offset < 0 || bitmapinfo.y_offset < 0)
            {
                Console.WriteLine($"bitmapinfo.x_offset = {bitmapinfo.x_offset}");
                Console.WriteLine($"bitmapinfo.y_offset = {bitmapinfo.y_offset}");
                Console.WriteLine($"xoffset = {xoffset}");
                Console.WriteLine($"yoffset = {yoffset}");
            }
            
            // Extra spacing is added only when the result stays positive: x 2 with spacing 3 gives
            // 5, with spacing -3 the sum -1 is rejected and x stays 2.
            bitmapinfo.x_offset = bitmapinfo.x_offset + style.font_spacing > 0
                ? (bitmapinfo.x_offset + style.font_spacing)
                : bitmapinfo.x_offset;
            // Each value is stored in one byte; button_Scan_FontLib stops a scan whose trimmed
            // glyphs exceed 0xFF.
            converbitmap[0] = (byte) bitmapinfo.x_offset;
            converbitmap[1] = (byte) bitmapinfo.y_offset;
            converbitmap[2] = (byte) bitmapinfo.wight;
            converbitmap[3] = (byte) bitmapinfo.height;

            int x;
            // Bytes 4 and 5 stay 0 unless advance data is requested and the code is in one of the
            // IsNeedAdvW ranges.
            if (checkBox_adv.Checked)
            {
                //只对印地文及私有区使用advance_w
                if (IsNeedAdvW(Ucode))
                {
                    Bitmap tmp=GenFontBitmap((byte) ((Ucode & 0xFF00) >> 8), (byte) (Ucode & 0xFF), fontinfo.extern_font,
                        false);
                    int[] values = GetAdvanceX((uint) Ucode, style.font_size, style.font_style);

                    // values holds FreeType's advance, width and left bearing. The advance is
                    // reduced by the width lost in trimming and kept within 0 and the trimmed
                    // width: advance 12, FreeType width 10 and trimmed width 9 give 11, clamped to
                    // 9.
                    int advance = values[0]-(values[1]-bitmapinfo.wight);
                    int deltaOffset = 0;
                    // cutOffset is the extra blank columns the row's threshold trims on the left
                    // compared with threshold 0; it is moved toward zero from the bearing to give
                    // the delta, e.g. bearing -2 and cut 1 give -1.
                    int cutOffset = Scan1(tmp, 0,  style.font_th) -Scan1(tmp, 0, 0);
                    
                    if (advance > bitmapinfo.wight)
                        advance = bitmapinfo.wight;
                    if (advance < 0)
                        advance = 0;

                    if ( values[3] < 0)
                        deltaOffset = values[3] + cutOffset;
                    else if ( values[3] > 0)
                        deltaOffset = values[3] - cutOffset;
                    
                    // The cast keeps the low byte, so a negative delta is stored as its two's
                    // complement, -1 as 0xFF.
                    converbitmap[5] =(byte)deltaOffset;
             
                    if (Ucode == 0xE446) //这里比较特殊 advanceX 与可视宽度一致
                    {
                        // This simplifies to advance = width - |delta|, e.g. width 9 and delta -1
                        // give 8.
                        advance += bitmapinfo.wight - Math.Abs(deltaOffset)-advance;
                    }
                    converbitmap[4] =(byte)advance;
                }

            }
            bytenum = 6;
            bitshift = 0;

            // The loop walks the bitmap itself; when a 90° or 270° rotation swaps wight and
            // height, their product is still the bitmap's pixel count, so totalBytes matches.
            for (int i = 0; i < bitmapinfo.bitmap.Height; i++)
            {
                for (x = 0; x < bitmapinfo.bitmap.Width; x++)
                {
                    Color c = bitmapinfo.bitmap.GetPixel(x, i);
                    if (comboBox1.SelectedIndex == 0)
                    {
                        int code = ColorToOnebit(c);
                        converbitmap[bytenum] |= (byte) (code << bitshift);

                        bitshift++;
                        if (bitshift >= 8)
                        {
                            bitshift = 0;
                            bytenum++;
                        }
                    }
                    else if (comboBox1.SelectedIndex == 1)
                    {
                        int code = ColorToTwobit(c);
                        converbitmap[bytenum] |= (byte) (code << (2 * bitshift));

                        bitshift++;
                        if (bitshift >= 4)
                        {
                            bitshift = 0; /* start at the LSB */
                            bytenum++; /* use next byte to continue compressing */
                        }
                    }
                    else if ((comboBox1.SelectedIndex == 2))
                    {
                        int code = ColorToFourbit(c);
                        converbitmap[bytenum] |= (byte) (code << (4 * bitshift));

                        bitshift++;
                        if (bitshift >= 2)
                        {
                            bitshift = 0; /* start at the LSB */
                            bytenum++; /* use next byte to continue compressing */
                        }
                    }
                    else if ((comboBox1.SelectedIndex == 3))
                    {
                        int code = ColorToA8(c);
                        converbitmap[bytenum] |= (byte) code;
                        bytenum++;
                    }
                }
            }

            bw.Write(converbitmap, 0, converbitmap.Length);


            // The font height is the largest bottom edge (height plus y offset), the width the
            // largest right edge.
            if (bitmapinfo.height + bitmapinfo.y_offset > fontinfo.height)
            {
                fontinfo.height = bitmapinfo.height + bitmapinfo.y_offset;
            }

            if (bitmapinfo.wight + bitmapinfo.x_offset > fontinfo.wight)
            {
                fontinfo.wight = bitmapinfo.wight + bitmapinfo.x_offset;
            }

            if ( bitmapinfo.height  > fontinfo.height)
            {
                fontinfo.height = bitmapinfo.height ;
            }
            
            // The GB2312 maxima only count GB2312 codes inside the CJK and full-width ranges;
            // U+3000 is left out of the width because its x offset holds the space width.
            if (GB2312_table[Ucode] == 0x01 &&
                ((Ucode >= 0x2E80 && Ucode <= 0x9FBF) || // CJK 汉字
                 (Ucode >= 0xF900 && Ucode <= 0xFAFF) || // CJK 兼容汉字
                 (Ucode >= 0xFE30 && Ucode <= 0xFE4F) || // CJK 兼容形式
                 (Ucode >= 0xFF00 && Ucode <= 0xFFEF)))  // 全角形式
            {
                if (bitmapinfo.height + bitmapinfo.y_offset > fontinfo.height_gb2312)
                {
                    fontinfo.height_gb2312 = bitmapinfo.height + bitmapinfo.y_offset;
                }

                if (bitmapinfo.wight + bitmapinfo.x_offset > fontinfo.width_gb2312)
                {
                    if (Ucode == 0x3000)
                    {
                    }
                    else
                    {
                        Console.WriteLine("Ucode = {0:X2}\n", Ucode);
                        fontinfo.width_gb2312 = bitmapinfo.wight + bitmapinfo.x_offset;
                        Console.WriteLine("bitmapinfo.x_offset = {0:X2}\n", bitmapinfo.x_offset);
                        Console.WriteLine("bitmapinfo.wight = {0:X2}\n", bitmapinfo.wight);
                        Console.WriteLine("fontinfo.width_gb2312 = {0:X2}\n", fontinfo.width_gb2312);
                    }
                }
            }

            /* outputing results */

            return converbitmap.Length;
        }


        public int bitmap_search_space(Bitmap bitmap)
        {
            // Black's red channel is 0, so any pixel with nonzero red counts as ink.
            int backend = Color.Black.R;
            int offset_space = 0;

            for (int i = 0; i < bitmap.Width; i++)
            {
                // Feeds columns left to right into the Checkspace walker and returns the first gap
                // width it reports.
                offset_space = Checkspace(bitmap, i, backend);

                if (offset_space != 0)
                {
                    Console.WriteLine("offset_space = {0:X}\n", offset_space);
                    return offset_space;
                }
            }

            return 0;
        }
        /// <summary>
        /// Trims only left and right, using the threshold in comboBox2, and keeps the full height;
        /// row and col hold the first and last inked columns, and the caller supplies the offsets.
        /// </summary>
        public BitmapInfo bitmap_fonts_remove_the_blank_md(Bitmap bitmap, int y_offset_md, int x_offset_md)
        {
            BitmapInfo bitmapInfo = new BitmapInfo();

            int row = 0;
            int col = 0;


            int ThreCode = (Convert.ToInt16(comboBox2.Text));
            int backend = Color.Black.R + ThreCode;

            for (int i = 0; i < bitmap.Width; i++)
            {
                if (CheckBitmapCol(bitmap, i, backend))
                {
                    row = i;
                    break;
                }
            }

            // The search stops before column 0, so when ink is only in column 0 the last column
            // stays 0 and the width is 1.
            for (int i = bitmap.Width - 1; i > 0; i--)
            {
                if (CheckBitmapCol(bitmap, i, backend))
                {
                    col = i;
                    break;
                }
            }

            Bitmap b = new Bitmap(col - row + 1, bitmap.Height);
            for (int j = 0; j < b.Height; j++)
            {
                for (int h = 0; h < b.Width; h++)
                {
                    b.SetPixel(h, j, bitmap.GetPixel(h + row, j));
                }
            }

            bitmapInfo.bitmap = b;
            bitmapInfo.x_offset = x_offset_md;
            bitmapInfo.y_offset = y_offset_md;
            bitmapInfo.wight = b.Width;
            bitmapInfo.height = b.Height;
            return bitmapInfo;
        }
        public Bitmap bitmap_fonts_remove_the_blank(Bitmap bitmap)
        {
            int left = 0;
            int right = 0;
            int up = 0;
            int bottom = 0;

            // Trims all four sides at threshold 0; a blank bitmap gives all bounds 0 and a 1×1
            // copy of pixel (0,0).
            int backend = Color.Black.R;

            for (int i = 0; i < bitmap.Width; i++)
            {
                //检验指定列是否存在颜色
                if (CheckBitmapCol(bitmap, i, backend))
                {
                    left = i;
                    break;
                }
            }

            for (int i = bitmap.Width - 1; i > 0; i--)
            {
                //检验指定列是否存在颜色
                if (CheckBitmapCol(bitmap, i, backend))
                {
                    right = i;
                    break;
                }
            }

            for (int i = 0; i < bitmap.Height; i++)
            {
                //检验指定行是否存在颜色
                if (CheckBitmapRow(bitmap, i, backend))
                {
                    up = i;
                    break;
                }
            }

            for (int i = bitmap.Height - 1; i > 0; i--)
            {
                //检验指定行是否存在颜色
                if (CheckBitmapRow(bitmap, i, backend))
                {
                    bottom = i;
                    break;
                }
            }

            if (left > right)
            {
                left -= 1;
                right += 1;
            }

            Bitmap b = new Bitmap(
                right - left + 1,
                bottom - up + 1);

            for (int j = 0; j < b.Height; j++)
            {
                for (int i = 0; i < b.Width; i++)
                {
                    b.SetPixel(i, j, bitmap.GetPixel(i + left, j + up));
                }
            }

            return b;
        }

        /// <summary>
        /// Main trimming step. It crops the glyph to its inked box and reports the cut margins as
        /// offsets. The threshold is comboBox2 for previews (isShow) or the row's font_th
        /// otherwise, and 65 when isUseThreshold is false.
        /// </summary>
        public BitmapInfo bitmap_fonts_remove_the_blank(byte Areacode, byte Bitcode, Bitmap bitmap, bool isUseThreshold = true, bool isShow = false)
        {
            BitmapInfo bitmapInfo = new BitmapInfo();

            int left = 0;
            int right = 0;
            int up = 0;
            int bottom = 0;

            int ThreCode = 65;
            int UCS2_CODE = ((Areacode << 8) | Bitcode);
            int backend;
            if (isShow)
            {
                ThreCode = isUseThreshold ? Convert.ToInt32(comboBox2.Text) : 65;
            }
            else
            {
                var sty = GetStyleSize(Areacode, Bitcode);
                ThreCode = isUseThreshold ? sty.font_th : 65;
                Console.WriteLine("Unicode = {0:X}, selectedIndex = {1:X}", UCS2_CODE, ThreCode);
            }

            // Black's red is 0, so a pixel counts as ink when its red exceeds the threshold
            // itself.
            backend = Color.Black.R + ThreCode;
            for (int i = 0; i < bitmap.Width; i++)
            {
                //检验指定列是否存在颜色
                if (CheckBitmapCol(bitmap, i, backend))
                {
                    left = i;
                    break;
                }
            }

            for (int i = bitmap.Width - 1; i > 0; i--)
            {
                //检验指定列是否存在颜色
                if (CheckBitmapCol(bitmap, i, backend))
                {
                    right = i;
                    break;
                }
            }

            for (int i = 0; i < bitmap.Height; i++)
            {
                //检验指定行是否存在颜色
                if (CheckBitmapRow(bitmap, i, backend))
                {
                    up = i;
                    break;
                }
            }

            for (int i = bitmap.Height - 1; i > 0; i--)
            {
                //检验指定行是否存在颜色
                if (CheckBitmapRow(bitmap, i, backend))
                {
                    bottom = i;
                    break;
                }
            }

            if (left > right)
            {
                left -= 1;
                right += 1;
            }
            Bitmap b = new Bitmap(
                right - left + 1,
                bottom - up + 1);

            for (int j = 0; j < b.Height; j++)
            {
                for (int i = 0; i < b.Width; i++)
                {
                    b.SetPixel(i, j, bitmap.GetPixel(i + left, j + up));
                }
            }

            bitmapInfo.bitmap = b;
            bitmapInfo.x_offset = left;
            bitmapInfo.y_offset = up;
            bitmapInfo.height = b.Height;
            bitmapInfo.wight = b.Width;
            bitmapInfo.full_angle = 0;
            // A blank glyph trims to 1×1 at (0,0). For U+0020 and U+3000 the x offset is replaced
            // by the measured half and full space width so the record still carries a width; other
            // blank glyphs keep all zeros and get a zero index entry.
            if (bitmapInfo.x_offset == 0 && bitmapInfo.y_offset == 0 && bitmapInfo.wight == 1 && bitmapInfo.height == 1)
            {
                if (Areacode == 0x00 && Bitcode == 0x20)
                {
                    bitmapInfo.x_offset = fontinfo.space_len;
                    bitmapInfo.y_offset = 0x00;
                    bitmapInfo.height = 0x01;
                    bitmapInfo.wight = 0x01;
                }

                if (Areacode == 0x30 && Bitcode == 0x00)
                {
                    bitmapInfo.x_offset = fontinfo.space_len_full;
                    bitmapInfo.y_offset = 0x00;
                    bitmapInfo.height = 0x01;
                    bitmapInfo.wight = 0x01;
                }
            }
            else
            {
                // Non-blank glyphs lower the running minimum margins. This also happens during
                // previews, so previewing after a scan can change the offsets the export uses.
                if (AllSelected || isGB2312)
                {
                    ushort UCS2_code = (ushort) ((Areacode << 8) | Bitcode);
                    // The GB2312 y offset is forced to 0 whenever this branch runs, so GB2312
                    // glyphs keep their measured top margin.
                    gb2312_yoffset = 0; //让汉字y偏移量等于0
                    if (GB2312_table[UCS2_code] == 1)
                    {
                        if (gb2312_xoffset > bitmapInfo.x_offset)
                        {
                            gb2312_xoffset = bitmapInfo.x_offset;
                        }
                    }

                    if (UCS2_code > 0x20 && UCS2_code < 0x7f)
                    {
                        if (ascii_info.xoffset > bitmapInfo.x_offset)
                        {
                            ascii_info.xoffset = bitmapInfo.x_offset;
                        }

                        if (ascii_info.yoffset > bitmapInfo.y_offset)
                        {
                            ascii_info.yoffset = bitmapInfo.y_offset;
                        }
                    }
                }

                if (xoffset > bitmapInfo.x_offset)
                {
                    xoffset = bitmapInfo.x_offset;
                }

                if (yoffset > bitmapInfo.y_offset)
                {
                    yoffset = bitmapInfo.y_offset;
                }
            }

            return bitmapInfo;
        }

        private void picMenuView_Paint(object sender, PaintEventArgs e)
        {
            // Paint routine that renders the code FF FF (U+FFFF) with the preview font onto a
            // 200×60 bitmap and draws it into the event's graphics.
            Bitmap bitmap = new Bitmap(pictureBox_Font.Width, pictureBox_Font.Height);
            Graphics g1 = Graphics.FromImage(bitmap);
            Brush b = new SolidBrush(Color.Black);
            Pen p = new Pen(Color.Blue, 1);
            StringFormat sf = new StringFormat();
            Rectangle rf;

            int width;
            int height;
            Bitmap b1;
            Graphics g2;

            string str = Encoding.GetEncoding("UTF-16BE").GetString(new byte[2] { 0xFF, 0xFF });
            Console.WriteLine("str = {0}\n", str);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            width = 200;
            height = 60;
            b1 = new Bitmap(width, height);
            g2 = Graphics.FromImage(b1);
            sf.FormatFlags = StringFormatFlags.NoWrap;
            rf = new Rectangle(0, 0, width + 100, height + 100);

            Font font = GetFont(false, comboBox_Font_text.Text, (int)numericUpDown_Font_Size.Value);

            // A1 renders single-bit; sizes up to 16 use grid-fitted anti-aliasing, larger sizes
            // plain anti-aliasing.
            if (comboBox1.SelectedIndex == 0)
            {
                g2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            }
            else if (int.Parse(numericUpDown_Font_Size.Value.ToString()) <= 16)
            {
                g2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            }
            else
            {
                g2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            }

            g2.DrawString(str, font, b, rf, sf);


            g1.DrawImage(b1, 0, 0);

            e.Graphics.DrawImage(bitmap, 0, 0);

            g2.Dispose();
            g1.Dispose();
            b1.Dispose();
            bitmap.Dispose();
        }


        private void get_space()
        {
            // Space width is measured as a difference of gaps: the gap between two copies of the
            // same character with nothing between, and with a space or ideographic space between.
            // Gap 2 without and 9 with a space gives 7.
            string font_style = comboBox_Font_text.Text;
            int font_size = (int) numericUpDown_Font_Size.Value;
            string str = "遥遥";
            string name = @"././test_space_null.bmp";
            int offset_len_null = GenFontBitmap_space(str, fontinfo.extern_font, name, font_style, font_size);


            string str1 = "遥 遥";
            string name1 = @"./test_space.bmp";
            int offset_len = GenFontBitmap_space(str1, fontinfo.extern_font, name1, font_style, font_size);

            string str2 = "遥　遥";
            string name2 = @"././test_space_full.bmp";
            int offset_full = GenFontBitmap_space(str2, fontinfo.extern_font, name2, font_style, font_size);

            fontinfo.space_len_full = offset_full - offset_len_null;
            fontinfo.space_len = offset_len - offset_len_null;
        }

        private void get_spacelen()
        {
            // Measures the half-width space with the style of U+0020's row; with no font name it
            // uses 宋体, and with size 0 it uses the first list row's size and spacing.
            Style_Size style;
            style = GetStyleSize(0x00, 0x20);
            // A "..\" path also contains ".\", so this single test covers both forms.
            bool isPath = style.font_style.IndexOf(@".\") != -1 ? true : false;

            if (style.font_style == "")
            {
                style.font_style = "宋体";
                style.font_size = Convert.ToInt16(listView1.Items[0].SubItems[4].Text);
                style.font_spacing = Convert.ToInt16(listView1.Items[0].SubItems[5].Text);
            }
            else if (style.font_size == 0)
            {
                style.font_size = Convert.ToInt16(listView1.Items[0].SubItems[4].Text);
                style.font_spacing = Convert.ToInt16(listView1.Items[0].SubItems[5].Text);
            }

            string str = "遥遥";
            string name = @"././test_space_null.bmp";
            int offset_len_null = GenFontBitmap_space(str, isPath, name, style.font_style, style.font_size);


            string str1 = "遥 遥";
            string name1 = @"./test_space.bmp";
            int offset_len = GenFontBitmap_space(str1, isPath, name1, style.font_style, style.font_size);
            fontinfo.space_len = offset_len - offset_len_null;
            // A negative difference is replaced by 2 pixels.
            if (fontinfo.space_len < 0)
            {
                fontinfo.space_len = 2;
            }
        }

        private void get_space_full_len()
        {
            // Same measurement for U+3000 using its row's style; the result is not clamped.
            Style_Size style;
            style = GetStyleSize(0x30, 0x00);

            if (style.font_style == "")
            {
                style.font_style = "宋体";
                style.font_size = Convert.ToInt16(listView1.Items[0].SubItems[4].Text);
                style.font_spacing = Convert.ToInt16(listView1.Items[0].SubItems[5].Text);
            }
            else if (style.font_size == 0)
            {
                style.font_size = Convert.ToInt16(listView1.Items[0].SubItems[4].Text);
                style.font_spacing = Convert.ToInt16(listView1.Items[0].SubItems[5].Text);
            }

            string str = "遥遥";
            string name = @"././test_space_null.bmp";
            int offset_len_null =
                GenFontBitmap_space(str, fontinfo.extern_font, name, style.font_style, style.font_size);


            string str1 = "遥　遥";
            string name1 = @"././test_space_full.bmp";
            int offset_full = GenFontBitmap_space(str1, fontinfo.extern_font, name1, style.font_style,
                style.font_size);
            fontinfo.space_len_full = offset_full - offset_len_null;
        }


        private static Bitmap sharp_temp(Bitmap sourceBitmap, Bitmap templateBitmap, bool isAdd = false)
        {
            // Finds the template inside the source by normalized correlation, takes the
            // best-scoring position, and paints that rectangle black on the source bitmap itself,
            // which is also returned. isAdd grows the rectangle by one pixel on every side.
            Mat sourceBgra = BitmapConverter.ToMat(sourceBitmap);
            Mat source = sourceBgra.CvtColor(ColorConversionCodes.BGRA2BGR);
            
            Mat templateBgra = BitmapConverter.ToMat(templateBitmap);
            Mat template=templateBgra.CvtColor(ColorConversionCodes.BGRA2BGR);
            Mat result = new Mat();
            // OpenCV requires the template to be no larger than the source; RemoverCircle catches
            // the resulting exception and keeps the glyph unchanged.
            Cv2.MatchTemplate(source, template, result, TemplateMatchModes.CCoeffNormed);
            double minVal, maxVal;
            OpenCvSharp.Point minLoc, maxLoc;
            Cv2.MinMaxLoc(result, out minVal, out maxVal, out minLoc, out maxLoc);
            Rect rect = new OpenCvSharp.Rect(maxLoc.X, maxLoc.Y, template.Width, template.Height);
            OpenCvSharp.Point center= new OpenCvSharp.Point(rect.X+rect.Width/2,rect.Y + rect.Height/2);
            Console.WriteLine("匹配到的左上角坐标：(" + maxLoc.X + ", " + maxLoc.Y + ")");
            Console.WriteLine("匹配到的坐标：(" + center.X + ", " + center.Y + ")");

            OpenCvSharp.Rect rect1 =
                new OpenCvSharp.Rect(new OpenCvSharp.Point(maxLoc.X, maxLoc.Y),
                    new OpenCvSharp.Size(template.Width,template.Height));
            
            Console.WriteLine("Rect：(" + rect1 + ")");
            Cv2.Rectangle(source, rect1, Scalar.Black, -1);

            
            using (Graphics g = Graphics.FromImage(sourceBitmap))
            {
                // 填充矩形区域
                Brush b = new SolidBrush(Color.Black);
                Rectangle rectDraw = new System.Drawing.Rectangle(0, 0, 0, 0);
                if (isAdd)
                {
                
                    rectDraw = new System.Drawing.Rectangle(
                        rect1.X-1, rect1.Y-1,rect1.Width+2,rect1.Height+2);
                    
                }
                else
                {
                    rectDraw = new System.Drawing.Rectangle(
                        rect1.X, rect1.Y, rect1.Width, rect1.Height);
                }
                g.FillRectangle(b, rectDraw);
            }

            result.Dispose();
            source.Dispose();
            template.Dispose();
            sourceBgra.Dispose();
            templateBgra.Dispose();
             GC.Collect();
             GC.WaitForPendingFinalizers();
            
             return sourceBitmap;
        }

        public Bitmap Rotate(Bitmap source, ref RotateFlipType rotateFlip)
        {
            // Adds two black rows on top, rotates by the angle chosen in Rotate_font around the
            // point (width/4, height/2) on a canvas of the same size, saves two bitmaps in the
            // working directory, and trims the result at threshold 65.
            var srst = TranslateImage(source, 0, 2);

            for (int h = 0; h < 2; h++)
            {
                for (int i = 0; i < srst.Width; i++)
                {
                    srst.SetPixel(i,h,Color.Black);
                }
            }
            
            int centerX1 = srst.Width;
            int centerY1 = srst.Height;
            Bitmap result = new Bitmap(srst.Width, srst.Height);

            using (Graphics graphics = Graphics.FromImage(result))
            {
                float angle=0;
                if (Rotate_font.SelectedIndex == 1)
                {
                    angle = 90f;
                    rotateFlip = RotateFlipType.Rotate90FlipNone;
                }
                else if (Rotate_font.SelectedIndex == 2)
                {
                    angle = 180f;
                    rotateFlip = RotateFlipType.Rotate180FlipNone;
                }else if (Rotate_font.SelectedIndex == 3)
                {
                    angle = 270f;
                    rotateFlip = RotateFlipType.Rotate270FlipNone;
                }
                else
                {
                    rotateFlip = RotateFlipType.RotateNoneFlipNone;
                    angle = 0f;
                }

                PointF rotation = new PointF((centerX1 ) / 4.0f,
                    centerY1 / 2.0f);
                graphics.TranslateTransform(rotation.X, rotation.Y);
                graphics.RotateTransform(angle);
                graphics.DrawImage(srst, -centerX1/4, -centerY1/2);
            }

            result.Save("rotated_image_sources.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
            var result1 = ColorEdge(result, AllEdge, 65);
            
            result1.Save("rotated_image.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
            srst.Dispose();
            result.Dispose();
            
            return result1;
        }

        /// <summary>
        /// Draws the image onto a canvas enlarged by the offsets. The transform moves drawing by
        /// (xOffset, yOffset) and the drawing point is (0,0), so with (0, 2) the image lands two
        /// rows down and the top two rows stay empty.
        /// </summary>
        public Bitmap TranslateImage(Bitmap originalBitmap, int xOffset, int yOffset)
        {
            // 创建一个新的位图对象，用于存储平移后的图片
            Bitmap newBitmap = new Bitmap(
                originalBitmap.Width + xOffset,
                originalBitmap.Height + yOffset);

            // 使用Graphics类对新位图进行绘制，实现平移
            using (Graphics graphics = Graphics.FromImage(newBitmap))
            {
                graphics.TranslateTransform(xOffset, yOffset);
                graphics.DrawImage(originalBitmap, Point.Subtract(new Point(xOffset, yOffset), new Size(xOffset, yOffset)));
            }

            return newBitmap;
        }
        public void translationXY()
        {
            // 读取原始位图
            Bitmap original = new Bitmap("test.bmp");

            // 设置平移量
            int translationX = 40;
            int translationY = -40;

            // 创建一个新的位图对象，用于存储平移后的图片
            Bitmap shifted = new Bitmap(original);

            using (Graphics g = Graphics.FromImage(shifted))
            {
                g.TranslateTransform(translationX, translationY);
            }

            // 保存平移后的图片
            shifted.Save("translated_image.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
        }
        
        #endregion

        #region 事件函数定义

        /// <summary>
        /// Previews the replacement code from comboBox_Replace with the preview font but trims it
        /// with its row's threshold (isShow is false), then removes the dotted circle when
        /// requested and shows the packed data.
        /// </summary>
        private void button_ShowReplace_Click(object sender, EventArgs e)
        {
            int areacode_code = Convert.ToInt16(comboBox_Replace.Text,16);
           
            byte Areacode = (byte) ((areacode_code & 0xFF00) >> 8);
            byte Bitcode = (byte) ((areacode_code) & 0x00FF);
             int font_size = (int)numericUpDown_Font_Size.Value;
            string font_style = comboBox_Font_text.Text;
            Bitmap modBitmap = GenFontBitmap(Areacode, Bitcode, fontinfo.extern_font,true);
            BitmapInfo bitmapinfo = bitmap_fonts_remove_the_blank(Areacode,Bitcode,modBitmap);

            int isCircle = IsRemoveCircle(Areacode,Bitcode);
            if (Rotate_font.SelectedIndex == 0)
            {
                if (isCircle >= 0 && checkBox_delect_dashed_line.Checked )
                {
                    bitmapinfo.bitmap = RemoverCircle(bitmapinfo.bitmap, font_style, font_size, isCircle,RotateFlipType.RotateNoneFlipNone);
                   
                }
                bitmapinfo.bitmap = ColorEdge(bitmapinfo.bitmap, AllEdge);
                bitmapinfo.wight = bitmapinfo.bitmap.Width;
                bitmapinfo.height = bitmapinfo.bitmap.Height;
                ColorTwobit_show(bitmapinfo, ((Areacode << 8) | Bitcode), 0x00, 0);
            }

            // For a rotated preview the bitmap is rotated in place before circle removal, and the
            // same rotation is applied to the circle template.
            if (Rotate_font.SelectedIndex != 0)
            {
                RotateFlipType rotateFlip= Rotate(ref bitmapinfo.bitmap);

                if (isCircle >= 0 && checkBox_delect_dashed_line.Checked )
                {
                    bitmapinfo.bitmap = RemoverCircle(bitmapinfo.bitmap, font_style, font_size, isCircle, rotateFlip);
                   
                }
                bitmapinfo.bitmap = ColorEdge(bitmapinfo.bitmap, AllEdge);
                bitmapinfo.wight = bitmapinfo.bitmap.Width;
                bitmapinfo.height = bitmapinfo.bitmap.Height;
                ColorTwobit_show(bitmapinfo.bitmap, 0x00, ((Areacode << 8) | Bitcode),0);
            }
            
            pictureBox_Font.Image = bitmapinfo.bitmap;
        }
        private void button_ShowFont_Click(object sender, EventArgs e)
        {
            // Previews the code typed in the two byte combos with the preview font and comboBox2's
            // threshold; the trimmed and packed result goes to the picture box and the info box,
            // and two bitmaps are written to the working directory.
            string Areacode_input = comboBox_areacode.Text;
            string Bitcode_input = comboBox_bitcode.Text;


            if (Areacode_input.Length > 4 || Areacode_input.Length < 0)
            {
                System.Windows.Forms.MessageBox.Show("输入长度过长或者为空");
                comboBox_areacode.Text = "0x00";
                return;
            }

            if (Bitcode_input.Length > 4 || Bitcode_input.Length < 0)
            {
                System.Windows.Forms.MessageBox.Show("输入长度过长或者为空");
               comboBox_bitcode.Text = "0x31";

                return;
            }

            // Parsing first here catches bad input such as "0xZZ" or "0x1" before any rendering,
            // and resets both combos.
            try
            {
                hex_string_to_byte(Areacode_input);
                hex_string_to_byte(Bitcode_input);
            }

            catch
            {
                System.Windows.Forms.MessageBox.Show("输入格式不对");
                comboBox_areacode.Text = "0x00";
               comboBox_bitcode.Text = "0x31";
                return;
            }

            byte Areacode = hex_string_to_byte(Areacode_input);
            byte Bitcode = hex_string_to_byte(Bitcode_input);

            int UCS2_code = ((Areacode << 8) | Bitcode);
            int font_size = (int)numericUpDown_Font_Size.Value;
            string font_style = comboBox_Font_text.Text;
            int font_threshold = Convert.ToInt32(comboBox2.Text);
            Bitmap modBitmap = GenFontBitmap(Areacode, Bitcode, fontinfo.extern_font,true);
            
            int isCircle = IsRemoveCircle(Areacode,Bitcode);
            if (isCircle >= 0 && checkBox_delect_dashed_line.Checked )
            {
                // Circle removal runs on the untrimmed render, before the blank margins are cut.
                modBitmap = RemoverCircle(modBitmap, font_style, font_size, isCircle,RotateFlipType.RotateNoneFlipNone);
            }
            modBitmap.Save("./test11.bmp");

            BitmapInfo bitmapinfo = new BitmapInfo();
            bitmapinfo = bitmap_fonts_remove_the_blank(Areacode,Bitcode,modBitmap,true,true);
            bitmapinfo.bitmap.Save("./test1.bmp");

            int adv_w = 0;
            int des_x = 0;
           
            // Same advance and delta calculation as ColorTwobit, but using the preview font and
            // size instead of the row style.
            if (checkBox_adv.Checked)
            {
                //只对印地文及私有区使用advance_w
                if (IsNeedAdvW(UCS2_code))
                {
                    var values = GetAdvanceX((uint)UCS2_code, font_size, font_style);
                    adv_w = values[0] - (values[1] - bitmapinfo.wight);
            
                    // Both scans run on the untrimmed render, so the difference is the extra left
                    // blank removed by the threshold.
                    int cutOffset = Scan1(modBitmap, 0, font_threshold) - Scan1(modBitmap, 0, 0);
                    var deltaOffset = 0;
                    if (adv_w > bitmapinfo.wight)
                        adv_w = bitmapinfo.wight;
                    if (adv_w < 0)
                        adv_w = 0;
            
                    if ( values[3] < 0)
                        deltaOffset = values[3] + cutOffset;
                    else if ( values[3] > 0)
                        deltaOffset = values[3] - cutOffset;
 
                    if (UCS2_code == 0xE446) //这里比较特殊 advanceX 与可视宽度一致 供外部简化
                    {
                        adv_w += bitmapinfo.wight - Math.Abs(deltaOffset)-adv_w;
                    }

                    des_x = deltaOffset;
                }
            }

            if (Rotate_font.SelectedIndex == 0)
            {
                bitmapinfo.bitmap = ColorEdge(bitmapinfo.bitmap, AllEdge, font_threshold);
                bitmapinfo.wight = bitmapinfo.bitmap.Width;
                bitmapinfo.height = bitmapinfo.bitmap.Height;
                ColorTwobit_show(bitmapinfo, ((Areacode << 8) | Bitcode), adv_w, des_x);
            }

            if (Rotate_font.SelectedIndex != 0)
            {
                RotateFlipType rotateFlip= Rotate(ref bitmapinfo.bitmap);
                bitmapinfo.bitmap = ColorEdge(bitmapinfo.bitmap, AllEdge, font_threshold);
                bitmapinfo.wight = bitmapinfo.bitmap.Width;
                bitmapinfo.height = bitmapinfo.bitmap.Height;
                ColorTwobit_show(bitmapinfo.bitmap, adv_w, ((Areacode << 8) | Bitcode),des_x);
            } 
        
            pictureBox_Font.Image = bitmapinfo.bitmap;
        }

        /// <summary>
        /// Total codes covered by the areas, gaps included: areas 0x41–0x42 and 0x4E00–0x4E00 give
        /// 3.
        /// </summary>
        private int Get_Length(int[] strataddrs, int[] endaddrs, int num)
        {
            int len = 0;
            for (int i = 0; i < num; i++)
            {
                len += endaddrs[i] - strataddrs[i] + 1;
            }

            return len;
        }

        private void button_Scan_FontLib(bool gb2312, bool ascii)
        {
            // search_table uses every code queued so far, so each group's pass also renders the
            // groups queued before it; the minimum margins only decrease, and the values copied
            // below include earlier groups.
            search_table();
            Bitmap modBitmap;
            string str;
            string str2;
            BitmapInfo bitmapinfo = new BitmapInfo();
            progressBar2.Maximum = Get_Length(strat_area, end_area, area_cnt);
            progressBar2.Value = 0;
            for (int i = 0; i < area_cnt; i++)
            {
                for (int j = strat_area[i]; j <= end_area[i]; j++)
                {
                    if (unicode_table[j] == 0x01)
                    {
                        modBitmap = GenFontBitmap((byte) ((j & 0xFF00) >> 8), (byte) (j & 0xFF),
                            fontinfo.extern_font, false);
                        bitmapinfo = bitmap_fonts_remove_the_blank((byte) ((j & 0xFF00) >> 8), (byte) (j & 0xFF),
                            modBitmap);
                        // With half-width alignment, digits outside the GB2312 pass widen
                        // width_ascii to their largest right edge and lower half_ascii to their
                        // smallest left margin.
                        if (checkBox1_halt_alignment.Checked)
                        {
                            if (j > 0x2f && j <= 0x39 && gb2312 == false)
                            {
                                if (bitmapinfo.wight + bitmapinfo.x_offset > fontinfo.width_ascii)
                                {
                                    fontinfo.width_ascii = bitmapinfo.wight + bitmapinfo.x_offset;
                                    Console.WriteLine("fontinfo.width_ascii = 0x{0:X2}\n", fontinfo.width_ascii);
                                }

                                if (fontinfo.half_ascii > bitmapinfo.x_offset)
                                {
                                    fontinfo.half_ascii = bitmapinfo.x_offset;
                                    Console.WriteLine("fontinfo.half_ascii = 0x{0:X2}\n", fontinfo.half_ascii);
                                }
                            }
                        }

                        // Glyph records store offsets and sizes in single bytes, so any trimmed
                        // glyph beyond 0xFF stops the scan; IsSupport false also skips the
                        // remaining groups in scan_fontlib.
                        if (!(bitmapinfo.x_offset <= 0xff && bitmapinfo.y_offset <= 0xff && bitmapinfo.wight <= 0xff &&
                              bitmapinfo.height <= 0xff && bitmapinfo.x_offset + bitmapinfo.wight <= 0xff &&
                              bitmapinfo.y_offset + bitmapinfo.height <= 0xff))
                        {
                            IsSupport = false;
                            System.Windows.Forms.MessageBox.Show("设置字号过大！");
                            return;
                        }
                    }

                    progressBar2.PerformStep();
                }
            }

            str2 = fnt_info.Text;

            // The GB2312 pass stores its minima as the GB2312 offsets and the ASCII pass as the
            // ASCII offsets; the result is appended to the info box.
            if (gb2312 == true)
            {
                gb2312_xoffset = xoffset;
                gb2312_yoffset = yoffset;
                str = "xoffset_gb2312 = " + $"{xoffset}" + "\r\n";
                str = str + "yoffset_gb2312 = " + $"{yoffset}" + "\r\n";
                fnt_info.Text = str2 + str;
            }
            else if (ascii == true)
            {
                ascii_info.xoffset = xoffset;
                ascii_info.yoffset = yoffset;

                str = "ascii_xoffset = " + $"{xoffset}" + "\r\n";
                str = str + "ascii_yoffset = " + $"{yoffset}" + "\r\n";
                if (true == checkBox1_halt_alignment.Checked)
                {
                    // The half width becomes the span from the smallest left margin to the largest
                    // right edge, rounded up to even: 14 - 3 = 11 becomes 12.
                    fontinfo.width_ascii = fontinfo.width_ascii - fontinfo.half_ascii;


                    if (fontinfo.width_ascii % 2 != 0)
                    {
                        fontinfo.width_ascii += 0x01;
                    }

                    str = str+"half_xoffset = "+$"{ fontinfo.half_ascii}"+"\r\n";
                    str = str + "half_width = " + $"{fontinfo.width_ascii}" + "\r\n";
                }

                fnt_info.Text = str2 + str;
            }
            else
            {
                str = "others_xoffset = " + $"{xoffset}" + "\r\n";
                str = str + "others_yoffset = " + $"{yoffset}" + "\r\n";
                if (checkBox1_halt_alignment.Checked == true)
                {
                    fontinfo.width_ascii = fontinfo.width_ascii - fontinfo.half_ascii;
                    if (fontinfo.width_ascii % 2 != 0)
                    {
                        fontinfo.width_ascii += 0x01;
                    }

                    str = str+"half_xoffset = "+$"{ fontinfo.half_ascii}"+"\r\n";
                    str = str + "half_width = " + $"{fontinfo.width_ascii}" + "\r\n";
                }

                fnt_info.Text = str2 + str;
            }
        }

        /// <summary>
        /// Writes the font file in three temporary parts and then joins them. The header is 64
        /// bytes plus 8 bytes per area. The index holds 3 bytes per code of every area. The glyph
        /// records follow the index. Started by button_Save_FontLib_Click, and requires a finished
        /// scan.
        /// </summary>
        private void fontlib_output()
        {
            // Areas are rebuilt from the final queue, and the maxima are reset so this export's
            // glyphs alone determine the header sizes.
            search_table();
            fontinfo.wight = 0x00;
            fontinfo.height = 0x00;
            fontinfo.width_gb2312 = 0x00;
            fontinfo.height_gb2312 = 0x00;
            FileStream indexfs;


            try
            {
                indexfs = new FileStream("./addr_index.bin", FileMode.Create);
            }
            catch (Exception ex)
            {
                throw new Exception("创建文件失败");
            }


            FileStream headerfs;
            try
            {
                headerfs = new FileStream("./header.bin", FileMode.Create);
            }
            catch (Exception ex)
            {
                throw new Exception("创建文件失败");
            }


            FileStream bitmapfs;
            try
            {
                bitmapfs = new FileStream("./winfont.bin", FileMode.Create);
            }
            catch (Exception ex)
            {
                throw new Exception("创建文件失败");
            }


            // Starts as the size of the header and area descriptors; each descriptor stores it as
            // the file offset of that area's index entries, and it grows by 3 per code. With two
            // areas of 2 and 1 codes: area 0 at 80, area 1 at 86.
            int bitmap_offset = 8 * area_cnt + 64;
            int j_num = 0;
            BitmapInfo bitmapinfo = new BitmapInfo();
            for (int i = 0; i < area_cnt; i++)
            {
                j_num = j_num + (end_area[i] - strat_area[i] + 1) * 3;
            }

            // File offset of the first glyph record: header plus whole index, 80 + 9 = 89 in the
            // same example.
            int exactly_offset = j_num + bitmap_offset;

            // Bits per pixel for header byte 16: A1 1, A2 2, A4 4, A8 8.
            byte code_tab_fmt = 0x01;
            byte[] dat_to = new byte[3];
            byte[] header = new byte[64];

            Array.Clear(header, 0, header.Length);

            switch (comboBox1.SelectedIndex)
            {
                case 0:
                    code_tab_fmt = 0x01;
                    break;
                case 1:
                    code_tab_fmt = 0x02;
                    break;
                case 2:
                    code_tab_fmt = 0x04;
                    break;
                case 3:
                    code_tab_fmt = 0x08;
                    break;
            }

            // Header layout: bytes 0–3 a fixed signature, 4–7 total file length (filled after
            // joining), 12–13 area count little-endian, 14/15/17/18/19 sizes filled later, 16 bits
            // per pixel, 20 protocol version, 22 rotation index.
            header[0] = 0x46;
            header[1] = 0x4F;
            header[2] = 0x4E;
            header[3] = 0x54;
            header[8] = 0x40;
            header[12] = (byte) (area_cnt & 0x00FF);
            header[13] = (byte) (((area_cnt) & 0xFF00) >> 8);
            header[16] = code_tab_fmt;
            // protocol version
            header[20] = ProtocolVersion;

            //ascii 偏移地址X
            header[21] = 0x00;
            //ascii 字库旋转角度编码
            header[22] = (byte) Rotate_font.SelectedIndex;
            fontinfo.wight = 0x00;
            fontinfo.height = 0x00;

            BinaryWriter
                bw_index = new BinaryWriter(indexfs),
                bw_header = new BinaryWriter(headerfs),
                bw_bitmap = new BinaryWriter(bitmapfs);

            // The 64-byte header is written first; the header array is then reused as scratch for
            // the 8-byte area descriptors.
            bw_header.Write(header, 0, header.Length);
            int allwen = 0x00;

            progressBar1.Value = 0;

            progressBar1.Maximum = Get_Length(strat_area, end_area, area_cnt);

            try
            {
                for (int i = 0; i < area_cnt; i++)
                {
                    // Descriptor: start code (2 bytes), end code (2 bytes), index offset (4
                    // bytes), all little-endian.
                    header[0x00] = (byte) (strat_area[i] & 0x00FF);
                    header[0x01] = (byte) (((strat_area[i]) & 0xFF00) >> 8);
                    header[0x02] = (byte) (end_area[i] & 0x00FF);
                    header[0x03] = (byte) (((end_area[i]) & 0xFF00) >> 8);
                    header[0x04] = (byte) (((bitmap_offset)) & 0x00FF);
                    header[0x05] = (byte) ((bitmap_offset & 0xFF00) >> 8);
                    header[0x06] = (byte) (((bitmap_offset) & 0x00FF0000) >> 16);
                    header[0x07] = (byte) (((bitmap_offset) & 0xFF000000) >> 24);
                    bw_header.Write(header, 0, 8);

                    for (int j = strat_area[i]; j <= end_area[i]; j++)
                    {
                        if (unicode_table[j] == 0x01)
                        {
                            Style_Size style;
                            // The same style lookup drives font choice in GenFontBitmap, the trim
                            // threshold and the extra spacing in ColorTwobit.
                            style = GetStyleSize((byte) ((j & 0xFF00) >> 8), (byte) (j & 0x00FF));


                            Bitmap modBitmap = GenFontBitmap((byte) ((j & 0xFF00) >> 8), (byte) (j & 0xFF),
                                fontinfo.extern_font,false);

                            int isCircle = IsRemoveCircle((byte) ((j & 0xFF00) >> 8), (byte) (j & 0xFF));
                            RotateFlipType rotateFlip=RotateFlipType.RotateNoneFlipNone;
                            if (isCircle >= 0 && checkBox_delect_dashed_line.Checked)
                            {
                                bitmapinfo.bitmap = RemoverCircle(modBitmap, style.font_style, style.font_size,
                                    isCircle, rotateFlip);
                            }

                            bitmapinfo = bitmap_fonts_remove_the_blank(
                                (byte) ((j & 0xFF00) >> 8), (byte) (j & 0xFF),
                                modBitmap);
                            // Rotation is applied after trimming; for 90° and 270° the width and
                            // height stored in the record are swapped.
                            if (Rotate_font.SelectedIndex > 0)
                            {
                                rotateFlip = Rotate(ref bitmapinfo.bitmap);
                            }

                            bitmapinfo.bitmap =
                                ColorEdge(bitmapinfo.bitmap, AllEdge, bitmapinfo.backend_threshold);

                            if (rotateFlip== RotateFlipType.RotateNoneFlipNone ||rotateFlip== RotateFlipType.Rotate180FlipNone )
                            {
                                bitmapinfo.wight = bitmapinfo.bitmap.Width;
                                bitmapinfo.height = bitmapinfo.bitmap.Height;
                            }else
                            {
                                bitmapinfo.wight = bitmapinfo.bitmap.Height;
                                bitmapinfo.height = bitmapinfo.bitmap.Width;
                            }
                        



                            // Blank glyphs get a zero index entry and no record; the spaces avoid
                            // this because trimming gave them a nonzero x offset.
                            if (bitmapinfo.x_offset == 0 && bitmapinfo.y_offset == 0 && bitmapinfo.wight == 1 &&
                                bitmapinfo.height == 1)
                            {
                                Console.WriteLine("Area_code = 0x{0:X2} bit_code = 0x{1:X2}\n",
                                    (byte) ((j & 0xFF00) >> 8), (byte) (j & 0xFF));
                                dat_to[0] = 0x00;
                                dat_to[1] = 0x00;
                                dat_to[2] = 0x00;
                                bw_index.Write(dat_to, 0, 3);
                            }
                            else
                            {
                                allwen = ColorTwobit(bitmapinfo, bw_bitmap, j,
                                    style,isCircle);
                                // The index stores the record offset in 3 bytes little-endian, so
                                // all offsets must stay below 0x1000000.
                                dat_to[0] = (byte) exactly_offset;
                                dat_to[1] = (byte) (exactly_offset >> 8);
                                dat_to[2] = (byte) (exactly_offset >> 16);
                                bw_index.Write(dat_to, 0, 3);
                                exactly_offset = exactly_offset + allwen;
                            }
                        }
                        else
                        {
                            dat_to[0] = 0x0;
                            dat_to[1] = 0x00;
                            dat_to[2] = 0x00;
                            bw_index.Write(dat_to, 0, 3);
                        }

                        // Advances the running index position used by the next area's descriptor.
                        bitmap_offset = bitmap_offset + 3;
                        progressBar1.Value++;
                    }
                }
            }
            finally
            {
                // The temporary files must be closed before they are reopened for reading and
                // joined below, and when a glyph fails to render, so none is left open.
                bitmapfs.Close();
                indexfs.Close();
                headerfs.Close();
            }
            FileStream allfs;
            try
            {
                // In command-line mode the file goes to the -o path, otherwise ./font.bin in the
                // working directory.
                if (cmd_info.font_cmd_call)
                {
                    allfs = new FileStream(cmd_info.font_name, FileMode.Create);
                }
                else
                {
                    allfs = new FileStream("./font.bin", FileMode.Create);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("创建文件失败");
            }

            BinaryWriter bw_all = new BinaryWriter(allfs);
            indexfs = File.Open("./addr_index.bin", FileMode.Open, FileAccess.Read);
            headerfs = File.Open("./header.bin", FileMode.Open, FileAccess.Read);
            bitmapfs = File.Open("./winfont.bin", FileMode.Open, FileAccess.Read);
            // The final file is the three parts in order header, index, records, so its length is
            // their sum; it goes into bytes 4–7.
            int all_len = (int) (indexfs.Length + headerfs.Length + bitmapfs.Length);
            byte[] all_header = new byte[headerfs.Length];


            BinaryReader br = new BinaryReader(headerfs);


            // With half-width alignment, byte 19 receives width_ascii plus the offset from the
            // alignment box when the sum is positive.
            int x_start;
            if (checkBox1_halt_alignment.Checked)
            {
                x_start = (int) numericUpDown_halt_xoffset.Value;
            }
            else
            {
                x_start = 0x00;
            }

            br.Read(all_header, 0, (int) headerfs.Length);
            all_header[0x04] = (byte) ((all_len) & 0x00FF);
            all_header[0x05] = (byte) ((all_len & 0xFF00) >> 8);
            all_header[0x06] = (byte) ((all_len & 0x00FF0000) >> 16);
            all_header[0x07] = (byte) ((all_len & 0xFF000000) >> 24);
            all_header[14] = (byte) fontinfo.wight;
            all_header[15] = (byte) fontinfo.height;
            all_header[17] = (byte) fontinfo.width_gb2312;
            all_header[18] = (byte) fontinfo.height_gb2312;
            
            if ((fontinfo.width_ascii+x_start)>0&&
                 checkBox1_halt_alignment.Checked ) 
            {
                all_header[19] = (byte) (fontinfo.width_ascii + x_start);
            }
            else
            {
                header[19] = 0x00;
            }
            bw_all.Write(all_header, 0, (int) (headerfs.Length));


            byte[] all_index = new byte[indexfs.Length];

            br = new BinaryReader(indexfs);
            br.Read(all_index, 0, (int) (indexfs.Length));
            bw_all.Write(all_index, 0, (int) (indexfs.Length));


            byte[] all_bitmap = new byte[bitmapfs.Length];

            br = new BinaryReader(bitmapfs);
            br.Read(all_bitmap, 0, (int) (bitmapfs.Length));
            bw_all.Write(all_bitmap, 0, (int) (bitmapfs.Length));
            bitmapfs.Close();
            indexfs.Close();
            headerfs.Close();
            allfs.Close();
            File.Delete("./addr_index.bin");
            File.Delete("./header.bin");
            File.Delete("./winfont.bin");
            progressBar1.Show();
            // A command-line run closes the form after exporting; an interactive run shows a
            // completion message.
            if (cmd_info.font_cmd_call == false)
            {
                System.Windows.Forms.MessageBox.Show("字库导出完成");
            }
            else
            {
                this.Close();
            }

            ButtonEnable(true);
        }

        /// <summary>
        /// Buttons stay disabled while exporting; fontlib_output enables them again when it
        /// finishes.
        /// </summary>
        private void button_Save_FontLib_Click(object sender, EventArgs e)
        {
            if (!scan_down)
            {
                System.Windows.Forms.MessageBox.Show("字库未扫描");
            }
            else
            {
                ButtonEnable(false);
                fontlib_output();
            }
        }

        private void radioButton_User_FontLib_CheckedChanged(object sender, EventArgs e)
        {
            // File fonts are listed with a ".\" prefix; that prefix is how GetFont, GetCircle and
            // the trim code later recognize a name as a font file rather than a family.
            comboBox_Font_text.Items.Clear();
            string[] externs = (from s in Directory.GetFiles(".", "*.*", SearchOption.TopDirectoryOnly)
                where s.EndsWith(".ttf") || s.EndsWith(".otf")
                select s).ToArray();
            comboBox_Font_text.BeginUpdate();
            externFontPath = new string[externs.Length];

            int ptr = 0;
            foreach (var ext in externs)
            {
                comboBox_Font_text.Items.Add(@".\" + Path.GetFileName(ext));
                externFontPath[ptr++] = Path.GetFullPath(ext);
            }

            comboBox_Font_text.EndUpdate();
            fontinfo.extern_font = true;
            comboBox_Font_text.SelectedIndex = 0;
            fontinfo.extern_font = true;
        }

        /// <summary>
        /// Adds a GB2312_ALL row: column 0 is the type, then start/end ("/" for fixed sets), font,
        /// size, spacing and threshold. The full code list is also saved as a text file.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            listView1.BeginUpdate();
            string[] tem = new string[6];
            tem[0] = "全部汉字";
            tem[1] = @"/";
            tem[2] = comboBox_Font_text.Text;
            tem[3] = numericUpDown_Font_Size.Text;
            tem[4] = Spacing_numericUpDown.Value.ToString();
            tem[5] = comboBox2.Text;
            listView1.Items.Add("GB2312_ALL").SubItems.AddRange(tem);
            listView1.EndUpdate();

            SaveFile sf = new SaveFile();
            sf.SaveUnicodeText(@".\全部汉字.txt", GB2312_InfoUnicodes);

        }

        /// <summary>
        /// Refills the font combo with installed families and marks the selected font as not
        /// external.
        /// </summary>
        private void radioButton_Standark_FontLib_CheckedChanged(object sender, EventArgs e)
        {
            comboBox_Font_text.Items.Clear();
            InstalledFontCollection ifc = new InstalledFontCollection();
            foreach (var f in ifc.Families)
            {
                comboBox_Font_text.Items.Add(f.Name);
            }

            comboBox_Font_text.EndUpdate();
            fontinfo.extern_font = false;
            comboBox_Font_text.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the form to its starting state: offsets, maxima, group flags, code tables,
        /// custom libraries and list rows are cleared, and any open cell editor is removed.
        /// </summary>
        private void clear_font_Click(object sender, EventArgs e)
        {
            fontinfo.wight = 0x00;
            fontinfo.height = 0x00;
            fontinfo.width_gb2312 = 0x00;
            fontinfo.height_gb2312 = 0x00;
            fontinfo.width_ascii = 0x00;
            fontinfo.height_ascii = 0x00;
            fontinfo.half_ascii = 40;
            xoffset = 40;
            yoffset = 40;
            gb2312_xoffset = 40;
            gb2312_yoffset = 40;

            gb2312_font.gb2312_nomal = false;
            gb2312_font.gb2312_info = false;

            ascii_info.ascii_en = false;

            scan_down = false;
            listView1.Items.Clear();
            num_index = 0;
            ascii_info.ascii_len = 0;
            unicode_font.unicode_count = 0;
            AllSelected = false;
            isGB2312 = false;
            Array.Clear(GB2312_table, 0, GB2312_table.Length);
            Array.Clear(unicode_table, 0, unicode_table.Length);
            Array.Clear(UCS2_Big_Auto, 0, UCS2_Big_Auto.Length);
            _fontLibrary.Clear();
#pragma warning disable IDE0017 // 简化对象初始化
      
            if (box != null)
            {
                box.Parent = null;

                box = null;
            }
#pragma warning restore IDE0017 // 简化对象初始化
            
        }

        /// <summary>
        /// Adds a GB2312 row for the common set, with the same columns as button2_Click, and saves
        /// that code list as a text file.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            listView1.BeginUpdate();
            string[] tem = new string[6];
            tem[0] = "常用汉字";
            tem[1] = @"/";
            tem[2] = comboBox_Font_text.Text;
            tem[3] = numericUpDown_Font_Size.Text;
            tem[4] = Spacing_numericUpDown.Value.ToString();
            tem[5] = comboBox2.Text;
            listView1.Items.Add("GB2312").SubItems.AddRange(tem);
            listView1.EndUpdate();

            SaveFile sf = new SaveFile();
            sf.SaveUnicodeText(@".\常用汉字.txt", GB2312_NomalUnicodes);
        }

        /// <summary>
        /// Adds a UNICODE row; Substring(2) strips "0x" before hex parsing, and a start above the
        /// end is refused.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            ushort Start = Convert.ToUInt16(Area_start.Text.Substring(2), 16);
            ushort End = Convert.ToUInt16(Area_end.Text.Substring(2), 16);
            if (Start > End)
            {
                System.Windows.Forms.MessageBox.Show("选择起始区域大于结束区域");
                return;
            }

            listView1.BeginUpdate();
            string[] tem = new string[6];
            tem[0] = Area_start.Text;
            tem[1] = Area_end.Text;
            tem[2] = comboBox_Font_text.Text;
            tem[3] = numericUpDown_Font_Size.Text;
            tem[4] = Spacing_numericUpDown.Value.ToString();
            tem[5] = comboBox2.Text;
            listView1.Items.Add("UNICODE").SubItems.AddRange(tem);
            listView1.EndUpdate();
        }

        /// <summary>
        /// Fills UCS2_Big_Auto group by group (replacement 0x7F, user
        /// library, ASCII, GB2312, UNICODE ranges) and scans each group after it is added. The
        /// order matters, because GetStyleSize relies on each group's start/end positions in this
        /// array.
        /// </summary>
        private void scan_fontlib()
        {
            // Margins start at 20 pixels; a glyph's smaller left or top margin lowers them, e.g. a
            // left margin of 5 makes xoffset 5.
            Console.WriteLine("start......");
            Array.Clear(GB2312_table, 0, GB2312_table.Length);
            Array.Clear(UCS2_Big_Auto, 0, UCS2_Big_Auto.Length);
            num_index = 0;
            progressBar2.Value = 0;
            xoffset = 20;
            yoffset = 20;
            gb2312_xoffset = 20;
            gb2312_yoffset = 20;
            ascii_info.xoffset = 20;
            // Slot 0 is always 0x007F, the replacement slot rendered with comboBox_Replace's code;
            // its style falls back to the first row when no range includes it.
            UCS2_Big_Auto[num_index++] = 0x007F;
            if (user_info.user_en && IsSupport)
            {
                Console.WriteLine("num_index = {0}", num_index);
                user_info.user_start = (ushort) (num_index);
                for (int i = 0; i < user_info.user_len; i++)
                {
                    UCS2_Big_Auto[num_index++] = user_table[i];
                    // Custom codes found in the full GB2312 table are marked so ColorTwobit treats
                    // them as GB2312 glyphs.
                    if (Array.IndexOf(GB2312_InfoUnicodes, user_table[i]) != -1)
                    {
                        GB2312_table[user_table[i]] = 1;
                        isGB2312 = true;
                    }
                }

                user_info.user_end = (ushort) (num_index);

                button_Scan_FontLib(false, false);
            }

            if (ascii_info.ascii_en && IsSupport)
            {
                Console.WriteLine("num_index = {0}", num_index);
                ascii_info.ascii_start = (ushort) (num_index);
                // Queues all 96 entries of UCS2_ASCII.
                for (byte i = 0; i < UCS2_ASCII.Length; i++)
                {
                    UCS2_Big_Auto[num_index++] = UCS2_ASCII[i];
                }

                ascii_info.ascii_end = (ushort) (num_index);

                button_Scan_FontLib(false, true);
            }

            if ((gb2312_font.gb2312_info || gb2312_font.gb2312_nomal) && IsSupport)
            {
                ushort tmp;

                // Only one GB2312 set is queued: the full set when gb2312_info is set, otherwise
                // the common set.
                gb2312_font.gb2312_start = (ushort) (num_index);
                if (gb2312_font.gb2312_info)
                {
                    for (int i = 0; i < GB2312_InfoUnicodes.Length; i++)
                    {
                        tmp = GB2312_InfoUnicodes[i];
                        UCS2_Big_Auto[num_index++] = tmp;
                        GB2312_table[tmp] = 1;
                    }
                }
                else
                {
                    for (int i = 0; i < GB2312_NomalUnicodes.Length; i++)
                    {
                        tmp = GB2312_NomalUnicodes[i];
                        UCS2_Big_Auto[num_index++] = tmp;
                        GB2312_table[tmp] = 1;
                    }
                }

                gb2312_font.gb2312_end = (ushort) (num_index);
                gb2312_font.len = (ushort) (gb2312_font.gb2312_end - gb2312_font.gb2312_start);
                button_Scan_FontLib(true, false);
            }

            if (unicode_font.unicode_count > 0 && IsSupport)
            {
                ushort tmp;
                for (int i = 0; i < unicode_font.unicode_count; i++)
                {
                    Console.WriteLine("UCS_START = {0}\n", unicode_font.start_index[i]);
                    Console.WriteLine("UCS_END = {0}\n", unicode_font.end_index[i]);
                    // Each UNICODE range is split by high byte: 0x0E30–0x1005 queues
                    // 0x0E30–0x0EFF, 0x0F00–0x0FFF and 0x1000–0x1005.
                    int addr_temp_start = ((unicode_font.start_index[i] & 0xFF00) >> 8);
                    int addr_temp_end = ((unicode_font.end_index[i] & 0xFF00) >> 8);
                    int tmp_start;
                    int tmp_end;
                    for (int j = addr_temp_start; j <= addr_temp_end; j++)
                    {
                        tmp_start = 0x00;
                        tmp_end = 0x00;

                        if (j == addr_temp_start || j == addr_temp_end)
                        {
                            if (addr_temp_start == addr_temp_end)
                            {
                                tmp_start = unicode_font.start_index[i] & 0xFF;
                                tmp_end = unicode_font.end_index[i] & 0xFF;
                            }
                            else if (j == addr_temp_start)
                            {
                                tmp_start = unicode_font.start_index[i] & 0xFF;
                                tmp_end = 0xFF;
                            }
                            else if (j == addr_temp_end)
                            {
                                tmp_start = 0x00;
                                tmp_end = unicode_font.end_index[i] & 0xFF;
                            }
                        }
                        else
                        {
                            tmp_start = 0x00;
                            tmp_end = 0xff;
                        }

                        for (int k = tmp_start; k <= tmp_end; k++)
                        {
                            tmp = (ushort) ((j << 8) | k);
                            // With a full-range row, only codes the row's font defines are queued.
                            if (AllSelected)
                            {
                                if (Unicodes.IndexOf(tmp) == -1)
                                {
                                    continue;
                                }
                            }

                            
                                UCS2_Big_Auto[num_index++] = tmp;
                                if (Array.IndexOf(GB2312_InfoUnicodes, tmp) != -1)
                                {
                                    GB2312_table[tmp] = 1;
                                    isGB2312 = true;
                                }
                            
                        }
                    }
                }

                // Caps the count at 65536 codes.
                num_index = num_index > 0x10000 ? 0x10000 : num_index;
                button_Scan_FontLib(false, false);
            }

            // A failed scan resets IsSupport for the next try and leaves scan_down false, so
            // export stays blocked.
            if (IsSupport == false)
            {
                progressBar2.Value = 0;
                IsSupport = true;
                ButtonEnable(true);
            }
            else
            {
                // Space widths are measured after all groups, from the rows that style U+0020 and
                // U+3000.
                get_spacelen();
                get_space_full_len();
                cmd_info.font_scan_done = true;

                scan_down = true;
                if (cmd_info.font_cmd_call)
                {
                    cmd_create_font();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("字库扫描完成");
                }

                ButtonEnable(true);
            }
        }

        private void FontClear()
        {
            // Resets per-group fonts; setting unicode_count to 0 makes any older Unicode entries
            // ignored.
            gb2312_font.font_style = "";
            gb2312_font.font_size = 0;
            gb2312_font.font_spacing = 0;

            ascii_info.font_style = "";
            ascii_info.font_size = 0;
            ascii_info.font_spacing = 0;

            Array.Clear(unicode_font.font_style, 0, 0x100);
            Array.Clear(unicode_font.font_size, 0, 0x100);
            Array.Clear(unicode_font.font_spacing, 0, 0x100);
            Array.Clear(unicode_font.start_index, 0, 0x100);
            Array.Clear(unicode_font.end_index, 0, 0x100);
            unicode_font.unicode_count = 0;
        }

        /// <summary>
        /// Scan and export buttons are switched together so neither can start while the other runs.
        /// </summary>
        private void ButtonEnable(bool Enable)
        {
            button5.Enabled = Enable;
            button_Save_FontLib.Enabled = Enable;
        }

        /// <summary>
        /// Rebuilds all range settings from the list rows and runs a scan. Row columns: 0 type,
        /// 1 start, 2 end, 3 font, 4 size, 5 spacing, 6 threshold.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("选择字段为空");
                return;
            }

            ButtonEnable(false);

            // Group flags are cleared first, so rows deleted since the last scan no longer take
            // effect.
            int subitem = listView1.Items.Count;

            gb2312_font.gb2312_nomal = false;
            gb2312_font.gb2312_info = false;

            ascii_info.ascii_en = false;

            user_info.user_en = false;

            isGB2312 = false;

            FontClear();
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                string str = listView1.Items[i].SubItems[0].Text;
                Console.WriteLine("str = {0:S}\n", str);
                // Only one GB2312 setting exists, so with several GB2312 rows the last one wins.
                if (str == "GB2312_ALL")
                {
                    gb2312_font.font_style = listView1.Items[i].SubItems[3].Text;
                    gb2312_font.font_size = Convert.ToInt16(listView1.Items[i].SubItems[4].Text);
                    gb2312_font.font_spacing = Convert.ToInt16(listView1.Items[i].SubItems[5].Text);
                    gb2312_font.gb2312_info = true;
                    gb2312_font.gb2312_nomal = false;
                    gb2312_font.font_th = Convert.ToInt16(listView1.Items[i].SubItems[6].Text);
                    Console.WriteLine("gb2312_font.font_size = {0}\n", gb2312_font.font_size);
                }
                else if (str == "GB2312")
                {
                    gb2312_font.font_style = listView1.Items[i].SubItems[3].Text;
                    gb2312_font.font_size = Convert.ToInt16(listView1.Items[i].SubItems[4].Text);
                    gb2312_font.font_spacing = Convert.ToInt16(listView1.Items[i].SubItems[5].Text);
                    gb2312_font.gb2312_nomal = true;
                    gb2312_font.gb2312_info = false;
                    gb2312_font.font_th = Convert.ToInt16(listView1.Items[i].SubItems[6].Text);
                    Console.WriteLine("gb2312_font.font_size = {0}\n", gb2312_font.font_size);
                }
                else if (str == "ASCII")
                {
                    ascii_info.font_style = listView1.Items[i].SubItems[3].Text;
                    ascii_info.font_size = Convert.ToInt16(listView1.Items[i].SubItems[4].Text);
                    ascii_info.font_spacing = Convert.ToInt16(listView1.Items[i].SubItems[5].Text);

                    ascii_info.ascii_en = true;
                    ascii_info.ascii_len = 95;
                    ascii_info.font_th = Convert.ToInt16(listView1.Items[i].SubItems[6].Text);
                }
                else if (str == "UNICODE")
                {
                    ushort start = Convert.ToUInt16(listView1.Items[i].SubItems[1].Text.Substring(2), 16);
                    ushort end = Convert.ToUInt16(listView1.Items[i].SubItems[2].Text.Substring(2), 16);
                    // A 0x0000–0xFFFF row loads the code list from its font column, which must
                    // name a font file; it is read only once until AllSelected is cleared.
                    if (start == 0 && end == 0xFFFF && AllSelected == false)
                    {
                        AllSelected = true;
                        Unicodes = GetUnicodes(listView1.Items[i].SubItems[3].Text);
                    }

                    unicode_font.start_index[unicode_font.unicode_count] = start;
                    unicode_font.end_index[unicode_font.unicode_count] = end;
                    unicode_font.font_style[unicode_font.unicode_count] = listView1.Items[i].SubItems[3].Text;
                    unicode_font.font_size[unicode_font.unicode_count] =
                        Convert.ToInt16(listView1.Items[i].SubItems[4].Text);
                    unicode_font.font_spacing[unicode_font.unicode_count] =
                        Convert.ToInt16(listView1.Items[i].SubItems[5].Text);
                    unicode_font.len[unicode_font.unicode_count] = end - start;
                    unicode_font.font_th[unicode_font.unicode_count] =
                        Convert.ToInt16(listView1.Items[i].SubItems[6].Text);
                    unicode_font.unicode_count++;
                }
                else if (str == "自定义")
                {
                    user_info.font_style = listView1.Items[i].SubItems[3].Text;
                    user_info.font_size = Convert.ToInt16(listView1.Items[i].SubItems[4].Text);

                    user_info.user_en = true;
                }
                else
                {
                    // Unknown row types are reported and skipped; the scan still runs.
                    System.Windows.Forms.MessageBox.Show("非法字段");
                }
            }

            fontinfo.wight = 0x00;
            fontinfo.height = 0x00;
            fontinfo.width_gb2312 = 0x00;
            fontinfo.height_gb2312 = 0x00;
            scan_fontlib();
        }

        private void button6_Click_1(object sender, EventArgs e)
        {
            fnt_info.Clear();
        }

        /// <summary>
        /// Adds an ASCII row with the same columns as the other fixed-set rows.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            listView1.BeginUpdate();
            string[] tem = new string[6];
            tem[0] = "英文数字";
            tem[1] = @"/";
            tem[2] = comboBox_Font_text.Text;
            tem[3] = numericUpDown_Font_Size.Text;
            tem[4] = Spacing_numericUpDown.Value.ToString();
            tem[5] = comboBox2.Text;
            listView1.Items.Add("ASCII").SubItems.AddRange(tem);
            listView1.EndUpdate();
        }

        private void button8_Click(object sender, EventArgs e)
        {
            byte[] du;
            ushort tmp;
            string resultStr = "";
            string tmp_str = textBox1.Text;
            du = Encoding.Unicode.GetBytes(tmp_str);
            if (du.Length != 2)
            {
                System.Windows.Forms.MessageBox.Show("请输入单个汉字");
                return;
            }

            for (int i = 0; i < du.Length; i += 2)
            {
                resultStr = "\\u" + du[i + 1].ToString("x").PadLeft(2, '0') +
                            du[i].ToString("x").PadLeft(2, '0');
            }

            resultStr.Remove(0, resultStr.Length);
            tmp = Convert.ToUInt16(resultStr.Substring(2, 4), 16);
            string str1 = "0x" + string.Format("{0:X2}", ((tmp & 0xFF00) >> 8));
            string str2 = "0x" + string.Format("{0:X2}", ((tmp & 0x00FF) >> 0));
            comboBox_areacode.Text = str1;
            comboBox_bitcode.Text = str2;
            button_ShowFont_Click(sender, e);
        }


        /// <summary>
        /// Removes the first selected row. Deleting the full-range row clears AllSelected, and
        /// deleting a custom row removes its library by the name in column 1 and rebuilds
        /// user_table.
        /// </summary>
        private void DeleteFieldButton_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                return;
            }

            listView1.BeginUpdate();
            ListViewItem item = listView1.SelectedItems[0];
            if (item.SubItems[1].Text == "0x0000" && item.SubItems[2].Text == "0xFFFF")
            {
                AllSelected = false;
            }

            listView1.Items.Remove(listView1.SelectedItems[0]);
            listView1.EndUpdate();
            if (item.SubItems[0].Text == "自定义")
            {
                _fontLibrary.ReMove(item.SubItems[1].Text);
                user_table = _fontLibrary.GetUnicodes();
                user_info.user_len = user_table.Length;
            }

            if (box != null)
            {
                box.Parent = null;

                box = null;
            }
        }

        private void button6_Click_2(object sender, EventArgs e)
        {
            fnt_info.Clear();
        }

        /// <summary>
        /// Saves the list and libraries to the path in the text box, asking for one only when it is
        /// empty; a cancelled dialog gives an empty path and nothing is saved.
        /// </summary>
        private void Save_button_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string file_Save_Path = "";
            SaveFile sf = new SaveFile();
            if (SavePath_textBox.Text == "")
            {
                saveFileDialog.Filter = @"(File) |*.csv";
                saveFileDialog.ShowDialog();
                file_Save_Path = saveFileDialog.FileName;
                SavePath_textBox.Text = file_Save_Path;
            }
            else
            {
                file_Save_Path = SavePath_textBox.Text;
            }

            if (file_Save_Path != "")
            {
                try
                {
                    sf.Save_Data(listView1,
                        file_Save_Path, _fontLibrary);
                    System.Windows.Forms.MessageBox.Show("保存成功");
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("保存失败");

                    return;
                }
            }
        }

        /// <summary>
        /// Loads a .csv or .txt configuration into the list and libraries and remembers the path
        /// for saving and reloading; other extensions load nothing.
        /// </summary>
        private void Load_button_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            string file_Load_Path = "";
            SaveFile sf = new SaveFile();
            openFileDialog.Multiselect = false;
            openFileDialog.Filter = @"(File)|*.csv|(File)|*.txt";
            openFileDialog.ShowDialog();
            file_Load_Path = openFileDialog.FileName;
            SavePath_textBox.Text = file_Load_Path;
            if (file_Load_Path != "")
            {
                string extensionName = Path.GetExtension(file_Load_Path);

                if (extensionName == ".csv")
                {
                    sf.ParseCSVData(listView1, file_Load_Path, _fontLibrary);
                }
                else if (extensionName == ".txt")
                {
                    sf.ParseData(listView1, file_Load_Path, _fontLibrary);
                }

                user_table = _fontLibrary.GetUnicodes();
                user_info.user_len = user_table.Length;
            }
        }

        /// <summary>
        /// Always asks for a new path, then saves like Save_button_Click.
        /// </summary>
        private void SaveAs_button_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string file_Save_Path = "";
            SaveFile sf = new SaveFile();

            saveFileDialog.Filter = @"(File) |*.csv";
            saveFileDialog.ShowDialog();
            file_Save_Path = saveFileDialog.FileName;
            SavePath_textBox.Text = file_Save_Path;

            if (file_Save_Path != "")
            {
                try
                {
                    sf.Save_Data(listView1,
                        file_Save_Path, _fontLibrary);
                    System.Windows.Forms.MessageBox.Show("保存成功");
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("保存失败");
                }
            }
        }

        /// <summary>
        /// Re-reads the remembered configuration file without a dialog.
        /// </summary>
        private void ReLoad_button_Click(object sender, EventArgs e)
        {
#pragma warning disable IDE1006 // 命名样式
            SaveFile sf = new SaveFile();
#pragma warning restore IDE1006 // 命名样式
            string file_Load_Path = SavePath_textBox.Text;

            if (file_Load_Path != "")
            {
                string extensionName = Path.GetExtension(file_Load_Path);

                if (extensionName == ".csv")
                {
                    sf.ParseCSVData(listView1, file_Load_Path, _fontLibrary);
                }
                else if (extensionName == ".txt")
                {
                    sf.ParseData(listView1, file_Load_Path, _fontLibrary);
                }

                user_table = _fontLibrary.GetUnicodes();
                user_info.user_len = user_table.Length;
            }
        }

        /// <summary>
        /// Commits the text of a TextBox or ComboBox editor into its cell. box_idx 0 is the start
        /// column and 1 the end column; an end smaller than the start, or text that is not hex,
        /// restores the old value.
        /// </summary>
        private void ComboBox_Selected(object sender, EventArgs e)
        {
            int item1 = 0;
            int item2 = 0;
            ListViewItem.ListViewSubItem subitem_temp = null;
            ListViewItem.ListViewSubItem subitem_temp1 = null;

            /*得到当前行下子框控件*/
            subitem_temp1 = listView1.Items[item_idx].SubItems[box_idx + 1];

            string str = box.Text;
            string tmps = subitem_temp1.Text;

            try
            {
                if (box_idx == 0)
                {
                    subitem_temp = listView1.Items[item_idx].SubItems[box_idx + 2];
                    item2 = Convert.ToInt32(str, 16);

                    item1 = Convert.ToInt32(subitem_temp.Text, 16);
                }
                else if (box_idx == 1)
                {
                    subitem_temp = listView1.Items[item_idx].SubItems[box_idx];

                    item2 = Convert.ToInt32(subitem_temp.Text, 16);

                    item1 = Convert.ToInt32(str, 16);
                }

                if (item1 < item2)
                {
                    System.Windows.Forms.MessageBox.Show("选择起始区域大于结束区域");
                    str = tmps;
                }
            }
            catch (Exception ex)
            {
                str = tmps;
            }

            // Start and end are padded to "0x" plus four digits, e.g. "0x41" becomes "0x0041", so
            // later Substring(2) parsing and the full-range check see the same form.
            while (str.Length < 6 && (box_idx == 0 || box_idx == 1))
            {
                str = str.Insert(2, "0");
            }

            subitem_temp1.Text = str;

            // For custom rows, font (box_idx 2) and threshold (box_idx 5) changes are also written
            // into the library so its style lookup matches the list.
            if (listView1.Items[item_idx].Text == "自定义")
            {
                string libraryName = listView1.Items[item_idx].SubItems[1].Text;
                int index = _fontLibrary.IndexOf(libraryName);
                if (box_idx == 2)
                {
                    _fontLibrary[index].FontStyle = str;
                }
                else if (box_idx == 5)
                {
                    _fontLibrary[index].FontThreshold = Convert.ToInt16(str);
                }
            }

            box.Parent = null;

            box = null;
        }

        /// <summary>
        /// A left click first commits an open NumericUpDown editor (text editors commit through
        /// their own events), then opens an editor over the clicked cell.
        /// </summary>
        private void listView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
            }
            else
            {
                if (listView1.Items.Count <= 0)
                {
                }
                else
                {
                    ListViewItem item = this.listView1.GetItemAt(e.X, e.Y);

                    ListViewItem.ListViewSubItem subitem;

                    if (box != null)
                    {
                        item = this.listView1.GetItemAt(box.Location.X, box.Location.Y);
                        subitem = item.GetSubItemAt(box.Location.X, box.Location.Y);

                        // Here the column index is not shifted, so 4 is the size column and
                        // anything else the spacing column; item_idx still holds the row from the
                        // click that opened the editor.
                        box_idx = item.SubItems.IndexOf(subitem);
                        if (box is NumericUpDown)
                        {
                            NumericUpDown numericUpDown = box as NumericUpDown;
                            
                            listView1.Items[item_idx].SubItems[box_idx].Text = numericUpDown.Value.ToString();
                            if (listView1.Items[item_idx].Text == "自定义")
                            {
                                string libraryName = listView1.Items[item_idx].SubItems[1].Text;
                                int index = _fontLibrary.IndexOf(libraryName);
                                if (box_idx == 4)
                                {
                                     _fontLibrary[index].FontSize = (int)numericUpDown.Value;
                                }else
                                {
                                    _fontLibrary[index].FontSpacing = (int)numericUpDown.Value;
                                }
                            }
                        }
                   
                        box.Parent = null;

            box = null;
                    }
                    item_idx = this.listView1.Items.IndexOf(item);

                    if (item == null) //没有找到项，直接返回
                    {
                        return;
                    }
                    else
                    {
                        subitem = item.GetSubItemAt(e.X, e.Y);

                        // Shifted by one so 0 is start, 1 end, 2 font, 3 size, 4 spacing, 5
                        // threshold.
                        box_idx = item.SubItems.IndexOf(subitem) - 1;

                        /*判断鼠标所单击的子项*/
                        if ((box_idx == 0 || box_idx == 1) && item.Text == "UNICODE")
                        {
                            TextBox textBox = new TextBox();
#pragma warning disable IDE0017 // 简化对象初始化
                            textBox.Size = subitem.Bounds.Size;
#pragma warning restore IDE0017 // 简化对象初始化
                            textBox.Location = subitem.Bounds.Location;
                            textBox.Parent = listView1;
                            textBox.Text = subitem.Text;

                            textBox.LostFocus += new EventHandler(ComboBox_Selected);
                            box = textBox;
                        }
                        else if (box_idx == 2)
                        {
                            // Font editor lists installed families plus ".\" file names from the
                            // working directory.
                            ComboBox comboBox = new ComboBox();
                            comboBox.Size = subitem.Bounds.Size;

                            comboBox.Location = subitem.Bounds.Location;
                            comboBox.Parent = listView1;
                            comboBox.Text = subitem.Text;

                            comboBox.SelectedIndexChanged += ComboBox_Selected;
                            InstalledFontCollection ifc = new InstalledFontCollection();
                            foreach (var f in ifc.Families)
                            {
                                comboBox.Items.Add(f.Name);
                            }

                            string[] externs = (from s in Directory.GetFiles(".", "*.*", SearchOption.TopDirectoryOnly)
                                where s.EndsWith(".ttf") || s.EndsWith(".otf")
                                select s).ToArray();
                            foreach (var ext in externs)
                            {
                                comboBox.Items.Add(@".\" + Path.GetFileName(ext));
                            }

                            box = comboBox;
                        }
                        else if (box_idx == 3)
                        {
                            NumericUpDown numericUpDown = new NumericUpDown();
                            numericUpDown.Size = subitem.Bounds.Size;
                            numericUpDown.Parent = listView1;
                            numericUpDown.Location = subitem.Bounds.Location;


                            // Size editor allows 0 to 200, spacing editor -10 to 10, matching the
                            // main form's controls.
                            numericUpDown.Maximum = 200;
                            numericUpDown.Minimum = 0;

                            numericUpDown.Value = Convert.ToInt16(subitem.Text);


                            box = numericUpDown;
                        }
                        else if (box_idx == 4)
                        {
                            NumericUpDown numericUpDown = new NumericUpDown();
                            numericUpDown.Size = subitem.Bounds.Size;
                            numericUpDown.Parent = listView1;
                            numericUpDown.Location = subitem.Bounds.Location;

                            numericUpDown.Maximum = 10;
                            numericUpDown.Minimum = -10;
                            numericUpDown.Value = Convert.ToInt16(subitem.Text);

                            box = numericUpDown;
                        }
                        else if (box_idx == 5)
                        {
                            ComboBox comboBox = new ComboBox();
                            comboBox.Size = subitem.Bounds.Size;

                            comboBox.Location = subitem.Bounds.Location;
                            comboBox.Parent = listView1;
                            comboBox.Text = subitem.Text;

                            comboBox.SelectedIndexChanged += ComboBox_Selected;
                            for (int i = 0; i <= 200; i++)
                                comboBox.Items.Add(string.Format("{0}", i));
                            box = comboBox;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The Delete key does the same as the delete-field button.
        /// </summary>
        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteFieldButton_Click(sender, e);
            }
        }

        public void load_txt()
        {
            // Adds a custom library from a chosen text file, using the current font, size, spacing
            // and threshold, and adds its row named after the file without extension; that name is
            // what removing and editing later look up.
            Array.Clear(user_table, 0, user_table.Length);
            string libraryPath = "";
#pragma warning disable CA1034 // 不要嵌套类型
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "自定义字库文件*.txt | *.txt";
                openFileDialog.Title = "选择自定义字库文件";

                openFileDialog.ShowDialog();
                libraryPath = openFileDialog.FileName;
                if (libraryPath == "")
                {
                    return;
                }

                int user_space = (int) Spacing_numericUpDown.Value;
                int user_th = Convert.ToInt16(comboBox2.Text);
                _fontLibrary.Add(libraryPath, (int) numericUpDown_Font_Size.Value, comboBox_Font_text.Text,
                    user_space, user_th);
                user_table = _fontLibrary.GetUnicodes();
                user_info.user_len = user_table.Length;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("用户数据读取失败");
                Console.WriteLine("用户数据读取失败\n");
            }
#pragma warning restore CA1034 // 不要嵌套类型

            listView1.BeginUpdate();
            string[] tem = new string[6];
            tem[0] = Path.GetFileNameWithoutExtension(libraryPath);
            tem[1] = @"/";
            tem[2] = comboBox_Font_text.Text;
            tem[3] = numericUpDown_Font_Size.Text;
            tem[4] = this.Spacing_numericUpDown.Text;
            tem[5] = comboBox2.Text;
            listView1.Items.Add("自定义").SubItems.AddRange(tem);
            listView1.EndUpdate();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            load_txt();
        }

        /// <summary>
        /// Rotates the bitmap in place by the angle chosen in Rotate_font and returns the rotation,
        /// so callers can rotate matching templates the same way and swap width and height.
        /// </summary>
        private RotateFlipType Rotate(ref Bitmap source)
        {
            RotateFlipType rotate = RotateFlipType.RotateNoneFlipNone;

            switch (Rotate_font.SelectedIndex)
            {
                case 1:
                    rotate = RotateFlipType.Rotate90FlipNone;
                    break;
                case 2:
                    rotate = RotateFlipType.Rotate180FlipNone;
                    break;
                case 3:
                    rotate = RotateFlipType.Rotate270FlipNone;
                    break;
            }


            source.RotateFlip(rotate);
            return rotate;
        }

        /// <summary>
        /// Returns the table mode for a combining mark: 0 MD, 1 Thai, 2 Indic, 3 Hebrew, or -1 when
        /// the code is in none of them.
        /// </summary>
        private int IsRemoveCircle(byte Ucode_MSB, byte Ucode_LSB)
        {
            int cnt = -1;
            if (Is_dash_md(Ucode_MSB, Ucode_LSB))
            {
                cnt = 0;
            }
            else if (Is_dash_thai(Ucode_MSB, Ucode_LSB))
            {
                cnt = 1;
            }
            else if (Is_dash_indi(Ucode_MSB, Ucode_LSB))
            {
                cnt = 2;
            }
            else if (Is_dash_xbl(Ucode_MSB, Ucode_LSB))
            {
                cnt = 3;
            }

            return cnt;
        }

        /// <summary>
        ///     去除虚线圆，变成实线圆
        /// </summary>
        private Bitmap RemoverCircle(Bitmap inBitmap, string fontPath, int fontSize, int mode, RotateFlipType rotateFlip )
        {
            // Builds the dotted-circle shape for the mode, rotates it like the glyph, blacks out
            // its best match in the glyph and trims the result; any failure returns the input
            // bitmap unchanged.
            Bitmap bmpCircle = null;
            Bitmap temp = null;
            try
            {
                bmpCircle = GetCircle(mode, fontPath, fontSize);
                bmpCircle.RotateFlip(rotateFlip);
                temp=sharp_temp(inBitmap, bmpCircle);
            }
            catch (Exception ex)
            {
                return inBitmap;
            }

            temp = ColorEdge(temp, AllEdge, 0);
            bmpCircle.Dispose();
            return temp;
        }

        private Bitmap ColorEdge(Bitmap inBitmap, int mode = AllEdge, int threshold = 65)
        {
            Bitmap result = null;
            Point newSize = new Point(0, 0);
            Point newLocate = new Point(0, 0);
            
            // Blank widths per edge; Scan2 reports one less than the blank count, hence the +1.
            // Width 10 with the last inked column 7 gives 9 - 7 - 1 = 1, plus 1 = 2 blank columns.
            int EmptyTop = 0;
            int EmptyBottom  = 0;
            int EmptyLeft = 0;
            int EmptyRight = 0;
            


                EmptyTop = ((mode & TopEdge) > 0) ? Scan1(inBitmap, 1, threshold) :0;
                EmptyBottom = ((mode & BottomEdge) > 0) ? Scan2(inBitmap, 1, threshold) + 1 : 0;
                EmptyLeft = ((mode & LeftEdge) > 0) ? Scan1(inBitmap, 0, threshold) : 0;
                EmptyRight = ((mode & RightEdge) > 0) ? Scan2(inBitmap, 0, threshold) + 1 : 0;


                // Bitmaps of width or height 1 or less are returned unchanged, as is any size that
                // makes the Bitmap constructor fail.
                if (inBitmap.Width <= 1 || inBitmap.Height <= 1)
                {
                    return inBitmap;
                }

                try
                {
                    result = new Bitmap(
                        (inBitmap.Width - (EmptyLeft + EmptyRight)),
                        (inBitmap.Height - (EmptyTop + EmptyBottom)));
                }
                catch (Exception ex)
                {
                     return inBitmap;
                }

                newSize = new Point(EmptyLeft, EmptyTop);
                Graphics graph = Graphics.FromImage(result);

                RectangleF newRect = new RectangleF(0f, 0f, result.Width, result.Height);
                RectangleF srcRect = new RectangleF(newSize, result.Size);
                graph.Clear(Color.Transparent);

                // Copies the kept region, starting at (left, top), onto a new bitmap of the
                // reduced size.
                graph.DrawImage(inBitmap, newRect, srcRect, GraphicsUnit.Pixel);
                graph.Dispose();
                return result;
        }
        /// <summary>
        /// Returns the index of the first column (mode 0) or row (mode 1) with a pixel whose red
        /// exceeds the threshold; an empty bitmap gives 0, the same as ink at index 0.
        /// </summary>
        private int Scan1(Bitmap inBitmap, int mode, int threshold)
        {
            int startAt = 0;
            int cycleCount = mode == 0 ? inBitmap.Width - 1 : inBitmap.Height - 1;
            int cycleChildCount = mode == 0 ? inBitmap.Height - 1 : inBitmap.Width - 1;

            int tmp = Color.Black.R + threshold;
            
            bool findStart = false;
            for (int n = 0; n <= cycleCount; n++)
            {
                if (findStart)
                    break;
                
                for (int m = 0; m <= cycleChildCount; m++)
                {
                    if ((mode == 0 ? inBitmap.GetPixel(n, m) : inBitmap.GetPixel(m, n)).R > tmp)
                    {
                        startAt = n;
                        findStart = true;
                        break;
                    }
                    
                }
            }

            return startAt;

        }
        /// <summary>
        /// Scans from the far end and returns cycleCount - n - 1 for the last inked column or row
        /// n; an empty bitmap gives 0.
        /// </summary>
        private int Scan2(Bitmap inBitmap, int mode, int threshold)
        {
            int startAt = 0;
            int cycleCount = mode == 0 ? inBitmap.Width - 1 : inBitmap.Height - 1;
            int cycleChildCount = mode == 0 ? inBitmap.Height - 1 : inBitmap.Width - 1;

            int tmp = Color.Black.R + threshold;
            
            bool findStart = false;
            for (int n = cycleCount; n >= 0; n--)
            {
                if (findStart)
                    break;
                
                for (int m = cycleChildCount; m >= 0; m--)
                {
                    if ((mode == 0 ? inBitmap.GetPixel(n, m) : inBitmap.GetPixel(m, n)).R > tmp)
                    {
                        startAt = cycleCount - n - 1;
                        findStart = true;
                        break;
                    }
                }
            }
            return startAt;
        }
        /// <summary>
        /// 通过指定的模式和字体、字号在系统中提取对应形状的圆
        /// </summary>
        private Bitmap GetCircle(int mode, string fontPath, int fontSize)
        {
            // Renders three sample strings per mode: a base letter with the mark, the base letter
            // alone and the mark alone. The mark is located either from a FreeType render of the
            // mark or from the difference between the first two renders.
            Bitmap bmpCircle = null;
            string str = "";
            string str1 = "";
            string str2 = "";
            bool isPath = true;
            if (mode == 1)
            {
                str = "ฑั";
                str1 = "ฑ";
                str2 = "ั";
            }
            else if (mode == 0)
            {
                str = "မဵ";
                str1 = "မ";
                str2 = "ဵ";
            }
            else if (mode == 2)
            {
                str = "रऀ";
                str1 = "र";
                str2 = "ऀ";
            }
            else if (mode == 3)
            {
                str = "בְ";
                str1 = "ב";
                str2 = "ְ";
            }


            // Names without ".\" are system family names; GetBmp then looks up their file in the
            // Windows fonts folder.
            if (fontPath.IndexOf(@".\") == -1)
            {
                isPath = false;
            }

            Font font_manager = GetFont(isPath, fontPath, fontSize);

            Bitmap basmp = GetStrBimap(str, font_manager);
            Bitmap bbsmp = GetStrBimap(str1, font_manager);
            Bitmap bcsmp = GetStrBimap(str2, font_manager);
            
            Bitmap second=GetBmp(fontSize, fontPath, mode);
            
            // When FreeType gives no bitmap, the mark is isolated as the grey difference between
            // the base-plus-mark and base-only renders; with the Triangle flag OpenCV chooses the
            // threshold itself.
            if (second==null)
            {
                Mat t = basmp.ToMat();
                Mat s = bbsmp.ToMat();
                Mat t_dealed = new Mat();
                Mat s_dealed = new Mat();
                Cv2.CvtColor(t, t_dealed, ColorConversionCodes.BGRA2GRAY);
                Cv2.CvtColor(s, s_dealed, ColorConversionCodes.BGRA2GRAY);
                Mat diff = new Mat();
                Cv2.Absdiff(t_dealed, s_dealed, diff);
                Mat diff_gray = new Mat();
                Cv2.Threshold(diff, diff_gray, 30, 255, ThresholdTypes.Triangle);
        
                Bitmap threshold = BitmapConverter.ToBitmap(diff_gray);
                Bitmap threshold1 = ColorEdge(threshold, AllEdge, 0);
                bmpCircle = sharp_temp(bcsmp,threshold1 );
            }else
            {
                bmpCircle = sharp_temp(bcsmp,second );
            }
            
            // Trims the result at threshold 30 before it is used as the search template in
            // RemoverCircle.
            bmpCircle=  ColorEdge(bmpCircle, AllEdge, 30);
            return bmpCircle;
        }

        private Bitmap GetStrBimap(string str, Font font)
        {
            // Measures the string, allocates the measured size plus one pixel, and draws it white
            // on black from the origin.
            Bitmap bmp = new Bitmap(60, 60);
            Brush b = new SolidBrush(Color.White);

            StringFormat sf = new StringFormat();


            sf.FormatFlags = StringFormatFlags.FitBlackBox | StringFormatFlags.NoWrap;
            Graphics g = Graphics.FromImage(bmp);
            SizeF size = g.MeasureString(str, font);
            bmp = new Bitmap((int) size.Width + 1, (int) size.Height + 1);
            g = Graphics.FromImage(bmp);
            g.TextRenderingHint =
                (comboBox1.SelectedIndex == 0)
                    ? System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit
                    : System.Drawing.Text.TextRenderingHint.AntiAlias;
            g.Clear(Color.Black);


            g.DrawString(str, font, b, 0, 0, sf);

            g.Dispose();

            return bmp;
        }

        /// <summary>
        /// Decodes every GB2312 position in rows 0xA1–0xF7, except rows 0xAA–0xAF, with columns
        /// 0xA1–0xFE: 81 rows × 94 = 7614 code points. Any position that does not decode to one
        /// UTF-16 unit throws.
        /// </summary>
        private ushort[] GetGB2312InfoUnicodes()
        {
            List<ushort> lst = new List<ushort>();
            string tmp_str = "";
            byte[] du;
            ushort tmp = 0;
            for (byte i = 0xA1; i <= 0xF7; i++)
            {
                if (i >= 0xAA && i <= 0xAF)
                {
                    continue;
                }

                string resultStr = "";
                for (byte j = 0xA1; j <= 0xFE; j++)
                {
                    tmp_str = Encoding.GetEncoding("GB2312").GetString(new byte[2] {i, j});
                    du = Encoding.Unicode.GetBytes(tmp_str);
                    if (du.Length != 2)
                    {
                        throw new Exception("并非UTF16");
                    }

                    for (int k = 0; k < du.Length; k += 2)
                    {
                        resultStr =
                            "\\u" + du[k + 1].ToString("x").PadLeft(2, '0') + du[k].ToString("x").PadLeft(2, '0');
                    }

                    resultStr.Remove(0, resultStr.Length);
                    tmp = Convert.ToUInt16(resultStr.Substring(2, 4), 16);
                    lst.Add(tmp);
                }
            }

            return lst.ToArray();
        }

        /// <summary>
        /// Same conversion for rows 0xB0–0xD7 only: 40 rows × 94 = 3760 code points.
        /// </summary>
        private ushort[] GetGB2312NomalUnicodes()
        {
            List<ushort> lst = new List<ushort>();
            string tmp_str = "";
            byte[] du;
            ushort tmp = 0;
            for (byte i = 0xB0; i <= 0xD7; i++)
            {
                if (i >= 0xAA && i <= 0xAF)
                {
                    continue;
                }

                string resultStr = "";
                for (byte j = 0xA1; j <= 0xFE; j++)
                {
                    tmp_str = Encoding.GetEncoding("GB2312").GetString(new byte[2] {i, j});
                    du = Encoding.Unicode.GetBytes(tmp_str);
                    if (du.Length != 2)
                    {
                        throw new Exception("并非UTF16");
                    }

                    for (int k = 0; k < du.Length; k += 2)
                    {
                        resultStr =
                            "\\u" + du[k + 1].ToString("x").PadLeft(2, '0') + du[k].ToString("x").PadLeft(2, '0');
                    }

                    resultStr.Remove(0, resultStr.Length);
                    tmp = Convert.ToUInt16(resultStr.Substring(2, 4), 16);
                    lst.Add(tmp);
                }
            }

            return lst.ToArray();
        }
        


        private void BdfConvert_button_Click(object sender, EventArgs e)
        {
            // Opens the shared BDF conversion window and centres it over this form.
            var bdfForm = BdfConvert_Form.GetForm();
            bdfForm.Show();
            bdfForm.Location =
                new Point(Location.X + (Size.Width - bdfForm.Size.Width) / 2,
                    Location.Y + (Size.Height - bdfForm.Size.Height) / 2);
        }

        private void CreatedUnicodeTxt(string pathName)
        {
            // Writes the queued code ranges as "START-END" hex lines; BinaryWriter.Write(string)
            // adds a length prefix before the text. The zero tail of unicode_table ensures the
            // last range is closed.
            string path = @".\" + pathName + ".txt";
            string result = "";
            for (int i = 0, flag = 0; i < unicode_table.Length; i++)
            {
                if (flag == 0)
                {
                    if (unicode_table[i] == 1)
                    {
                        result += i.ToString("X");
                        flag = 1;
                    }
                }
                else
                {
                    if (unicode_table[i] == 0)
                    {
                        result += "-" + (i - 1).ToString("X") + "\r\n";
                        flag = 0;
                    }
                }
            }
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                using (BinaryWriter bw = new BinaryWriter(fs, Encoding.UTF8))
                {
                    bw.Write(result);
                }
            }
        }

        /// <summary>
        /// Keeps start no greater than end by moving the other combo: picking a start above the end
        /// moves the end, picking an end below the start moves the start.
        /// </summary>
        private void Area_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            
            string comboBoxName=comboBox.Name;
            int comboBoxIndex = 0;
            int ortherIndex = 0;
            comboBoxIndex = comboBox.SelectedIndex;
            if (comboBoxName.IndexOf("start") != -1)
            {
                ortherIndex = Area_end.SelectedIndex;
                if (comboBoxIndex>ortherIndex)
                {
                    Area_end.SelectedIndex = comboBoxIndex;
                }
                
            }else if (comboBoxName.IndexOf("end") != -1)
            {
                ortherIndex = Area_start.SelectedIndex;
                if (comboBoxIndex<ortherIndex)
                {
                    Area_start.SelectedIndex = comboBoxIndex;
                }
            }
        }
        
        
        /// <summary>
        /// Opens the shared A2 settings window, which supplies the A2 levels used by ColorToTwobit
        /// and the rendering level, and centres it.
        /// </summary>
        private void toolStripButton_SettingA2_Click(object sender, EventArgs e)
        {
            var settingA2Form = SettingA2_Form.GetForm();
            settingA2Form.Show();
            settingA2Form.Location =
                new Point(Location.X + (Size.Width - settingA2Form.Size.Width) / 2,
                    Location.Y + (Size.Height - settingA2Form.Size.Height) / 2);
        }
        
        private int[] GetAdvanceX(uint unicode, int fontSize, string fontPath )
        {
            // Loads the glyph with FreeType at the given size and 96 dpi and returns advance X,
            // width, height and left bearing in slots 0–3; slot 4 stays 0. A missing character
            // maps to glyph index 0.
            int[] values = new int[5];
            using (Library library = new Library())
            {
                SaveFile saveFile = new SaveFile();
                string fullPath = saveFile.GetAbsolutePath(fontPath, Application.ExecutablePath);
                Face face = new Face(library, fullPath);
                //设置字符大小
                uint charIndex = face.GetCharIndex(unicode);
                face.SetCharSize((Fixed26Dot6) fontSize, (Fixed26Dot6) 0, 96, 0); // 字体大小和 DPI
                face.LoadGlyph(charIndex, LoadFlags.Default, LoadTarget.Normal);
            
                values[0] = (int)face.Glyph.Advance.X;
                values[1] = (int)face.Glyph.Metrics.Width;
                values[2] = (int)face.Glyph.Metrics.Height;
                values[3] = (int)face.Glyph.Metrics.HorizontalBearingX;
        
                return values;
            }
        }
        private int GetXoffset(uint unicode, int fontSize, string fontPath )
        {
            // Same FreeType load, returning only the left bearing used to shift rendering in
            // GenFontBitmap.
            int values=0;
            using (Library library = new Library())
            {
                SaveFile saveFile = new SaveFile();
                string fullPath = saveFile.GetAbsolutePath(fontPath, Application.ExecutablePath);
                Face face = new Face(library, fullPath);
                //设置字符大小
                uint charIndex = face.GetCharIndex(unicode);
                face.SetCharSize((Fixed26Dot6) fontSize, (Fixed26Dot6) 0, 96, 0); // 字体大小和 DPI
                face.LoadGlyph(charIndex, LoadFlags.Default, LoadTarget.Normal);

                values = (int)face.Glyph.Metrics.HorizontalBearingX;

                return values;
            }
        }
        
        private Bitmap GetBmp( int fontSize,string fontPath, int mode)
        {
            // Renders the dotted-circle mark of the mode with FreeType in LCD mode. It returns
            // null when the font file cannot be found or opened, the mode is unknown or the font
            // lacks the mark, and GetCircle then uses its difference method.
            using (Library library = new Library())
            {
                Face face =null;
                uint unicode=0x0000;
                SaveFile saveFile = new SaveFile();
                string fullPath = fontPath;
                if (fontPath.IndexOf(@".\") != -1)
                {
                    fullPath = saveFile.GetAbsolutePath(fontPath, Application.ExecutablePath);
                }else
                {
                    fullPath=GetFontFileName(fontPath);
                    if (fullPath=="")
                    {
                        return null;
                    }
                }
          
           
                try
                {
                    face = new Face(library, fullPath); 
                }
                catch (Exception ex)
                {
                    return null;
                }

                if (mode == 0)
                {
                    unicode = 0x1035;
                }
                else if (mode == 1)
                {
                    unicode = 0x0e31;
                }
                else if (mode == 2)
                {
                    unicode =0x0900;
                }
                else if (mode == 3)
                {
                    unicode =0x05b0;
                }
                else
                {
                    return null;
                }
                //设置字符大小
                uint charIndex = face.GetCharIndex(unicode);
                if (charIndex == 0x0000)
                {
                    return null;
                }
                face.SetCharSize((Fixed26Dot6) fontSize, (Fixed26Dot6) 0, 96, 0); // 字体大小和 DPI
                face.LoadGlyph(charIndex, LoadFlags.Default, LoadTarget.Normal);
                face.Glyph.RenderGlyph(RenderMode.Lcd);

                return face.Glyph.Bitmap.ToGdipBitmap();
            }
        }


        /// <summary>
        /// Finds the file in the Windows fonts folder whose first family name equals the given
        /// name; an empty string means none matched.
        /// </summary>
        private string GetFontFileName(string fontName)
        {
            string fonts_path=Environment.GetEnvironmentVariable("windir")+"\\fonts";
            DirectoryInfo DirInfo = new DirectoryInfo(fonts_path);
            foreach (FileInfo fInfo in DirInfo.GetFiles())
            {
                if (fInfo.Exists)
                {
                    if (fontName==GetFontName(fInfo.FullName))
                    {
                        return fInfo.FullName;
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Loads the file into a private collection and returns its first family name, or an empty
        /// string when it has none.
        /// </summary>
        private string GetFontName(string fontFileName)
        {
            PrivateFontCollection pfc = new PrivateFontCollection();
            pfc.AddFontFile(fontFileName);
            if (pfc.Families.Length != 0)
            {
                return pfc.Families[0].Name;
            }

            return "";


        }

        #endregion

    }
}
