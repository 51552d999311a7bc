/*
 * Code-behind for the route editing page; it only loads its markup.
 */
using System.Windows.Controls;

namespace RouteLib.UI.Pages
{
    public partial class EditRoutePage
    {
        public EditRoutePage()
        {
            InitializeComponent();
        }
    }
}
