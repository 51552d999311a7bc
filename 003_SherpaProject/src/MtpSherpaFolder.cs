using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using System.Windows.Forms;
using System.Drawing;
using PortableDevices;
using System.IO;
using RouteLib;

namespace SherpaProject
{
    class MtpSherpaFolder
    {
        public enum LinkedSherpaClassKind
        {
            None,
            MyProject,
            ExtProject
        }

        public enum ElType
        {
            Config,
            Db,
            Raster,
            Image
        }


        public enum State
        {
            Synchronized,
            WinMissing,
            WinChanged,
            MtpMustDeleted
        }

        public enum RefreshMtpFolderMode
        {
            None,
            OnlyLevel0,
            ToTheFullDepth
        }

        private class CompState
        {
            public String name;
            public State state;

            public CompState(String _name, State _state)
            {
                name = Strings.Trim(_name);
                state = _state;
            }
        }


        /* ПРОСМОТР файлов на планшете определённой категории */
        /// <summary>
        /// Получить список файлов заданного типа на планшетном ПК
        /// </summary>
        public List<String> FileList(ElType type)
        {
            string ext;
            PortableDeviceFolder folder = null;

            ext = "*";
            switch (type)
            {
                case ElType.Raster:
                    folder = rastersFolder;    // Хранятся по умолчанию в каталоге <папка проекта>\Rasters
                    ext = ".tlbmp";
                    break;
                case ElType.Image:
                    folder = imagesFolder;      // Хранятся по умолчанию в каталоге <папка проекта>\BASE\images
                    ext = ".jpg";
                    break;
            }

            List<String> res = mtpFileList(folder, ext);

            // Убираем расширения и эскизы изображений (они 2 раза -- основное и тумбнейл)
            for (int i = res.Count - 1; i >= 0; i--)
            {
                res[i] = Path.GetFileNameWithoutExtension(res[i]);
                if (type == ElType.Image && res[i].EndsWith("_thm"))
                {
                    res.RemoveAt(i);
                }
            }
            return res;
        }


        /* УДАЛЕНИЕ файлов на планшете определённой категории */
        /// <summary>
        /// Найти файл определённой категории на планшетном ПК
        /// </summary>
        public List<PortableDeviceFile> Find(ElType type, ref PortableDeviceFolder mtpFolder, String Name = "")
        {
            string nameWithExt;
            List<PortableDeviceFile> res = new List<PortableDeviceFile>();

            res.Add(null);
            res.Add(null);

            nameWithExt = Strings.Trim(Name);

            switch (type)
            {
                case ElType.Config:
                    // Хранится по умолчанию в каталоге <папка проекта> и называется config.xml
                    mtpFolder = ProjectFolder;
                    res[0] = mtpFindFile("config.xml", mtpFolder);
                    break;
                case ElType.Db:
                    mtpFolder = dbFolder;     // Хранятся по умолчанию в каталоге <папка проекта>\BASE\db
                    res[0] = mtpFindFile("routes.sqlite", mtpFolder);
                    res[1] = mtpFindFile("routes2.sqlite", mtpFolder);
                    break;
                case ElType.Raster:
                    mtpFolder = rastersFolder;    // Хранятся по умолчанию в каталоге <папка проекта>\Rasters
                    res[0] = mtpFindFile(nameWithExt + ".tlbmp", mtpFolder);
                    break;
                case ElType.Image:
                    mtpFolder = imagesFolder;       // Хранятся по умолчанию в каталоге <папка проекта>\BASE\images
                    res[0] = mtpFindFile(nameWithExt + ".jpg", mtpFolder);
                    res[1] = mtpFindFile(nameWithExt + "_thm.jpg", mtpFolder);
                    break;
            }
            return res;
        }


        /// <summary>
        /// Удалить файл выбранного типа на планшетном ПК
        /// </summary>
        public void Delete(ElType type, String Name = "", RefreshMtpFolderMode RefreshMtpFolder = RefreshMtpFolderMode.ToTheFullDepth)
        {
            List<PortableDeviceFile> fileList;
            PortableDeviceFolder mtpFolder = null;

            fileList = Find(type, ref mtpFolder, Name);

            foreach (PortableDeviceFile file in fileList)
            {
                if (file != null)
                {
                    Tablet.DeleteFile(file);
                }
            }

            mtpRefreshFolder(mtpFolder, Tablet, RefreshMtpFolder);
        }



