/*
 * Shows a help window; the exit button's click handler only closes it.
 */
using System.Windows;

namespace ValneVia
{
    public partial class Help : Window
    {
        public Help()
        {
            InitializeComponent();
        }

        private void exit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
