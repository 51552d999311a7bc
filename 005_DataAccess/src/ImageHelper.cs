/*
 * Turns images upright from their EXIF orientation tag. The tag value is mapped to a GDI+
 * RotateFlipType and applied to the image, and the tag can be removed afterwards. The file
 * overload loads a Bitmap, passes it to the in-memory overload, and writes the target only when a
 * transform was applied. GetRotateFlipTypeByExifOrientationData holds the table from tag values to
 * transforms.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

/// <summary>
/// Содержит расширения методов-утилит для работы с EXIF-данными
/// </summary>
public static class ImageHelper
{
    /// <summary>
    /// Метод-утилита для трансформации картинки на основе EXIF-данных
    /// </summary>
    public static System.Drawing.RotateFlipType RotateImageByExifOrientationData(string sourceFilePath, string targetFilePath, System.Drawing.Imaging.ImageFormat targetFormat, bool updateExifData = true)
    {
        System.Drawing.RotateFlipType rft = System.Drawing.RotateFlipType.RotateNoneFlipNone;

        if (System.IO.File.Exists(sourceFilePath))
        {
            using (var bmp = new System.Drawing.Bitmap(sourceFilePath))
            {
                rft = RotateImageByExifOrientationData(bmp, updateExifData);
                // When the tag is absent, equals 1 or is unknown, nothing is saved, so
                // targetFilePath is neither created nor overwritten.
                if (rft != RotateFlipType.RotateNoneFlipNone)
                {
                    bmp.Save(targetFilePath, targetFormat);
                }
            }
        }
        else
        {
            throw new System.IO.FileNotFoundException("Файл не найден.", sourceFilePath);
        }

        return rft;
    }

    public static System.Drawing.RotateFlipType RotateImageByExifOrientationData(System.Drawing.Image img, bool updateExifData = true)
    {
        int orientationId = 0x0112;
        System.Drawing.RotateFlipType rft = System.Drawing.RotateFlipType.RotateNoneFlipNone;

        if (img.PropertyIdList.Contains(orientationId))
        {
            var pitem = img.GetPropertyItem(orientationId);
            // Only the first byte of the tag value is passed on.
            rft = ImageHelper.GetRotateFlipTypeByExifOrientationData(pitem.Value[0]);

            if (rft != System.Drawing.RotateFlipType.RotateNoneFlipNone)
            {
                //Rotate image accoriding to exif data
                img.RotateFlip(rft);
                // Removing the tag after rotating keeps the pixels and the metadata consistent, so
                // a reader that honours the tag will not turn the image again. For example, value
                // 6 gives Rotate90FlipNone, the image is turned 90 degrees clockwise and the tag
                // is dropped.
                if (updateExifData)
                {
                    //Remove Orientation data
                    img.RemovePropertyItem(orientationId);
                }
            }
        }

        return rft;
    }

    //https://stackoverflow.com/questions/6222053/why-does-bitmap-rotateflip-rotate-exif-images-incorrectly-each-time-metadata-in

    //normal landscape image (this is what we should get)
    // 1: RotateNoneFlipNone,            

    //mirrored [irizontally, EXIF flag = ?]
    // 2: RotateNoneFlipX,            

    //upside down (180 degrees)
    // 3: Rotate180FlipNone,  

    //mirrored flipped(vertically)
    // 4: Rotate180FlipX,  

    //270 degrees mirrored(Vertically)
    // 5: Rotate90FlipX,            

    //90 degrees clockwise
    // 6: Rotate90FlipNone,    

    //270 degrees clockwise
    // 7: Rotate270FlipX,

    //normal portrait,
    // 8: Rotate270FlipNone,           
    /// <summary>
    /// Возвращает RotateFlipType на основании значения тэга ориентации из EXIF-данных картинки
    /// </summary>
    /// <param name="orientation">Значение из EXIF тэга PropertyTagOrientation</param>
    /// <returns>RotateFlipType</returns>
    public static System.Drawing.RotateFlipType GetRotateFlipTypeByExifOrientationData(int orientation)
    {
        // Value 1 and any value outside 1 to 8 end in RotateNoneFlipNone, which both callers treat
        // as nothing to do. For example, 3 gives Rotate180FlipNone.
        switch (orientation)
        {
            case 1:
                //значение по-умолчанию:  normal landscape image
                break;
            case 2: //mirrored [irizontally
                return System.Drawing.RotateFlipType.RotateNoneFlipX;
            case 3: //upside down (180 degrees)
                return System.Drawing.RotateFlipType.Rotate180FlipNone;
            case 4: //mirrored flipped(vertically)
                return System.Drawing.RotateFlipType.Rotate180FlipX;
            case 5: //270 degrees mirrored(Vertically)
                return System.Drawing.RotateFlipType.Rotate90FlipX;
            case 6: //90 degrees clockwise
                return System.Drawing.RotateFlipType.Rotate90FlipNone;
            case 7: //270 degrees clockwise
                return System.Drawing.RotateFlipType.Rotate270FlipX;
            case 8: //normal portrait
                return System.Drawing.RotateFlipType.Rotate270FlipNone;
        }
        return System.Drawing.RotateFlipType.RotateNoneFlipNone;
    }

}
