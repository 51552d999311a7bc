/*
 * Hosts the route editing window. Once loaded, it enlarges its content by a configurable factor
 * and, on Windows 10, sizes itself to nearly fill the primary screen.
 */
using System;
using FirstFloor.ModernUI.Windows.Controls;
using System.Windows;
using System.Windows.Media;

namespace RouteLib.UI
{
    /// <summary>
    /// Interaction logic for EditRouteWindow.xaml
    /// </summary>
    public partial class EditRouteWindow : ModernWindow
    {
        private double scale = 1.5;
        public EditRouteWindow()
        {
            {
                MaxHeight = SystemParameters.MaximizedPrimaryScreenHeight;
                InitializeComponent();
            }
        }

        /// <summary>
        /// Read only in the Loaded handler, so a new value must be set before the window loads to
        /// take effect.
        /// </summary>
        public double Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        private void ModernWindow_Loaded(object sender, RoutedEventArgs e)
        {
            var version = Environment.OSVersion.Version;
            if (version.Major == 10)
            {
                this.WindowState = WindowState.Normal;
                // Sized to the screen less 2 pixels and offset by 1, leaving a one-pixel margin on
                // each side.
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
    }
}
