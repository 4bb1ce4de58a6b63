// Stand-in for the SourceGrid library: the value model, controller and event types that the grid
// and ZeusTune use.
using System;
using System.Collections.Generic;

namespace SourceGrid {
    public class SourceGridException : Exception {
        public SourceGridException(string message) : base(message) { }
    }

    public class ValueChangeEventArgs : EventArgs {
        public ValueChangeEventArgs(object oldValue, object newValue) { }
    }
}

namespace SourceGrid.Cells.Models {
    public interface IValueModel {
        object GetValue(CellContext cellContext);
        void SetValue(CellContext cellContext, object p_Value);
    }
}

namespace SourceGrid.Cells.Controllers {
    public class ControllerBase {
        public virtual void OnValueChanging(CellContext sender, ValueChangeEventArgs e) { }
        public virtual void OnValueChanged(CellContext sender, EventArgs e) { }
    }

    /// <summary> The grid's controller: hands each event on to the controllers added to it. </summary>
    public class GridController : ControllerBase {
        private readonly List<ControllerBase> _controllers = new List<ControllerBase>();

        public void AddController(ControllerBase controller) {
            _controllers.Add(controller);
        }

        public override void OnValueChanging(CellContext sender, ValueChangeEventArgs e) {
            foreach (ControllerBase controller in _controllers) {
                controller.OnValueChanging(sender, e);
            }
        }

        public override void OnValueChanged(CellContext sender, EventArgs e) {
            foreach (ControllerBase controller in _controllers) {
                controller.OnValueChanged(sender, e);
            }
        }
    }
}

// Imported by ZeusTune's files, with nothing in them used.
namespace SourceGrid.Cells.Views { }
namespace SourceGrid.Selection { }
