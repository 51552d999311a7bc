/*
 * Lets the user create an author while editing. When the author list's new-author entry is picked,
 * a dialog asks for a name. On OK, a new author with the next free numeric code is added to the
 * view model's list and selected. On cancel, the selection is cleared and the event is marked
 * handled.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RouteLib.UI.Dialogs;
using RouteLib.UI.ViewModels;
using Sherpa.Data.Models;

namespace RouteLib.UI.Pages
{
    public partial class EditLineObservationPage
    {
        public EditLineObservationPage()
        {
            InitializeComponent();
        }

        private void Author_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count == 1 && e.AddedItems[0] is NewAuthor)
            {
                var dialog = new NewAuthorDialog();

                dialog.CancelButton.Content = "отмена";
                dialog.Buttons = new[] { dialog.OkButton, dialog.CancelButton };
                var bvm = DataContext as BaseViewModel;

                if (dialog.ShowDialog() == true)
                {
                    // Scans the authors already loaded in the context and skips codes that don't
                    // parse as integers; for example, "03", "07" and "x" give a maximum of 7.
                    var maxCodeValue = 0;
                    foreach (var author in bvm.Context.Authors.Local)
                    {
                        int result;
                        if (int.TryParse(author.Code, out result))
                        {
                            if (result > maxCodeValue)
                            {
                                maxCodeValue = result;
                            }
                        }
                    }

                    maxCodeValue++;

                    // The code is padded to two digits, so 7 + 1 becomes "08", while 100 and above
                    // keep all their digits.
                    var newAuthor = new Author
                        {
                            Name = dialog.Author.Text,
                            Id = Guid.NewGuid(),
                            Code = maxCodeValue.ToString("00")
                        };


                    // Inserting before the current last item keeps that entry at the end of the
                    // list.
                    bvm.Authors.Insert(bvm.Authors.Count() - 1, newAuthor);
                    bvm.Author = newAuthor;
                }
                else
                {
                    bvm.Author = null;
                    e.Handled = true;
                }

            }
        }
    }
}
