/*
 * Window that scales its first visual child by the scale field in both axes when it loads, and
 * resets that child to scale 1 when it closes. On Windows major version 10, it also sizes itself
 * to the primary screen before scaling.
 */
using System;
using FirstFloor.ModernUI.Windows.Controls;
using System.Windows;
using System.Windows.Media;

namespace RouteLib.UI
{
    /// <summary>
    /// Interaction logic for LineObservationWindow.xaml
    /// </summary>
    public partial class LineObservationWindow : ModernWindow
    {
        public double Scale
        {
            get { return scale; }
            set { scale = value; }
        }
        private double scale = 1.5;

        public LineObservationWindow()
        {
            {
                InitializeComponent();
            }
        }

        private void ModernWindow_Loaded(object sender, RoutedEventArgs e)
        {
            var version = Environment.OSVersion.Version;
            // The window is set to normal state first so the explicit size and position take
            // effect. It then sits 1 unit in from each screen edge, so a 1920 by 1080 screen gives
            // a 1918 by 1078 window.
            if (version.Major == 10)
            {
                this.WindowState = WindowState.Normal;
                this.Width = SystemParameters.PrimaryScreenWidth - 2;
                this.Height = SystemParameters.PrimaryScreenHeight - 2;
                this.Top = 1;
                this.Left = 1;
            }
            
            var panel = (FrameworkElement)VisualTreeHelper.GetChild(this, 0);
            if (panel != null)
            {
                panel.LayoutTransform = new ScaleTransform(scale, scale);
            }
        }

        private void ModernWindow_Closed(object sender, System.EventArgs e)
        {
            var panel = (FrameworkElement)VisualTreeHelper.GetChild(this, 0);
            if (panel != null)
            {
                panel.LayoutTransform = new ScaleTransform(1, 1);
            }
        }
    }
}
