/*
 * Code-behind for the page where a new route is entered. When an author is picked in the combo
 * box, it sets the route number that follows that author's last route, opening a dialog first if
 * the "new author" placeholder was chosen. It discards typed text that is not digits. On the
 * button click it walks the page's logical tree and stores whether any element has a validation
 * error in the view model's IsFormValid.
 */
using RouteLib.UI.Dialogs;
using RouteLib.UI.ViewModels;
using Sherpa.Data.Models;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RouteLib.UI.Pages
{
    /// <summary>
    /// Interaction logic for NewRoutePage.xaml
    /// </summary>
    public partial class NewRoutePage : UserControl
    {
        public NewRoutePage()
        {
            InitializeComponent();
        }

        private void Author_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Expects DataContext to be a RouteWindowViewModel, since smi is used below without a
            // null check.
            var smi = this.DataContext as RouteWindowViewModel;
            // Picking the NewAuthor placeholder swaps it for the author returned by the dialog
            // before the route number is worked out.
            if (e.AddedItems.Count == 1
                && e.AddedItems[0] is NewAuthor)
            {
                var author = NewAuthorDialog.GetNewAuthor(this.DataContext as BaseViewModel);
                smi.RouteView.Author = author;
            }
            if (smi.RouteView.Author != null)
            {
                // Takes the last route by this author in collection order, not the highest number:
                // if the last one is 7 the new route gets 8, and if the author has no routes it
                // gets 1.
                var route = smi.Routes.Where(x => x.Author.Id == smi.RouteView.Author.Id).LastOrDefault();
                if (route != null)
                {
                    smi.RouteView.RouteNum = route.RouteNum + 1;
                }
                else
                {
                    smi.RouteView.RouteNum = 1;
                }
            }
        }

        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            // The pattern matches any non-digit character, and setting Handled drops that input,
            // so "5" gets through while "a" or "-" is blocked.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[^0-9]+");
            e.Handled = regex.IsMatch(e.Text);
        }

        /// <summary>
        /// Валидация формы
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as BaseViewModel).IsFormValid = IsValid(this);
        }

        /// <summary>
        /// Recursive depth-first check; All stops at the first invalid child.
        /// </summary>
        private Boolean IsValid(DependencyObject obj)
        {
            // The dependency object is valid if it has no errors and all
            // of its children (that are dependency objects) are error-free.
            return !Validation.GetHasError(obj) &&
            LogicalTreeHelper.GetChildren(obj)
            .OfType<DependencyObject>()
            .All(IsValid);
        }
    }
}
