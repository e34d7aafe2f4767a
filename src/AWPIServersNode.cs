/*
 * Tree node that holds one AWPIServerNode per server configuration and hands each of them the same
 * client configuration list. Update rebuilds the children from a new list on the tree's UI thread.
 * Add creates a server from a factory chosen through the hosting control. ValidateNodes requires
 * at least one server before it validates each child. All three use TreeView, so the node must
 * already be in a tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelvoVan.AWPIConfiguration.AWPIBaseConfiguration;
using SelvoVan.AWPIConfiguration.AWPIConfigurationControls;
using SelvoVan.AlarmWatchManagerControls.Properties;
using SelvoVan.CommonClasses;

namespace SelvoVan.AlarmWatchManagerControls
{
    public class AWPIServersNode : AWPINode, IValidatingNode
    {
        /// <summary>
        /// Passed by reference to every server node this node creates, so they all share one client
        /// list.
        /// </summary>
        private List<AWPIBaseConfiguration> awpiClientConfigurations;

        private delegate void UpdateDelegate(List<AWPIBaseConfiguration> list);

        public AWPIServersNode(List<AWPIBaseConfiguration> awpiClientConfigurations)
            : base(ResourcesAlarmWatchManagerControls.SystemTreeServerNodeLabel)
        {
            this.SelectedImageIndex = this.ImageIndex = (int)TreeImages.Servers;
            this.awpiClientConfigurations = awpiClientConfigurations;
        }

        internal void Update(List<AWPIBaseConfiguration> awpiBaseConfigurations)
        {
            // Invoke runs the rebuild on the thread that owns the tree and blocks the caller until
            // it finishes; the delegate re-enters this method, which then takes the else branch.
            if (this.TreeView.InvokeRequired)
            {
                this.TreeView.Invoke(new UpdateDelegate(Update), new object[] { awpiBaseConfigurations });
            }
            else
            {
                // Clearing first makes the children mirror the given list exactly, so all existing
                // server nodes are dropped.
                this.Nodes.Clear();

                foreach (AWPIBaseConfiguration awpiBaseConfiguration in awpiBaseConfigurations)
                {
                    this.Nodes.Add(new AWPIServerNode(awpiBaseConfiguration, awpiClientConfigurations));
                }
            }
        }

        public override void Add()
        {
            // If the tree's parent control does not provide factories, Add does nothing.
            if (this.TreeView.Parent is IAWPIConfigurationControlObjectFactoryProvider)
            {
                List<AWPIConfigurationControlObjectFactory> factories =
                    ((IAWPIConfigurationControlObjectFactoryProvider)this.TreeView.Parent).AWPIServerConfigurationControlObjectFactories;

                AWPIConfigurationControlObjectFactory selectedFactory = null;

                if (factories.Count > 1)
                {
                    // we've got multiple options to select from...
                    selectedFactory = GetSelectedObjectFactory(factories);
                }
                else if (factories.Count > 0)
                {
                    selectedFactory = factories[0];
                }
                else
                {
                    MessageBox.Show(ResourcesAlarmWatchManagerControls.NoServersFoundMessage,
                        ResourcesAlarmWatchManagerControls.NoServersFoundCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if (selectedFactory != null)
                {
                    AWPIBaseConfiguration newServer = selectedFactory.CreateConfigurationObject();
                    // The number is one more than the current child count, so with two servers
                    // already present the new one gets 3 in its name.
                    newServer.Name = String.Format(ResourcesAlarmWatchManagerControls.NewServerObjectName, this.Nodes.Count + 1);

                    AWPIServerNode node = new AWPIServerNode(newServer, awpiClientConfigurations);
                    this.Nodes.Add(node);
                    node.TreeView.SelectedNode = node;
                }
            }
        }

        public void ValidateNodes()
        {
            if (this.Nodes.Count <= 0)
            {
                // Moves the tree's selection to this node before the exception propagates to the
                // caller.
                this.TreeView.SelectedNode = this;
                throw new Exception(ResourcesAlarmWatchManagerControls.NoServersConfiguredMessage);
            }
            else
            {
                foreach (IValidatingNode node in this.Nodes)
                {
                    node.ValidateNodes();
                }
            }
        }
    }
}
