/*
 * Checks UserConfiguration in both directions: a User loaded with SetControlFromConfiguration
 * reads back with its name, password, id and permissions, and edits to the name box or the
 * permission list raise OnSettingsChanged with the control as sender.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

using SelvoVan.AEObjects;

namespace SelvoVan.AlarmWatchManagerControls.Tests
{
	public class UserConfigurationTests
	{
		private readonly UserConfiguration control = new UserConfiguration();

		[Fact]
		public void AUserReadsBackAsLoadedAndASecondUserKeepsOnlyItsOwnPermissions()
		{
			User first = new User("anna", "secret", new List<AlarmWatchPermission> { AlarmWatchPermission.UpdateObjects });
			control.SetControlFromConfiguration(first);
			User readFirst = control.GetConfigurationFromControl();
			Assert.Equal("anna", readFirst.UserName);
			Assert.Equal("secret", readFirst.Password);
			Assert.Equal(first.UniqueId, readFirst.UniqueId);
			Assert.Equal(AlarmWatchPermission.UpdateObjects, Assert.Single(readFirst.AlarmWatchUserPermissions).Permission);

			// Loading a second user has to replace the first user's permissions rather than add to
			// them, which is why Single is used.
			User second = new User("bert", "other", new List<AlarmWatchPermission> { AlarmWatchPermission.SettingsManagement });
			control.SetControlFromConfiguration(second);
			User readSecond = control.GetConfigurationFromControl();
			Assert.Equal(second.UniqueId, readSecond.UniqueId);
			Assert.Equal(AlarmWatchPermission.SettingsManagement, Assert.Single(readSecond.AlarmWatchUserPermissions).Permission);
		}

		[Fact]
		public void TypingTheUserNameOrTogglingTheSelectedPermissionRaisesOnSettingsChanged()
		{
			object changedSender = null;
			control.OnSettingsChanged += (sender, e) => changedSender = sender;

			// Finds the child control by its Name and sets its text as typing would.
			control.Controls["textBoxUserName"].Text = "carl";

			Assert.Same(control, changedSender);

			// A second click or the space bar toggles the item already selected; the change is
			// reported once the list holds the new check mark.
			CheckedListBox permissions = (CheckedListBox)control.Controls["checkedListBoxPermissions"];
			permissions.SelectedIndex = 1;
			// Reading Handle creates the controls' windows so the list behaves as it does on
			// screen, and DoEvents lets the check be handled before the assert.
			IntPtr handle = control.Handle;
			// The value stays -1 if the event never fires, and the assert then fails.
			int permissionCount = -1;
			control.OnSettingsChanged += (sender, e) => permissionCount = control.GetConfigurationFromControl().AlarmWatchUserPermissions.Count;
			permissions.SetItemChecked(1, true);
			Application.DoEvents();
			Assert.Equal(1, permissionCount);
		}
	}
}
