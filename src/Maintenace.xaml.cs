using System.Windows;

namespace CFP
{
    /// <summary>
    /// Maintenance password gate: no password ships with the program, so every entry is refused
    /// </summary>
    public partial class Maintenace : Window
    {
        public bool passed = false;

        public Maintenace()
        {
            InitializeComponent();
        }

        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Wrong password", "Maintenance", MessageBoxButton.OK, MessageBoxImage.Hand);
            passwordBox1.Clear();
        }
    }
}
