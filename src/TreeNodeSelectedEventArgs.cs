/*
 * Event arguments that carry the control tied to a selected tree node; subclasses may replace it
 * through the protected setter.
 */
using System;
using System.Windows.Forms;

namespace SelvoVan.AlarmWatchManagerControls
{
    public class TreeNodeSelectedEventArgs : EventArgs
    {
        private Control control;
        public Control Control
        {
            get { return control; }
            protected set { control = value; }
        }

        public TreeNodeSelectedEventArgs(Control control)
        {
            Control = control;
        }
    }
}
