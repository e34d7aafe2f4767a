using System;

namespace SelvoVan.AlarmWatchManagerControls
{
	/// <summary>
	/// Event arguments for RemoveSelectedNodeClickedEvent; the event carries no data.
	/// </summary>
	public class RemoveSelectedNodeEventArgs : EventArgs
	{
	}
}
