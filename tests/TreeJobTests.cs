/*
 * Exercises the tree the way a host would, through a fresh TreeFixture: rebuilding from a worker
 * thread, what Selected hands an editor, adding servers and clients, adding machines by name,
 * validation, removal and selection by id. Each test starts from one machine node whose servers
 * branch holds one server and whose clients branch holds one client. Expected texts are read from
 * the library's resources rather than written as fixed strings.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Xunit;

using SelvoVan.AWPIConfiguration.AWPIServerConfiguration;
using SelvoVan.AlarmWatchManagerControls.Properties;

namespace SelvoVan.AlarmWatchManagerControls.Tests
{
	public class TreeJobTests
	{
		/// <summary>
		/// xUnit creates a new instance of the class for each test, so every test gets its own
		/// tree.
		/// </summary>
		private readonly TreeFixture fixture = new TreeFixture();

		[Fact]
		public void UpdateNodeFromAWorkerThreadBuildsTheServersAndClientsBranches()
		{
			fixture.Server.Name = "Server B";
			// An exception on the worker thread would not fail the test by itself, so it is caught
			// here and asserted on the test thread.
			Exception failure = null;
			Thread worker = new Thread(() =>
			{
				try { fixture.UpdateQueue(); }
				catch (Exception exception) { failure = exception; }
			});
			worker.Start();
			// Messages are pumped instead of calling Join, so that anything the update hands to
			// the tree's thread can still run.
			while (worker.IsAlive)
			{
				Application.DoEvents();
			}
			Assert.Null(failure);

			Assert.Equal("MACHINE1", fixture.Queue.Name);
			Assert.Equal("MACHINE1", fixture.Queue.Text);
			Assert.Equal(2, fixture.Queue.Nodes.Count);
			Assert.Equal(ResourcesAlarmWatchManagerControls.SystemTreeServerNodeLabel, fixture.ServersNode.Text);
			Assert.Equal(ResourcesAlarmWatchManagerControls.SystemTreeClientNodeLabel, fixture.ClientsNode.Text);
			// The node shows the new name "Server B", so the rebuild takes names from the
			// configurations and not from the old nodes.
			Assert.Equal("Server B", Assert.IsType<AWPIServerNode>(Assert.Single(fixture.ServersNode.Nodes)).Text);
			Assert.Equal("Client A", Assert.IsType<AWPIClientNode>(Assert.Single(fixture.ClientsNode.Nodes)).Text);
		}

		[Fact]
		public void SelectedHandsTheEditorTheConfigurationAndTheOtherList()
		{
			// Each editor gets its own configuration plus the opposite list: the server editor
			// gets the clients and the client editor gets the servers.
			Editor serverEditor = Assert.IsType<Editor>(((AWPIServerNode)fixture.ServersNode.Nodes[0]).Selected());
			Assert.Same(fixture.Server, serverEditor.Configuration);
			Assert.Same(fixture.Clients, serverEditor.ClientList);

			Editor clientEditor = Assert.IsType<Editor>(((AWPIClientNode)fixture.ClientsNode.Nodes[0]).Selected());
			Assert.Same(fixture.Client, clientEditor.Configuration);
			Assert.Same(fixture.Servers, clientEditor.ServerList);

			// The grouping nodes have no editor.
			Assert.Null(fixture.Queue.Selected());
			Assert.Null(fixture.ServersNode.Selected());
			Assert.Null(fixture.ClientsNode.Selected());
		}

		[Fact]
		public void AddServerNamesTheNewServerByItsNumberAndSelectsIt()
		{
			fixture.ServersNode.Add();

			TreeNode added = fixture.ServersNode.Nodes[1];
			Assert.IsType<AWPIServerNode>(added);
			// There is already one server, so the new one is the second and its name is formatted
			// with 2.
			Assert.Equal(string.Format(ResourcesAlarmWatchManagerControls.NewServerObjectName, 2), added.Text);
			Assert.Same(added, fixture.Tree.SelectedNode);
		}

		[Fact]
		public void AddClientSelectsItAndTheMachineNodePassesOnTheSaveRequest()
		{
			object saveSender = null;
			fixture.Queue.OnSaveSettingsEvent += (sender, e) => saveSender = sender;

			fixture.ClientsNode.Add();

			TreeNode added = fixture.ClientsNode.Nodes[1];
			Assert.IsType<AWPIClientNode>(added);
			// Client names are not numbered.
			Assert.Equal(ResourcesAlarmWatchManagerControls.NewClientObjectName, added.Text);
			Assert.Same(added, fixture.Tree.SelectedNode);
			Assert.Same(fixture.ClientsNode, saveSender);
		}

		[Fact]
		public void AddNodeAddsNewMachinesAndReturnsTheNamesAlreadyInTheTree()
		{
			// MACHINE1 is already in the tree, and the second MACHINE2 repeats the first, so the
			// duplicates come back in input order as MACHINE1, MACHINE2 while the tree grows from
			// 1 root to 3.
			List<string> duplicates = AWPIQueueNode.AddNode(
				new List<string> { "MACHINE2", "MACHINE1", "MACHINE3", "MACHINE2" }, fixture.Tree.Nodes);

			Assert.Equal(new[] { "MACHINE1", "MACHINE2" }, duplicates);
			Assert.Equal(3, fixture.Tree.Nodes.Count);
			Assert.Equal("MACHINE2", Assert.IsType<AWPIQueueNode>(fixture.Tree.Nodes[1]).Name);
			Assert.Equal("MACHINE3", fixture.Tree.Nodes[2].Text);
		}

		[Fact]
		public void ValidateNodesThrowsTheMessageAndSelectsTheFailingNode()
		{
			fixture.Queue.ValidateNodes();

			fixture.Server.Listeners.Clear();
			// Assert.Throws<Exception> requires exactly System.Exception, not a subclass.
			Exception noListener = Assert.Throws<Exception>(() => fixture.Queue.ValidateNodes());
			Assert.Equal(string.Format(ResourcesAlarmWatchManagerControls.NoListenersConfiguredMessage, "Server A"), noListener.Message);
			Assert.Contains("Server A", noListener.Message);
			Assert.Same(fixture.ServersNode.Nodes[0], fixture.Tree.SelectedNode);

			// Each later case rebuilds after changing the lists and expects the branch node
			// itself, not one of its children, to be selected.
			fixture.Servers.Clear();
			fixture.UpdateQueue();
			Exception noServer = Assert.Throws<Exception>(() => fixture.Queue.ValidateNodes());
			Assert.Equal(ResourcesAlarmWatchManagerControls.NoServersConfiguredMessage, noServer.Message);
			Assert.Same(fixture.ServersNode, fixture.Tree.SelectedNode);

			fixture.Servers.Add(new AWPIServerConfiguration { Name = "Server C", Listeners = new List<string> { "tcp://localhost:9001" } });
			fixture.Clients.Clear();
			fixture.UpdateQueue();
			Exception noClient = Assert.Throws<Exception>(() => fixture.Queue.ValidateNodes());
			Assert.Equal(ResourcesAlarmWatchManagerControls.NoClientsConfiguredMessage, noClient.Message);
			Assert.Same(fixture.ClientsNode, fixture.Tree.SelectedNode);
		}

		[Fact]
		public void RemoveTakesTheNodeOutOfTheTree()
		{
			ISelectionAwareTreeNode client = (ISelectionAwareTreeNode)fixture.ClientsNode.Nodes[0];
			client.Remove();
			Assert.Empty(fixture.ClientsNode.Nodes);

			((ISelectionAwareTreeNode)fixture.Queue).Remove();
			Assert.Empty(fixture.Tree.Nodes);
		}

		[Fact]
		public void SelectByIdSelectsTheMatchingNodeAndKeepsItAcrossUpdates()
		{
			ISelectionAwareTreeNode root = fixture.Queue;
			// With an id that no node carries, the machine node is expected to end up selected.
			root.Select(Guid.NewGuid());
			Assert.Same(fixture.Queue, fixture.Tree.SelectedNode);

			root.Select(fixture.Client.UniqueId);
			Assert.Same(fixture.ClientsNode.Nodes[0], fixture.Tree.SelectedNode);

			// The rebuild replaces the node objects, yet the selection follows the client's
			// unchanged UniqueId to the new node.
			fixture.UpdateQueue();
			Assert.Same(fixture.ClientsNode.Nodes[0], fixture.Tree.SelectedNode);
		}
	}
}
