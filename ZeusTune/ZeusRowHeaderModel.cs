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
    /// Row header labels: grid row r shows mYAxis[0, r - FixedRows], so the array must be
    /// two-dimensional, with at least one label per data row along its second index.
    /// </summary>
    public class ZeusRowHeaderModel : IValueModel {
        // Private data members 
        private Array mYAxis = null;

        /// <summary> Constructor </summary>
        /// <param name="YAxisLabels"> Labels for the Y axis </param>
        public ZeusRowHeaderModel(Array YAxisLabels) {
            // Exceptions 
            if (YAxisLabels == null) {
                // Rejecting null here means GetValue never sees a null label array.
                throw new SourceGridException("Axis array dimension not valid or null.");
            }
            // Assign values
            mYAxis = YAxisLabels;
        }

        // IValueModel implementation
        #region IValueModel Members

        /// <summary> Return the the value from our array </summary>
        public virtual object GetValue(CellContext cellContext) {
            // Return our value
            return mYAxis.GetValue(
                  0,
                  cellContext.Position.Row - cellContext.Grid.FixedRows);
        }

        /// <summary /> 
        public virtual void SetValue(CellContext cellContext, Object p_Value) {
            // Row labels are read-only; any write through this model throws.
            throw new System.ApplicationException("Not supported");
        }

        #endregion
    }
}
