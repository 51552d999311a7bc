/*
 * Window base class that scales its content: on load, the first visual child gets a layout
 * transform of the scale field in both axes, and on close that transform goes back to 1. The
 * constructor caps the window's height at the maximized primary screen height and hooks both
 * handlers.
 */
using FirstFloor.ModernUI.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using DotSpatial.Topology;
using System.Windows.Controls;
using Microsoft.Win32;

namespace RouteLib.UI
{
    public class BaseWindow : ModernWindow
    {
        public double Scale
        {
            get { return scale; }
            set { scale = value; }
        }
        /// <summary>
        /// This is read only when the window loads, so later changes don't rescale the window.
        /// </summary>
        public double scale = 1.5;

        public BaseWindow()
        {
            MaxHeight = SystemParameters.MaximizedPrimaryScreenHeight;
            Loaded += BaseWindow_Loaded;
            Closed += BaseWindow_Closed;
        }

        private void BaseWindow_Loaded(object sender, RoutedEventArgs e)
        {
            var panel = (FrameworkElement)VisualTreeHelper.GetChild(this, 0);
            if (panel != null)
            {
                panel.LayoutTransform = new ScaleTransform(scale, scale);
            }
        }

        private void BaseWindow_Closed(object sender, System.EventArgs e)
        {
            var panel = (FrameworkElement)VisualTreeHelper.GetChild(this, 0);
            if (panel != null)
            {
                panel.LayoutTransform = new ScaleTransform(1, 1);
            }
        }
    }
}
