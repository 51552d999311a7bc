/*
 * Pairs a loaded bitmap with its file name for display as a list entry.
 */
using System.Windows;
using System.Windows.Media.Imaging;

namespace RouteLib.UI
{
    public class ImageListItem
    {
        public BitmapSource ImageSource { get; set; }

        public string Filename { get; set; }

        public ImageListItem()
        {

        }
    }
}
