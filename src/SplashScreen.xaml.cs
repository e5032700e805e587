using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace ValneVia
{
public partial class SplashScreen : Window
    {
    #region Member Variables
	private DispatcherTimer timer = null;
	#endregion
	#region Start Timer

	private void StartTimer()
	{
		timer = new DispatcherTimer();

		//the splash is shown for half a second
		timer.Interval = TimeSpan.FromSeconds( .5 );

		timer.Tick += new EventHandler( timer_Elapsed );
		timer.Start();
	}
	#endregion

	#region Timer Elapsed
		/// <summary>
		/// The timer is stopped first so a later tick cannot open a second main window.
		/// </summary>
		private void timer_Elapsed( object sender, EventArgs e )
	{
		//Stop the timer first
		timer.Stop();

		//Create the object of the main window and show it
		MainWindow main = new MainWindow();
		// The main window is shown before the splash closes. Under WPF's default shutdown mode,
		// closing the last open window would otherwise end the app.
		main.Show();

		//Close the splash screen
		this.Close();
	}
    #endregion
        public SplashScreen()
        {
            InitializeComponent(); StartTimer();
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws when the left button is no longer down, and that exception is
            // ignored.
            try { this.DragMove(); }
            catch (Exception ex) { }
        }
    }
}
