/*
 * Sets the About window's version text from the running assembly's version number when the window
 * is built, and closes the window when its close button is clicked.
 */
using System.Reflection;
using System.Windows;

namespace CFP
{
    /// <summary>
    /// Shows the program's name and version
    /// </summary>
    public partial class About : Window
    {
        public About()
        {
            InitializeComponent();
            txt_Version.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void btn_Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
