/*
 * Code-behind for the route window. On load it fills the primary screen on Windows 10 and enlarges
 * its content by Scale, and on close it resets the scale to 1. NavigateToPage sends the window's
 * top frame to the new-route page.
 */
using FirstFloor.ModernUI.Windows.Controls;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace RouteLib.UI
{
    /// <summary>
    /// Interaction logic for RouteWindow.xaml
    /// </summary>
    public partial class RouteWindow : ModernWindow
    {
        public RouteWindow()
        {
            this.MaxHeight = SystemParameters.MaximizedPrimaryScreenHeight;
            this.InitializeComponent();
        }

        /// <summary>
        /// Read only when the window loads, so a change must be made before then; 1.5 makes a
        /// 100-pixel element take 150.
        /// </summary>
        private double scale = 1.5;
        public double Scale
        {
            get { return scale; }
            set { this.scale = value; }
        }

        private void ModernWindow_Loaded(object sender, RoutedEventArgs e)
        {
            var ver = Environment.OSVersion.Version;
            // Windows 10 branch: normal state, sized to the screen minus 2 and placed 1 pixel in
            // from the top-left.
            if (ver.Major == 10)
            {
                this.WindowState = WindowState.Normal;
                this.Width = System.Windows.SystemParameters.PrimaryScreenWidth - 2;
                this.Height = System.Windows.SystemParameters.PrimaryScreenHeight - 2;
                this.Top = 1;
                this.Left = 1;
            }

            FrameworkElement child = (FrameworkElement)this.GetVisualChild(0);
            if (child != null)
            {
                child.LayoutTransform = new ScaleTransform(this.scale, this.scale);
            }
        }

        private void ModernWindow_Closed(object sender, EventArgs e)
        {
            FrameworkElement child = (FrameworkElement)this.GetVisualChild(0);
            if (child != null)
            {
                child.LayoutTransform = new ScaleTransform(1, 1);
            }
        }

        public void NavigateToPage()
        {
            // FindFrame looks for the frame named "_top", starting from this window. GoToPage is
            // then run with that frame as its target, so the new-route page loads there.
            var result = FirstFloor.ModernUI.Windows.Navigation.NavigationHelper.FindFrame("_top", this) as IInputElement;
            NavigationCommands.GoToPage.Execute("/RouteLib.UI;component/Pages/NewRoutePage.xaml", result);
        }
    }
}
