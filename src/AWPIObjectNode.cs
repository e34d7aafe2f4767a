using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SelvoVan.AWPIConfiguration.AWPIBaseConfiguration;
using SelvoVan.AWPIConfiguration.AWPIConfigurationControls;

namespace SelvoVan.AlarmWatchManagerControls
{
	/// <summary>
	/// Base for tree nodes that show one server or client configuration; subclasses decide what
	/// control edits it.
	/// </summary>
	public abstract class AWPIObjectNode : TreeNode, ISelectionAwareTreeNode
	{
		/// <summary>
		/// The configuration shown by this node.
		/// </summary>
		protected AWPIBaseConfiguration awpiBaseConfiguration;

		/// <summary>
		/// The factory that creates this node's kind of configuration.
		/// </summary>
		private AWPIConfigurationControlObjectFactory objectFactory;

		/// <summary>
		/// Creates a node that shows the configuration's name
		/// </summary>
		/// <param name="awpiBaseConfiguration"></param>
		public AWPIObjectNode(AWPIBaseConfiguration awpiBaseConfiguration)
			: base(awpiBaseConfiguration.Name)
		{
			this.awpiBaseConfiguration = awpiBaseConfiguration;
			SelectedImageIndex = ImageIndex = (int)TreeImages.AWPIObjects;
		}

		/// <summary>
		/// Keeps the factory from the list that creates this node's kind of configuration.
		/// </summary>
		internal void UpdateObjectFactory(
			List<AWPIConfigurationControlObjectFactory> awpiConfigurationControlObjectFactories)
		{
			foreach (AWPIConfigurationControlObjectFactory factory in awpiConfigurationControlObjectFactories)
			{
				if (factory.CreateConfigurationObject().GetType() == awpiBaseConfiguration.GetType())
				{
					objectFactory = factory;
				}
			}
		}

		public abstract Control Selected();

		public void Add()
		{
			// There is nothing below a configuration object, so nothing is added
		}

		void ISelectionAwareTreeNode.Remove()
		{
			Remove();
		}

		/// <summary>
		/// The configuration's id, which stays the same when UpdateNode rebuilds the nodes.
		/// </summary>
		public Guid SelectedGuid
		{
			get { return awpiBaseConfiguration.UniqueId; }
		}

		public void Select(Guid uniqueId)
		{
			if (uniqueId == SelectedGuid)
			{
				TreeView.SelectedNode = this;
			}
		}
	}
}
