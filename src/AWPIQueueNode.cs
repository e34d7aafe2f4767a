using System;
using System.Collections.Generic;
using System.Globalization;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

using SelvoVan.AEObjects;
using SelvoVan.CommonClasses;
using SelvoVan.AlarmWatchManagerControls.Properties;
using SelvoVan.AWPIConfiguration.AWPIBaseConfiguration;

using MessageQueueAdministrativeCommon = SelvoVan.MessageQueueProjects.MSMQCommon.MessageQueueAdministrativeCommon;

namespace SelvoVan.AlarmWatchManagerControls
{
	/// <summary>
	/// User interface for managing an AlarmWatchManager
	/// </summary>
	public class AWPIQueueNode :
		TreeNode,
		ISelectionAwareTreeNode,
		IValidatingNode
	{
		/// <summary>
		/// Fired when a child node asks for the settings to be saved
		/// </summary>
		public event SaveSettingsEvent OnSaveSettingsEvent;

		private string machineName;
		
		/// <summary>
		/// The name of the machine whose message queues are being managed
		/// </summary>
		public string MachineName
		{
			get { return machineName; }
			set { machineName = value; }
		}

		/// <summary>
		/// UpdateNode reselects a node after rebuilding only when this holds a non-empty id.
		/// </summary>
		private Guid selectedNodeUniqueId = Guid.Empty;

		/// <summary>
		/// Creates a new instance of the AWPIQueueNode class
		/// </summary>
		/// <param name="machineName"></param>
		public AWPIQueueNode(string machineName)
		{
			MachineName = machineName;
		}

		/// <summary>
		/// Delegate signature used to marshal UpdateNode over to the UI thread
		/// </summary>
		public delegate void UpdateNodeDel(List<AWPIBaseConfiguration> awpiServers, List<AWPIBaseConfiguration> awpiClients, List<User> users, CultureInfo cultureInfo);

		/// <summary>
		/// Refreshes the user interface from the current lists of servers and clients
		/// </summary>
		/// <param name="awpiServers"></param>
		/// <param name="awpiClients"></param>
		/// <param name="users"></param>
		/// <param name="cultureInfo"></param>
		public void UpdateNode(List<AWPIBaseConfiguration> awpiServers, List<AWPIBaseConfiguration> awpiClients, List<User> users, CultureInfo cultureInfo)
		{
			// If the UI thread needs to invoke the delegate
			//  marshall the control over to the UI thread
			if (TreeView.InvokeRequired)
			{
				// Invoke is synchronous. It re-enters UpdateNode on the UI thread, and the caller
				// blocks until the rebuild finishes.
				TreeView.Invoke(
					new UpdateNodeDel(UpdateNode),
					new object[] { awpiServers, awpiClients, users, cultureInfo });
			}
			else
			{
				// The culture is set on the UI thread so that resource strings read while building
				// the child nodes match the caller's culture.
				Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = cultureInfo;

				Name = MachineName;
				Text = Name;
				SelectedImageIndex = ImageIndex = (int)TreeImages.Queue;

				// Normal node stuff follows
				AWPIServersNode awpiServersNode = new AWPIServersNode(awpiClients);
				AWPIClientsNode awpiClientsNode = new AWPIClientsNode();
				// The handler is attached before the node enters the tree, so save requests from
				// clients added later are forwarded through this node.
				awpiClientsNode.OnSaveSettingsEvent += new SaveSettingsEvent(this.OnSaveSettings);
				{
					// The selected node's id is kept so that the same node is selected again after
					// the rebuild.
					if (TreeView.SelectedNode is ISelectionAwareTreeNode)
					{
						selectedNodeUniqueId = ((ISelectionAwareTreeNode)TreeView.SelectedNode).SelectedGuid;
					}
					// All children are discarded and rebuilt on every update, so old child nodes
					// and their event handlers are dropped.
					Nodes.Clear();

					// Both nodes are attached before Update runs because their Update reads
					// TreeView, which is null until a node belongs to a tree.
					TSAddNode(Nodes, awpiServersNode, cultureInfo);
					TSAddNode(Nodes, awpiClientsNode, cultureInfo);
				}

				// A failure while filling either list is only traced. The tree keeps whatever
				// child nodes were added before the exception.
				try
				{
					awpiServersNode.Update(awpiServers);
					// The clients node keeps the server list so that client nodes created later by
					// Add also receive it.
					awpiClientsNode.Update(awpiClients, awpiServers);
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex.Message);
				}

				if (selectedNodeUniqueId != Guid.Empty)
				{
					Select(selectedNodeUniqueId);
				}
			}
		}
		
