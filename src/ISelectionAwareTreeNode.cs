using System;
using System.Windows.Forms;


namespace SelvoVan.AlarmWatchManagerControls
{
	/// <summary>
	/// This interface defines an object for notification on selected events.
	/// </summary>
	public interface ISelectionAwareTreeNode
	{
		/// <summary>
		/// This function is called when this node is selected.  This function should return the control
		/// that will manage the item, else null if there are no selected controls.
		/// </summary>
		Control Selected();

		/// <summary>
		/// This function allows this node to add a new child node to the tree view.
		/// </summary>
		void Add();

		/// <summary>
		/// This function causes this node to remove itself from the tree view.
		/// </summary>
		void Remove();

		/// <summary>
		/// This keeps track of selected tree view items between updates
		/// </summary>
		Guid SelectedGuid { get; }

		/// <summary>
		/// This finds the tree node that is identified by the unique id and will select that node.
		/// </summary>
		/// <param name="uniqueId"></param>
		void Select(Guid uniqueId);
	}
}
