using System;

namespace SelvoVan.AlarmWatchManagerControls
{
	/// <summary>
	/// Delegate signature for the OnSaveSettingsEvent event
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	public delegate void SaveSettingsEvent(object sender, EventArgs e);
}
