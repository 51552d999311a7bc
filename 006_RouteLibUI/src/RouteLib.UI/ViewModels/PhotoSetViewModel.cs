/*
 * Holds a photo set's id and description and lists its thumbnails. CollectImages moves camera JPGs
 * created after a given time into a destination folder. Each moved file is named from its creation
 * time, the set id and a counter, and gets a 96×96 thumbnail ending in "_thm.jpg". LoadImageList
 * later finds those thumbnails by the id in the file name and loads them into ImageList once per
 * instance.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using FirstFloor.ModernUI.Windows.Controls;
using Sherpa.Data;
using Sherpa.Data.Models;

namespace RouteLib.UI.ViewModels
{
    public class PhotoSetViewModel : BaseViewModel, IDataErrorInfo
    {        
        private ObservableCollection<ImageListItem> imageList;
        private string description;
        private bool imagesLoaded;

        public PhotoSetViewModel()
        {            
            // A new set gets a fresh id, which later becomes part of every image file name.
            Id = Guid.NewGuid();
        }

        public PhotoSetViewModel(RoutesContext dataContex, PhotoSet obj, bool editable)
        {
            IsReadOnly = !editable;
            Id = obj.Id;            
            description = obj.Description;                       
        }

        public PhotoSetViewModel(PhotoSet obj, bool editable)
        {
            IsReadOnly = !editable;
            description = obj.Description;
            Id = obj.Id;
        }

        public Guid Id { get; private set; }

        public string Description { 
            get
            { return description; }
            set { description = value; }
        }

        public ObservableCollection<ImageListItem> ImageList
        {
            get {
                // Created on first access, so LoadImageList and bindings never see null.
                if (imageList==null)
                    imageList = new  ObservableCollection<ImageListItem>();
                return imageList; 
            }     
        }

        public override string this[string columnName]
        {
            // Returns an empty string for every column, so this view model reports no validation
            // errors.
            get { return string.Empty; }
        }

        public void LoadImageList(string path)
        {
            // Runs once per instance; a later call, even with another path, keeps the first list.
            if (!imagesLoaded)
            {
                ImageList.Clear();
                DirectoryInfo ImageDirectory = new DirectoryInfo(path);
                // Id in "N" format is 32 hex digits without hyphens, matching names written by
                // CollectImages such as "<stamp>_<id>_1_thm.jpg".
                FileInfo[] Images = ImageDirectory.GetFiles(string.Format("*{0}*thm.jpg", Id.ToString("N")));
                ImageListItem item;
                foreach (FileInfo image in Images)
                {
                    item = new ImageListItem();
                    item.ImageSource = BitmapFromUri(new Uri(image.FullName));
                    item.Filename = image.FullName;
                    ImageList.Add(item);
                }
                imagesLoaded = true;
                OnPropertyChanged("ImageList");
            }
        }

        // Получение изображения
        public static BitmapImage BitmapFromUri(Uri source)
        {
            BitmapImage bitmap = new BitmapImage();
            bitmap.BeginInit();
            bitmap.UriSource = source;
            // OnLoad reads the whole file during EndInit, so the image can be shown without
            // keeping the file open.
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.EndInit();
            return bitmap;
        }

        // Сбор  новых изображений с фотокамеры
        public static bool CollectImages(string source, string dest, DateTime createdFrom, Guid id)
        {
            DirectoryInfo SourceDirectory = new DirectoryInfo(source);
            // Делаем выборку файлов, дата создания которых больше заданной
            var files = SourceDirectory.GetFiles("*.jpg").Where(x => x.CreationTime >= createdFrom);
            // Если есть новые файлы
            if (files.Count() > 0)
            {
                // The counter restarts at 1 on each call and distinguishes files created in the
                // same second.
                int imageCounter = 1;
                // Спросим пользователя о необходимости сохранения
                if (ModernDialog.ShowMessage(String.Format("Найдено {0} новых изображений. Сохранить?", files.Count()), "Фотокамера", MessageBoxButton.YesNo) == MessageBoxResult.No)
                    return false;
                // Копируем каждый файл в курсовую директорию
                string fileName, destFile;
                BitmapImage img;
                JpegBitmapEncoder encoder;
                foreach (FileInfo file in files)
                {                    
                    DateTime d = file.CreationTime;
                    // Stamp format is day, month and two-digit year, then hours, minutes and
                    // seconds, using invariant culture so the name does not depend on locale.
                    fileName = d.ToString("ddMMyy_HHmmss", DateTimeFormatInfo.InvariantInfo) + "_" + id.ToString("N");
                    destFile = dest + @"\" + fileName + "_" + imageCounter.ToString()+".jpg";
                    try
                    {
                        // The file is moved, not copied; on failure it is skipped without a
                        // thumbnail and the counter is not advanced.
                        file.MoveTo(destFile);
                    }
                    catch (Exception ex)
                    {
                        ModernDialog.ShowMessage(ex.Message, "Ошибка", MessageBoxButton.OK);
                        continue;
                    }
                    // Создаем миниатюру
                    img = new BitmapImage(new Uri(destFile));
                    encoder = new JpegBitmapEncoder();
                    destFile = dest + @"\" + fileName + "_"+imageCounter+"_thm.jpg";
                    encoder.Frames.Add(CreateResizedImage(img, 96, 96, 0));
                    // CreateNew fails if a thumbnail with that name already exists.
                    using (var fs = new FileStream(destFile, FileMode.CreateNew))
                    {
                        encoder.Save(fs); 
                        fs.Close();
                    }
                   imageCounter ++;
                }
                return true;
            }
            // Returns false both when no new files were found and, above, when the user declines.
            return false;
        }

        // Создание миниатюры
        private static BitmapFrame CreateResizedImage(ImageSource source, int width, int height, int margin)
        {
            // Если ширина больше высоты (пейзаж)
            double ratioX = source.Width < source.Height ? 1 : source.Width / source.Height;    
            // Если высота больше ширины (портрет)
            double ratioY = source.Height < source.Width ? 1 : source.Height / source.Width;
            // Scales the shorter side to the target and lets the longer overflow; e.g. a 400×300
            // source gives ratioX≈1.33, ratioY 1, so a 128×96 rect drawn into a 96×96 bitmap loses
            // 32 pixels on the right.
            Rect rect = new Rect(margin, margin, width*ratioX - margin*2, height*ratioY - margin*2);
            var group = new DrawingGroup();
            RenderOptions.SetBitmapScalingMode(group, BitmapScalingMode.HighQuality);
            group.Children.Add(new ImageDrawing(source, rect));
            var drawingVisual = new DrawingVisual();
            using (var drawingContext = drawingVisual.RenderOpen())
                drawingContext.DrawDrawing(group);
            // The target is exactly width by height at 96 dpi, so whatever lies outside it is
            // cropped.
            var resizedImage = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Default);
            resizedImage.Render(drawingVisual);
            return BitmapFrame.Create(resizedImage);
        }
    }
}
