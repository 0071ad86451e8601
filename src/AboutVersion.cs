/*
 * Shows the executing assembly's name and version in a small About dialog.
 */
using System.Reflection;
using System.Windows.Forms;

namespace LantaTo
{
    public partial class AboutVersion : Form
    {
        public AboutVersion()
        {
            // Must run first, because Version_label is created here.
            InitializeComponent();
            AssemblyName program = Assembly.GetExecutingAssembly().GetName();
            Version_label.Text = program.Name + " " + program.Version.ToString();
        }
    }
}
