/*
 * Shows a thanks window; the exit button's click handler only closes it.
 */
using System.Windows;

namespace ValneVia
{
    public partial class Thanks : Window
    {
        public Thanks()
        {
            InitializeComponent();
        }

        private void exit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
