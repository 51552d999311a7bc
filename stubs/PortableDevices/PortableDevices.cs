// Замена обёртки PortableDevices (COM-библиотека Windows Portable Devices, через неё программа видит
// планшеты по MTP; её нет в репозитории, и вне Windows её не бывает). Простая замена устройства:
// каждая подпапка папки, заданной переменной окружения SHERPA_MTP_ROOT, - один подключённый планшет
// (FriendlyName - имя подпапки), её файлы и папки - объекты устройства (Id объекта - его путь).
// Без переменной (или без такой папки) ни один планшет не подключён. Только то, что вызывает код проекта.
using System;
using System.Collections.Generic;
using System.IO;

namespace PortableDevices
{
    /// <summary>Объект устройства (файл или папка)</summary>
    public abstract class PortableDeviceObject
    {
        protected PortableDeviceObject(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; private set; }
        public string Name { get; private set; }
    }

    public class PortableDeviceFile : PortableDeviceObject
    {
        public PortableDeviceFile(string id, string name) : base(id, name) { }
    }

    public class PortableDeviceFolder : PortableDeviceObject
    {
        public PortableDeviceFolder(string id, string name) : base(id, name)
        {
            Files = new List<PortableDeviceObject>();
        }

        /// <summary>Прочитанное содержимое папки (заполняется GetFolderContents0/GetFolderContents)</summary>
        public IList<PortableDeviceObject> Files { get; set; }
    }

    /// <summary>Подключённые планшеты: подпапки папки SHERPA_MTP_ROOT</summary>
    public class PortableDeviceCollection : List<PortableDevice>
    {
        public const string RootVariable = "SHERPA_MTP_ROOT";

        public void Refresh()
        {
            Clear();
            string root = Environment.GetEnvironmentVariable(RootVariable);
            if (string.IsNullOrEmpty(root) || !Directory.Exists(root)) return;
            var dirs = Directory.GetDirectories(root);
            Array.Sort(dirs, StringComparer.Ordinal);
            foreach (var d in dirs) Add(new PortableDevice(d));
        }
    }

    public class PortableDevice
    {
        private readonly string _Root;
        private bool _Connected;

        public PortableDevice(string root)
        {
            _Root = root;
        }

        public string FriendlyName
        {
            get { return Path.GetFileName(_Root); }
        }

        public void Connect() { _Connected = true; }

        public void Disconnect() { _Connected = false; }

        /// <summary>Корень устройства с его первым уровнем (хранилища)</summary>
        public PortableDeviceFolder GetContents0()
        {
            var root = new PortableDeviceFolder(Checked(_Root), FriendlyName);
            GetFolderContents0(root);
            return root;
        }

        /// <summary>Дописать в Files объекты первого уровня папки</summary>
        public void GetFolderContents0(PortableDeviceFolder folder)
        {
            var dirs = Directory.GetDirectories(Checked(folder.Id));
            var files = Directory.GetFiles(folder.Id);
            Array.Sort(dirs, StringComparer.Ordinal);
            Array.Sort(files, StringComparer.Ordinal);
            foreach (var d in dirs) folder.Files.Add(new PortableDeviceFolder(d, Path.GetFileName(d)));
            foreach (var f in files) folder.Files.Add(new PortableDeviceFile(f, Path.GetFileName(f)));
        }

        /// <summary>Дописать в Files всё содержимое папки на всю глубину</summary>
        public void GetFolderContents(PortableDeviceFolder folder)
        {
            GetFolderContents0(folder);
            foreach (var obj in folder.Files)
            {
                if (obj is PortableDeviceFolder sub) GetFolderContents(sub);
            }
        }

        /// <summary>Удалить объект устройства (папку - вместе с содержимым)</summary>
        public void DeleteFile(PortableDeviceObject obj)
        {
            if (Directory.Exists(Checked(obj.Id))) Directory.Delete(obj.Id, true);
            else File.Delete(obj.Id);
        }

        /// <summary>Скопировать файл устройства в папку компьютера</summary>
        public void DownloadFile(PortableDeviceFile file, string saveToPath)
        {
            File.Copy(Checked(file.Id), Path.Combine(Local(saveToPath), file.Name), true);
        }

        /// <summary>Записать файл компьютера в папку устройства</summary>
        public void TransferContentToDevice(string fileName, string parentObjectId)
        {
            var src = Local(fileName);
            File.Copy(src, Path.Combine(Checked(parentObjectId), Path.GetFileName(src)), true);
        }

        public void CreateFolder(string parentObjectId, string folderName)
        {
            Directory.CreateDirectory(Path.Combine(Checked(parentObjectId), folderName));
        }

        // объект устройства доступен только при подключённом устройстве
        private string Checked(string id)
        {
            if (!_Connected) throw new InvalidOperationException("Устройство " + FriendlyName + " не подключено");
            return id;
        }

        // путь компьютера, записанный кодом с "\"
        private static string Local(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }
    }
}
