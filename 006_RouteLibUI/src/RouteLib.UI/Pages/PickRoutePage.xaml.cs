/*
 * Code-behind for the page that lists routes in grdPaths. A mouse double click, or a touch double
 * tap, hands the selected Route to the view model's PickCommand. Touch has no built-in double tap
 * here, so IsDoubleTap keeps the previous tap position and a stopwatch across TouchDown events. It
 * compares them against the system double-click area and time.
 */
using RouteLib.UI.ViewModels;
using Sherpa.Data.Models;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Point = System.Windows.Point;

namespace RouteLib.UI.Pages
{
    /// <summary>
    /// Interaction logic for PickRoutePage.xaml
    /// </summary>
    public partial class PickRoutePage : UserControl
    {
        #region Public Methods and Operators

        public PickRoutePage()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        private void grdPaths_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Nothing is picked when no row is selected.
            if (this.grdPaths.SelectedItem == null)
                return;
            // If the selected row is not a Route, the as-cast gives null and null is passed to the
            // command.
            var route = this.grdPaths.SelectedItem as Route;
            (this.DataContext as RouteWindowViewModel).PickCommand.Execute(route);
        }

        private void grdPaths_TouchDown(object sender, TouchEventArgs e)
        {
            if (this.IsDoubleTap(e))
            {
                if (this.grdPaths.SelectedItem == null)
                    return;
                var route = this.grdPaths.SelectedItem as Route;
                (this.DataContext as RouteWindowViewModel).PickCommand.Execute(route);
            }
        }

        #endregion

        #region Fields

        /// <summary>Location of the last tap.</summary>
        private Point _lastTapLocation;

        /// <summary>Stopwatch to measure double tap.</summary>
        private readonly Stopwatch _doubleTapStopwatch = new Stopwatch();

        #endregion

        #region Methods

        /// <summary>
        /// Plain Euclidean distance, e.g. (0,0) and (3,4) give 5.
        /// </summary>
        public static double GetDistanceBetweenPoints(Point p, Point q)
        {
            var a = p.X - q.X;
            var b = p.Y - q.Y;
            return Math.Sqrt(a * a + b * b);
        }

        #endregion


        private bool IsDoubleTap(TouchEventArgs e)
        {
            var point = e.GetTouchPoint(this);
            // Only the width of the double-click area is used, as a radius around the previous
            // tap, which starts at (0,0).
            var samePlace = GetDistanceBetweenPoints(point.Position, this._lastTapLocation) < System.Windows.Forms.SystemInformation.DoubleClickSize.Width;
            this._lastTapLocation = point.Position;
            // Elapsed is read before Restart, so it is the time since the previous tap; on the
            // very first tap the stopwatch has never run, Elapsed is zero and the tap is never a
            // double.
            var elapsed = this._doubleTapStopwatch.Elapsed;
            // Restarting on every tap means a third quick tap is measured from the second, so
            // three fast taps report two double taps.
            this._doubleTapStopwatch.Restart();
            bool fastEnough = elapsed != TimeSpan.Zero && elapsed < TimeSpan.FromMilliseconds(System.Windows.Forms.SystemInformation.DoubleClickTime);

            return samePlace && fastEnough;
        }
    }
}
