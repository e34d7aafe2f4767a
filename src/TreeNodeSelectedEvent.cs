using System;
using System.Windows.Forms;

namespace SelvoVan.AlarmWatchManagerControls
{
	/// <summary>
	/// Delegate signature for handling when a node is selected
	/// </summary>
	public delegate void TreeNodeSelectedEvent(object sender, TreeNodeSelectedEventArgs eventArgs);
}
