using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SelvoVan.AWPIConfiguration.AWPIBaseConfiguration;

namespace SelvoVan.AlarmWatchManagerControls
{
	/// <summary>
	/// Tree node for an AWPI client configuration. When selected it supplies the control
	/// that edits the configuration.
	/// </summary>
	public class AWPIClientNode : AWPIObjectNode
	{
		/// <summary>
		/// This holds the caller's list instance. It is passed to the editor each time the node is
		/// selected.
		/// </summary>
		private List<AWPIBaseConfiguration> listServers;

		/// <summary>
		/// Creates a new instance of the AWPIClientNode class
		/// </summary>
		/// <param name="awpiBaseConfiguration"></param>
		/// <param name="listServers"></param>
		public AWPIClientNode(AWPIBaseConfiguration awpiBaseConfiguration, List<AWPIBaseConfiguration> listServers)
			: base(awpiBaseConfiguration)
		{
			this.listServers = listServers;
		}

		/// <summary>
		/// This function is called when this node is selected.  This function should return the control
		/// that will manage the item, else null if there are no selected controls.
		/// </summary>
		public override Control Selected()
		{
			if (TreeView.Parent is IAWPIConfigurationControlObjectFactoryProvider)
			{
				Control selectedControl =
					((IAWPIConfigurationControlObjectFactoryProvider)TreeView.Parent).CreateControl(awpiBaseConfiguration);
				if (selectedControl is IConfigurationControl)
				{
					// The server list is set before SetControlFromConfiguration is called.
					if (selectedControl is IControlWithServerList)
					{
						((IControlWithServerList)selectedControl).SetServerListFromConfiguration(listServers);
					}
					((IConfigurationControl)selectedControl).SetControlFromConfiguration(awpiBaseConfiguration);
				}
				return selectedControl;
			}
			return null;
		}
	}
}
