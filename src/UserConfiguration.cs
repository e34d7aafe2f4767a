/*
 * Editor control for one user. It loads a User into a name box, a password box and a checked list
 * of permissions, and it builds a new User back from them. It raises a settings-changed event
 * whenever the text or a permission check changes. The user's Guid is kept in a field, so a load
 * followed by GetConfigurationFromControl returns a User with the same UniqueId. The permission
 * entries come from one static list that every instance shares.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SelvoVan.AWPIConfiguration.AWPIBaseConfiguration;
using SelvoVan.AWPIConfiguration.AWPIConfigurationControls;
using SelvoVan.AEObjects;
using SelvoVan.CommonControls;
using SelvoVan.CommonClasses;
using SelvoVan.AlarmWatchManagerControls.Properties;
using SelvoVan.XmlObjectInterfaceVersion1_3;

namespace SelvoVan.AlarmWatchManagerControls
{
    // NOT sub-classing AWPIBaseConfiguration
    // need to stay disconnected
    public partial class UserConfiguration : UserControl, ISettingsChangeSourceControl
    {
        /// <summary>
        /// Pairs a permission value with the text the checked list shows for it, because
        /// CheckedListBox displays each item's ToString result.
        /// </summary>
        private class AlarmWatchPermissionWrapper
        {
            private AlarmWatchPermission permission;
            public AlarmWatchPermission Permission
            {
                get { return permission; }
                protected set { permission = value; }
            }

            private string localizedString = String.Empty;

            public override string ToString()
            {
                return localizedString;
            }

            public AlarmWatchPermissionWrapper(AlarmWatchPermission permission, string localizedString)
            {
                Permission = permission;
                this.localizedString = localizedString;
            }
        }
        private static List<AlarmWatchPermissionWrapper> permissionList;

        /// <summary>
        /// Built once per type; every UserConfiguration adds these same two wrapper objects to its
        /// list, in this order.
        /// </summary>
        static UserConfiguration()
        {
            permissionList = new List<AlarmWatchPermissionWrapper>();
            permissionList.Add(new AlarmWatchPermissionWrapper(AlarmWatchPermission.UpdateObjects,
                ResourcesAlarmWatchManagerControls.PermissionUser));
            permissionList.Add(new AlarmWatchPermissionWrapper(AlarmWatchPermission.SettingsManagement,
                ResourcesAlarmWatchManagerControls.PermissionAdmin));
        }

        private Guid uniqueId = Guid.Empty;

        public UserConfiguration()
        {
            InitializeComponent();

            foreach (AlarmWatchPermissionWrapper permission in permissionList)
            {
                checkedListBoxPermissions.Items.Add(permission);
            }
        }

        /// <summary>
        /// Backing delegate for OnSettingsChanged; the accessors below are marked Synchronized, so
        /// adding and removing handlers lock on this instance.
        /// </summary>
        private SettingsChangedEvent OnSettingsChangedEvent;

        public event SettingsChangedEvent OnSettingsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                OnSettingsChangedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                OnSettingsChangedEvent -= value;
            }
        }

        public void SetControlFromConfiguration(User user)
        {
            uniqueId = user.UniqueId;
            // Setting Text raises TextChanged when the value differs, so loading a user can itself
            // fire settings-changed events.
            textBoxUserName.Text = user.UserName;
            textBoxPassword.Text = user.Password;

            // ClearSelected clears the highlight; the check marks of an earlier user are cleared
            // too, so only this user's permissions end up checked.
            this.checkedListBoxPermissions.ClearSelected();
            for (int i = 0; i < this.checkedListBoxPermissions.Items.Count; ++i)
            {
                this.checkedListBoxPermissions.SetItemChecked(i, false);
            }
            // A null permission collection leaves every item unchecked, and a permission with no
            // matching list entry is ignored.
            if (user.AlarmWatchUserPermissions != null)
            {
                foreach (AlarmWatchUserPermission permission in user.AlarmWatchUserPermissions)
                {
                    for (int i = 0; i < this.checkedListBoxPermissions.Items.Count; ++i)
                    {
                        if (((AlarmWatchPermissionWrapper)this.checkedListBoxPermissions.Items[i]).Permission == permission.Permission)
                        {
                            this.checkedListBoxPermissions.SetItemChecked(i, true);
                        }
                    }
                }
            }
        }

        public User GetConfigurationFromControl()
        {
            List<AlarmWatchPermission> permissions = new List<AlarmWatchPermission>();

            // CheckedItems yields items in list order, so the permissions come out in the order of
            // the static list; when nothing is checked the list is empty.
            foreach (AlarmWatchPermissionWrapper permission in this.checkedListBoxPermissions.CheckedItems)
            {
                permissions.Add(permission.Permission);
            }
            User user = new User(textBoxUserName.Text, textBoxPassword.Text, permissions);
            user.UniqueId = uniqueId;
            return user;
        }

        private void SettingsChanged(object sender, EventArgs e)
        {
            // Every change is reported with true in the event arguments, whichever control raised
            // it.
            EventsHelper.Fire(OnSettingsChangedEvent,
                this, new SettingsChangedEventArgs(true));
        }

        /// <summary>
        /// ItemCheck comes before the check mark changes, so the change is reported once the list
        /// holds it; before the control has a handle it is reported at once.
        /// </summary>
        private void PermissionsItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (IsHandleCreated)
            {
                // The sender and ItemCheckEventArgs are passed through to SettingsChanged, which
                // ignores them.
                BeginInvoke(new EventHandler(SettingsChanged), sender, e);
            }
            else
            {
                SettingsChanged(sender, e);
            }
        }
    }
}
