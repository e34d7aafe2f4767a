/*
 * Sets up, for each test, the same wiring a hosting program uses. The fixture is the TreeView's
 * parent and acts as the factory provider, so a node's Selected reaches its CreateControl and gets
 * an Editor that records what it is handed. The constructor seeds one server with a listener and
 * one client, puts the machine node in the tree, creates the handles and fills the tree once.
 * Tests then change Servers, Clients or the objects in them and call UpdateQueue to rebuild.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using SelvoVan.AEObjects;
using SelvoVan.AWPIConfiguration.AWPIBaseConfiguration;
using SelvoVan.AWPIConfiguration.AWPIConfigurationControls;
using SelvoVan.AWPIConfiguration.AWPIServerConfiguration;

namespace SelvoVan.AlarmWatchManagerControls.Tests
{
	/// <summary>
	/// Joins the library as its caller does: a TreeView inside the factory provider, with one
	/// machine node as its root, filled by UpdateNode with one server and one client.
	/// </summary>
	public class TreeFixture : UserControl, IAWPIConfigurationControlObjectFactoryProvider
	{
		public readonly TreeView Tree = new TreeView();
		public readonly AWPIQueueNode Queue = new AWPIQueueNode("MACHINE1");
		public readonly AWPIServerConfiguration Server = new AWPIServerConfiguration { Name = "Server A" };
		public readonly AWPIBaseConfiguration Client = new AWPIBaseConfiguration { Name = "Client A" };
		/// <summary>
		/// These list objects themselves are passed to UpdateNode, and the tests check that editors
		/// receive the same instances.
		/// </summary>
		public readonly List<AWPIBaseConfiguration> Servers = new List<AWPIBaseConfiguration>();
		public readonly List<AWPIBaseConfiguration> Clients = new List<AWPIBaseConfiguration>();

		public TreeFixture()
		{
			Server.Listeners.Add("tcp://localhost:9000");
			Servers.Add(Server);
			Clients.Add(Client);
			Controls.Add(Tree);
			Tree.Nodes.Add(Queue);
			// This is Control.CreateControl with no argument, not the provider method below; it
			// creates the window handles before the first update.
			CreateControl();
			UpdateQueue();
		}

		public void UpdateQueue()
		{
			Queue.UpdateNode(Servers, Clients, new List<User>(), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Both properties are read on each use, so after UpdateQueue rebuilds the branches they
		/// return the new nodes, with servers at index 0 and clients at index 1.
		/// </summary>
		public AWPIServersNode ServersNode { get { return (AWPIServersNode)Queue.Nodes[0]; } }

		public AWPIClientsNode ClientsNode { get { return (AWPIClientsNode)Queue.Nodes[1]; } }

		public List<AWPIConfigurationControlObjectFactory> AWPIServerConfigurationControlObjectFactories { get; }
			= new List<AWPIConfigurationControlObjectFactory> { new AWPIConfigurationControlObjectFactory("Server", typeof(AWPIServerConfiguration)) };

		public List<AWPIConfigurationControlObjectFactory> AWPIClientConfigurationControlObjectFactories { get; }
			= new List<AWPIConfigurationControlObjectFactory> { new AWPIConfigurationControlObjectFactory("Client", typeof(AWPIBaseConfiguration)) };

		public Control CreateControl(AWPIBaseConfiguration awpiBaseConfiguration)
		{
			return new Editor();
		}
	}

	/// <summary>
	/// An editor that keeps what the node hands it.
	/// </summary>
	public class Editor : Control, IConfigurationControl, IControlWithClientList, IControlWithServerList
	{
		/// <summary>
		/// Each field stays null until its setter is called, so a test can tell which list a node
		/// handed over.
		/// </summary>
		public AWPIBaseConfiguration Configuration;
		public List<AWPIBaseConfiguration> ClientList;
		public List<AWPIBaseConfiguration> ServerList;

		public void SetControlFromConfiguration(AWPIBaseConfiguration awpiBaseConfiguration) { Configuration = awpiBaseConfiguration; }

		public void SetClientListFromConfiguration(List<AWPIBaseConfiguration> clients) { ClientList = clients; }

		public void SetServerListFromConfiguration(List<AWPIBaseConfiguration> servers) { ServerList = servers; }
	}
}
