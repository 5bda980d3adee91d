using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace PriroDex.Data
{
    /// <summary>
    /// One custom library: the codes of a text file, drawn with its own font, size, spacing and
    /// threshold.
    /// </summary>
    public class FontLibraryItem
    {
        public string Name;
        public string Path;
        public ushort[] Unicodes;
        public string FontStyle;
        public int FontSize;
        public int FontSpacing;
        public int FontThreshold;
    }

    /// <summary>
    /// The custom libraries of the list (rows 自定义), in the order they were added.
    /// </summary>
    public class FontLibrary
    {
        private readonly List<FontLibraryItem> _items = new List<FontLibraryItem>();

        public FontLibraryItem this[int index]
        {
            get { return _items[index]; }
        }

        /// <summary>
        /// Every character of the UTF-8 text file, line breaks aside, is a code of the new library,
        /// each code once. The entry is named after the file, without its extension.
        /// </summary>
        public void Add(string path, int fontSize, string fontStyle, int fontSpacing, int fontThreshold)
        {
            string text = File.ReadAllText(path, Encoding.UTF8);
            _items.Add(new FontLibraryItem
            {
                Name = System.IO.Path.GetFileNameWithoutExtension(path),
                Path = path,
                Unicodes = text.Where(c => c != '\r' && c != '\n').Select(c => (ushort) c).Distinct().ToArray(),
                FontStyle = fontStyle,
                FontSize = fontSize,
                FontSpacing = fontSpacing,
                FontThreshold = fontThreshold,
            });
        }

        public ushort[] GetUnicodes()
        {
            return _items.SelectMany(item => item.Unicodes).Distinct().ToArray();
        }

        /// <summary>
        /// Takes the style of the first library that holds the code.
        /// </summary>
        public bool GetField(ushort code, ref string style, ref int size, ref int spacing, ref int threshold)
        {
            foreach (var item in _items)
            {
                if (item.Unicodes.Contains(code))
                {
                    style = item.FontStyle;
                    size = item.FontSize;
                    spacing = item.FontSpacing;
                    threshold = item.FontThreshold;
                    return true;
                }
            }

            return false;
        }

        public int IndexOf(string name)
        {
            return _items.FindIndex(item => item.Name == name);
        }

        public void ReMove(string name)
        {
            int index = IndexOf(name);
            if (index != -1)
            {
                _items.RemoveAt(index);
            }
        }

        public void Clear()
        {
            _items.Clear();
        }
    }
}
