// Заглушка среды выполнения VB (замена Microsoft.VisualBasic.dll, которой нет в Mono):
// FileIO.FileSystem (копирование папки, список файлов), My.Computer.FileSystem (Devices.Computer,
// MyServices.FileSystemProxy) и делегат ApplicationServices.ShutdownEventHandler - только вызываемые кодом члены.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

namespace Microsoft.VisualBasic.FileIO
{
    public enum SearchOption
    {
        SearchTopLevelOnly = 2,
        SearchAllSubDirectories = 3
    }

    public class FileSystem
    {
        // копирует папку со всем содержимым в новую или существующую; уже существующие файлы не перезаписываются,
        // а перечисляются в IOException после копирования остального
        public static void CopyDirectory(string sourceDirectoryName, string destinationDirectoryName)
        {
            string src = Path.GetFullPath(sourceDirectoryName).TrimEnd(Path.DirectorySeparatorChar);
            string dst = Path.GetFullPath(destinationDirectoryName).TrimEnd(Path.DirectorySeparatorChar);
            if (!Directory.Exists(src)) throw new DirectoryNotFoundException("Could not find directory '" + sourceDirectoryName + "'.");
            if (string.Equals(src, dst, StringComparison.OrdinalIgnoreCase)) throw new IOException("The source and destination directories are the same.");
            if (dst.StartsWith(src + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException("The destination directory is a subdirectory of the source directory.");
            var failed = new List<string>();
            CopyTree(src, dst, failed);
            if (failed.Count > 0)
            {
                var ex = new IOException("Could not complete operation on some files and directories.");
                foreach (string f in failed) ex.Data[f] = "The file exists.";
                throw ex;
            }
        }

        private static void CopyTree(string src, string dst, List<string> failed)
        {
            Directory.CreateDirectory(dst);
            foreach (string f in Directory.GetFiles(src))
            {
                string target = Path.Combine(dst, Path.GetFileName(f));
                if (File.Exists(target)) failed.Add(target);
                else File.Copy(f, target);
            }
            foreach (string d in Directory.GetDirectories(src))
                CopyTree(d, Path.Combine(dst, Path.GetFileName(d)), failed);
        }

        // полные пути файлов папки по одной или нескольким маскам (без масок - все), без повторов
        public static ReadOnlyCollection<string> GetFiles(string directory, SearchOption searchType, params string[] wildcards)
        {
            if (!Directory.Exists(directory)) throw new DirectoryNotFoundException("Could not find directory '" + directory + "'.");
            var opt = searchType == SearchOption.SearchAllSubDirectories ? System.IO.SearchOption.AllDirectories : System.IO.SearchOption.TopDirectoryOnly;
            var result = new List<string>();
            foreach (string w in wildcards == null || wildcards.Length == 0 ? new[] { "*" } : wildcards)
                foreach (string f in Directory.GetFiles(directory, w, opt))
                    if (!result.Contains(f)) result.Add(f);
            return result.AsReadOnly();
        }
    }
}

namespace Microsoft.VisualBasic.MyServices
{
    // My.Computer.FileSystem
    public class FileSystemProxy
    {
        public void CopyDirectory(string sourceDirectoryName, string destinationDirectoryName)
        {
            FileIO.FileSystem.CopyDirectory(sourceDirectoryName, destinationDirectoryName);
        }

        public ReadOnlyCollection<string> GetFiles(string directory, FileIO.SearchOption searchType, params string[] wildcards)
        {
            return FileIO.FileSystem.GetFiles(directory, searchType, wildcards);
        }
    }
}

namespace Microsoft.VisualBasic.Devices
{
    // My.Computer: основа класса MyComputer модуля My программы
    public class Computer
    {
        private readonly MyServices.FileSystemProxy fileSystem = new MyServices.FileSystemProxy();

        public MyServices.FileSystemProxy FileSystem
        {
            get { return fileSystem; }
        }
    }
}

namespace Microsoft.VisualBasic.ApplicationServices
{
    // событие Shutdown приложения (My.Application)
    public delegate void ShutdownEventHandler(object sender, EventArgs e);
}
