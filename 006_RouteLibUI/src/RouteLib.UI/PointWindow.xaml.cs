/*
 * Window for editing a point, driven by an EditPointViewModel. On load it fills the primary screen
 * on Windows 10 and enlarges its content by Scale. It also tailors the first menu link group to
 * the point type by removing or moving links and choosing the start page. On close it puts the
 * content scale back to 1. PointPositionContext is a plain holder for four lengths and an azimuth
 * that apply only to linear objects.
 */
using FirstFloor.ModernUI.Windows.Controls;
using RouteLib.UI.ViewModels;
using Sherpa.Data.Models;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace RouteLib.UI
{
    /// <summary>
    /// Interaction logic for PointWindow.xaml
    /// </summary>
    public partial class PointWindow : ModernWindow
    {
        public PointWindow()
        {
            // Caps the height so the window never exceeds the usable height of a maximized window
            // on the primary screen.
            this.MaxHeight = SystemParameters.MaximizedPrimaryScreenHeight;
            this.InitializeComponent();
        }

        /// <summary>
        /// Read only in the Loaded handler, so a new value must be set before the window loads to
        /// take effect.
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
            // On Windows 10 the window stays in the normal state and is sized to the screen minus
            // 2, placed 1 pixel in from the top-left, instead of being maximized.
            if (ver.Major == 10)
            {
                this.WindowState = WindowState.Normal;
                this.Width = System.Windows.SystemParameters.PrimaryScreenWidth - 2;
                this.Height = System.Windows.SystemParameters.PrimaryScreenHeight - 2;
                this.Top = 1;
                this.Left = 1;
            }

            // Scaling goes into LayoutTransform so layout measures the scaled size: at 1.5 a
            // 100-pixel element takes 150.
            FrameworkElement child = (FrameworkElement)this.GetVisualChild(0);
            if (child != null)
            {
                child.LayoutTransform = new ScaleTransform(this.scale, this.scale);
            }
            // Links are found by their DisplayName text, so renaming a link in the XAML makes
            // these lookups find nothing.
            var smi = this.DataContext as EditPointViewModel;

            var type = smi.CurrentObject.PointType;
            // An observation point with no previous point and no interval description has no
            // interval to show, so that link is hidden.
            if (type == PointTypeEnum.Observation && smi.PrevPoint == null && string.IsNullOrEmpty(smi.IntervalDescription))
            {
                var link = this.MenuLinkGroups[0].Links.FirstOrDefault(x => x.DisplayName == "Интервал наблюдений");
                if (link != null)
                {
                    this.MenuLinkGroups[0].Links.Remove(link);
                }
            }
            // For a sample point the observation and interval links are removed, and the bedding
            // link is moved one place down. The window then opens on the samples journal page.
            if (type == PointTypeEnum.Sample)
            {
                var link = this.MenuLinkGroups[0].Links.FirstOrDefault(x => x.DisplayName == "Точка наблюдения");
                if (link != null)
                {
                    this.MenuLinkGroups[0].Links.Remove(link);
                }
                link = this.MenuLinkGroups[0].Links.FirstOrDefault(x => x.DisplayName == "Интервал наблюдений");
                if (link != null)
                {
                    this.MenuLinkGroups[0].Links.Remove(link);
                }
                link = this.MenuLinkGroups[0].Links.FirstOrDefault(x => x.DisplayName == "Элементы залегания");
                if (link != null)
                {
                    var index = this.MenuLinkGroups[0].Links.IndexOf(link);
                    // Move swaps the link with the one after it.
                    this.MenuLinkGroups[0].Links.Move(index, index + 1);
                }

                link = this.MenuLinkGroups[0].Links.FirstOrDefault(x => x.DisplayName == "Журнал образцов и проб");
                this.ContentSource = link.Source;
            }
            // For a photo point every link but the images one is removed, and that page is shown
            // first.
            if (type == PointTypeEnum.Photo)
            {
                var link = this.MenuLinkGroups[0].Links.FirstOrDefault(x => x.DisplayName == "Точка наблюдения");
                if (link != null)
                {
                    this.MenuLinkGroups[0].Links.Remove(link);
                }
                link = this.MenuLinkGroups[0].Links.FirstOrDefault(x => x.DisplayName == "Интервал наблюдений");
                if (link != null)
                {
                    this.MenuLinkGroups[0].Links.Remove(link);
                }
                link = this.MenuLinkGroups[0].Links.FirstOrDefault(x => x.DisplayName == "Элементы залегания");
                if (link != null)
                {
                    this.MenuLinkGroups[0].Links.Remove(link);
                }
                link = this.MenuLinkGroups[0].Links.FirstOrDefault(x => x.DisplayName == "Журнал образцов и проб");
                if (link != null)
                {
                    this.MenuLinkGroups[0].Links.Remove(link);
                }
                link = this.MenuLinkGroups[0].Links.FirstOrDefault(x => x.DisplayName == "Изображения");
                this.ContentSource = link.Source;
            }
        }

        /// <summary>
        /// Resets the content scale to 1 on close.
        /// </summary>
        private void ModernWindow_Closed(object sender, EventArgs e)
        {
            FrameworkElement child = (FrameworkElement)this.GetVisualChild(0);
            if (child != null)
            {
                child.LayoutTransform = new ScaleTransform(1, 1);
            }
        }
    }

    /// <summary>
    /// Four double values that default to 0 until set.
    /// </summary>
    public class PointPositionContext{
        /// <summary>
        /// Путь от наблюдения до начала интервала
        /// Только для линейных объектов
        /// </summary>
        public double TrackLen_Obs2IntBeg{ get; set; }
        /// <summary>
        /// Путь от наблюдения до конца интервала
        /// Только для линейных объектов
        /// </summary>
        public double TrackLen_Obs2IntEnd { get; set; }
        /// <summary>
        /// Дистанция интервала
        /// Только для линейных объектов
        /// </summary>
        public double Dist_IntBeg2IntEnd { get; set; }
        /// <summary>
        /// Азимут продолжения интервала
        /// Только для линейных объектов
        /// </summary>
        public double Azmt_IntBeg2IntEnd { get; set; }
    }
}
