using System.Collections.Generic;
using System.Windows.Forms;

using SelvoVan.AWPIConfiguration.AWPIBaseConfiguration;
using SelvoVan.AWPIConfiguration.AWPIConfigurationControls;

namespace SelvoVan.AlarmWatchManagerControls
{
	/// <summary>
	/// This interface allows a client to provide AWPIObjectFactories and can be used to
	/// generate corresponding IConfigurationControls.
	/// </summary>
	public interface IAWPIConfigurationControlObjectFactoryProvider
	{
		/// <summary>
		/// These are the kinds offered when a server is added.
		/// </summary>
		List<AWPIConfigurationControlObjectFactory> AWPIServerConfigurationControlObjectFactories
		{ get; }
		/// <summary>
		/// These are the kinds offered when a client is added. An empty list makes Add show an
		/// error.
		/// </summary>
		List<AWPIConfigurationControlObjectFactory> AWPIClientConfigurationControlObjectFactories
		{ get; }
		/// <summary>
		/// This may return null. Callers then show no editor.
		/// </summary>
		Control CreateControl(AWPIBaseConfiguration awpiBaseConfiguration);
	}
}
