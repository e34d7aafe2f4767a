// Stand-in for SelvoVan.MessageQueueProjects.MSMQCommon, an assembly of the larger product that
// is not to be had here: only the members that the library calls.
namespace SelvoVan.MessageQueueProjects.MSMQCommon
{
	public class MessageQueueAdministrativeCommon
	{
		/// <summary>
		/// The computer part of a queue path (the text before its first backslash), or the whole
		/// path when it has none.
		/// </summary>
		public static string GetMessageQueueDisplayName(string path)
		{
			int separator = path.IndexOf('\\');
			return separator < 0 ? path : path.Substring(0, separator);
		}
	}
}
