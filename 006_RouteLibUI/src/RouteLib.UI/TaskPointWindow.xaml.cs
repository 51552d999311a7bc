/*
 * Shows a window whose visual root is zoomed by a configurable factor when it loads and reset to
 * unit scale when it closes. On Windows 10 it also sizes the window to almost fill the primary
 * screen first. Set Scale before Loaded fires, because that is the only time the zoom transform is
 * built.
 */
using FirstFloor.ModernUI.Windows.Controls;
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace RouteLib.UI
{
    /// <summary>
    /// Interaction logic for TaskPointWindow.xaml
    /// </summary>
    public partial class TaskPointWindow : ModernWindow
    {
        /// <summary>
        /// Default zoom. At 1.5, content laid out 200 units wide takes up 300.
        /// </summary>
        double scale = 1.5;

        public TaskPointWindow()
        {
            // Set before InitializeComponent, so the window can never grow taller than the
            // maximized primary-screen height.
            MaxHeight= SystemParameters.MaximizedPrimaryScreenHeight;
            this.InitializeComponent();
        }
        public double Scale
        {
            get { return scale; }
            set { scale = value; }
        }
        private void ModernWindow_Loaded(object sender, RoutedEventArgs e)
        {
            var v = System.Environment.OSVersion.Version;
            if (v.Major == 10)
            {
                this.WindowState = WindowState.Normal; //fix for win10 bug - window WindowState must be initial Normal to maximime correct 
                Width = SystemParameters.PrimaryScreenWidth - 2;
                Height = SystemParameters.PrimaryScreenHeight - 2;
                Top = 1;
                Left = 1;
            }

            // The first visual child is the root of the window's content. LayoutTransform makes
            // layout measure at the scaled size, so scaled content still fits.
            var root = (FrameworkElement)GetVisualChild(0);
            if (root != null)
            {
                root.LayoutTransform = new ScaleTransform(scale, scale);
            }

        }

        private void ModernWindow_Closed(object sender, EventArgs e)
        {
            var root = (FrameworkElement)GetVisualChild(0);
            if (root != null)
            {
                // Sets the root back to unit scale, which removes the zoom applied on load.
                root.LayoutTransform = new ScaleTransform(1.0, 1.0);
            }

        }


    }
}
