// The example plays the program that hosts the library's tree: it hands in the factory provider
// as the TreeView's parent, fills one machine node and shows what the selected node edits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using SelvoVan.AEObjects;
using SelvoVan.AlarmWatchManagerControls;
using SelvoVan.AWPIConfiguration.AWPIBaseConfiguration;
using SelvoVan.AWPIConfiguration.AWPIConfigurationControls;
using SelvoVan.AWPIConfiguration.AWPIServerConfiguration;

namespace AlarmWatchManagerControlsExample
{
	/// <summary>
	/// A second server kind, so that adding a server offers a choice.
	/// </summary>
	public class SecureServerConfiguration : AWPIServerConfiguration
	{
	}

	/// <summary>
	/// Holds the tree and tells the library which kinds it may add and what edits them.
	/// </summary>
	public class ExampleProvider : UserControl, IAWPIConfigurationControlObjectFactoryProvider
	{
		/// <summary>
		/// HideSelection is off so the selected node stays highlighted while focus is in the editor
		/// or on a button.
		/// </summary>
		public readonly TreeView Tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };

		public ExampleProvider()
		{
			// Adding the tree here makes this provider its Parent; the client node's Selected
			// checks TreeView.Parent for the provider and returns null when it is anything else.
			Controls.Add(Tree);
		}

		/// <summary>
		/// A node's factory is found by exact type, so a SecureServerConfiguration node matches the
		/// second entry, not the first, even though it derives from AWPIServerConfiguration.
		/// </summary>
		public List<AWPIConfigurationControlObjectFactory> AWPIServerConfigurationControlObjectFactories { get; }
			= new List<AWPIConfigurationControlObjectFactory>
			{
				new AWPIConfigurationControlObjectFactory("Server", typeof(AWPIServerConfiguration)),
				new AWPIConfigurationControlObjectFactory("Secure server", typeof(SecureServerConfiguration)),
			};

		/// <summary>
		/// Because the match is by exact type, only plain AWPIBaseConfiguration objects match this
		/// factory, and server configurations never do.
		/// </summary>
		public List<AWPIConfigurationControlObjectFactory> AWPIClientConfigurationControlObjectFactories { get; }
			= new List<AWPIConfigurationControlObjectFactory>
			{
				new AWPIConfigurationControlObjectFactory("Client", typeof(AWPIBaseConfiguration)),
			};

