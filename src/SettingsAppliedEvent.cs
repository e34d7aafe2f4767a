using System;

namespace SelvoVan.AlarmWatchManagerControls
{
    /// <summary>
    /// Delegate signature for the SettingsApplied event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SettingsAppliedEvent(object sender, EventArgs e);
}
