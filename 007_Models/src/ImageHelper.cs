/*
 * Reads the EXIF orientation tag of an image, turns it into a System.Drawing RotateFlipType and
 * applies it so the pixels appear upright. The file overload opens the bitmap and delegates to the
 * Image overload. It writes the result only when a rotation was applied; otherwise the target file
 * is not written at all. The returned value tells the caller which transform, if any, was
 * performed.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

public static class ImageHelper
{
    /// <summary>
    /// Rotates an image based on the Exif Orientation property, converts it to JPEG and saves it at the specified location.
    /// </summary>
    /// <param name="sourceFilePath">Source Image File name</param>
    /// <param name="targetFilePath">Target Image File name is the location where the rotated and converted image is saved.</param>
    /// <param name="updateExifData">Determines whether the Exif Orientation rotation will be removed.</param>
    public static RotateFlipType RotateImageByExifOrientationData(string sourceFilePath, string targetFilePath, ImageFormat targetFormat, bool updateExifData = true)
    {
        // This stays RotateNoneFlipNone unless the image carries an orientation that maps to a
        // real transform.
        RotateFlipType rotateFlipType = RotateFlipType.RotateNoneFlipNone;            

        if (File.Exists(sourceFilePath))
        {
            using (var bmp = new Bitmap(sourceFilePath))
            {
                // The rotation happens in memory on bmp. When it returns RotateNoneFlipNone
                // nothing is saved, so targetFilePath may not exist afterwards. Before saving,
                // backslashes in the target path are replaced with the platform separator.
                rotateFlipType = RotateImageByExifOrientationData(bmp, updateExifData);

                //сохраняем только при необходимости.
                if (rotateFlipType != RotateFlipType.RotateNoneFlipNone)                
                    bmp.Save(targetFilePath.Replace('\\', Path.DirectorySeparatorChar), targetFormat); // путь уходит в libgdiplus мимо MONO_IOMAP
            }
        }
        else
        {
            throw new FileNotFoundException("Файл не найден.", sourceFilePath);
        }

        return rotateFlipType;
    }

    /// <summary>
    /// Поверяет и вращает Exif данные изображения.
    /// </summary>
    public static RotateFlipType RotateImageByExifOrientationData(Image img, bool updateExifData = true)
    {
        const int exifOrientationId = 0x0112; //orientation property
        RotateFlipType rotateFlipType = RotateFlipType.RotateNoneFlipNone;

        if (img.PropertyIdList.Contains(exifOrientationId))
        {
            // The tag holds a 16-bit value in the file's byte order. The orientation fits in one
            // byte and the other byte is zero, so OR-ing both bytes yields it in either order.
            // Example: bytes 00 06 or 06 00 both give 6, which is Rotate90FlipNone.
            var prop = img.GetPropertyItem(exifOrientationId);
            // значение 1-8 в одном из двух байтов: libgdiplus отдает их в порядке файла (EXIF "MM" - старший первым)
            rotateFlipType = GetRotateFlipTypeByExifOrientationData(prop.Value[0] | prop.Value[1]);


            if (rotateFlipType != RotateFlipType.RotateNoneFlipNone)
            {
                img.RotateFlip(rotateFlipType);

                // Removing the tag stops a viewer from rotating the already-turned pixels a second
                // time; with updateExifData false the tag is left as it was.
                if (updateExifData)
                    img.RemovePropertyItem(exifOrientationId);
                
            }
        }

        return rotateFlipType;
    }

    /// <summary>
    /// Maps EXIF orientation values 1 to 8 to the transform that undoes them; 1, and any value
    /// outside 1 to 8, means no change.
    /// </summary>
    public static RotateFlipType GetRotateFlipTypeByExifOrientationData(int orientation)
    {
        switch (orientation)
        {
            case 1:     return RotateFlipType.RotateNoneFlipNone;
            case 2:     return RotateFlipType.RotateNoneFlipX;
            case 3:     return RotateFlipType.Rotate180FlipNone;
            case 4:     return RotateFlipType.Rotate180FlipX;
            case 5:     return RotateFlipType.Rotate90FlipX;
            case 6:     return RotateFlipType.Rotate90FlipNone;
            case 7:     return RotateFlipType.Rotate270FlipX;
            case 8:     return RotateFlipType.Rotate270FlipNone;
            default:    return RotateFlipType.RotateNoneFlipNone;
        }
    }
}
