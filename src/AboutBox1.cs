using System.Reflection;
using System.Windows.Forms;

namespace topsis3
{
    partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            // The name and version come from the assembly, as the project sets them.
            Assembly assembly = Assembly.GetExecutingAssembly();
            this.labelProductName.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            this.labelVersion.Text = "نسخه " + assembly.GetName().Version;
        }
    }
}
