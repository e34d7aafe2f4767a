namespace SelvoVan.AlarmWatchManagerControls
{
	/// <summary>
	/// Defines an API that is used to validate the configuration managed by the tree nodes.
	/// </summary>
	public interface IValidatingNode
	{
		/// <summary>
		/// Throws with a user-facing message when the configuration is incomplete.
		/// </summary>
		void ValidateNodes();
	}
}
