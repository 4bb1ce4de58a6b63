/*
 * Tests a curve window opened through Program.Open from a temporary table file: rounded values
 * under axis labels, a typed value reaching the table and chart, a refused entry keeping the old
 * value, and header models refusing null labels and writes. Edits go through the grid's own
 * editing control, and charts are compared as encoded bitmap bytes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SourceGrid;
using Xunit;
using ZeusTune;

public class TableTests {
    // A curve, opened as Program.Main opens a table file, shown with 2 decimal places
    private static frmTable OpenCurve() {
        string path = Path.GetTempFileName();
        // Three X labels, then one row with Y label 0 and three values, giving a one-by-three
        // table and so a 2D chart.
        File.WriteAllText(path, "800 1500 2500\n0 12.3456 18.25 24\n");
        frmTable form = Program.Open(new[] { path, "2" });
        form.Show();
        return form;
    }

    private static void Type(ArrayGrid grid, int row, int column, string text) {
        // DataGridView indexes cells [column, row], with the header row and column counted.
        grid.CurrentCell = grid[column, row];
        grid.BeginEdit(true);
        grid.EditingControl.Text = text;
        grid.EndEdit();
    }

    private static byte[] Chart(frmTable form) {
        Image image = form.Controls.OfType<PictureBox>().Single().Image;
        return (byte[])new ImageConverter().ConvertTo(image, typeof(byte[]));
    }

    [Fact]
    public void GridShowsRoundedValuesUnderAxisLabels() {
        using (frmTable form = OpenCurve()) {
            ArrayGrid grid = form.Controls.OfType<ArrayGrid>().Single();
            // Cell [1, 1] is data[0, 0], so 12.3456 is expected at the two places given.
            Assert.Equal(12.35f, grid[1, 1].Value);
            Assert.Equal(1500f, grid[2, 0].Value);
            Assert.Equal(0f, grid[0, 1].Value);
        }
    }

    [Fact]
    public void TypedValueChangesTheTableAndRedrawsTheChart() {
        using (frmTable form = OpenCurve()) {
            ArrayGrid grid = form.Controls.OfType<ArrayGrid>().Single();
            byte[] before = Chart(form);
            Type(grid, 1, 2, "7");
            Assert.Equal(7f, ((float[,])grid.DataSource)[0, 1]);
            // Data[0, 1] goes from 18.25 to 7, so the redrawn bitmap's bytes are expected to
            // differ.
            Assert.NotEqual(before, Chart(form));
        }
    }

    [Fact]
    public void RefusedEntryLeavesTheValue() {
        using (frmTable form = OpenCurve()) {
            ArrayGrid grid = form.Controls.OfType<ArrayGrid>().Single();
            Type(grid, 1, 2, "abc");
            Assert.Equal(18.25f, ((float[,])grid.DataSource)[0, 1]);
            Assert.False(grid.IsCurrentCellInEditMode);
            Assert.Equal(18.25f, grid[2, 1].Value);
        }
    }

    [Fact]
    public void HeaderModelsRefuseNullLabelsAndWrites() {
        Assert.Throws<SourceGridException>(() => new ZeusColumnHeaderModel(null));
        Assert.Throws<SourceGridException>(() => new ZeusRowHeaderModel(null));
        float[,] labels = new float[1, 1];
        Assert.Throws<ApplicationException>(() => new ZeusColumnHeaderModel(labels).SetValue(null, 1f));
        Assert.Throws<ApplicationException>(() => new ZeusRowHeaderModel(labels).SetValue(null, 1f));
    }
}
