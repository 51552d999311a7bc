using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SherpaProject
{
    public partial class Form1 : Form
    {
        private void MyProject_Save(string Prefix = "", bool SilentMode = false)
        {
            if (!string.IsNullOrEmpty(MyProject.ProjectFolder))
            {
                var FlagMyProjectIsMtp = tmpMtpFolder.LinkedProject == MtpSherpaFolder.LinkedSherpaClassKind.MyProject;
                string SavedProjectLocation;
                if (FlagMyProjectIsMtp)
                    SavedProjectLocation = tmpMtpFolder.MyPath;
                else
                    SavedProjectLocation = MyProject.ProjectFolder;

                MyProject.Save();

                if (!string.IsNullOrEmpty(MyProject.Err))
                {
                    Interaction.MsgBox($"Ошибка при сохранении проекта \r\n{SavedProjectLocation}", MsgBoxStyle.Critical);
                    return;
                }

                // Проект сохранился
                if (FlagMyProjectIsMtp)
                {
                    var PreservChangedRasters = tmpMtpFolder.ChangedRasters;
                    // Если проект открыт из mtp-устройства, то изменения проекта надо распространить на mtp-устройстве
                    // На время синхронизации освобождаем geodatabase
                    MyProject.TemporarilyRelease_dB(PreservChangedRasters);
                    tmpMtpFolder.ChangeComponentStatus(MtpSherpaFolder.State.WinChanged, MtpSherpaFolder.ElType.Db, "");
                    tmpMtpFolder.ChangeComponentStatus(MtpSherpaFolder.State.WinChanged, MtpSherpaFolder.ElType.Config, "");
                    tmpMtpFolder.SyncAllMtComponents(MtpSherpaFolder.RefreshMtpFolderMode.OnlyLevel0);
                    MyProject.RestoreTemporarilyFreed_dB(PreservChangedRasters);
                }

                if (!SilentMode)
                {
                    if (Strings.Trim(Prefix) == "")
                        Interaction.MsgBox($"Проект\r\n{SavedProjectLocation}\r\nсохранен", MsgBoxStyle.Information);
                    else
                        Interaction.MsgBox($"{Prefix}\r\n\r\nПроект\r\n{SavedProjectLocation}\r\nсохранен", MsgBoxStyle.Information);
                }
            }
            else
            {
                Interaction.MsgBox("Нет текущего проекта", MsgBoxStyle.Exclamation);
            }
        }
        internal bool isCurrentProjectDefined(Control CurrentProjectPathControl = null)
        {           
            var ret = !string.IsNullOrEmpty(MyProject.ProjectFolder);
            if (CurrentProjectPathControl != null)
            {
                if (ret)
                {
                    if (tmpMtpFolder.LinkedProject == MtpSherpaFolder.LinkedSherpaClassKind.MyProject)
                        CurrentProjectPathControl.Text = $@"Текущий проект: {tmpMtpFolder.MyPath}";
                    else
                        CurrentProjectPathControl.Text = $@"Текущий проект: {MyProject.ProjectOriginalLocation}";
                }
                else
                {
                    CurrentProjectPathControl.Text = @"Не определен текущий проект!";
                }
                CurrentProjectPathControl.Visible = true;
            }
            return ret;
        }

        internal bool isCurrentProjectDefined_And_LocatedOnLegitimateDevice(bool MtpIsLegitimateDevice, Control CurrentProjectPathControl = null)
        {
            bool ret = !string.IsNullOrEmpty(MyProject.ProjectFolder);
            string Msg = "Не определен текущий проект!";
            if (ret)
            {
                Msg = "Текущий проект: ";
                if (tmpMtpFolder.LinkedProject == MtpSherpaFolder.LinkedSherpaClassKind.MyProject)
                {
                    // Проект открыт из mtp-устройства
                    if (MtpIsLegitimateDevice) // Проект на легитимном mtp-устройстве
                        Msg += tmpMtpFolder.MyPath;
                    else // Проект на нелегитимном mtp-устройстве
                    {
                        ret = false;
                        Msg = "Текущий проект открыт на mtp-устройстве!";
                    }
                }
                else // Проект не из mtp-устройства
                    Msg += MyProject.ProjectFolder;
            }
            if (CurrentProjectPathControl != null)
            {
                CurrentProjectPathControl.Text = Msg;
                CurrentProjectPathControl.Visible = true;
            }
            return ret;
        }

        private bool isProjectsProjectionsCompatible(SherpaClass rProject, SherpaClass BaseProject)
        {
            // Системы проекции проекта и базового проекта должны совпадать
            string rProjWkt = Tiff2MyClass.ConvertWkt2Proj4(rProject.CoordDef.PRJ.WKTString);
            // Случае атомарной ошибки типа "PROJECTION["Gauss_Kruger"],"  вместо PROJECTION[Gauss_Kruger]," ConvertWkt2Proj4 возвращает null
            if (rProjWkt == null)
            {
                rProject.Close();
                Interaction.MsgBox("Ошибка в кординатной системе проекта", MsgBoxStyle.Critical);
                return false;
            }
            var BaseProjWkt = Tiff2MyClass.ConvertWkt2Proj4(BaseProject.CoordDef.PRJ.WKTString);
            if (BaseProjWkt == null)
            {
                rProject.Close();
                Interaction.MsgBox("Ошибка в кординатной системе базового проекта", MsgBoxStyle.Critical);
                return false;
            }
            if (!rProjWkt.Equals(BaseProjWkt))
            {
                rProject.Close();
                Interaction.MsgBox("Система  кординат проекта несовместима с базовой", MsgBoxStyle.Exclamation);
                return false;
            }
            return true;
        }
        // ===================================================================================================================================================
        // Подпроцедуры для работы со страницей "Настройки"
        // ===================================================================================================================================================
        private string ReadPrj(string PrjPath, ref ProjStatus RetCode)
        {
            if (!System.IO.File.Exists(PrjPath))
            {
                RetCode = ProjStatus.FileNotFound;
                return "";
            }

            string PrjValue;
            try
            {
                System.IO.TextReader tr = new System.IO.StreamReader(PrjPath, System.Text.Encoding.GetEncoding(1251));    // Текущая страница кодировки кириллицы
                PrjValue = tr.ReadLine();
                tr.Close();
            }
            catch (Exception ex)
            {
                RetCode = ProjStatus.ReadErr;
                return "";
            }

            RetCode = this.TestPrj(PrjValue);
            if (RetCode != ProjStatus.OK)
                return "";

            return Strings.Trim(PrjValue);
        }


        private ProjStatus WritePrj(string PrjPath, string PrjValue)
        {
            ProjStatus RetCode = this.TestPrj(PrjValue);
            if (RetCode != ProjStatus.OK)
                return RetCode;

            if (System.IO.File.Exists(PrjPath))
                return ProjStatus.FileNotFound;

            try
            {
                System.IO.TextWriter tw = new System.IO.StreamWriter(PrjPath, false, System.Text.Encoding.GetEncoding(1251));    // Текущая страница кодировки кириллицы
                tw.Write(Strings.Trim(PrjValue));
                tw.Close();

                return ProjStatus.OK;
            }
            catch (Exception ex)
            {
                return ProjStatus.WriteErr;
            }
        }


        private ProjStatus TestPrj(string PrjValue)
        {
            if (PrjValue == null || Strings.Trim(PrjValue) == "")
            {
                return ProjStatus.NotDefine;
            }

            var wkt = new GeoWKT(Strings.Trim(PrjValue));
            if (wkt.wktWithErrors)
            {
                return ProjStatus.ErrFormat;
            }

            if (wkt.wktType != GeoWKT.PRJType.Projected || wkt.DefineProj4Def() == "")
            {
                return ProjStatus.Unacceptable;
            }

            string Proj4 = Tiff2MyClass.ConvertWkt2Proj4(Strings.Trim(PrjValue));
            if (Proj4 == null || Proj4 == "")
            {
                return ProjStatus.Unacceptable;
            }

            return ProjStatus.OK;
        }


        private string CrateGaussKrugerPrj(int DatumIndx, double CentralMeridian, double False_Easting, double False_Northing)
        {
            string __ProjectName = "";
            string __Central_Meridian;
            string __DatumName = "";

            //0 - Пулково 1942, 1 - Пулково 1995
            switch (DatumIndx)
            {
                case 0:
                    {
                        __DatumName = "Pulkovo_1942";
                        break;
                    }

                case 1:
                    {
                        __DatumName = "Pulkovo_1995";
                        break;
                    }
            }

            string __GeoCSName = "GCS_" + __DatumName;
            string __GeogName = "D_" + __DatumName;
            string __False_Easting = this.WriteDplPar(False_Easting);
            string __False_Northing = this.WriteDplPar(False_Northing);
            __Central_Meridian = this.WriteDplPar(CentralMeridian);
            string __FullName = __DatumName + "_" + __Central_Meridian;

            __ProjectName = (string)("PROJCS[\"<ProjName>\",GEOGCS[\"<GeoCSName>\",DATUM[\"<DatumName>\",SPHEROID[\"Krasovsky_1940\",6378245.0,298.3]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Gauss_Kruger\"],PARAMETER[\"False_Easting\",<False_Easting>],PARAMETER[\"False_Northing\",<False_Northing>],PARAMETER[\"Central_Meridian\",<Central_Meridian>],PARAMETER[\"Scale_Factor\",1.0],PARAMETER[\"Latitude_Of_Origin\",0.0],UNIT[\"Meter\",1.0]]".Clone());
            __ProjectName = __ProjectName.Replace("<ProjName>", __FullName);
            __ProjectName = __ProjectName.Replace("<GeoCSName>", __GeoCSName);
            __ProjectName = __ProjectName.Replace("<DatumName>", __GeogName);
            __ProjectName = __ProjectName.Replace("<False_Easting>", __False_Easting);
            __ProjectName = __ProjectName.Replace("<False_Northing>", __False_Northing);
            __ProjectName = __ProjectName.Replace("<Central_Meridian>", __Central_Meridian);

            return __ProjectName;
        }


        private double ReadDblPar(string txtPar, double MinVal, double MaxVal, ref RetCodeType RetCode)
        {
            RetCode = RetCodeType.OK;
            double dPar = 0d;
            string sPar = Strings.Trim(txtPar);
            if (sPar == "")
            {
                RetCode = RetCodeType.NotDefine;
                return 0d;
            }

            sPar = sPar.Replace(".", ",");
            try
            {
                dPar = Conversions.ToDouble(sPar);
            }
            catch (Exception ex)
            {
                RetCode = RetCodeType.ErrFormat;
                return 0d;
            }

            if (dPar < MinVal || dPar > MaxVal)
            {
                RetCode = RetCodeType.OutOfRange;
            }

            return dPar;
        }

        private string WriteDplPar(double Val)
        {
            return Conversion.Str(Val).Trim().Replace(",", ".");
        }


        private string RetCode2String(RetCodeType RetCode)
        {
            switch (RetCode)
            {
                case RetCodeType.OK:
                    {
                        return "";
                    }

                case RetCodeType.NotDefine:
                    {
                        return "значение не задано";
                    }

                case RetCodeType.OutOfRange:
                    {
                        return "значение вне допустимого диапазона";
                    }

                case RetCodeType.ErrFormat:
                    {
                        return "ошибка в задании значения";
                    }

                default:
                    {
                        return "не может этого быть";
                    }

            }
        }


        internal static bool WrongFileName(string FileName)
        {
            return System.IO.Path.GetInvalidFileNameChars().Intersect(FileName).Any();
        }

        private class SimpleWait
        {
            private Control WaitControl;
            private Control ParentControl;

            public SimpleWait()
            {
                WaitControl = null;
                ParentControl = null;
            }

            public void Init(Control _WaitControl = null, Control _ParentControl = null)
            {
                WaitControl = _WaitControl;
                ParentControl = _ParentControl;
            }

            public void WaitStart()
            {
                if (WaitControl != null)
                {
                    WaitControl.Visible = true;
                    WaitControl.Refresh();
                    if (ParentControl != null)
                        ParentControl.Invalidate();
                }
            }

            public void WaitFinish()
            {
                if (WaitControl != null)
                    WaitControl.Visible = false;
            }

        }

        private class MyWait_OLD
        {
            // Есть два типа событий:
            // 1. MyProgress.Event(cur, max, text) - 1 раз, для каждой печатаемой MyWait-ом строки
            // 2. MyProgress.Events1Percent() вызывается сигналом 1 раз в секунду, например, чтобы сформировать png-картинку
            // Последний из них делает пустую печать в MyProgress.Event(0, 0, ""), что также должен обработать WaitForm
            // Вывод текстовой информации в WaitForm можно запретить (при создании объекта или в Start).
            private ProgressBar MyProgressBar;
            private Timer _MyTimer;

            private Timer MyTimer
            {
                get
                {
                    return _MyTimer;
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                set
                {
                    var tmpEventHandler = new EventHandler(Timer1_Tick);
                    if (_MyTimer is object)
                    {
                        _MyTimer.Tick -= tmpEventHandler;
                    }

                    _MyTimer = value;
                    if (_MyTimer is object)
                    {
                        _MyTimer.Tick += tmpEventHandler;
                    }
                }
            }

            private int fValue = 0;
            private int MinValue = 0;
            private int MaxValue = 100;
            private int StepValue = 1;
            // Сколько waitform проиграно (могут быть остановки progressbar)
            // Предназначен для задержки
            public MyWait_OLD(ProgressBar _ProgressBar, Timer _Timer)
            {
                MyProgressBar = _ProgressBar;
                MyTimer = _Timer;
                fValue = 0;
                MinValue = 0;
                MaxValue = 100;
                StepValue = 1;
            }

            public void Start()
            {
                fValue = MinValue;
                MyProgressBar.Value = MinValue;
                MyProgressBar.Step = StepValue;
                MyProgressBar.Minimum = MinValue;
                MyProgressBar.Maximum = MaxValue;
                MyProgressBar.Visible = true;
                MyTimer.Interval = 1000; // 1 сек
                MyTimer.Start();
            }

            public void Finish()
            {
                MyTimer.Stop();
                MyProgressBar.Visible = false;
            }

            private void Timer1_Tick(object sender, EventArgs e)
            {
                fValue += StepValue;
                if (fValue > MaxValue)
                    fValue = MinValue;
                MyProgressBar.Value = fValue;
            }

        }

        private class Leg
        {
            public System.Collections.Generic.List<LegEl> Els;
            public Leg()
            {
                Els = new System.Collections.Generic.List<LegEl>();
            }

            public void AddEl(LegEl newEl)
            {
                foreach (var el in Els)
                {
                    if (el.L_code == newEl.L_code)
                        return;
                }
                Els.Add(newEl);
            }

            public bool Write(string FileName)
            {
                IntPtr dbfhandle = MapTools.ShapeLib.DBFCreate(FileName);
                if (dbfhandle.Equals(IntPtr.Zero))
                    return false;

                int NewFieldNo = MapTools.ShapeLib.DBFAddField(dbfhandle, "L_code", MapTools.ShapeLib.DBFFieldType.FTInteger, 6, 0);
                NewFieldNo = MapTools.ShapeLib.DBFAddField(dbfhandle, "B_code", MapTools.ShapeLib.DBFFieldType.FTInteger, 6, 0);
                NewFieldNo = MapTools.ShapeLib.DBFAddField(dbfhandle, "Index", MapTools.ShapeLib.DBFFieldType.FTString, 250, 0);
                NewFieldNo = MapTools.ShapeLib.DBFAddField(dbfhandle, "Text", MapTools.ShapeLib.DBFFieldType.FTString, 255, 0);

                for (int i = 0, loopTo = Els.Count - 1; i <= loopTo; i++)
                {
                    NewFieldNo = MapTools.ShapeLib.DBFWriteIntegerAttribute(dbfhandle, i, 0, Els[i].L_code);
                    NewFieldNo = MapTools.ShapeLib.DBFWriteIntegerAttribute(dbfhandle, i, 1, Els[i].B_code);
                    NewFieldNo = MapTools.ShapeLib.DBFWriteStringAttribute(dbfhandle, i, 2, "");
                    NewFieldNo = MapTools.ShapeLib.DBFWriteStringAttribute(dbfhandle, i, 3, Els[i].Text);
                }

                MapTools.ShapeLib.DBFClose(dbfhandle);
                return true;
            }
        }

        private class LegEl
        {
            public int L_code;
            public int B_code;
            public string Text;
            public LegEl(int _L_code, int _B_code, string _Text)
            {
                L_code = _L_code;
                B_code = _B_code;
                Text = _Text;
            }
        }

        private class ProbaDefs
        {
            public System.Collections.Generic.List<ProbaDef> Els;

            public ProbaDefs()
            {
                Els = new System.Collections.Generic.List<ProbaDef>();
                Els.Add(new ProbaDef("1", "Образец", "OBR", 499014, 499014, "Точки отбора образцов (условно)"));
                Els.Add(new ProbaDef("2", "Штуф", "SHT", 499161, 499161, "Точки отбора штуфных проб (условно)"));
                Els.Add(new ProbaDef("3,4", "Шлиф, Аншлиф", "SHL", 499019, 499019, "Точки отбора на изготовление шлифов и аншлифов"));
                Els.Add(new ProbaDef("6", "Сколковая", "SK", 499004, 499004, "Точки отбора сколковых проб (условно)"));
                Els.Add(new ProbaDef("8", "Протолочная", "PRO", 499016, 499016, "Точки отбора протолочных проб (условно)"));
                Els.Add(new ProbaDef("9", "На абсолютный возраст", "ABS", 499007, 499007, "Точки отбора  на определение абсолютного возраста (обобщенные)"));
                Els.Add(new ProbaDef("10", "Макрофауна (флора)", "FAU", 499011, 499011, "Точки отбора на определение макрофауны (условно)"));
                Els.Add(new ProbaDef("11", "Микрофауна (простейшие)", "MF", 499009, 499009, "Точки отбора на определение микрофауны"));
                Els.Add(new ProbaDef("12", "Споры и пыльца", "SPA", 499010, 499010, "Точки отбора на определение споры и пыльцы"));
                Els.Add(new ProbaDef("13", "Конодонты", "KF", 36460, 36460, "Точки отбора на определение конодонтов (условно)"));
            }

            public System.Collections.Generic.List<string> Prefixes()
            {
                var ret = new System.Collections.Generic.List<string>();
                foreach (var elDef in Els)
                    ret.Add(elDef.ShapePrefix);
                return ret;
            }
        }

        private class ProbaDef
        {
            public System.Collections.Generic.List<int> Codes;
            public string Name;
            public string ShapePrefix;

            public int L_code;
            public int B_code;
            public string Text;
            public int k;

            public ProbaDef(string _Codes, string _Name, string _ShapePrefix, int _L_code, int _B_code, string _Text)
            {
                Codes = new System.Collections.Generic.List<int>();
                int i = _Codes.IndexOf(",");
                if (i < 0)
                    Codes.Add(Conversions.ToInteger(_Codes));
                else
                {
                    Codes.Add(Conversions.ToInteger(_Codes.Substring(0, i)));
                    Codes.Add(Conversions.ToInteger(_Codes.Substring(i + 1)));
                }
                Name = _Name;
                ShapePrefix = _ShapePrefix;

                L_code = _L_code;
                B_code = _B_code;
                Text = _Text;
                k = 0;
            }

            public bool IsToExport(System.Collections.Generic.List<int> MySampleTypes)
            {
                foreach (var i in MySampleTypes)
                {
                    if (Codes.Contains(i))
                        return true;
                }
                return false;
            }
        }

        private class BcodeDef
        {
            public int B_code;
            public string B_codeText;
            public BcodeDef(int _B_code, string _B_codeText)
            {
                B_code = _B_code;
                B_codeText = _B_codeText;
            }
        }
        // ===================================================================================
        // Другие подсказочные классы
        // ===================================================================================
        private class SamplesType
        {
            private string[] Tab;
            private string[] Tab1;

            public SamplesType()
            {
                Tab = new string[15];
                Tab1 = new string[15];
                Tab[0] = "?????";
                Tab[1] = "Образец";
                Tab[2] = "Штуф";
                Tab[3] = "Шлиф";
                Tab[4] = "Аншлиф";
                Tab[5] = "?????";
                Tab[6] = "Сколковая";
                Tab[7] = "?????";
                Tab[8] = "Протолочная";
                Tab[9] = "На абсолютный возраст";
                Tab[10] = "Макрофауна (флора)";
                Tab[11] = "Микрофауна (простейшие)";
                Tab[12] = "Споры и пыльца";
                Tab[13] = "Конодонты";
                Tab1[0] = "?????";
                Tab1[1] = "обр.";
                Tab1[2] = "штуф";
                Tab1[3] = "шлиф";
                Tab1[4] = "аншлиф";
                Tab1[5] = "?????";
                Tab1[6] = "сколк.";
                Tab1[7] = "?????";
                Tab1[8] = "протолочн. ' 8  ";
                Tab1[9] = "абс. возр.";
                Tab1[10] = "макрофауна";
                Tab1[11] = "микрофауна";
                Tab1[12] = "споры";
                Tab1[13] = "конодонты";
            }

            [IndexerName("TxtType")]
            public string this[int Code]
            {
                get
                {
                    if (Code < 0 || Code > 13)
                        return "???????";
                    return Tab[Code];
                }
            }

            public string get_TxtType1(int Code)
            {
                if (Code < 0 || Code > 13)
                    return "???????";
                return Tab1[Code];
            }
        }

        private class BeddTypes
        {
            private BcodeDef[,] Tab;

            public BeddTypes()
            {
                Tab = new BcodeDef[10, 4];
                Tab[0, 0] = new BcodeDef(35050, "Горизонтальное залегание слоистости (пластов)");
                Tab[0, 1] = new BcodeDef(35110, "Наклонное залегание слоистости (пластов)");
                Tab[0, 2] = new BcodeDef(35190, "Вертикальное залегание слоистости (пластов)");
                Tab[1, 0] = new BcodeDef(35080, "Горизонтальное залегание кливажа");
                Tab[1, 1] = new BcodeDef(35140, "Наклонное залегание кливажа");
                Tab[1, 2] = new BcodeDef(35220, "Вертикальное залегание кливажа");
                Tab[2, 0] = new BcodeDef(35081, "Горизонтальное залегание трещин отдельности");
                Tab[2, 1] = new BcodeDef(35141, "Наклонное залегание трещин отдельности");
                Tab[2, 2] = new BcodeDef(35221, "Вертикальное залегание трещин отдельности");
                Tab[3, 0] = new BcodeDef(35090, "Горизонтальное залегание кристаллизационной сланцеватости");
                Tab[3, 1] = new BcodeDef(35160, "Наклонное залегание кристаллизационной сланцеватости");
                Tab[3, 2] = new BcodeDef(35230, "Вертикальное залегание кристаллизационной сланцеватости");
                Tab[4, 0] = new BcodeDef(35100, "Горизонтальное залегание метаморфической полосчатости, гнейсовидности");
                Tab[4, 1] = new BcodeDef(35170, "Наклонное залегание метаморфической полосчатости, гнейсовидности");
                Tab[4, 2] = new BcodeDef(35240, "Вертикальное залегание метаморфической полосчатости, гнейсовидности");
                Tab[5, 0] = new BcodeDef(35070, "Горизонтальное залегание плоскостных структур течения");
                Tab[5, 1] = new BcodeDef(35130, "Наклонное залегание плоскостных структур течения");
                Tab[5, 2] = new BcodeDef(35210, "Вертикальное залегание плоскостных структур течения");
                Tab[6, 0] = new BcodeDef(35060, "Горизонтальное залегание зеркал складчатости");
                Tab[6, 1] = new BcodeDef(35120, "Наклонное залегание зеркал складчатости");
                Tab[6, 2] = new BcodeDef(35200, "Вертикальное залегание зеркал складчатости");
                Tab[7, 0] = new BcodeDef(35640, "Горизонтальное залегание шарниров складок");
                Tab[7, 1] = new BcodeDef(35660, "Наклонное залегание шарниров складок");
                Tab[7, 2] = new BcodeDef(35680, "Вертикальное залегание шарниров складок");
                Tab[8, 0] = new BcodeDef(35050, "Горизонтальное залегание слоистости (пластов)");
                Tab[8, 1] = new BcodeDef(35180, "Опрокинутое залегание слоистости (пластов)");
                Tab[8, 2] = new BcodeDef(35190, "Вертикальное залегание слоистости (пластов)");
            }

            [IndexerName("GetBcodeDef")]
            public BcodeDef this[int StrikeType_Id, double sUg_pad]
            {
                get
                {
                    int ndx;
                    if (sUg_pad == 0d)
                        ndx = 0;
                    else if (sUg_pad == 90d)
                        ndx = 2;
                    else
                        ndx = 1;
                    return Tab[StrikeType_Id - 1, ndx];
                }
            }
        }

        private class MultiText
        {
            public System.Collections.Generic.List<string> Fields;
            public MultiText(string SrcTxt)
            {
                Fields = new System.Collections.Generic.List<string>();
                if (SrcTxt == null)
                    return;
                if (Strings.Trim(SrcTxt) == "")
                    return;
                const short MaxLen = 255;
                string[] arr = Strings.Split(Strings.Trim(SrcTxt), " ");
                var arrSrc = new System.Collections.Generic.List<string>();
                for (int i = 0, loopTo = arr.Count() - 1; i <= loopTo; i++)
                {
                    if (arr[i] != "")
                    {
                        if (arr[i].Length <= MaxLen)
                            arrSrc.Add(arr[i]);
                        else
                            arrSrc.Add(arr[i].Substring(0, MaxLen));
                    }
                }
                var sb = new System.Text.StringBuilder();
                for (int i = 0, loopTo1 = arrSrc.Count - 1; i <= loopTo1; i++)
                {
                    var addedLn = 0;
                    if (sb.Length > 0)
                        addedLn = 1;
                    if (sb.Length + addedLn + arrSrc[i].Length <= MaxLen)
                    {
                        if (sb.Length > 0)
                            sb.Append(" ");
                        sb.Append(arrSrc[i]);
                    }
                    else
                    {
                        Fields.Add(sb.ToString());
                        sb.Clear();
                        sb.Append(arrSrc[i]);
                    }
                }
                if (sb.Length > 0)
                    Fields.Add(sb.ToString());
            }
        }
        // ===================================================================================================================================
        //  Подсказочные классы для кнопки 1.4 "Добавить в проект
        // =================================================================================================================================================
        private class AddDataJob
        {
            public string ErrTxt;
            public System.Collections.Generic.List<string> Authors; // Пустой список
            public DatesInterval DatesFilter;

            public AddDataJob()
            {
                ErrTxt = "";
                if (SherpaProject.My.MyProject.Forms.Form1.AddDataAllAuthorsCheckBox.Checked == true)
                    Authors = null;
                else
                {
                    Authors = new System.Collections.Generic.List<string>();
                    foreach (var a in SherpaProject.My.MyProject.Forms.Form1.AddDataAuthorsCheckedListBox.CheckedItems)
                        Authors.Add(a.ToString());
                    if (Authors.Count == 0)
                        AddErr("Задан пустой список авторов для отбора данных");
                }

                if (SherpaProject.My.MyProject.Forms.Form1.AddDataAllDatesCheckBox.Checked == true)
                    DatesFilter = new DatesInterval();
                else
                {
                    DatesFilter = new DatesInterval(SherpaProject.My.MyProject.Forms.Form1.AddDataDateTimePickerFrom.Value, SherpaProject.My.MyProject.Forms.Form1.AddDataDateTimePickerTo.Value);
                    if (!DatesFilter.IsCorrect)
                        AddErr("Задан неверный интервал отбора данных по датам");
                }
            }

            // отбор пополняющих данных, как в журнале образцов: по автору и по пересечению интервала дат
            public bool Selected(Sherpa.Data.Models.Author Author, System.Collections.Generic.IEnumerable<DateTime> Dates)
            {
                var Interval = new DatesInterval();
                foreach (var d in Dates)
                    Interval.AddDate(d);
                return (Authors == null || Authors.Contains((Author?.Name ?? "").Trim())) && DatesFilter.get_Intersect(Interval);
            }

            private void AddErr(string Err)
            {
                string LcErr = Strings.Trim(Err);
                if (LcErr == "")
                    return;
                if (ErrTxt != "")
                    ErrTxt += "\r\n";
                ErrTxt += LcErr;
            }
        }
        // ====================================================================
        // Сообщения об ошибках в Excel-0документе
        // Они должны быть в единственном числе
        // ====================================================================
        private partial class DocumentsJob
        {
            private const string FieldObsDocPref1 = "Полевой журнал";
            private const string SamplesDocPref1 = "Журнал образцов";

            public string ErrTxt;
            public string ResFolder;
            public string Prefix;
            public bool FlagSplitByAuthors;
            public bool CreateFieldObsDoc;
            public DocWithPhotoType FieldObsDocWithPhoto;
            public bool FlagFieldObsDocDecimalCoord;
            public bool FlagFieldObsDocFull;
            public bool CreateSamplesDoc;
            public System.Collections.Generic.List<string> Authors;
            public DatesInterval DatesFilter;
            public System.Collections.Generic.List<string> ActualAuthors;
        }
    }
}
