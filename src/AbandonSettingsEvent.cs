using System;

namespace SelvoVan.AlarmWatchManagerControls
{
    /// <summary>
    /// Delegate signature for the AbandonSettings event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void AbandonSettingsEvent(object sender, EventArgs e);
}
