using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PriroDex.Data;

namespace PriroDex.Fun
{
    /// <summary>
    /// Reads and writes the range list, the code text files and the relative font paths.
    /// </summary>
    public class SaveFile
    {
        private const string UserRow = "自定义";

        /// <summary>
        /// A relative font file path (.\name.ttf, ..\dir\name.otf, or the same with /) becomes a
        /// full path against the folder of basePath. Anything else, such as a family name, comes
        /// back unchanged.
        /// </summary>
        public string GetAbsolutePath(string path, string basePath)
        {
            if (!(path.StartsWith(@".\") || path.StartsWith(@"..\") || path.StartsWith("./") ||
                  path.StartsWith("../")))
            {
                return path;
            }

            string relative = path.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(basePath), relative));
        }

        public void SaveUnicodeText(string path, ushort[] codes)
        {
            File.WriteAllText(path, new string(codes.Select(code => (char) code).ToArray()), Encoding.UTF8);
        }

        /// <summary>
        /// One line a row: type, start, end, font, size, spacing, threshold, and for a custom row
        /// the path of its text file.
        /// </summary>
        public void Save_Data(ListView list, string path, FontLibrary library)
        {
            var lines = new List<string>();
            foreach (ListViewItem item in list.Items)
            {
                var cells = item.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(7).Select(sub => sub.Text).ToList();
                if (item.Text == UserRow)
                {
                    cells.Add(library[library.IndexOf(item.SubItems[1].Text)].Path);
                }

                lines.Add(string.Join(",", cells));
            }

            File.WriteAllLines(path, lines, Encoding.UTF8);
        }

        /// <summary>
        /// Replaces the list and the custom libraries with the rows of the file.
        /// </summary>
        public void ParseCSVData(ListView list, string path, FontLibrary library)
        {
            string[] lines = File.ReadAllLines(path, Encoding.UTF8);
            list.BeginUpdate();
            list.Items.Clear();
            library.Clear();
            foreach (string line in lines.Where(line => line.Trim() != ""))
            {
                string[] cells = line.Split(',');
                if (cells[0] == UserRow)
                {
                    library.Add(cells[7], int.Parse(cells[4]), cells[3], int.Parse(cells[5]), int.Parse(cells[6]));
                }

                list.Items.Add(cells[0]).SubItems.AddRange(cells.Skip(1).Take(6).ToArray());
            }

            list.EndUpdate();
        }

        /// <summary>
        /// A list kept in a .txt file holds the same lines as a .csv one.
        /// </summary>
        public void ParseData(ListView list, string path, FontLibrary library)
        {
            ParseCSVData(list, path, library);
        }
    }
}
