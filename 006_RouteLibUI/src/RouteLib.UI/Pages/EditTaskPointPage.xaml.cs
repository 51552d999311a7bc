/*
 * Code-behind for the task point editing page; choosing the NewAuthor entry in the author list
 * passes the page's BaseViewModel to NewAuthorDialog.GetNewAuthor.
 */
using System.Windows.Controls;
using RouteLib.UI.Dialogs;
using RouteLib.UI.ViewModels;
using Sherpa.Data.Models;

namespace RouteLib.UI.Pages
{
    public partial class EditTaskPointPage
    {
        public EditTaskPointPage()
        {
            InitializeComponent();
        }

        private void Author_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count == 1 && e.AddedItems[0] is NewAuthor)
            {
                NewAuthorDialog.GetNewAuthor(this.DataContext as BaseViewModel);
            }
        }
    }
}
