using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using SelvoVan.CommonClasses;
using SelvoVan.AWPIConfiguration.AWPIConfigurationControls;
using SelvoVan.AWPIConfiguration.AWPIBaseConfiguration;
using SelvoVan.AlarmWatchManagerControls.Properties;

using MessageQueueAdministrativeCommon = SelvoVan.MessageQueueProjects.MSMQCommon.MessageQueueAdministrativeCommon;

namespace SelvoVan.AlarmWatchManagerControls
{
	/// <summary>
	/// This class is responsible for rendering and managing a network of AWPI queue connections.
	/// </summary>
	public class AWPIClientsNode : AWPINode, IValidatingNode
	{
		/// <summary>
		/// Fired when the user clicks OK to save all changes that have been made
		/// </summary>
		public event SaveSettingsEvent OnSaveSettingsEvent;
		/// <summary>
		/// This is the server list from the last Update, handed to every client node this node
		/// creates.
		/// </summary>
		private List<AWPIBaseConfiguration> listServers;

		/// <summary>
		/// Creates the node that holds the client configurations.
		/// </summary>
		public AWPIClientsNode()
			: base(ResourcesAlarmWatchManagerControls.SystemTreeClientNodeLabel)
		{

			SelectedImageIndex = ImageIndex = (int)TreeImages.Clients;
		}

		/// <summary>
		/// Adds a new client configuration to the tree view
		/// </summary>
		public override void Add()
		{
			// The factory provider must be the control that hosts the tree view. Otherwise Add
			// does nothing.
			if (TreeView.Parent is IAWPIConfigurationControlObjectFactoryProvider)
			{
				IAWPIConfigurationControlObjectFactoryProvider provider =
					(IAWPIConfigurationControlObjectFactoryProvider)TreeView.Parent;
				List<AWPIConfigurationControlObjectFactory> factories =
					provider.AWPIClientConfigurationControlObjectFactories;
				AWPIConfigurationControlObjectFactory selectedObjectFactory = null;

				// The user is asked to choose only when there is more than one client kind. A
				// single kind is used without asking.
				if (factories.Count > 1)
				{
					selectedObjectFactory = this.GetSelectedObjectFactory(factories);
				}
				else if (factories.Count > 0)
				{
					selectedObjectFactory = factories[0];
				}
				else
				{
					MessageBox.Show(
						ResourcesAlarmWatchManagerControls.NoClientsFoundMessage,
						ResourcesAlarmWatchManagerControls.NoClientsFoundCaption,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}

				// This is still null when no factories exist or when no factory was chosen.
				if (selectedObjectFactory != null)
				{
					AWPIBaseConfiguration newClient = selectedObjectFactory.CreateConfigurationObject();
					newClient.Name = ResourcesAlarmWatchManagerControls.NewClientObjectName;

					AWPIClientNode treeNode = new AWPIClientNode(newClient, listServers);
					Nodes.Add(treeNode);
					// Selecting the new node lets the user edit it straight away.
					treeNode.TreeView.SelectedNode = treeNode;
					// A save is requested right after the client is added, without waiting for
					// edits.
					EventsHelper.Fire(OnSaveSettingsEvent, this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Refreshes the user interface from the current list of network collections
		/// </summary>
		internal void Update(
			List<AWPIBaseConfiguration> listClients,
			List<AWPIBaseConfiguration> listServers)
		{
			// If the UI thread needs to invoke the delegate
			//  marshall the control over to the UI thread
			if (TreeView.InvokeRequired)
			{
				TreeView.Invoke(
					new GenericDelegate<List<AWPIBaseConfiguration>, List<AWPIBaseConfiguration>>(Update),
					new object[] { listClients, listServers });
			}
			else
			{
				// The reference is stored, not copied, so later changes to the caller's list are
				// visible here.
				this.listServers = listServers;

				Nodes.Clear();
				foreach (AWPIBaseConfiguration awpiBaseConfiguration in listClients)
				{
					SafeAddNode(new AWPIClientNode(awpiBaseConfiguration, listServers));
				}
			}
		}

		/// <summary>
		/// Adds a node to the TreeView
		/// </summary>
		/// <param name="awpiClientNode"></param>
		internal void SafeAddNode(AWPIClientNode awpiClientNode)
		{
			// If the UI thread needs to invoke the delegate
			//  marshall the control over to the UI thread
			if (TreeView.InvokeRequired)
			{
				TreeView.Invoke(
					new GenericDelegate<AWPIClientNode>(SafeAddNode),
					new object[] { awpiClientNode });
			}
			else
			{
				Nodes.Add(awpiClientNode);
			}
		}

		/// <summary>
		/// Validates the child nodes
		/// </summary>
		public void ValidateNodes()
		{
			// An empty clients node fails validation.
			if (this.Nodes.Count <= 0)
			{
				// The node is selected before throwing so the user sees which part of the tree is
				// incomplete.
				TreeView.SelectedNode = this;
				throw new Exception(ResourcesAlarmWatchManagerControls.NoClientsConfiguredMessage);
			}
		}
	}
}
