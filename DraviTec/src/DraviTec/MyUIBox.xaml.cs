/*
 * Shows a window that closes itself about one second after construction, using a dispatcher timer
 * started in the constructor; the user can drag it with the mouse meanwhile.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Input;

namespace DraviTec
{
    public partial class MyUIBox : Window
    {

        public MyUIBox ()
        {

            InitializeComponent ();
            DispatcherTimer timer = new DispatcherTimer ();
            timer.Interval = System.TimeSpan.FromMilliseconds ( 1000 );
            timer.Tick += TimerTick;
            timer.Start ();
        }

        private void TimerTick ( Object sender , System.EventArgs e )
        {
            DispatcherTimer timer = ( DispatcherTimer ) sender;
            // Stopping and unhooking the timer makes the close run only once.
            timer.Stop ();
            timer.Tick -= TimerTick;
            Close ();
        }

        private void DragWindow ( Object sender , MouseButtonEventArgs e )
        {
            // DragMove works only while the left mouse button is pressed; otherwise WPF throws
            // InvalidOperationException.
            DragMove ();
        }
    }
}
