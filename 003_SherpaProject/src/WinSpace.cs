using System;
using System.IO;
using Microsoft.VisualBasic;

namespace SherpaProject
{

    internal static class WinSpace
    {
    /// <summary>
    /// Пространство, доступное на носителе SelectedPath
    /// </summary>
    /// <returns>Доступное пространство в байтах</returns>
        public static long ComputeFreeSpace(string SelectedPath)
        {
            long FreeSpace;

            string strRoot = Directory.GetDirectoryRoot(SelectedPath).ToUpper();

            // Обнуляем свободное пространство
            FreeSpace = -1;
            // Перебираем все диски
            foreach (DriveInfo _Drive in DriveInfo.GetDrives())
            {
                if (string.Compare(strRoot, _Drive.Name, StringComparison.Ordinal)==0)
                {
                    FreeSpace = _Drive.TotalFreeSpace;
                    break; // Завершаем перебор дисков
                }
            }
            return FreeSpace;
        }
    /// <summary>
    /// Расчёт размера SelectedPath в байтах
    /// </summary>
        public static long TargetSpace(string SelectedPath, string Filter = "*.*", bool FlagTopDirectoryOnly = true)
        {
            string[] FileList;
            var searchOption = SearchOption.AllDirectories;

            // Перебираем все файлы папки (с фильтром расширения)
            if (FlagTopDirectoryOnly == true)
                searchOption = SearchOption.TopDirectoryOnly;
            FileList = Directory.GetFiles(SelectedPath, Filter, searchOption);
            long fileSize = 0;
            foreach (string File in FileList)
            {
                var fi = new FileInfo(File);
                fileSize += fi.Length;
            }
            return fileSize;
        }
    /// <summary>
    ///  Очищает указанную папку Dir. 
    /// </summary>
    /// <returns>    Папка Dir существует в неизменном виде, если FlagDeleteMain = False
    ///              и удаляется, если FlagDeleteMain = True.</returns>
        public static void ClearDirectory(string Dir, bool FlagDeleteMain = false)
        {
            if (string.Compare(Dir, "", false)!=0)
            {
                if (Directory.Exists(Dir) == true)
                {
                    if (FlagDeleteMain == true)
                    {
                        Directory.Delete(Dir, true);   // Удаление директории (директория может содержать файлы)
                    }
                    else // Очистка директории без её удаления
                    {
                        string[] FilePath;

                        foreach (var DirPath in Directory.GetDirectories(Dir))  Directory.Delete(DirPath, true);

                        FilePath = Directory.GetFiles(Dir);
                        foreach (string file in FilePath)  File.Delete(file);
                    }
                }
            }
        }
    }

    
}
