// Stand-in for the SourceGrid library, which NuGet does not serve here: a WinForms DataGridView in
// virtual mode that shows a two-dimensional Array through the value models given to it.
using System;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Models;

namespace SourceGrid {
    /// <summary> Grid over DataSource, with one fixed header row and one fixed header column. </summary>
    public class ArrayGrid : DataGridView {
        private Array _dataSource;

        public ArrayGrid() {
            VirtualMode = true;
            AllowUserToAddRows = false;
            ColumnHeadersVisible = false;
            RowHeadersVisible = false;
            Controller = new GridController();
        }

        public int FixedRows { get { return 1; } }
        public int FixedColumns { get { return 1; } }
        public GridController Controller { get; private set; }
        public IValueModel ValueModel { get; set; }
        public IValueModel ColumnHeaderModel { get; set; }
        public IValueModel RowHeaderModel { get; set; }

        /// <summary> The values, read and written in place: [row, column] without the headers. </summary>
        public new Array DataSource {
            get { return _dataSource; }
            set {
                _dataSource = value;
                ColumnCount = value.GetLength(1) + FixedColumns;
                RowCount = value.GetLength(0) + FixedRows;
                Rows[0].Frozen = Columns[0].Frozen = true;
                Rows[0].ReadOnly = Columns[0].ReadOnly = true;
                Rows[0].DefaultCellStyle.BackColor = Columns[0].DefaultCellStyle.BackColor = SystemColors.Control;
            }
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e) {
            if (e.RowIndex < FixedRows && e.ColumnIndex < FixedColumns) {
                return;
            }
            IValueModel model = e.RowIndex < FixedRows ? ColumnHeaderModel
                : e.ColumnIndex < FixedColumns ? RowHeaderModel : ValueModel;
            e.Value = model.GetValue(new CellContext(this, new Position(e.RowIndex, e.ColumnIndex)));
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e) {
            CancelEdit(); // a refused entry leaves the old value
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e) {
            ValueModel.SetValue(new CellContext(this, new Position(e.RowIndex, e.ColumnIndex)), e.Value);
        }
    }

    /// <summary> A cell of a grid, at a position that counts the header rows and columns. </summary>
    public class CellContext {
        public CellContext(ArrayGrid grid, Position position) {
            Grid = grid;
            Position = position;
        }

        public ArrayGrid Grid { get; private set; }
        public Position Position { get; private set; }
    }

    public struct Position {
        public Position(int row, int column) {
            Row = row;
            Column = column;
        }

        public int Row { get; private set; }
        public int Column { get; private set; }
    }
}
