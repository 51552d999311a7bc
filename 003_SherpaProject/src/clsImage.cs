using System;
using System.Drawing;

namespace SherpaProject
{

    // Класс по работе с изображениями

    class DocImage
    {
        // Этот блок кода необходим для того, чтобы фотографии полученные с мобильных телефонов
        // корректно отображались в Document/Presentation/Html
        public static void PerformImageOrientation(Image Img)
        {
            if (Array.IndexOf(Img.PropertyIdList, 274) > -1)
            {
                // значение 1-8 в одном из двух байтов: libgdiplus отдает их в порядке файла (EXIF "MM" - старший первым)
                byte[] value = Img.GetPropertyItem(274).Value;
                int rot = value[0] | value[1];
                switch (rot)
                {
                    case 1:
                        {
                            break;
                        }
                        // landscape, do nothing
                    case 2:
                        {
                            Img.RotateFlip(RotateFlipType.RotateNoneFlipX);
                            break;
                        }

                    case 3:
                        {
                            Img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            break;
                        }
                    case 4:
                        {
                            Img.RotateFlip(RotateFlipType.Rotate180FlipX);
                            break;
                        }

                    case 5:
                        {
                            Img.RotateFlip(RotateFlipType.Rotate90FlipX);
                            break;
                        }
                    case 6:
                        {
                            Img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                            break;
                        }

                    case 7:
                        {
                            Img.RotateFlip(RotateFlipType.Rotate270FlipX);
                            break;
                        }
                    case 8:
                        {
                            Img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            break;
                        } // here, rotate 270, may be 90

                }

                Img.RemovePropertyItem(274);
            }
        }

        // Необходимо при создании уменьшенных копий
        public static Image ResizeImage(Image srcImage, int widthNew, int heightNew)
        {
            var scaledBitmap = new Bitmap(widthNew, heightNew);
            Graphics graph = Graphics.FromImage(scaledBitmap);
            graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            graph.DrawImage(srcImage, 0, 0, widthNew, heightNew);
            graph.Dispose();
            return scaledBitmap;
        }

        // Создание уменьшенной копии с учётом ориентации 
        public static Image ScaledImage(Image Img, int MaxWH)
        {
            PerformImageOrientation(Img);

            int hRes;
            int wRes;
            if (Img.Height > Img.Width)
            {
                hRes = MaxWH;
                wRes = (int)Math.Round(hRes * ((double)Img.Width / (double)Img.Height));
            }
            else
            {
                wRes = MaxWH;
                hRes = (int)Math.Round(wRes * ((double)Img.Height / (double)Img.Width));
            }

            return ResizeImage(Img, wRes, hRes);
        }
        public DocImage()
        {
        }
    }
}
