/*
 * Settings class whose BindSettings override only defers to the CommonControlSettings base
 * binding.
 */
using System.Windows.Forms;
using SelvoVan.CommonClasses;
using SelvoVan.CommonControls;
using SelvoVan.AlarmWatchManagerControls.Properties;

namespace SelvoVan.AlarmWatchManagerControls
{
    class AlarmWatchSystemTreeViewSettings : CommonControlSettings
    {
        public override void BindSettings(Control control)
        {
            base.BindSettings(control);
        }
    }
}
