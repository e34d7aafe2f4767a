using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelvoVan.AlarmWatchManagerControls
{
    /// <summary>
    /// Asks for the names of the computers whose configurations are to be managed, one per line.
    /// </summary>
    public partial class FormComputerName : Form
    {
        public FormComputerName()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The names entered, trimmed; blank lines are left out.
        /// </summary>
        public List<string> MessageQueuePaths
        {
            get
            {
                List<string> paths = new List<string>();
                foreach (string line in textBoxComputerNames.Lines)
                {
                    if (line.Trim().Length > 0)
                    {
                        paths.Add(line.Trim());
                    }
                }
                return paths;
            }
        }
    }
}
