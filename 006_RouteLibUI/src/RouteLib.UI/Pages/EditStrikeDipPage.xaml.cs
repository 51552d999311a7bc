/*
 * Code-behind for the strike/dip editing page. It filters typed input for the integer and decimal
 * boxes and, on button click, walks the logical tree for validation errors and writes the outcome
 * to the BaseViewModel's IsFormValid.
 */
using System.Windows;
using System.Windows.Controls;
using RouteLib.UI.ViewModels;
using System.Linq;
using System.Windows.Input;


namespace RouteLib.UI.Pages
{
    public partial class EditStrikeDipPage
    {
        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            var regex = new System.Text.RegularExpressions.Regex("[^0-9]+");
            e.Handled = regex.IsMatch(e.Text);
        }

        private void DoubleValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            // Allows digits, '.', ',' and '-', so either decimal separator and a minus sign can be
            // typed; only single characters are checked, so "1-.2" still gets through.
            var regex = new System.Text.RegularExpressions.Regex("[^0-9.,-]+");
            e.Handled = regex.IsMatch(e.Text);
        }

        public EditStrikeDipPage()
        {
            InitializeComponent();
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
    }
}