        /* КОПИРОВАНИЕ файлов с ПК на планшет */
        /// <summary>
        /// Скопировать файл выбранного типа в определённую папку на планшетном ПК
        /// </summary>
        public void CopyToMtp(String WinProjectFolder, ElType type, String Name = "", RefreshMtpFolderMode RefreshMtpFolder = RefreshMtpFolderMode.ToTheFullDepth)
        {
            PortableDeviceFolder mtpFolder;
            String onlyName = Strings.Trim(Name);
            List<String> inputFilePath = new List<string>();

            // Первый файл - это содержимое каталога, связанного с категорией файла.
            // Второй файл - это дополнительный файл для images (источник миниатюры)
            inputFilePath.Add("");
            inputFilePath.Add("");

            mtpFolder = null;
            switch (type)
            {
                case ElType.Config:
                    mtpFolder = ProjectFolder; // ... для config.xml
                    inputFilePath[0] = WinProjectFolder + "\\config.xml";
                    break;
                case ElType.Db:
                    mtpFolder = dbFolder;    // ... для файлов в <папка проекта>\BASE\db
                    inputFilePath[0] = WinProjectFolder + "\\BASE\\db\\routes.sqlite";
                    inputFilePath[1] = WinProjectFolder + "\\BASE\\db\\routes2.sqlite";
                    break;
                case ElType.Raster:
                    mtpFolder = rastersFolder;   // ... для файлов в <папка проекта>\Rasters
                    inputFilePath[0] = WinProjectFolder + "\\Rasters\\" + onlyName + ".tlbmp";
                    break;
                case ElType.Image:
                    mtpFolder = imagesFolder;      // ... для файлов в <папка проекта>\BASE\images
                    inputFilePath[0] = WinProjectFolder + "\\BASE\\images\\" + onlyName + ".jpg";
                    inputFilePath[1] = WinProjectFolder + "\\BASE\\images\\" + onlyName + "_thm.jpg";
                    break;
            }

            foreach (String item in inputFilePath)
            {
                mtpCopyFileFromWin(item, mtpFolder, Tablet, RefreshMtpFolderMode.None);
            }

            mtpRefreshFolder(mtpFolder, Tablet, RefreshMtpFolder);
        }


        /// <summary>
        /// Скопировать с планшета на компьютер указанный компонент SHERPA
        /// </summary>
        public void CopyFromMtp(String WinProjectFolder, ElType type, String Name = "")
        {
            List<PortableDeviceFile> mtpFile;
            PortableDeviceFolder mtpFolder = null;

            mtpFile = Find(type, ref mtpFolder, Name);

            string winFolder = Strings.Trim(WinProjectFolder);
            switch (type)
            {
                case ElType.Config:
                    // ... для config.xml в корень
                    break;
                case ElType.Db:
                    winFolder += "\\BASE\\db";    // ... для файлов в <папка проекта>\BASE\db
                    break;
                case ElType.Raster:
                    winFolder += "\\Rasters";   // ... для файлов в <папка проекта>\Rasters
                    break;
                case ElType.Image:
                    winFolder += "\\BASE\\images";       // ... для файлов в <папка проекта>\BASE\images
                    break;
            }

            foreach (var item in mtpFile)
            {
                mtpCopyFileToWin(item, winFolder, Tablet);
            }
        }








        public PortableDevice Tablet = null;
        public PortableDeviceFolder CardFolder = null;
        public PortableDeviceFolder TargetFolder = null;
        public PortableDeviceFolder ProjectFolder = null;
        public PortableDeviceFolder rastersFolder = null;
        public PortableDeviceFolder dbFolder = null;
        public PortableDeviceFolder imagesFolder = null;

        public Boolean OnlyReadMode = true;                                     // если False, то все компоненты будут сохранены и сам проект (записан на планшет), если True - то все компоненты будут ТОЛЬКО закрыты

        public LinkedSherpaClassKind LinkedProject = LinkedSherpaClassKind.None;    // Каким типом объекта приложения SHERPA является связанный Win-проект

        private SherpaClass tmpSherpaClass = null;  // Загруженный Win-проект
        private String tmpWinFolder = "";           // Каталог SHERPA, куда временно скопированы файлы
        private State DbState = State.WinMissing;   // состояние для БД с маршрутами
        private State ConfigState = State.WinMissing;   // состояние для CONFIG.XML (есть он на винте или нет)
        private List<CompState> ImgState = new List<CompState>();   // состояния для всех картинок (какие нужно записать на планшет)
        private List<CompState> RstState = new List<CompState>();   // состояния для всех растров (какие нужно записать на планшет)

