using System.Windows;
using System.Windows.Controls;
using RouteLib.UI.Dialogs;
using RouteLib.UI.ViewModels;
using Sherpa.Data.Models;
using System.Linq;

namespace RouteLib.UI.Pages
{
    public partial class EditIntervalPage
    {
        public EditIntervalPage()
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
            return !Validation.GetHasError(obj) &&
            LogicalTreeHelper.GetChildren(obj)
            .OfType<DependencyObject>()
            .All(IsValid);
        }
    }
}
