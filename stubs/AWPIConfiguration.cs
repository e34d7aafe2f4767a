// Stand-in for the SelvoVan.AWPIConfiguration assemblies of the larger product, which are not to
// be had here: only the members that the library calls.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelvoVan.AWPIConfiguration.AWPIBaseConfiguration
{
	/// <summary>
	/// What every AWPI server and client configuration has.
	/// </summary>
	public class AWPIBaseConfiguration
	{
		public string Name { get; set; }

		/// <summary>
		/// A new id for each object, kept however the object is edited.
		/// </summary>
		public Guid UniqueId { get; set; } = Guid.NewGuid();
	}

	/// <summary>
	/// An editor control for a configuration.
	/// </summary>
	public interface IConfigurationControl
	{
		void SetControlFromConfiguration(AWPIBaseConfiguration awpiBaseConfiguration);
	}

	/// <summary>
	/// An editor that is handed the client configurations, as a server's editor is.
	/// </summary>
	public interface IControlWithClientList
	{
		void SetClientListFromConfiguration(List<AWPIBaseConfiguration> clients);
	}

	/// <summary>
	/// An editor that is handed the server configurations, as a client's editor is.
	/// </summary>
	public interface IControlWithServerList
	{
		void SetServerListFromConfiguration(List<AWPIBaseConfiguration> servers);
	}
}

namespace SelvoVan.AWPIConfiguration.AWPIServerConfiguration
{
	public class AWPIServerConfiguration : AWPIBaseConfiguration.AWPIBaseConfiguration
	{
		/// <summary>
		/// The addresses this server listens on.
		/// </summary>
		public List<string> Listeners { get; set; } = new List<string>();
	}
}

namespace SelvoVan.AWPIConfiguration.AWPIConfigurationControls
{
	using SelvoVan.AWPIConfiguration.AWPIBaseConfiguration;

	/// <summary>
	/// One kind of configuration that the user can add, shown by its name.
	/// </summary>
	public class AWPIConfigurationControlObjectFactory
	{
		private readonly string name;
		private readonly Type configurationType;

		public AWPIConfigurationControlObjectFactory(string name, Type configurationType)
		{
			this.name = name;
			this.configurationType = configurationType;
		}

		public AWPIBaseConfiguration CreateConfigurationObject()
		{
			return (AWPIBaseConfiguration)Activator.CreateInstance(configurationType);
		}

		public override string ToString()
		{
			return name;
		}
	}

	/// <summary>
	/// A dialog in which the user picks one object from a list.
	/// </summary>
	public class FormSimpleObjectSelection<T> : Form
	{
		private readonly ListBox listBoxObjects = new ListBox();

		public FormSimpleObjectSelection()
		{
			Button buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
			listBoxObjects.Dock = DockStyle.Fill;
			Controls.Add(listBoxObjects);
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			StartPosition = FormStartPosition.CenterParent;
		}

		public void Initialize<TList>(TList objects) where TList : IEnumerable<T>
		{
			listBoxObjects.Items.Clear();
			foreach (T item in objects)
			{
				listBoxObjects.Items.Add(item);
			}
			if (listBoxObjects.Items.Count > 0)
			{
				listBoxObjects.SelectedIndex = 0;
			}
		}

		public T SelectedObject
		{
			get { return (T)listBoxObjects.SelectedItem; }
		}
	}
}