        /// <summary>
        /// Опрашивается - Соединён ли с планшетным ПК?
        /// </summary>
        public Boolean isActive
        {
            get
            {
                return (Tablet != null);
            }
        }

        /// <summary>
        /// Диагностика (путь к проекту на планшете)
        /// </summary>
        public String MyPath
        {
            get
            {
                if (ProjectFolder == null)
                {
                    return "";
                }

                return Tablet.FriendlyName + "#" + CardFolder.Name + " --> " + ProjectFolder.Name;
            }
        }


        public String WinFolder
        {
            get { return tmpWinFolder; }
        }

        /// <summary>
        /// Получить список растров с изменёнными файлами (это можно сопоставить со 
        /// списком загруженных в редактор растров, и, если таковые имеются - то перезагрузить)
        /// </summary>
        public List<String> ChangedRasters
        {
            get
            {
                List<String> res = new List<string>();

                foreach (var item in RstState)
                {
                    if (item.state == State.WinChanged)
                    {
                        res.Add(item.name);
                    }
                }

                return res;
            }

        }

        public MtpSherpaFolder()
        {
        }


        /* СВЯЗЬ или Разрыв связи редактируемого SHERPA-проекта с планшетом */
        /// <summary>
        /// Связать активный SHERPA-проект с винчестерным ПК
        /// Возвращает - состояние открытия проекта
        /// </summary>
        public String ConnectWithWinProject(String _tmpWinFolder, LinkedSherpaClassKind _LinkedProject, SherpaClass _tmpSherpaClass, bool _OnlyReadMode=true)
        {
            try
            {
                /* Работа с каталогом */
                if (Directory.Exists(_tmpWinFolder))
                {
                    Directory.Delete(_tmpWinFolder, true);
                }

                Directory.CreateDirectory(_tmpWinFolder);

                tmpWinFolder = _tmpWinFolder;

                
                
                winCreateFolders(tmpWinFolder);
                
                CopyFromMtp(tmpWinFolder, ElType.Config);
                ConfigState = State.Synchronized;

                CopyFromMtp(tmpWinFolder, ElType.Db);
                DbState = State.Synchronized;

                ImgState.Clear();
                List<String> images = FileList(ElType.Image);
                for (int i = 0; i <= images.Count - 1; i++)
                {
                    ImgState.Add(new CompState(images[i], State.WinMissing));
                }

                RstState.Clear();
                List<String> rasters = FileList(ElType.Raster);
                for (int i = 0; i <= rasters.Count - 1; i++)
                {
                    RstState.Add(new CompState(rasters[i], State.WinMissing));
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("Аварийное завершение при копировании файлов с планшета\r\n" + ex.Message, MsgBoxStyle.Critical);
                Application.Exit();
            }


            // ------------------------------------
            OnlyReadMode = _OnlyReadMode;

            LinkedProject = _LinkedProject;
            tmpSherpaClass = _tmpSherpaClass;
            return tmpSherpaClass.Open(tmpWinFolder,false);
        }


        /// <summary>
        /// Разорвать связь SHERPA-проекта с винчестерным ПК
        /// </summary>
        public void DisconnectWithWinProject()
        {
            if (tmpSherpaClass != null)
            {
                if (!OnlyReadMode)
                {
                    tmpSherpaClass.Save();
                    ChangeComponentStatus(State.WinChanged, ElType.Db);
                    ChangeComponentStatus(State.WinChanged, ElType.Config);
                }

                // Закрываем файлы любой связанности
                tmpSherpaClass.Close();
            }

            /* При закрытии Sherpa-проекта, если запись разрешена, все компоненты 
             * синхронизируются с планшетом, иначе - проект закрывается без 
             * перезаписи компонентов
             */
            if (!OnlyReadMode && tmpWinFolder != "")
            {
                SyncAllMtComponents(RefreshMtpFolderMode.None);
            }

            /* Работа с каталогом */
            if (tmpWinFolder != "" && Directory.Exists(tmpWinFolder))
            {
                Directory.Delete(tmpWinFolder, true);
            }

            OnlyReadMode = true;

            LinkedProject = LinkedSherpaClassKind.None;
            tmpSherpaClass = null;
            tmpWinFolder = "";
            DbState = State.WinMissing;
            ConfigState = State.WinMissing;
            ImgState = new List<CompState>();
            RstState = new List<CompState>();

            Disconnect();
        }

        /// <summary>
        /// Разорвать соединение с планшетным ПК
        /// </summary>
        public void Disconnect()
        {
            if (Tablet != null)
            {
                Tablet.Disconnect();
            }

            Tablet = null;
            CardFolder = null;
            TargetFolder = null;
            ProjectFolder = null;
        }


        public void CloseConnectedProjectWithoutSave()
        {
            if (tmpSherpaClass != null)
            {
                tmpSherpaClass.Close();
            }
        }
        





        /* АКТИВАЦИЯ компонентов SHERPA-проекта (то есть копирование для использования из Win --> Mtp) */
        /// <summary>
        /// Синхронизировать ВСЕ компоненты этого проекта (можно войти по любому - pt или ln и т.д.)
        /// </summary>
        public void ActivateAllWinComponentsByType(ElType type)
        {
            try
            {
                switch (type)
                {
                    case ElType.Config:
                        // Конфигурация всегда является файлом, поэтомоу эти случаи разведены
                        if (ConfigState == State.WinMissing)
                        {
                            CopyFromMtp(tmpWinFolder, ElType.Config);
                            ConfigState = State.Synchronized;
                        }
                        break;
                    case ElType.Db:
                        // БД не нужно синхронизировать, так как она единственная
                        if (DbState == State.WinMissing)
                        {
                            CopyFromMtp(tmpWinFolder, ElType.Db);
                            DbState = State.Synchronized;
                        }
                        break;
                    case ElType.Raster:
                    case ElType.Image:
                        ActivateAllWinListComponent(type);
                        break;
                }


            }
            catch (Exception ex)
            {
                Interaction.MsgBox("Аварийное завершение при копировании файлов с планшета\r\n" + ex.Message, MsgBoxStyle.Critical);
                Application.Exit();
            }
        }

        private void ActivateAllWinListComponent(ElType type)
        {
            List<CompState> compList;

            try
            {
                compList = null;
                switch (type)
                {
                    case ElType.Image:
                        compList = ImgState;
                        break;
                    case ElType.Raster:
                        compList = RstState;
                        break;
                    default:
                        return;
                }

                // Копируем все элементы списка, которые не установлены в Win
                for (int i = 0; i <= compList.Count - 1; i++)
                {
                    if (compList[i].state == State.WinMissing)
                    {
                        CopyFromMtp(tmpWinFolder, type, compList[i].name);
                        compList[i].state = State.Synchronized;
                    }
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("Аварийное завершение при копировании файлов с планшета\r\n" + ex.Message, MsgBoxStyle.Critical);
                Application.Exit();
            }

        }


        /// <summary>
        /// Синхронизировать заданный компонент SHERPA-проекта (можно войти по любому - pt или ln и т.д.)
        /// </summary>
        public void ActivateWinComponent(ElType type, String Name = "")
        {
            try
            {
                switch (type)
                {
                    case ElType.Config:
                        // Конфигурация всегда является файлом, поэтомоу эти случаи разведены
                        if (ConfigState == State.WinMissing)
                        {
                            CopyFromMtp(tmpWinFolder, ElType.Config);
                            ConfigState = State.Synchronized;
                        }
                        break;
                    case ElType.Db:
                        // БД не нужно синхронизировать, так как она единственная
                        if (DbState == State.WinMissing)
                        {
                            CopyFromMtp(tmpWinFolder, ElType.Db);
                            DbState = State.Synchronized;
                        }
                        break;
                    case ElType.Raster:
                    case ElType.Image:
                        ActivateWinListComponent(type, Name);
                        break;
                }


            }
            catch (Exception ex)
            {
                Interaction.MsgBox("Аварийное завершение при копировании файлов с планшета\r\n" + ex.Message, MsgBoxStyle.Critical);
                Application.Exit();
            }

        }


        private void ActivateWinListComponent(ElType type, String Name)
        {
            List<CompState> compList;

            try
            {
                compList = null;
                switch (type)
                {
                    case ElType.Image:
                        compList = ImgState;
                        break;
                    case ElType.Raster:
                        compList = RstState;
                        break;
                    default:
                        return;
                }

                // Находим в списке запрошенный элемент
                for (int i = 0; i <= compList.Count - 1; i++)
                {
                    if (compList[i].name == Name)
                    {
                        if (compList[i].state == State.WinMissing)
                        {
                            CopyFromMtp(tmpWinFolder, type, Name);
                            compList[i].state = State.Synchronized;
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("Аварийное завершение при копировании файлов с планшета\r\n" + ex.Message, MsgBoxStyle.Critical);
                Application.Exit();
            }
        }






        /* СИНХРОНИЗАЦИЯ компонентов SHERPA-проекта (то есть копирование с заменой Win --> Mtp) */

        /// <summary>
        /// Синхронизировать ВСЕ компоненты этого проекта
        /// </summary>
        public void SyncAllMtComponents(RefreshMtpFolderMode RefreshMtpFolder = RefreshMtpFolderMode.OnlyLevel0)
        {
            ConfigState = State.WinChanged;
            DbState = State.WinChanged;

            SyncAllMtComponentsSpl(this.tmpWinFolder,RefreshMtpFolder);
        }


         /// <summary>
        /// Синхронизировать ВСЕ компоненты этого проекта
        /// </summary>
        public void SyncAllMtComponentsSpl(string ProjectFolder,RefreshMtpFolderMode RefreshMtpFolder = RefreshMtpFolderMode.OnlyLevel0) {
            try {
                // Конфигурация всегда является файлом, поэтомоу эти случаи разведены
                if (ConfigState == State.WinChanged)
                {
                    CopyToMtp(ProjectFolder, ElType.Config, "", RefreshMtpFolder);
                    ConfigState = State.Synchronized;
                }

                // БД не нужно синхронизировать, так как она единственная
                if (DbState == State.WinChanged)
                {
                    CopyToMtp(ProjectFolder, ElType.Db, "", RefreshMtpFolder);
                    DbState = State.Synchronized;
                }

                bool folderWasChanged = false;
                for (int i = ImgState.Count - 1; i >= 0; i--)
                {
                    switch (ImgState[i].state)
                    {
                        case State.WinChanged:
                            CopyToMtp(ProjectFolder, ElType.Image, ImgState[i].name, RefreshMtpFolderMode.None);
                            ImgState[i].state = State.Synchronized;
                            folderWasChanged = true;
                            break;
                        case State.MtpMustDeleted:
                            Delete(ElType.Image, ImgState[i].name, RefreshMtpFolderMode.None);
                            ImgState.RemoveAt(i);
                            folderWasChanged = true;
                            break;
                    }
                }
                if (folderWasChanged)
                {
                    mtpRefreshFolder(imagesFolder, Tablet, RefreshMtpFolder);
                }

                folderWasChanged = false;
                for (int i = RstState.Count - 1; i >= 0; i--)
                {
                    switch (RstState[i].state)
                    {
                        case State.WinChanged:
                            CopyToMtp(ProjectFolder, ElType.Raster, RstState[i].name, RefreshMtpFolderMode.None);
                            RstState[i].state = State.Synchronized;
                            folderWasChanged = true;
                            break;
                        case State.MtpMustDeleted:
                            Delete(ElType.Raster, RstState[i].name, RefreshMtpFolderMode.None);
                            RstState.RemoveAt(i);
                            folderWasChanged = true;
                            break;
                    }
                }
                if (folderWasChanged)
                {
                    mtpRefreshFolder(rastersFolder, Tablet, RefreshMtpFolder);
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("Аварийное завершение записи на планшет\r\n" + ex.Message, MsgBoxStyle.Critical);
                Application.Exit();
            }
        }


        /// <summary>
        /// Поменять состояние для компонента определённого типа (по отношению к винчестеру)
        /// </summary>
        public void ChangeComponentStatus(State newStatus, ElType type, String Name = "")
        {
            switch (type)
            {
                case ElType.Config:
                    ConfigState = newStatus;
                    break;
                case ElType.Db:
                    DbState = newStatus;
                    break;
                case ElType.Image:
                    ChangeListStatus(newStatus, ImgState, Name);
                    break;
                case ElType.Raster:
                    ChangeListStatus(newStatus, RstState, Name);
                    break;
            }
        }


        /// <summary>
        /// Поменять статус заданного элемента в списке состояний (если его нет - создать)
        /// </summary>
        private void ChangeListStatus(State newStatus, List<CompState> StateList, String Name)
        {
            int ind = -1;

            for (int i = 0; i <= StateList.Count - 1; i++)
            {
                if (StateList[i].name == Name)
                {
                    ind = i;
                    break;
                }
            }

            if (ind < 0)
            {
                StateList.Add(new CompState(Name, newStatus));
            }
            else
            {
                StateList[ind].state = newStatus;
            }
        }






        /// <summary>
        /// Установить новый статус для компонента заданного типа в зависимости 
        /// от его наличия в соответствующем WIN-каталоге
        /// </summary>
        /// <param name="type"></param>
        /// <param name="ProjectFolder"></param>
        public void SetNewComponentStatusByWinFolder(ElType type, String ProjectFolder)
        {
            switch (type)
            {
                case ElType.Config:
                    // В этом случае указывается, что конфигурация установлена в WIN (так как единственна)
                    ChangeComponentStatus(State.WinChanged, ElType.Config);
                    break;
                case ElType.Db:
                    // В этом случае указывается, что БД установлена в WIN (так как единственна)
                    ChangeComponentStatus(State.WinChanged, ElType.Db);
                    break;
                case ElType.Raster:
                case ElType.Image:
                    List<CompState> oldList = null;

                    List<String> winFileList = this.winFileList(ProjectFolder, type);

                    if (type == ElType.Image)
                    {
                        oldList = ImgState;
                    }
                    else
                    {
                        oldList = RstState;
                    }

                    // Сравнение массива файлов по существующим изображениям, имеющийся файл - windowsChanged, отсутствующий файл - MtpMustDeleted
                    for (int i = 0; i <= oldList.Count - 1; i++)
                    {
                        bool notFound = true;
                        int foundIndex = 0;
                        for (int j = winFileList.Count - 1; j >= 0; j--)
                        {
                            if (winFileList[j] == oldList[i].name)
                            {
                                notFound = false;
                                oldList[i].state = State.WinChanged;
                                foundIndex = j;
                                break;
                            }
                        }

                        if (notFound)
                        {
                            oldList[i].state = State.MtpMustDeleted;
                        }
                        else
                        {
                            winFileList.RemoveAt(foundIndex);
                        }
                    }

                    // То, что осталось изображение новые, поэтому добавляем их в соответствующий список, указывая статус - WinChanged
                    for (int j = 0; j <= winFileList.Count - 1; j++)
                    {
                        oldList.Add(new CompState(winFileList[j], State.WinChanged));
                    }
                    break;
            }
        }



        /* Операции со структурой MTP-проекта SHERPA */
        /// <summary>
        /// Создать все каталоги (с заменой, если уже существуют)
        /// </summary>
        public void CreateFolders(String newConfig = "", String newRoutes = "", String newRoute2 = "")
        {
            PortableDeviceFolder BASE;

            BASE = mtpCreateFolder("BASE", ProjectFolder, Tablet);
            dbFolder = mtpCreateFolder("db", BASE, Tablet);
            imagesFolder = mtpCreateFolder("images", BASE, Tablet);
            rastersFolder = mtpCreateFolder("Rasters", ProjectFolder, Tablet);

            if (newConfig != "")
            {
                mtpCopyFileFromWin(newConfig, ProjectFolder, Tablet, RefreshMtpFolderMode.ToTheFullDepth);
            }
            if (newRoutes != "")
            {
                // ... новый файл в dbFolder
                mtpCopyFileFromWin(newRoutes, dbFolder, Tablet, RefreshMtpFolderMode.ToTheFullDepth);
            }
            if (newRoute2 != "")
            {
                // ... новый файл в dbFolder
                mtpCopyFileFromWin(newRoute2, dbFolder, Tablet, RefreshMtpFolderMode.ToTheFullDepth);
            }
        }


        /// <summary>
        /// Найти все дополнительные идентификаторы в проекте:
        /// если всё есть - вернуть True, если чего-то 
        /// нет - вернуть False
        /// </summary>
        public bool CreateExtDef()
        {
            bool config_existed, imagesFolder_existed, dbFolder_existed, routeDb_existed;
            bool rastersFolder_existed, BASEFolder_existed;

            rastersFolder = null;
            dbFolder = null;
            imagesFolder = null;

            config_existed = false;
            imagesFolder_existed = false;
            dbFolder_existed = false;
            routeDb_existed = false;
            rastersFolder_existed = false;
            BASEFolder_existed = false;

            // Проверить наличие всех блоков структуры. Проверяем все папки и находим идентификаторы
            Tablet.GetFolderContents0(ProjectFolder);

            foreach (PortableDeviceObject objProject in ProjectFolder.Files)
            {
                if (objProject is PortableDeviceFolder)
                {
                    PortableDeviceFolder folderProject = (PortableDeviceFolder)objProject;

                    string folderName = folderProject.Name;

                    if (folderName == "Rasters")
                    {
                        rastersFolder = folderProject;
                        rastersFolder_existed = true;
                        Tablet.GetFolderContents0(rastersFolder);
                    }
                    else if (folderName == "BASE")
                    {
                        BASEFolder_existed = true;
                        Tablet.GetFolderContents0(folderProject);
                        // ТОЛЬКО если каталог BASE есть, мы идём дальше, иначе теряем смысл....
                        foreach (PortableDeviceObject objElems in folderProject.Files)
                        {
                            if (objElems is PortableDeviceFolder)
                            {
                                PortableDeviceFolder folderBase = (PortableDeviceFolder)objElems;

                                string subfolderName = folderBase.Name;

                                if (subfolderName == "images")
                                {
                                    imagesFolder = folderBase;
                                    imagesFolder_existed = true;
                                    Tablet.GetFolderContents0(imagesFolder);
                                }
                                else if (subfolderName == "db")
                                {
                                    Tablet.GetFolderContents0(folderBase);
                                    dbFolder = folderBase;
                                    dbFolder_existed = true;
                                    foreach (PortableDeviceObject objSubFolder in folderBase.Files)
                                    {
                                        if (objSubFolder is PortableDeviceFile)
                                        {
                                            if (objSubFolder.Name == "routes2.sqlite")
                                            {
                                                routeDb_existed = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                else
                {
                    if (objProject.Name == "config.xml")
                    {
                        config_existed = true;
                    }
                }
            }
            if (!config_existed || !rastersFolder_existed || !BASEFolder_existed || !imagesFolder_existed || !dbFolder_existed || !routeDb_existed)
            {
                return false;
            }

            return true;
        }





        /// <summary>
        /// Получить список файлов проекта определённого типа в Win-файловой системе
        /// </summary>
        public List<String> winFileList(String ProjectFolder, ElType type)
        {
            List<String> res;
            String ext;

            string WinFolder = "";
            ext = "*";
            switch (type)
            {
                case ElType.Raster:
                    WinFolder = ProjectFolder + "\\Rasters";
                    ext = ".tlbmp";
                    break;
                case ElType.Image:
                    WinFolder = ProjectFolder + "\\BASE\\images";
                    ext = ".jpg";
                    break;
            }

            res = new List<String>();
            res.AddRange(Directory.GetFiles(WinFolder, "*" + ext, SearchOption.TopDirectoryOnly));

            // Убираем расширения и эскизы изображений (они 2 раза -- основное и тумбнейл)
            for (int i = res.Count - 1; i >= 0; i--)
            {
                res[i] = Path.GetFileNameWithoutExtension(res[i]);
                if (type == ElType.Image && res[i].EndsWith("_thm"))
                {
                    res.RemoveAt(i);
                }
            }

            return res;
        }








        /* Вспомогательные подпрограммы */
        /// <summary>
        /// Обновить структуру выбранного каталога на Mtp
        /// </summary>
        static public  void mtpRefreshFolder(PortableDeviceFolder MtpFolder, PortableDevice Tablet, RefreshMtpFolderMode RefreshMtpFolder)
        {
            switch (RefreshMtpFolder)
            {
                case RefreshMtpFolderMode.OnlyLevel0:
                    // Перечитать спиок файлов целевого каталога
                    MtpFolder.Files.Clear();
                    Tablet.GetFolderContents0(MtpFolder);
                    break;
                case RefreshMtpFolderMode.ToTheFullDepth:
                    // Перечитать всю структуру файла целиком
                    MtpFolder.Files.Clear();
                    Tablet.GetFolderContents(MtpFolder);
                    break;
            }
        }






        /// <summary>
        /// Получить список файлов данного расширения в папке (вот так дебильно, но никак не иначе)
        /// </summary>
        static public List<String> mtpFileList(PortableDeviceFolder MtpFolder, String Ext = "*")
        {
            List<String> res = new List<string>();

            foreach (PortableDeviceObject item in MtpFolder.Files)
            {
                if (item is PortableDeviceFile)
                {
                    string name = item.Name;
                    string file_ext = Path.GetExtension(name);

                    if (Ext == "*" || Ext == file_ext)
                    {
                        res.Add(name);
                    }
                }
            }

            return res;
        }


        /// <summary>
        /// Получить имя любого файла в папке указанного устройства (если файла нет - то получить Nothing)
        /// </summary>
        static public PortableDeviceFile mtpFindFile(String FileName, PortableDeviceFolder Folder)
        {
            foreach (PortableDeviceObject item in Folder.Files)
            {
                if (item is PortableDeviceFile && item.Name == FileName)
                {
                    return (PortableDeviceFile)item;
                }
            }

            return null;
        }


        /// <summary>
        /// Найти mtp-Каталог (если файла нет - то получить Nothing)
        /// </summary>
        static public PortableDeviceFolder mtpFindFolder(String FolderName, PortableDeviceFolder BaseFolder)
        {
            foreach (PortableDeviceObject item in BaseFolder.Files)
            {
                if (item is PortableDeviceFolder && item.Name == FolderName)
                {
                    return (PortableDeviceFolder)item;
                }
            }

            return null;
        }



        /// <summary>
        /// Копировать с win на mtp-каталог
        /// </summary>
        static public void mtpCopyFileFromWin(String WinPath, PortableDeviceFolder MtpFolder, PortableDevice Tablet, RefreshMtpFolderMode RefreshMtpFolder = RefreshMtpFolderMode.ToTheFullDepth)
        {
            // Если файл есть - то удаляем его
            if (WinPath != "" && System.IO.File.Exists(WinPath))
            {
                string onlyName = Path.GetFileName(WinPath);
                PortableDeviceFile mtpFile = mtpFindFile(onlyName, MtpFolder);

                if (mtpFile != null)
                {
                    Tablet.DeleteFile(mtpFile);
                }

                // Подготовка процесса копирования
                Tablet.TransferContentToDevice(WinPath, MtpFolder.Id);
                mtpRefreshFolder(MtpFolder, Tablet, RefreshMtpFolder);
            }
        }


        /// <summary>
        /// Копировать mtp-файл в папку
        /// </summary>
        static public void mtpCopyFileToWin(PortableDeviceFile MtpFile, String WinFolder, PortableDevice Tablet)
        {
            if (MtpFile != null)
            {
                string outFilePath = WinFolder + "\\" + MtpFile.Name;

                if (System.IO.File.Exists(outFilePath))
                {
                    System.IO.File.Delete(outFilePath);
                }

                Tablet.DownloadFile(MtpFile, WinFolder);
            }
        }


        /// <summary>
        /// Создать новый каталог и вернуть его свёрнутой структурой
        /// </summary>
        static public PortableDeviceFolder mtpCreateFolder(String newFolderName, PortableDeviceFolder MtpFolder, PortableDevice Tablet)
        {
            Tablet.CreateFolder(MtpFolder.Id, newFolderName);
            // Перечитать спиок файлов целевого каталога
            MtpFolder.Files.Clear();
            Tablet.GetFolderContents0(MtpFolder);

            return mtpFindFolder(newFolderName, MtpFolder);
        }


        /// <summary>
        /// Удалить указанный каталог из библиотеки Mtp
        /// </summary>
        static public void mtpDeleteFolder(PortableDeviceFolder MtpFolder, PortableDevice Tablet)
        {
            Tablet.DeleteFile(MtpFolder);
        }

        /// <summary>
        /// Создать в указанном каталоге все каталоги
        /// </summary>
        static public void winCreateFolders(String ProjectFolder)
        {
            string BASE = ProjectFolder + "\\BASE";
            Directory.CreateDirectory(BASE);
            
            string db = BASE + "\\db";
            Directory.CreateDirectory(db);
            
            string im = BASE + "\\images";
            Directory.CreateDirectory(im);

            string rst = ProjectFolder + "\\Rasters";
            Directory.CreateDirectory(rst);

            // Скопировать все таблицы стилей в каталог
            string StartProjectPath = Application.StartupPath + "\\StartProject";
            string StartProjectStyle = StartProjectPath + "\\Styles";
            My.MyProject.Computer.FileSystem.CopyDirectory(StartProjectStyle, ProjectFolder + "\\Styles");
        }


        /// <summary>
        /// Получить список файлов в папке определённого расширения (win)
        /// </summary>
        static public List<String> winFileList(String WinFolder, String Ext = "*")
        {
            List<String> res = new List<String>();

            DirectoryInfo dirInfo = new DirectoryInfo(WinFolder);

            FileInfo[] infoList;
            if (Ext == "*")
            {
                infoList = dirInfo.GetFiles();
            }
            else
            {
                infoList = dirInfo.GetFiles("*." + Ext);
            }

            foreach (FileInfo info in infoList)
            {
                string name = info.Name;

                res.Add(name);
            }

            return res;
        }



        /// <summary>
        /// Найти файл в папке proj (Project) (win)
        /// </summary>
        static public Boolean winFindFile(String FileName, String WinFolder)
        {
            return File.Exists(WinFolder + "\\" + FileName);
        }

    }
}
