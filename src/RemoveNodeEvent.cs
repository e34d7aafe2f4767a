using System;

namespace SelvoVan.AlarmWatchManagerControls
{
    /// <summary>
    /// Delegate signature for the event that is fired when a remove node button is
	/// clicked.  It is assumed that the state of the object represented by the node
	/// will determine the appropriate behaviour for this event.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void RemoveNodeEvent(object sender, EventArgs e);
}
