// Stand-in for SelvoVan.CommonClasses, an assembly of the larger product that is not to be had
// here: only the members that the library calls.
using System;

namespace SelvoVan.CommonClasses
{
	/// <summary>
	/// Raises events without the caller testing for subscribers.
	/// </summary>
	public static class EventsHelper
	{
		/// <summary>
		/// Calls every subscriber of the delegate with the arguments; does nothing when there is none.
		/// </summary>
		public static void Fire(Delegate del, params object[] args)
		{
			if (del == null)
			{
				return;
			}
			foreach (Delegate subscriber in del.GetInvocationList())
			{
				subscriber.DynamicInvoke(args);
			}
		}
	}

	public delegate void GenericDelegate<T>(T argument);

	public delegate void GenericDelegate<T1, T2>(T1 firstArgument, T2 secondArgument);
}
