/*
 * Modal dialog for adding an author. GetNewAuthor shows the dialog, and on OK builds an Author
 * from the entered name with a fresh Guid and the next numeric code, inserts it into the view's
 * author list and selects it. On cancel it clears the view's selection and returns null.
 */
using System;
using System.Linq;
using Sherpa.Data.Models;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using FirstFloor.ModernUI.Presentation;
using FirstFloor.ModernUI.Windows.Controls;
using RouteLib.UI.Pages;
using RouteLib.UI.ViewModels;

namespace RouteLib.UI.Dialogs
{
    public partial class NewAuthorDialog : ModernDialog
    {
        public NewAuthorDialog()
        {
            InitializeComponent();
        }

        private void ModernDialog_Loaded(object sender, RoutedEventArgs e)
        {
            var panel = (FrameworkElement)VisualTreeHelper.GetChild(this, 0);
            if (panel != null)
            {
                panel.LayoutTransform = new ScaleTransform(1.5, 1.5);
            }
        }

        public string AuthorName
        { get; set; }

        public static Author GetNewAuthor(BaseViewModel view)
        {
            NewAuthorDialog dlg = new NewAuthorDialog();

            dlg.CancelButton.Content = "отмена";
            dlg.OkButton.Content = "ок";
            dlg.Buttons = new Button[] { dlg.OkButton, dlg.CancelButton };

            

            if (dlg.ShowDialog() == true)
            {
                // Codes that don't parse as integers are skipped: codes "3", "12" and "x" give 13,
                // and no loaded authors gives 1.
                int maxcode = 0, icode;
                foreach (var a in view.Context.Authors.Local)
                    if (int.TryParse(a.Code, out icode))
                        if (icode > maxcode)
                            maxcode = icode;
                maxcode++;

                var author = new Author() { Name = dlg.Author.Text, Id = Guid.NewGuid(), Code = maxcode.ToString() };

                // The new author goes before the list's last entry, not at the end.
                view.Authors.Insert(view.Authors.Count() - 1, author); 
                view.Author = author;

                return author;
            }
            else
            {
                view.Author = null;
                return null;
            }
        }

    }
}
