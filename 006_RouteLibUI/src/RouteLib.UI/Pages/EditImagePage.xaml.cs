/*
 * Handles interaction on an image-editing page. A button walks the page's logical tree and stores
 * in the view model whether any element has a validation error. Picking the new-author entry opens
 * an author dialog. A double tap or a second button opens the full-size file behind the selected
 * thumbnail. Double-tap detection keeps the previous tap's position and time between touch events.
 */
using System.Windows.Input;
using RouteLib.UI.ViewModels;
using System.Linq;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using Sherpa.Data.Models;
using Point = System.Windows.Point;

namespace RouteLib.UI.Pages
{
    public partial class EditImagePage
    {
        private bool isInCameraMode;
        private DateTime startPhotoSet;
        /// <summary>
        /// Position and timing of the previous tap, kept between touch events so that each tap is
        /// compared with the one before it.
        /// </summary>
        private Point _lastTapLocation;
        private readonly Stopwatch _doubleTapStopwatch = new Stopwatch();

        public EditImagePage()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var baseVm = (BaseViewModel) DataContext;
            baseVm.IsFormValid = IsValid(this);
        }

        /// <summary>
        /// Recurses depth-first through the logical children, and All stops at the first element
        /// that fails, so one error anywhere makes the whole page invalid.
        /// </summary>
        private bool IsValid(DependencyObject obj)
        {
            return !Validation.GetHasError(obj)
                       && LogicalTreeHelper.GetChildren(obj)
                                           .OfType<DependencyObject>()
                                           .All(IsValid);
        }

        private void Author_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count == 1 && e.AddedItems[0] is NewAuthor)
            {
                RouteLib.UI.Dialogs.NewAuthorDialog.GetNewAuthor(this.DataContext as BaseViewModel);
            }
        }
        private void Image_TouchDown(object sender, System.Windows.Input.TouchEventArgs e)
        {
            if (IsDoubleTap(e))
            {
                if (lbxImages.SelectedItem == null)
                {
                    return;
                }
                var photoListItem = lbxImages.SelectedItem as ImageListItem;
                // Removes "_thm" from the thumbnail path to get the full image, so "a_thm.jpg"
                // becomes "a.jpg", and starts that path.
                System.Diagnostics.Process.Start(photoListItem.Filename.Replace("_thm",""));

            }
        }
        /// <summary>
        /// Euclidean distance; for example, (3,4) and (0,0) give sqrt(9+16) = 5.
        /// </summary>
        public static double GetDistanceBetweenPoints(Point p, Point q)
        {
            var a = p.X - q.X;
            var b = p.Y - q.Y;
            return Math.Sqrt(a * a + b * b);
        }
        private bool IsDoubleTap(System.Windows.Input.TouchEventArgs e)
        {
           
            var currentTapLocation = e.GetTouchPoint(this).Position;
            var closeTapLocation = GetDistanceBetweenPoints(currentTapLocation, _lastTapLocation) < System.Windows.Forms.SystemInformation.DoubleClickSize.Width;
            _lastTapLocation = currentTapLocation;

            // Elapsed is zero before the stopwatch has ever run, so the very first tap is never a
            // double tap. Restarting here times every tap from the previous one, even a tap that
            // lands far away.
            var elapsed = _doubleTapStopwatch.Elapsed;
            _doubleTapStopwatch.Restart();
            var doubleTap = elapsed != TimeSpan.Zero && elapsed.TotalMilliseconds < System.Windows.Forms.SystemInformation.DoubleClickTime;

            if (!closeTapLocation)
            {
                return false;
            }

            return doubleTap;

        }
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (lbxImages.SelectedItem == null)
            {
                return;
            }
            var photoListItem = lbxImages.SelectedItem as ImageListItem;
            System.Diagnostics.Process.Start(photoListItem.Filename.Replace("_thm", ""));

        }
    }
}
