/*
 * Base tree node for groups of configuration objects. Subclasses supply Add, while this class
 * forwards factory updates and selection requests to its child nodes and offers a modal picker for
 * choosing among object factories. The node shows no detail control when selected, and each
 * instance carries its own random Guid, which callers may overwrite.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelvoVan.AWPIConfiguration.AWPIBaseConfiguration;
using SelvoVan.AWPIConfiguration.AWPIConfigurationControls;
using SelvoVan.AlarmWatchManagerControls.Properties;

namespace SelvoVan.AlarmWatchManagerControls
{
    public abstract class AWPINode : TreeNode, ISelectionAwareTreeNode
    {
        public AWPINode(string text)
            : base(text) { }

        /// <summary>
        /// Every child must be an AWPIObjectNode, because the foreach casts each one and any other
        /// node type raises an InvalidCastException.
        /// </summary>
        internal void UpdateObjectFactories(
            List<AWPIConfigurationControlObjectFactory> awpiConfigurationControlObjectFactories)
        {
            foreach (AWPIObjectNode n in this.Nodes)
            {
                n.UpdateObjectFactory(awpiConfigurationControlObjectFactories);
            }
        }

        public abstract void Add();

        public Control Selected()
        {
            // There is nothing to display when the node is selected
            return null;
        }

        private Guid nodeId = Guid.NewGuid();

        public Guid SelectedGuid
        {
            get { return nodeId; }
            set { nodeId = value; }
        }

        /// <summary>
        /// This node does not compare uniqueId with its own Guid; it only passes the request to
        /// every child, and each child must implement ISelectionAwareTreeNode.
        /// </summary>
        public void Select(Guid uniqueId)
        {
            // walk through the node's children
            foreach (ISelectionAwareTreeNode node in this.Nodes)
            {
                node.Select(uniqueId);
            }
        }

        void ISelectionAwareTreeNode.Remove()
        {
            Remove();
        }

        /// <summary>
        /// Returns null when the dialog closes with any result other than OK, and the form is
        /// disposed in both cases.
        /// </summary>
        protected AWPIConfigurationControlObjectFactory GetSelectedObjectFactory(
            List<AWPIConfigurationControlObjectFactory> objectFactories)
        {
            AWPIConfigurationControlObjectFactory factory = null;

            FormSimpleObjectSelection<AWPIConfigurationControlObjectFactory> selectionForm =
                new FormSimpleObjectSelection<AWPIConfigurationControlObjectFactory>();

            selectionForm.Initialize<List<AWPIConfigurationControlObjectFactory>>(objectFactories);
            selectionForm.Text = ResourcesAlarmWatchManagerControls.ServerSelectionTitle;

            if (selectionForm.ShowDialog() == DialogResult.OK)
            {
                factory = selectionForm.SelectedObject;
            }
            selectionForm.Dispose();
            return factory;
        }
    }
}
