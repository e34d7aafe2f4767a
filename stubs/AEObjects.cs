// Stand-in for SelvoVan.AEObjects and SelvoVan.XmlObjectInterfaceVersion1_3, assemblies of the
// larger product that are not to be had here: only the members that the library calls.
using System;
using System.Collections.Generic;
using SelvoVan.XmlObjectInterfaceVersion1_3;

namespace SelvoVan.AEObjects
{
	public enum AlarmWatchPermission
	{
		UpdateObjects,
		SettingsManagement,
	}

	/// <summary>
	/// A user of the alarm watch system with the permissions granted to it.
	/// </summary>
	public class User
	{
		public User(string userName, string password, List<AlarmWatchPermission> permissions)
		{
			UniqueId = Guid.NewGuid();
			UserName = userName;
			Password = password;
			AlarmWatchUserPermissions = new List<AlarmWatchUserPermission>();
			foreach (AlarmWatchPermission permission in permissions)
			{
				AlarmWatchUserPermissions.Add(new AlarmWatchUserPermission(permission));
			}
		}

		public Guid UniqueId { get; set; }

		public string UserName { get; set; }

		public string Password { get; set; }

		public List<AlarmWatchUserPermission> AlarmWatchUserPermissions { get; set; }
	}
}

namespace SelvoVan.XmlObjectInterfaceVersion1_3
{
	using SelvoVan.AEObjects;

	public class AlarmWatchUserPermission
	{
		public AlarmWatchUserPermission(AlarmWatchPermission permission)
		{
			Permission = permission;
		}

		public AlarmWatchPermission Permission { get; set; }
	}
}
