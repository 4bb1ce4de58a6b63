using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using rodata;

namespace ZeusTune {
    /// <summary> Opens a table file in its window </summary>
    public static class Program {
        /// <summary> Usage: ZeusTune.exe table-file [precision] </summary>
        [STAThread]
        public static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.Run(Open(args));
        }

        /// <summary> The window of the table file args[0], shown with args[1] decimal places, else 3 </summary>
        public static frmTable Open(string[] args) {
            // First line: the X axis values; each further line: a row's Y axis value, then its values
            float[][] lines = File.ReadAllLines(args[0])
                .Where(line => line.Trim().Length > 0)
                .Select(line => line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                    .Select(value => float.Parse(value, CultureInfo.InvariantCulture)).ToArray())
                .ToArray();
            int height = lines.Length - 1, width = lines[0].Length;
            float[,] xAxis = new float[1, width], yAxis = new float[1, height], data = new float[height, width];
            for (int c = 0; c < width; c++) {
                xAxis[0, c] = lines[0][c];
            }
            for (int r = 0; r < height; r++) {
                yAxis[0, r] = lines[r + 1][0];
                for (int c = 0; c < width; c++) {
                    data[r, c] = lines[r + 1][c + 1];
                }
            }

            TableInfo table = new TableInfo(0, 0, height, width, Path.GetFileName(args[0]), null, null, null,
                args.Length > 1 ? int.Parse(args[1]) : 3);
            table.Data = data;
            return new frmTable(table, xAxis, yAxis);
        }
    }
}