		/// <summary>
		/// Returns a fresh editor on every selection and ignores the argument; the node then fills
		/// the editor with the configuration and the list.
		/// </summary>
		public Control CreateControl(AWPIBaseConfiguration awpiBaseConfiguration)
		{
			return new ExampleEditor();
		}
	}

	/// <summary>
	/// Shows the configuration's name and the names in the list it was handed.
	/// </summary>
	public class ExampleEditor : Label, IConfigurationControl, IControlWithClientList, IControlWithServerList
	{
		/// <summary>
		/// Stays empty until a list is handed in, so an editor that is given no list shows only the
		/// name line.
		/// </summary>
		private string listText = string.Empty;

		/// <summary>
		/// Text is built only here, so a list handed in later shows up only on the next call; the
		/// client node hands in its server list before it calls this.
		/// </summary>
		public void SetControlFromConfiguration(AWPIBaseConfiguration awpiBaseConfiguration)
		{
			Text = "Editing " + awpiBaseConfiguration.GetType().Name + " \"" + awpiBaseConfiguration.Name + "\"" + listText;
		}

		public void SetClientListFromConfiguration(List<AWPIBaseConfiguration> clients)
		{
			listText = "\nClients: " + Names(clients);
		}

		public void SetServerListFromConfiguration(List<AWPIBaseConfiguration> servers)
		{
			listText = "\nServers: " + Names(servers);
		}

		private static string Names(List<AWPIBaseConfiguration> list)
		{
			// Example: the names "Client 1" and "Client 2" give "Client 1, Client 2", and an empty
			// list gives an empty string.
			return string.Join(", ", list.ConvertAll(configuration => configuration.Name));
		}
	}

	public class ExampleForm : Form
	{
		private readonly ExampleProvider provider = new ExampleProvider { Dock = DockStyle.Fill };
		private readonly Panel editorPanel = new Panel { Dock = DockStyle.Fill };
		private readonly UserConfiguration userConfiguration = new UserConfiguration { Dock = DockStyle.Bottom };
		private readonly Label status = new Label { Dock = DockStyle.Bottom, Height = 20 };
		/// <summary>
		/// The only root node, named after this computer; it stays empty until UpdateNode fills it
		/// at Load.
		/// </summary>
		private readonly AWPIQueueNode machineNode = new AWPIQueueNode(Environment.MachineName);
		private readonly List<AWPIBaseConfiguration> servers = new List<AWPIBaseConfiguration>();
		private readonly List<AWPIBaseConfiguration> clients = new List<AWPIBaseConfiguration>();

		public ExampleForm()
		{
			Text = "AlarmWatchManagerControls example";
			Width = 720;
			Height = 480;

			// The second server has no listener, which is a case the tests expect ValidateNodes to
			// reject, naming the server.
			AWPIServerConfiguration withListener = new AWPIServerConfiguration { Name = "Server with listener" };
			withListener.Listeners.Add("tcp://localhost:9000");
			servers.Add(withListener);
			servers.Add(new AWPIServerConfiguration { Name = "Server without listener" });
			clients.Add(new AWPIBaseConfiguration { Name = "Client 1" });

			// Each Fill control is added before its docked siblings, because WinForms docks the
			// last-added control first and leaves the remaining space to the first-added one.
			Panel treePanel = new Panel { Dock = DockStyle.Left, Width = 320 };
			treePanel.Controls.Add(provider);
			treePanel.Controls.Add(userConfiguration);
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
			// SelectedNode gives null when nothing is selected or the node is a plain TreeNode,
			// and then the click does nothing.
			AddButton(buttons, "Add", () => SelectedNode()?.Add());
			AddButton(buttons, "Remove", () => SelectedNode()?.Remove());
			AddButton(buttons, "Validate", ValidateRootNodes);
			// Here UpdateNode runs on a new thread rather than on the UI thread, as it does at
			// Load.
			AddButton(buttons, "Refresh", () => new Thread(UpdateMachineNode).Start());
			Controls.Add(editorPanel);
			Controls.Add(treePanel);
			Controls.Add(buttons);
			Controls.Add(status);

			provider.Tree.Nodes.Add(machineNode);
			provider.Tree.AfterSelect += (sender, e) => ShowEditor();
			// The sender is the node that requested the save; in the tests that is the clients
			// node after Add, and the machine node passes the request on.
			machineNode.OnSaveSettingsEvent += (sender, e) => status.Text = "Save requested by " + ((TreeNode)sender).Text;
			userConfiguration.SetControlFromConfiguration(
				new User("operator", "secret", new List<AlarmWatchPermission> { AlarmWatchPermission.UpdateObjects }));
			// Reads the whole user back on every change, so the count is that of the permission
			// entries at that moment, for example 1 for the user loaded above.
			userConfiguration.OnSettingsChanged += (sender, e) =>
			{
				User user = userConfiguration.GetConfigurationFromControl();
				status.Text = "User settings changed: " + user.UserName + ", "
					+ user.AlarmWatchUserPermissions.Count + " permission(s)";
			};
			// ExpandAll has to follow UpdateNode, because before the update the machine node has
			// no children to expand.
			Load += (sender, e) =>
			{
				UpdateMachineNode();
				machineNode.ExpandAll();
			};
		}

		private void UpdateMachineNode()
		{
			machineNode.UpdateNode(servers, clients, new List<User>(), CultureInfo.CurrentCulture);
		}

		private ISelectionAwareTreeNode SelectedNode()
		{
			return provider.Tree.SelectedNode as ISelectionAwareTreeNode;
		}

		private void ShowEditor()
		{
			// The old editor is cleared first so that at most one editor shows. When Selected
			// gives null, as the tests expect for the machine, servers and clients nodes, the
			// panel stays empty.
			editorPanel.Controls.Clear();
			Control editor = SelectedNode()?.Selected();
			if (editor != null)
			{
				editor.Dock = DockStyle.Fill;
				editorPanel.Controls.Add(editor);
			}
		}

		private void ValidateRootNodes()
		{
			try
			{
				// foreach casts each root node to IValidatingNode; a root that is not one throws,
				// and the catch shows that message as well.
				foreach (IValidatingNode node in provider.Tree.Nodes)
				{
					node.ValidateNodes();
				}
				MessageBox.Show("The configuration is valid.", Text);
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, Text);
			}
		}

		private static void AddButton(Control parent, string text, Action click)
		{
			Button button = new Button { Text = text };
			button.Click += (sender, e) => click();
			parent.Controls.Add(button);
		}

		/// <summary>
		/// Windows Forms expects its UI thread to be a single-threaded apartment.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new ExampleForm());
		}
	}
}