		private delegate void TSAddNodeDel(TreeNodeCollection nodes, AWPINode node, CultureInfo cultureInfo);
		
		private void TSAddNode(TreeNodeCollection nodes, AWPINode node, CultureInfo cultureInfo)
		{
			// If the UI thread needs to invoke the delegate
			//  marshall the control over to the UI thread
			if (TreeView.InvokeRequired)
			{
				// Get the Control that contains the tree and call invoke
				TreeView.Invoke(
					new TSAddNodeDel(TSAddNode),
					new object[] { nodes, node, cultureInfo });
			}
			else
			{
				// Make sure the UI thread has the correct cultures
				Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = cultureInfo;
				nodes.Add(node);
			}
		}

		private void OnSaveSettings(object sender, EventArgs e)
		{
			// The original sender is passed on, so listeners see which child node asked for the
			// save.
			EventsHelper.Fire(OnSaveSettingsEvent, sender, e);
		}

		/// <summary>
		/// Adds a root node for each machine name in the collection and returns the names that are
		/// already among the root nodes, which are discarded.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="collection"></param>
		/// <param name="rootNodes"></param>
		public static List<string> AddNode<T>(T collection, TreeNodeCollection rootNodes) where T : IEnumerable<string>
		{
			List<string> listDuplicates = new List<string>();
			foreach (string path in collection)
			{
				// A name added earlier in the same call is found here as well.
				if (rootNodes.ContainsKey(path))
				{
					listDuplicates.Add(path);
				}
				else
				{
					AWPIQueueNode node = new AWPIQueueNode(path);
					node.Name = node.MachineName;
					node.Text = node.Name;
					rootNodes.Add(node);
				}
			}
			return listDuplicates;
		}

		/// <summary>
		/// This function is called when this node is selected.  This function should return the control
		/// that will manage the item, else null if there are no selected controls.
		/// </summary>
		public Control Selected()
		{
			return null;
		}

		/// <summary>
		/// This keeps track of selected tree view items between updates
		/// </summary>
		public Guid SelectedGuid
		{
			get { return Guid.Empty; }
		}

		/// <summary>
		/// This finds the tree node that is identified by the unique id and will select that node.
		/// </summary>
		/// <param name="uniqueId"></param>
		public void Select(Guid uniqueId)
		{
			// Every child must implement ISelectionAwareTreeNode, or the cast in the foreach
			// throws InvalidCastException.
			foreach (ISelectionAwareTreeNode node in Nodes)
			{
				node.Select(uniqueId);
			}
			// If no child selected anything, the first root node is selected. This throws when the
			// tree has no root nodes.
			if (TreeView.SelectedNode == null)
			{
				TreeView.SelectedNode = TreeView.Nodes[0];
			}
		}

		/// <summary>
		/// This function causes this node to remove itself from the tree view.
		/// </summary>
		public void Remove()
		{
			TreeView.Nodes.Remove(this);
		}

		/// <summary>
		/// This function allows this node to add a new child node to the tree view.
		/// </summary>
		public void Add()
		{
			FormComputerName formComputerName = new FormComputerName();
			if (formComputerName.ShowDialog() == DialogResult.OK)
			{
				List<string> listDuplicates = AddNode(
					formComputerName.MessageQueuePaths,
					TreeView.Nodes);
				// Both a null and an empty result mean that no duplicate message is shown.
				if (listDuplicates != null && listDuplicates.Count > 0)
				{
					string duplicates = string.Empty;
					foreach (string queue in listDuplicates)
					{
						duplicates += string.Format("\t{0}{1}", MessageQueueAdministrativeCommon.GetMessageQueueDisplayName(queue), Environment.NewLine);
					}
					MessageBox.Show(
						string.Format(
							ResourcesAlarmWatchManagerControls.DuplicateQueuesDiscardedMessage,
							Environment.NewLine,
							duplicates),
						ResourcesAlarmWatchManagerControls.DuplicateQueuesDiscardedCaption,
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				}
			}
			// A form shown with ShowDialog is not disposed when it closes.
			formComputerName.Dispose();
		}

		/// <summary>
		/// Validation stops at the first child that throws, and the exception reaches the caller.
		/// </summary>
		public void ValidateNodes()
		{
			foreach (IValidatingNode node in Nodes)
			{
				node.ValidateNodes();
			}
		}
	}
}
