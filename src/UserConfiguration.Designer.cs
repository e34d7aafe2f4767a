namespace SelvoVan.AlarmWatchManagerControls
{
    partial class UserConfiguration
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserConfiguration));
            this.labelUserName = new System.Windows.Forms.Label();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.checkedListBoxPermissions = new System.Windows.Forms.CheckedListBox();
            this.labelPermissions = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelUserName
            // 
            this.labelUserName.AccessibleDescription = null;
            this.labelUserName.AccessibleName = null;
            resources.ApplyResources(this.labelUserName, "labelUserName");
            this.labelUserName.Font = null;
            this.labelUserName.Name = "labelUserName";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.AccessibleDescription = null;
            this.textBoxUserName.AccessibleName = null;
            resources.ApplyResources(this.textBoxUserName, "textBoxUserName");
            this.textBoxUserName.BackgroundImage = null;
            this.textBoxUserName.Font = null;
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.TextChanged += new System.EventHandler(this.SettingsChanged);
            // 
            // labelPassword
            // 
            this.labelPassword.AccessibleDescription = null;
            this.labelPassword.AccessibleName = null;
            resources.ApplyResources(this.labelPassword, "labelPassword");
            this.labelPassword.Font = null;
            this.labelPassword.Name = "labelPassword";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.AccessibleDescription = null;
            this.textBoxPassword.AccessibleName = null;
            resources.ApplyResources(this.textBoxPassword, "textBoxPassword");
            this.textBoxPassword.BackgroundImage = null;
            this.textBoxPassword.Font = null;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.textBoxPassword.TextChanged += new System.EventHandler(this.SettingsChanged);
            // 
            // checkedListBoxPermissions
            // 
            this.checkedListBoxPermissions.AccessibleDescription = null;
            this.checkedListBoxPermissions.AccessibleName = null;
            resources.ApplyResources(this.checkedListBoxPermissions, "checkedListBoxPermissions");
            this.checkedListBoxPermissions.BackgroundImage = null;
            this.checkedListBoxPermissions.CheckOnClick = true;
            this.checkedListBoxPermissions.Font = null;
            this.checkedListBoxPermissions.FormattingEnabled = true;
            this.checkedListBoxPermissions.Name = "checkedListBoxPermissions";
            this.checkedListBoxPermissions.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.PermissionsItemCheck);
            // 
            // labelPermissions
            // 
            this.labelPermissions.AccessibleDescription = null;
            this.labelPermissions.AccessibleName = null;
            resources.ApplyResources(this.labelPermissions, "labelPermissions");
            this.labelPermissions.Font = null;
            this.labelPermissions.Name = "labelPermissions";
            // 
            // UserConfiguration
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.labelPermissions);
            this.Controls.Add(this.checkedListBoxPermissions);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxUserName);
            this.Controls.Add(this.labelUserName);
            this.Font = null;
            this.Name = "UserConfiguration";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.CheckedListBox checkedListBoxPermissions;
        private System.Windows.Forms.Label labelPermissions;
    }
}
