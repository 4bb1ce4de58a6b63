using System;

using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices; // to access API functions

using SourceGrid;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Controllers;
using SourceGrid.Selection;
using SourceGrid.Cells.Models;


namespace ZeusTune {
    /// <summary>
    /// Cell model over the grid's 2D DataSource array. Grid positions include fixed header rows and
    /// columns, so they are subtracted to index the array. Reads are rounded to mPrecision places;
    /// writes are stored as float.
    /// </summary>
    public class ZeusValueModel : IValueModel {
        // Private data members 
        private int mPrecision = 3;

        /// <summary> Constructor </summary>
        /// <param name="Precision"> Precision for displaying values </param>
        public ZeusValueModel(int Precision) {
            // Number of decimal places given to Math.Round when reading: 3 shows 1.23456 as 1.235.
            // Rounding applies only on read.
            mPrecision = Precision;
        }

        // IValueModel implementation
        #region IValueModel Members

        /// <summary> Return the the value from our array </summary>
        public virtual object GetValue(CellContext cellContext) {

            // Get the innser 2 dimensional array from the grid
            Array SourceArray = ((ArrayGrid)cellContext.Grid).DataSource;

            // Return our value
            return Convert.ToSingle(
                 Math.Round(Convert.ToDouble(
                            // The cell positions are  specified in respect to entire grid
                            // Thus any arrays will need to adjust them by the number of (fixed) headers
                              SourceArray.GetValue(
                                cellContext.Position.Row - cellContext.Grid.FixedRows,
                                cellContext.Position.Column - cellContext.Grid.FixedColumns)),
                                mPrecision));

        }

        /// <summary> Change the value in the datasource </summary>
        public virtual void SetValue(CellContext cellContext, Object p_Value) {

            // Get the array
            Array SourceArray = ((ArrayGrid)cellContext.Grid).DataSource;

            // Determine the original value
            Object OriginalValue =
                   SourceArray.GetValue(
                      cellContext.Position.Row - cellContext.Grid.FixedRows,
                      cellContext.Position.Column - cellContext.Grid.FixedColumns);

            // Create a new event args, used to transport old and new values
            ValueChangeEventArgs e = new ValueChangeEventArgs(OriginalValue, p_Value);

            // Dispatch proper events to the controller chain
            if (cellContext.Grid != null) {
                // Trigger the value changing event
                cellContext.Grid.Controller.OnValueChanging(cellContext, e);
            }

            // Set the new value 
            SourceArray.SetValue(
               Convert.ToSingle(p_Value),
               cellContext.Position.Row - cellContext.Grid.FixedRows,
               cellContext.Position.Column - cellContext.Grid.FixedColumns);

            // Changing is raised before the array is written and Changed after it, so listeners
            // see the old value first and the chart redraw sees the new one. If Convert.ToSingle
            // throws on non-numeric input, Changed is not raised.
            if (cellContext.Grid != null) {
                // Trigger the value changed event on the grid's controller
                cellContext.Grid.Controller.OnValueChanged(cellContext, EventArgs.Empty);
            }

        }
        #endregion
    }
}
