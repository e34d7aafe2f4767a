// Stand-in for SelvoVan.CommonControls, an assembly of the larger product that is not to be had
// here: only the members that the library calls.
using System;
using System.Windows.Forms;

namespace SelvoVan.CommonControls
{
	/// <summary>
	/// Base of the settings classes that bind stored settings to a control.
	/// </summary>
	public class CommonControlSettings
	{
		/// <summary>
		/// The product's settings store is not part of this stand-in, so there is nothing to bind.
		/// </summary>
		public virtual void BindSettings(Control control)
		{
		}
	}

	public delegate void SettingsChangedEvent(object sender, SettingsChangedEventArgs e);

	public class SettingsChangedEventArgs : EventArgs
	{
		public SettingsChangedEventArgs(bool settingsChanged)
		{
			SettingsChanged = settingsChanged;
		}

		public bool SettingsChanged { get; private set; }
	}

	/// <summary>
	/// A control that tells when the user has changed the settings it edits.
	/// </summary>
	public interface ISettingsChangeSourceControl
	{
		event SettingsChangedEvent OnSettingsChanged;
	}
}
