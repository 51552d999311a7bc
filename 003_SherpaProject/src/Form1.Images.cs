namespace SherpaProject
{
    public partial class Form1
    {
        // Картинки списков изображений формы не сохранились (ImageStream в Form1.resx нет):
        // пустой список получает Count чистых картинок, чтобы работали SetKeyName и ImageIndex
        private static void FillBlankImages(System.Windows.Forms.ImageList List, int Count)
        {
            while (List.Images.Count < Count)
                List.Images.Add(new System.Drawing.Bitmap(List.ImageSize.Width, List.ImageSize.Height));
        }
    }
}
