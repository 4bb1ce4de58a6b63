using System;

using System.Runtime.InteropServices; // to access API functions

using SourceGrid;
using SourceGrid.Cells.Models;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Controllers;
using SourceGrid.Selection;
using System.Windows.Forms;


namespace ZeusTune {
   /// <summary> Custom controller to redraw customized chart views </summary>
   public class ValueChangedEvent : ControllerBase {
      // Private data members
      private frmTable _thisForm;

      /// <summary> Constructor </summary>
      /// <param name="thisForm"> This form, to use /w objects by reference </param>
      public ValueChangedEvent(frmTable thisForm) {
         _thisForm = thisForm;
      }

      /// <summary /> 
      public override void OnValueChanged(CellContext sender, EventArgs e) {
         // Base handling runs first. The chart is then redrawn only when ChartDimensions is 2 or
         // 3; any other value leaves it as is.
         base.OnValueChanged(sender, e);

         // Redraw the chart based upon the Y axis dimensions
         if (_thisForm.ChartDimensions == 3) {
            // Update the chart with new values
            _thisForm.refresh3DChart();
         } else if (_thisForm.ChartDimensions == 2) {
            // Update the chart with new values
            _thisForm.refresh2DChart();
         }
      }
   }
}
