using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SelvoVan.AWPIConfiguration.AWPIBaseConfiguration;
using SelvoVan.AWPIConfiguration.AWPIServerConfiguration;
using SelvoVan.AlarmWatchManagerControls.Properties;

namespace SelvoVan.AlarmWatchManagerControls
{
	/// <summary>
	/// Delegate signature for the RemoveQueueClicked event that is fired when
	/// the user wants to remove a machine from the collection of machine whose
	/// queues are managed with this user interface.
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	public delegate void RemoveSelectedNodeClickedEvent(object sender, RemoveSelectedNodeEventArgs e);

	/// <summary>
	/// Tree node for an AWPI server configuration. When selected it supplies the control
	/// that edits the configuration.
	/// </summary>
	public class AWPIServerNode : AWPIObjectNode, IValidatingNode
	{
		/// <summary>
		/// This holds the caller's list instance. It is passed to the editor each time the node is
		/// selected.
		/// </summary>
		private List<AWPIBaseConfiguration> listClients;
		/// <summary>
		/// Creates a new instance of the AWPIServerNode class
		/// </summary>
		/// <param name="awpiBaseConfiguration"></param>
		/// <param name="listClients"></param>
		public AWPIServerNode(AWPIBaseConfiguration awpiBaseConfiguration, List<AWPIBaseConfiguration> listClients)
			: base(awpiBaseConfiguration)
		{
			this.listClients = listClients;
		}

		/// <summary>
		/// This function is called when this node is selected.  This function should return the control
		/// that will manage the item, else null if there are no selected controls.
		/// </summary>
		public override Control Selected()
		{
			if (TreeView.Parent is IAWPIConfigurationControlObjectFactoryProvider)
			{
				IAWPIConfigurationControlObjectFactoryProvider factoryProvider =
					(IAWPIConfigurationControlObjectFactoryProvider)TreeView.Parent;
				// The provider creates a new control on every selection, filled from the current
				// configuration.
				Control selectedControl = factoryProvider.CreateControl(awpiBaseConfiguration);
				// Tell all interested parties what object is to be edited
				if(selectedControl != null
					&& selectedControl is IConfigurationControl)
				{
					// The client list is set before SetControlFromConfiguration is called.
					if (selectedControl is IControlWithClientList)
					{
						((IControlWithClientList)selectedControl).SetClientListFromConfiguration(listClients);
					}
					((IConfigurationControl)selectedControl).SetControlFromConfiguration(awpiBaseConfiguration);
				}
				// A control that does not implement IConfigurationControl is returned without
				// being filled.
				return selectedControl;
			}
			return null;
		}

		public void ValidateNodes()
		{
			// The cast throws InvalidCastException if the configuration is not an
			// AWPIServerConfiguration. A null list and an empty list are both rejected.
			if (((AWPIServerConfiguration)awpiBaseConfiguration).Listeners == null
				|| ((AWPIServerConfiguration)awpiBaseConfiguration).Listeners.Count <= 0)
			{
				// The failing server is selected so the message can be matched to the node.
				TreeView.SelectedNode = this;
				throw new Exception(string.Format(
					ResourcesAlarmWatchManagerControls.NoListenersConfiguredMessage,
					awpiBaseConfiguration.Name));
			}
		}
	}
}
