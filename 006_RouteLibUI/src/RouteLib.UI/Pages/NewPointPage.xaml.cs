/*
 * Backs a page for a new observation point. Picking the new-author entry asks for an author and
 * assigns the result to the point. A button stores whether the page's logical tree is free of
 * validation errors. A text-input handler lets only digits through.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RouteLib.UI.Dialogs;
using RouteLib.UI.ViewModels;
using Sherpa.Data.Models;

namespace RouteLib.UI.Pages
{
    public partial class NewObsPointPage
    {
        public NewObsPointPage()
        {
            InitializeComponent();
        }

        private void Author_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var baseVm = DataContext as EditPointViewModel;
            if (e.AddedItems.Count == 1 && e.AddedItems[0] is NewAuthor)
            {
                // The dialog helper gets the view model as a BaseViewModel, and its result goes
                // onto the PointView of the same object cast to EditPointViewModel.
                var author = NewAuthorDialog.GetNewAuthor(this.DataContext as BaseViewModel);
                baseVm.PointView.Author = author;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var baseVm = (BaseViewModel)DataContext;
            baseVm.IsFormValid = IsValid(this);
        }

        private bool IsValid(DependencyObject obj)
        {
            // The dependency object is valid if it has no errors, and all
            // of its children (that are dependency objects) are error-free.
            return !Validation.GetHasError(obj) && LogicalTreeHelper.GetChildren(obj).OfType<DependencyObject>().All(IsValid);
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
           
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
          
        }

        private void NumberValidationTextBox(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // The pattern matches any run of non-digits, and setting Handled drops that input, so
            // "5" is accepted but "5a" or "-" is rejected.
            var regex = new System.Text.RegularExpressions.Regex("[^0-9]+");
            e.Handled = regex.IsMatch(e.Text);
        }
    }
}
