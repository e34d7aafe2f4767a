using System.Collections.Generic;
using System.Windows.Forms;

namespace SelvoVan.AlarmWatchManagerControls
{
	/// <summary>
	/// Integers for defining images for nodes to use from tree view images
	/// </summary>
	public enum TreeImages
	{
		/// <summary>
		/// The values are indexes into the tree view's image list, so their order must match that
		/// list.
		/// </summary>
		Queue = 0,
		Servers = 1,
		Clients = 2,
		AWPIObjects = 3,
		Users = 4,
		User = 5,
	}
}
