/*
 * Code-behind for the sample editing page. It filters typed keyboard input to digits. When the
 * button is clicked, it checks the whole logical tree for validation errors and stores the result
 * on the BaseViewModel DataContext. It opens the new-author dialog when a NewAuthor entry is
 * chosen, and it toggles sample-type selection items when their text is clicked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System.Windows.Input;
using RouteLib.UI.ViewModels;
using Sherpa.Data.Models;

namespace RouteLib.UI.Pages
{
    public partial class EditSamplePage
    {
        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            // Any typed text containing a non-digit matches, so Handled is set and the input is
            // dropped: "7a" is rejected, while "42" passes.
            var regex = new System.Text.RegularExpressions.Regex("[^0-9]+");
            e.Handled = regex.IsMatch(e.Text);
        }

        public EditSamplePage()
        {

            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // This hard cast throws InvalidCastException if DataContext is not a BaseViewModel.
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

        private void Author_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count == 1 && e.AddedItems[0] is NewAuthor)
            {
                RouteLib.UI.Dialogs.NewAuthorDialog.GetNewAuthor(this.DataContext as BaseViewModel);
            }
        }

        private void myList_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                // get the item that's under the mouse
                var item = ItemsControl.ContainerFromElement(myList, e.OriginalSource as DependencyObject) as ListBoxItem;

                if (item != null)
                {
                    var si = item.Content as SelectionItem<SampleType>;
                    if (si != null)
                    {
                        // Only clicks that land on a TextBlock toggle IsSelected; the event is not
                        // marked handled, so the ListBox still processes the click.
                        if (e.OriginalSource is TextBlock)
                        {
                            si.IsSelected = !si.IsSelected;
                        }
                    }

                }
            }

        }
    }
}
