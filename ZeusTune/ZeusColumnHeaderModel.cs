using System;

using System.Data;
using System.Runtime.InteropServices; // to access API functions

using SourceGrid;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Controllers;
using SourceGrid.Selection;
using SourceGrid.Cells.Models;


namespace ZeusTune {
    /// <summary>
    /// Column header labels: grid column c shows mXAxis[0, c - FixedColumns], so the array must be
    /// two-dimensional, with at least one label per data column along its second index.
    /// </summary>
    public class ZeusColumnHeaderModel : IValueModel {
        // Private data members 
        private Array mXAxis = null;

        /// <summary> Constructor </summary>
        /// <param name="XAxisLabels"> Labels for the X axis </param>
        public ZeusColumnHeaderModel(Array XAxisLabels) {
            // Exceptions 
            if (XAxisLabels == null) {
                throw new SourceGridException("Axis array dimension not valid or null.");
            }
            // Assign values
            mXAxis = XAxisLabels;
        }

        // IValueModel implementation
        #region IValueModel Members

        /// <summary> Return the the value from our array </summary>
        public virtual object GetValue(CellContext cellContext) {
            return mXAxis.GetValue(
                  0,
                  cellContext.Position.Column - cellContext.Grid.FixedColumns);
        }

        /// <summary /> 
        public virtual void SetValue(CellContext cellContext, Object p_Value) {
            // Column labels are read-only; any write through this model throws.
            throw new System.ApplicationException("Not supported");
        }

        #endregion
    }
}
