using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using rodata;
using SourceGrid;
using WPFChart3D;

namespace ZeusTune {
    /// <summary> A table's window: its values in a grid under their axis labels, and their chart </summary>
    public class frmTable : Form {
        // Private data members
        private TableInfo _table;
        private Array _xAxis;
        private PictureBox _chart2D;
        private Chart3D _chart3D;

        /// <summary> Constructor </summary>
        /// <param name="table"> The table, whose Data the grid edits in place </param>
        /// <param name="xAxis"> Labels for the X axis, read at [0, column] </param>
        /// <param name="yAxis"> Labels for the Y axis, read at [0, row] </param>
        public frmTable(TableInfo table, Array xAxis, Array yAxis) {
            _table = table;
            _xAxis = xAxis;
            ChartDimensions = table.Height > 1 ? 3 : table.Width > 1 ? 2 : 1;
            Text = table.FullName;
            Size = new Size(640, 480);

            // The chart fills what the grid leaves, so it is docked first
            if (ChartDimensions == 2) {
                _chart2D = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
                Controls.Add(_chart2D);
                refresh2DChart();
            } else if (ChartDimensions == 3) {
                refresh3DChart();
            }

            ArrayGrid grid = new ArrayGrid { Dock = DockStyle.Top };
            grid.Height = Math.Min(300, (table.Height + grid.FixedRows) * grid.RowTemplate.Height
                + SystemInformation.HorizontalScrollBarHeight + 3);
            grid.ValueModel = new ZeusValueModel(table.Precision);
            grid.ColumnHeaderModel = new ZeusColumnHeaderModel(xAxis);
            grid.RowHeaderModel = new ZeusRowHeaderModel(yAxis);
            grid.DataSource = table.Data;
            grid.Controller.AddController(new ValueChangedEvent(this));
            Controls.Add(grid);
        }

        /// <summary> The Y axis dimensions: 3 for a map, 2 for a curve, 1 for a single value, which has no chart </summary>
        public int ChartDimensions { get; private set; }

        /// <summary> Draws the curve's values against the X axis as a line </summary>
        public void refresh2DChart() {
            const int width = 600, height = 300, margin = 40;
            float[] xs = new float[_table.Width], ys = new float[_table.Width];
            for (int i = 0; i < xs.Length; i++) {
                xs[i] = Convert.ToSingle(_xAxis.GetValue(0, i));
                ys[i] = _table.Data[0, i];
            }
            float xMin = xs.Min(), xRange = Math.Max(xs.Max() - xMin, float.Epsilon);
            float yMin = ys.Min(), yRange = Math.Max(ys.Max() - yMin, float.Epsilon);
            PointF[] points = xs.Select((x, i) => new PointF(
                margin + (x - xMin) / xRange * (width - 2 * margin),
                height - margin - (ys[i] - yMin) / yRange * (height - 2 * margin))).ToArray();

            Bitmap image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(image))
            using (Pen line = new Pen(Color.Blue, 2)) {
                g.Clear(Color.White);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawRectangle(Pens.Gray, margin, margin, width - 2 * margin, height - 2 * margin);
                g.DrawLines(line, points);
                g.DrawString(ys.Max().ToString(), Font, Brushes.Black, 0, margin);
                g.DrawString(yMin.ToString(), Font, Brushes.Black, 0, height - margin - Font.Height);
                g.DrawString(xMin.ToString(), Font, Brushes.Black, margin, height - margin);
                g.DrawString(xs.Max().ToString(), Font, Brushes.Black, width - margin, height - margin);
            }
            Image old = _chart2D.Image;
            _chart2D.Image = image;
            if (old != null) {
                old.Dispose();
            }
        }

        /// <summary> Draws the map's values as a 3D surface </summary>
        public void refresh3DChart() {
            // Made here, not in the constructor, so that Mono, which has no WPF, still opens curves
            (_chart3D = _chart3D ?? new Chart3D(this)).Refresh(_table.Data);
        }
    }
}
