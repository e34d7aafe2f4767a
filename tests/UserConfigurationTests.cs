using System.Collections.Generic;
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

			User second = new User("bert", "other", new List<AlarmWatchPermission> { AlarmWatchPermission.SettingsManagement });
			control.SetControlFromConfiguration(second);
			User readSecond = control.GetConfigurationFromControl();
			Assert.Equal(second.UniqueId, readSecond.UniqueId);
			Assert.Equal(AlarmWatchPermission.SettingsManagement, Assert.Single(readSecond.AlarmWatchUserPermissions).Permission);
		}

		[Fact]
		public void TypingTheUserNameRaisesOnSettingsChanged()
		{
			object changedSender = null;
			control.OnSettingsChanged += (sender, e) => changedSender = sender;

			control.Controls["textBoxUserName"].Text = "carl";

			Assert.Same(control, changedSender);
		}
	}
}
