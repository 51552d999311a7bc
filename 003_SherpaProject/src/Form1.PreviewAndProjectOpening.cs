namespace SherpaProject {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;
	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;
	using Aspose.Words;
	using Sherpa.Data;
	using MapTools;
	using System.Text;

    public partial class Form1 : System.Windows.Forms.Form {

        private string CreateSamplesDoc(Form1.DocumentsJob Job, string DocPath, Form1.SampleProbaDefs ActualTypes, Form1.ObsWithSamplesList R, int R_BegIndx, int R_EndIndx) {
            string CreateSamplesDoc = "";

            Graphics G;
            var Report = new SamplesWordDoc(DocPath);
            Report.Open(PaperSize.A3, Aspose.Words.Orientation.Landscape, 25, 10, -1, -1);

            G = this.CreateGraphics();
            Report.StartColumns(ActualTypes.GetColumnsTxt(), G);
            G.Dispose();

            Report.CreateGroups();
            Report.CalculateWH(Report.PageWidth);

            CreateSamplesDocHeader(Report, R, R_BegIndx, R_EndIndx);
            Report.StartCreateTable();

            int I, L, R_I;
            int SampleCounter = 0;
            for (R_I = R_BegIndx; R_I <= R_EndIndx; R_I++) {
                var R_El = R.Els[R_I];
                var ObsProbaDefs = R_El.CreateSamlesDefsForJournal(MyProject);
                for (L = 0; L <= ObsProbaDefs.Els.Count - 1; L++) {
                    var ProbaRec = ObsProbaDefs.Els[L];
                    SampleCounter++;

                    var A = new List<string>();
                    A.Add(Strings.Trim(Conversion.Str(SampleCounter)));
                    A.Add(Strings.Trim(R_El.ObsNmb));
                    if (R_El.RouteNmb >= 0) {
                        A.Add(Strings.Trim(Conversion.Str(R_El.RouteNmb)));
                    } else {
                        A.Add("");
                    }
                    A.Add(WordReport.NormUnicode(R_El.Author, true));
                    A.Add(ProbaRec.SampleNum);
                    A.Add(CoordPar.GeoCoordToPrint(R_El.GeoCoord.y, false));
                    A.Add(CoordPar.GeoCoordToPrint(R_El.GeoCoord.x, false));
                    A.Add(WordReport.NormUnicode(ProbaRec.FieldDef, true));
                    A.Add(WordReport.NormUnicode(ProbaRec.ResDef, true));
                    A.Add(ProbaRec.IntBeg);
                    A.Add(ProbaRec.IntEnd);

                    var ActualTypeFlags = new List<bool>();
                    for (I = 0; I <= ActualTypes.Els.Count - 1; I++) {
                        bool typeFound = false;
                        for (int J = 0; J <= ProbaRec.TypeCodes.Count - 1; J++) {
                            if (ActualTypes.Els[I].Codes.Contains(ProbaRec.TypeCodes[J])) {
                                typeFound = true;
                                break;
                            }
                        }
                        ActualTypeFlags.Add(typeFound);
                    }

                    for (I = 0; I <= ActualTypes.Els.Count - 1; I++) {
                        if (ActualTypeFlags[I]) {
                            A.Add(("X"));
                        } else {
                            A.Add((""));
                        }
                    }
                    Report.AddMainRow(A);
                }
            }
            Report.FinishCreateTable();
            Report.Close();
             return CreateSamplesDoc;
        }

        private void CreateSamplesDocHeader(SamplesWordDoc Report, Form1.ObsWithSamplesList R, int R_BegIndx, int R_EndIndx) {
            string Datum_Name;

            //страница 1
            for (int i = 1; i <= 21; i++) {
                Report.InsertSkip();
            }

            Report.WriteLn("Журнал образцов", Color.Black, "Center", 0, 18, true, false);
            Report.WriteLn("(автоматически сформировано по базе данных Sherpa)", Color.Black, "Center", 0, 14, true, false);
            Report.InsertSkip();

            Report.WriteParName("Дата формирования", Color.Black, "Center", 0, 12, true, true);
            Report.WriteParValue(DateAndTime.Today.ToShortDateString(), 12);

            Report.InsertPageBreak();
            //страница 2
            Datum_Name = MyProject.CoordDef.MyDatumName;

            for (int i = 1; i <= 21; i++) {
                Report.InsertSkip();
            }


            Report.WriteLn("Параметры географической системы координат", Color.Black, "Center", 0, 14, true, false);
            Report.InsertSkip();

            Report.WriteParName("Датум", Color.Black, "Center", 0, 12, true, true);
            Report.WriteParValue(Datum_Name, 12);
            Report.WriteParName("Эллипсоид", Color.Black, "Center", 0, 12, true, true);
            Report.WriteParValue("Красовский_1940", 12);
            Report.InsertPageBreak();
        }


        private void CommonTempFolderFindButton_Click(object sender, EventArgs e) {
            FolderBrowserDialog1.Description = "Указать папку для записи временных файлов";
            FolderBrowserDialog1.ShowNewFolderButton = true;
            if (FolderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                bool G;
                string S = Strings.Trim(FolderBrowserDialog1.SelectedPath);
                G = TestCorrectSelectedTab(S, 3, true);
                if (!G) S = "";
                TmpFolder = S;
                CommonTempFolderPathTextBox.Text = S;
                WriteDefaultTempFolder(TmpFolder);
            }

        }

        private bool TestCorrectSelectedTab(string SelectedPath, long MinFreeSpace = 3, bool FlagCheckFreeSpace = false) {
            string R = "";
            //проверить путь на корректность
            R = TestTmpFolderPath(SelectedPath);
            if (Operators.CompareString(R, "", false) != 0) {
                Interaction.MsgBox("НЕОБХОДИМО ЗАДАТЬ КОРРЕКТНЫЙ ПУТЬ К РАБОЧЕЙ ПАПКЕ\r\n         ДЛЯ РАЗМЕЩЕНИЯ ВРЕМЕННЫХ ФАЙЛОВ\r\n\r\n Текущий путь к рабочей папке: <" + SelectedPath + ">\r\n" + R, Microsoft.VisualBasic.Constants.vbExclamation);
                return false;
            }
            //проверить FreeSpace = 3 Гб
            if (!FlagCheckFreeSpace) return true;
            if (MinFreeSpace <= 0) return true;

            R = TestTmpFolderFreeSpace(SelectedPath, MinFreeSpace);
            if (Operators.CompareString(R, "", false) != 0) {
                Interaction.MsgBox(R, Microsoft.VisualBasic.Constants.vbInformation);
                return true;
            }
            return true;
        }

        private bool TestCorrectSelectTabFromTabControl() {
            if (!TestCorrectSelectedTab(TmpFolder)) {
                //автоматчиески вызвать вкладку TmpFolderTabPage
                CommonTempFolderPathTextBox.Text = TmpFolder;
                CommonTempFolderLabel.Visible = false;
                CommonTempFolderGroupBox.Visible = true;
                // после обработчика Selected: Mono вызывает его до смены страниц
                BeginInvoke(new Action(() => TabControl1.SelectedTab = TmpFolderTabPage));
                return false;
            }
            return true;
        }

        private void TestCorrectSelectTabFromConstructor(bool FlagCheckFreeSpace = false) {
            long MinFreeSpace;
            string Zg = "ПРОГРАММА SherpaProject\r\n\r\n";
            string ZT = "";
            //проверить путь на корректность
            ZT = TestTmpFolderPath(TmpFolder);
            if (Operators.CompareString(ZT, "", false) != 0) {
                Interaction.MsgBox(Zg + "НЕОБХОДИМО ЗАДАТЬ КОРРЕКТНЫЙ ПУТЬ К РАБОЧЕЙ ПАПКЕ\r\n         ДЛЯ РАЗМЕЩЕНИЯ ВРЕМЕННЫХ ФАЙЛОВ\r\n\r\n Текущий путь к рабочей папке: <" + TmpFolder + ">\r\n" + ZT, Microsoft.VisualBasic.Constants.vbExclamation);
                TmpFolder = "";
                WriteDefaultTempFolder(TmpFolder);
                //автоматчиески вызвать вкладку TmpFolderTabPage
                CommonTempFolderPathTextBox.Text = TmpFolder;
                CommonTempFolderLabel.Visible = false;
                CommonTempFolderGroupBox.Visible = true;
                TabControl1.SelectedTab = TmpFolderTabPage;
                return;
            }
            //проверить FreeSpace = 3 Гб
            if (!FlagCheckFreeSpace) return;
            MinFreeSpace = 3;
            ZT = TestTmpFolderFreeSpace(TmpFolder, MinFreeSpace);
            if (Operators.CompareString(ZT, "", false) != 0) {
                Interaction.MsgBox(Zg + ZT, Microsoft.VisualBasic.Constants.vbInformation);
                CommonTempFolderPathTextBox.Text = TmpFolder;
                CommonTempFolderLabel.Visible = false;
                CommonTempFolderGroupBox.Visible = true;
                return;
            }
        }

        //TestTmpFolderPath
        private string TestTmpFolderPath(string SelectedPath) {

            //проверить что содержится имя
            if (Operators.CompareString(Strings.Trim(SelectedPath), "", false) == 0) {
                return "Не задан путь к рабочей папке";
            }
            //проверить что не содержится имя диска без пути папки
            if (Operators.CompareString(SelectedPath.Substring(SelectedPath.Length - 1), "\\", false) == 0) {
                return "Должен быть указан путь к папке (но не к диску)";
            }
            //проверить нет ли русских букв
            char[] S;
            string W1 = " АБВГДЕЁЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫЬЭЮЯабвгдеёжзийклмнопрстуфхцчшщъыьэюя";
            S = W1.ToCharArray();
            if (SelectedPath.IndexOfAny(S) >= 0) {
                return "Путь к папке для записи временных файлов не может содержать русские буквы или пробелы!";
            }
            //проверить существует ли папка
            if (!System.IO.Directory.Exists(SelectedPath)) {
                return "Неверный путь к рабочей папке";
            }
            //проверить что нет папки MtpFolder
            if (tmpMtpFolder.LinkedProject != MtpSherpaFolder.LinkedSherpaClassKind.None) return "";

            string TmpMtpFolderPath = SelectedPath + "\\" + wrkMtpProjectName;
            if (System.IO.Directory.Exists(TmpMtpFolderPath)) {
                System.IO.Directory.Delete(TmpMtpFolderPath, true);
            }
            return "";
        }

        //TestTmpFolderFreeSpace
        private string TestTmpFolderFreeSpace(string SelectedPath, long MinFreeSpace) {
            long FreeSpace;
            string DiskName = System.IO.Directory.GetDirectoryRoot(SelectedPath).ToUpper();
            FreeSpace = WinSpace.ComputeFreeSpace(SelectedPath);
            //переделм в мегабайты
            FreeSpace = (long)Math.Round((double)FreeSpace / 1000000.0);
            if ((double)FreeSpace / 1000 < MinFreeSpace) {
                return "Выбрана рабочая папка " + SelectedPath + "\r\nна диске " + DiskName + " около " + Strings.Trim(Conversion.Str(FreeSpace)) + " Мбт свободной памяти\r\n(желательно не менее " + Strings.Trim(Conversion.Str(MinFreeSpace) + " Гбт)");
            }
            return "";
        }

        private void PreViewMapPanel_Paint(object sender, PaintEventArgs e) {
            //Отображение текущего положения на карте
            rRectangleD R = null;
            Graphics G = e.Graphics;
            if (Operators.CompareString(MyProject.ProjectFolder, "", false) != 0) {
              
                //Проверки на условия отображения Preview- карты
                if (PreViewPanelPars == null) return;

                switch (RastersEditMode) {
                    case RastersEditModeType.None:
                        return;
                    case RastersEditModeType.WorkRastersMode:
                        // общий вариант, возможен редактор workRasters на дерегистрацию
                        break;
                    case RastersEditModeType.BaseRastersMode:
                        if (selectedRasterDef == null) return;
                        break;
                }


                //вычислить общий прямоугольник в СК проекта

                switch (RastersEditMode) {
                    case RastersEditModeType.BaseRastersMode:
                        R = ComputeAllRectXY_base();
                        break;
                    case RastersEditModeType.WorkRastersMode:
                        R = ComputeAllRectXY_work();
                        break;
                }

                if (R == null) return;

                //вычислить масштаб картинки
                PanelDef Scr=null;
                if (PreViewPanelPars.Scale < 0) {
                    Scr = new PanelDef(new System.Drawing.Size(PreViewMapPanel.Width, PreViewMapPanel.Height), new PointD(R.xCenter, R.yCenter), (MyProject.MinScale + MyProject.MaxScale) / 2, (double)G.DpiX, (double)G.DpiY, MyProject.CoordDef);
                    double DpiX, DpiY, PanelW, PanelH, kX, kY, k;
                    PointD XYc;
                    DpiX = (double)G.DpiX;
                    DpiY = (double)G.DpiY;
                    PanelW = (double)(PreViewMapPanel.Width - 10) * 0.0254 / DpiX;
                    PanelH = (double)(PreViewMapPanel.Height - 10) * 0.0254 / DpiY;
                    kX = PanelW / (R.width * MyProject.CoordDef.x2m);
                    kY = PanelH / (R.height * MyProject.CoordDef.x2m);
                    k = Math.Min(kX, kY);
                    XYc = new PointD(R.xCenter, R.yCenter);
                    Scr.newScale(k);
                    Scr.xyCenter = XYc;
                    PreViewPanelPars.PanelPos = Scr.PanelPosUp;
                    PreViewPanelPars.Scale = Scr.Scale;
                }
                Scr = new PanelDef(new Size(PreViewMapPanel.Width, PreViewMapPanel.Height), PreViewPanelPars.PanelPos, PreViewPanelPars.Scale, (double)G.DpiX, (double)G.DpiY, MyProject.CoordDef);

                //нарисовать картинку

                var A = new Rectangle(0, 0, PreViewMapPanel.Width, PreViewMapPanel.Height);
                switch (RastersEditMode) {
                    case RastersEditModeType.BaseRastersMode:
                        draw_base(G, Scr, A);
                        break;

                    case RastersEditModeType.WorkRastersMode:
                        draw_work(G, Scr, A);
                        break;
                }

                //нарисовать координату целевого пикселя

                if (PreViewPanelPars.TargetPointXY != null) {
                    var P = new Pen(Color.Red, 2);
                    P.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    Point MyPt = Scr.get_ij_PanelPxls(PreViewPanelPars.TargetPointXY);
                    if (MyPt.Y >= 0) {
                        int X1;
                        int X2;
                        int Y1;
                        int Y2;
                        X1 = 0;
                        X2 = PreViewMapPanel.Width;
                        Y1 = MyPt.Y;
                        Y2 = Y1;
                        G.DrawLine(P, X1, Y1, X2, Y2);
                    }
                    if (MyPt.X >= 0) {
                        int X1;
                        int X2;
                        int Y1;
                        int Y2;
                        X1 = MyPt.X;
                        Y1 = 0;
                        X2 = X1;
                        Y2 = PreViewMapPanel.Height;
                        G.DrawLine(P, X1, Y1, X2, Y2);
                    }
                    P.Dispose();
                }

                Scr = null;
            }
        }

        private rRectangleD ComputeAllRectXY_base() {
            rRectangleD ComputeAllRectXY_base = null;
            RasterLayer Layer;
            RasterGroup Group;
            int I, J;

            var G = selectedRasterDef.Type();
            switch (G) {
                case RasterTreeViewTag.TagType.Layer:
                    //Только один выделенный слой в дереве журналов
                    Layer = (RasterLayer)selectedRasterDef.RasterDef;
                    ComputeAllRectXY_base = Layer.Img.VariantXYrect_0;
                    break;
                case RasterTreeViewTag.TagType.Group:
                    //Только одна выделенная группа журналов
                    Group = (RasterGroup)selectedRasterDef.RasterDef;
                    for (I = 0; I <= Group.Layers.Count - 1; I++) {
                        Layer = Group.Layers[I];
                        if (ComputeAllRectXY_base == null) {
                            ComputeAllRectXY_base = Layer.Img.VariantXYrect_0;
                        } else {
                            ComputeAllRectXY_base = ComputeAllRectXY_base.Union(Layer.Img.VariantXYrect_0);
                        }
                    }
                    break;
                case RasterTreeViewTag.TagType.Root:
                    //Несколько выделенный объектов или отмена выделения в дереве журналов
                    for (J = 0; J <= selectedRasterDef.ProjectRasters.Count - 1; J++) {
                        if (selectedRasterDef.ProjectRasters[J] is RasterLayer) {
                            Layer = (RasterLayer)selectedRasterDef.ProjectRasters[J];
                            if (ComputeAllRectXY_base == null) {
                                ComputeAllRectXY_base = Layer.Img.VariantXYrect_0;
                            } else {
                                ComputeAllRectXY_base = ComputeAllRectXY_base.Union(Layer.Img.VariantXYrect_0);
                            }
                        } else {
                            Group = (RasterGroup)(selectedRasterDef.ProjectRasters[J]);
                            for (I = 0; I <= Group.Layers.Count - 1; I++) {
                                Layer = Group.Layers[I];
                                if (ComputeAllRectXY_base == null) {
                                    ComputeAllRectXY_base = Layer.Img.VariantXYrect_0;
                                } else {
                                    ComputeAllRectXY_base = ComputeAllRectXY_base.Union(Layer.Img.VariantXYrect_0);
                                }
                            }
                        }
                    }
                    break;
            }
            return ComputeAllRectXY_base;
        }

        private rRectangleD ComputeAllRectXY_work() {
            rRectangleD ComputeAllRectXY_work = null;
            RasterDef BaseEl;
            RasterLayer Layer;
            RasterGroup Group;
            int I, J;

            if (workLayerIndx < 0) {
                //все workLayers height (0..1), show (true/false), transparency (0..1)
                for (I = 0; I <= MyProject.workLayers.WorkLayers.Count - 1; I++) {
                    var WL = MyProject.workLayers.WorkLayers[I];
                    BaseEl = WL.BaseElRef;
                    if (BaseEl is RasterLayer) {
                        Layer = (RasterLayer)BaseEl;
                        if (ComputeAllRectXY_work == null) {
                            ComputeAllRectXY_work = Layer.Img.VariantXYrect_0;
                        } else {
                            ComputeAllRectXY_work = ComputeAllRectXY_work.Union(Layer.Img.VariantXYrect_0);
                        }
                    } else {
                        Group = (RasterGroup)BaseEl;
                        for (J = 0; J <= Group.Layers.Count - 1; J++) {
                            Layer = Group.Layers[J];
                            if (ComputeAllRectXY_work == null) {
                                ComputeAllRectXY_work = Layer.Img.VariantXYrect_0;
                            } else {
                                ComputeAllRectXY_work = ComputeAllRectXY_work.Union(Layer.Img.VariantXYrect_0);
                            }
                        }
                    }
                }
            } else {
                //в этом режиме есть указатель на workLayer
                var WL = MyProject.workLayers.WorkLayers[workLayerIndx];
                BaseEl = WL.BaseElRef;
                if (BaseEl is RasterLayer) {
                    Layer = (RasterLayer)BaseEl;
                    ComputeAllRectXY_work = Layer.Img.VariantXYrect_0;
                } else {
                    Group = (RasterGroup)BaseEl;
                    for (J = 0; J <= Group.Layers.Count - 1; J++) {
                        Layer = Group.Layers[J];
                        if (ComputeAllRectXY_work == null) {
                            ComputeAllRectXY_work = Layer.Img.VariantXYrect_0;
                        } else {
                            ComputeAllRectXY_work = ComputeAllRectXY_work.Union(Layer.Img.VariantXYrect_0);
                        }
                    }
                }
            }
            return ComputeAllRectXY_work;
        }

        private void draw_base(Graphics G, PanelDef Screen, Rectangle PanelArea) {
            RasterGroup Group;
            RasterLayer Layer;
            int I, J;
            float MyTransparency = 1;

            var K = selectedRasterDef.Type();
            switch (K) {
                case RasterTreeViewTag.TagType.Layer:
                    Group = selectedRasterDef.ParentGroup();
                    Layer = (RasterLayer)selectedRasterDef.RasterDef;
                    MyTransparency = Transparency(Layer, Group, PreViewPanelPars.FlagStrongShow);
                    if (MyTransparency > 0) {
                        Layer.Img.Draw(G, Screen, PanelArea, MyTransparency);
                    }
                    break;

                case RasterTreeViewTag.TagType.Group:
                    Group = (RasterGroup)selectedRasterDef.RasterDef;
                    for (I = 0; I <= Group.Layers.Count - 1; I++) {
                        Layer = Group.Layers[I];
                        MyTransparency = Transparency(Layer, Group, PreViewPanelPars.FlagStrongShow);
                        if (MyTransparency > 0) {
                            Layer.Img.Draw(G, Screen, PanelArea, MyTransparency);
                        }
                    }
                    break;

                case RasterTreeViewTag.TagType.Root:
                    for (J = 0; J <= selectedRasterDef.ProjectRasters.Count - 1; J++) {
                        if (selectedRasterDef.ProjectRasters[J] is RasterLayer) {
                            Layer = (RasterLayer)(selectedRasterDef.ProjectRasters[J]);
                            MyTransparency = Transparency(Layer, null, PreViewPanelPars.FlagStrongShow);
                            if (MyTransparency > 0) {
                                Layer.Img.Draw(G, Screen, PanelArea, MyTransparency);
                            }
                        } else {
                            Group = (RasterGroup)(selectedRasterDef.ProjectRasters[J]);
                            for (I = 0; I <= Group.Layers.Count - 1; I++) {
                                Layer = Group.Layers[I];
                                MyTransparency = Transparency(Layer, Group, PreViewPanelPars.FlagStrongShow);
                                if (MyTransparency > 0) {
                                    Layer.Img.Draw(G, Screen, PanelArea, MyTransparency);
                                }
                            }
                        }
                    }
                    break;
            }
        }

        private void draw_work(Graphics G, PanelDef Screen, Rectangle PanelArea) {
            RasterDef BaseEl;
            RasterGroup Group;
            RasterLayer WorkLayerItem;
            int I, J;
            bool ShowThis;
            float MyTransparency;

            if (workLayerIndx < 0) {
                //все workLayers height (0..1), show (true/false), transparency (0..1)
                for (I = 0; I <= MyProject.workLayers.WorkLayers.Count - 1; I++) {
                    var WL = MyProject.workLayers.WorkLayers[I];
                    if (WL.Show && WL.Transparency > 0) {
                        BaseEl = WL.BaseElRef;
                        if (BaseEl is RasterGroup) {
                            Group = (RasterGroup)BaseEl;
                            for (J = 0; J <= Group.Layers.Count - 1; J++) {
                                WorkLayerItem = Group.Layers[J];
                                MyTransparency = WL.Transparency * WorkLayerItem.Transparency;
                                ShowThis = WL.Show & WorkLayerItem.Show;
                                if (ShowThis && MyTransparency > 0 && WorkLayerItem.Img != null && WorkLayerItem.Img.OpenMode == TiledImageClass.OpenModeType.Read) {
                                    WorkLayerItem.Img.Draw(G, Screen, PanelArea, MyTransparency);
                                }
                            }
                        } else {
                            WorkLayerItem = (RasterLayer)BaseEl;
                            if (WorkLayerItem.Img != null && WorkLayerItem.Img.OpenMode == TiledImageClass.OpenModeType.Read) {
                                WorkLayerItem.Img.Draw(G, Screen, PanelArea, WL.Transparency);
                            }
                        }
                    }
                }
            } else {
                //в этом режиме есть указатель на workLayer
                var WL = MyProject.workLayers.WorkLayers[workLayerIndx];
                if (WL.Show && WL.Transparency > 0) {
                    BaseEl = WL.BaseElRef;
                    if (BaseEl is RasterGroup) {
                        Group = (RasterGroup)BaseEl;
                        for (J = 0; J <= Group.Layers.Count - 1; J++) {
                            WorkLayerItem = Group.Layers[J];
                            MyTransparency = WL.Transparency * WorkLayerItem.Transparency;
                            ShowThis = WL.Show & WorkLayerItem.Show;
                            if (ShowThis && MyTransparency > 0 && WorkLayerItem.Img != null && WorkLayerItem.Img.OpenMode == TiledImageClass.OpenModeType.Read) {
                                WorkLayerItem.Img.Draw(G, Screen, PanelArea, MyTransparency);
                            }
                        }
                    } else {
                        WorkLayerItem = ((RasterLayer)BaseEl);
                        if (WorkLayerItem.Img != null && WorkLayerItem.Img.OpenMode == TiledImageClass.OpenModeType.Read) {
                            WorkLayerItem.Img.Draw(G, Screen, PanelArea, WL.Transparency);
                        }
                    }
                }
            }
        }

        private float Transparency(RasterLayer Layer, RasterGroup ParentGroup, bool FlagStrongShow) {
            if (FlagStrongShow) return 1;
            if (ParentGroup == null) {
                if (Layer.Show) {
                    return Layer.Transparency;
                } else {
                    return 0;
                }
            } else {
                if ((Layer.Show & ParentGroup.Show)) {
                    return Layer.Transparency * ParentGroup.Transparency;
                } else {
                    return 0;
                }
            }
        }

        //Функции для работы со временной папкой

        private string ReadDefaultTempFolder() {
            string TmpFolderPath = "";
            string FileName = Application.StartupPath + "\\TmpFolder.txt";
            if (System.IO.File.Exists(FileName)) {
                System.IO.StreamReader File = new System.IO.StreamReader(FileName, Encoding.GetEncoding("windows-1251"));
                TmpFolderPath = Strings.Trim(File.ReadLine());
                File.Close();
            }
            return TmpFolderPath;
        }

        private void WriteDefaultTempFolder(string TempFolderPath) {
            string FileName = Application.StartupPath + "\\TmpFolder.txt";
            if (System.IO.File.Exists(FileName)) {
                System.IO.File.Delete(FileName);
            }
            System.IO.StreamWriter File = new System.IO.StreamWriter(FileName, false, Encoding.GetEncoding("windows-1251"));
            File.WriteLine(TempFolderPath);
            File.Close();
        }

        private void Nulled_MyProject() {
            if (MyProject != null) MyProject.Close();
         
            if (tmpMtpFolder.LinkedProject != MtpSherpaFolder.LinkedSherpaClassKind.None) {
                tmpMtpFolder.OnlyReadMode = true;
                tmpMtpFolder.DisconnectWithWinProject();
            }
            tmpMtpFolder.Disconnect();
        }

        private void Close_MyProject(bool FlagSave = true) {

            if (FlagSave) MyProject.Save();
            if (tmpMtpFolder.LinkedProject == MtpSherpaFolder.LinkedSherpaClassKind.MyProject) {
                tmpMtpFolder.DisconnectWithWinProject();
            } else {
                MyProject.Close();
            }
        }

        private void Close_ExtProject(bool FlagSave = true) {

            if (FlagSave) ExProject.Save();
            if (tmpMtpFolder.LinkedProject == MtpSherpaFolder.LinkedSherpaClassKind.ExtProject) {
                tmpMtpFolder.DisconnectWithWinProject();
            } else {
                ExProject.Close();

            }
        }

        private string FindAndOpen_MyProject(bool mtpFlag, TextBox rProjectPathTextBox) {
            string Tmp = "";

            Nulled_MyProject();

            rProjectPathTextBox.Text = "";

            if (mtpFlag) {
                tmpMtpFolder.Disconnect();
                var viewMtpEditorForm = new ViewMtpTree(false, "");
                if (viewMtpEditorForm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    tmpMtpFolder = viewMtpEditorForm.MyProject;
                    rProjectPathTextBox.Text = tmpMtpFolder.MyPath;
                    Wait.WaitStart();
                    Tmp = tmpMtpFolder.ConnectWithWinProject(TmpFolder + "\\" + wrkMtpProjectName, MtpSherpaFolder.LinkedSherpaClassKind.MyProject, MyProject, false);
                    Wait.WaitFinish();
                    if (Operators.CompareString(Tmp, "", false) != 0) {
                        Interaction.MsgBox("Ошибка при открытии проекта: " + Tmp, MsgBoxStyle.Critical);
                        rProjectPathTextBox.Text = "";
                        return "";
                    }
                } else {
                    tmpMtpFolder.Disconnect();
                    rProjectPathTextBox.Text = "";
                    return "";
                }
                return wrkMtpProjectName;
            } else {
                return FindAndOpenSherpaProject(MyProject, rProjectPathTextBox);
            }
        }

        private string FindAndOpen_ExtProject(bool mtpFlag, TextBox rProjectPathTextBox, bool OnlyReadMode = true) {
            string Tmp = "";

            Close_ExtProject(true);

            rProjectPathTextBox.Text = "";

            if (mtpFlag) {
                tmpMtpFolder.Disconnect();

                var viewMtpEditorForm = new ViewMtpTree(false, "");
                if (viewMtpEditorForm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    tmpMtpFolder = viewMtpEditorForm.MyProject;
                    rProjectPathTextBox.Text = tmpMtpFolder.MyPath;
                    Wait.WaitStart();
                    Tmp = tmpMtpFolder.ConnectWithWinProject(TmpFolder + "\\" + wrkMtpProjectName, MtpSherpaFolder.LinkedSherpaClassKind.ExtProject, ExProject, OnlyReadMode);
                    Wait.WaitFinish();
                    if (Operators.CompareString(Tmp, "", false) != 0) {
                        Interaction.MsgBox("Ошибка при открытии проекта: " + Tmp, MsgBoxStyle.Critical);
                        rProjectPathTextBox.Text = "";
                        return "";
                    }
                    if (!isProjectsProjectionsCompatible(ExProject, MyProject)) {
                        rProjectPathTextBox.Text = "";
                        return "";
                    }
                } else {
                    tmpMtpFolder.Disconnect();
                    rProjectPathTextBox.Text = "";
                    return "";
                }
                return wrkMtpProjectName;
            } else {
                return FindAndOpenSherpaProject(ExProject, rProjectPathTextBox, MyProject);
            }
        }

        private string FindAndOpenSherpaProject(SherpaClass rProject, TextBox rProjectPathTextBox, SherpaClass BaseProject = null) {
            string dirPath = "", Tmp = "";

            rProject.Save();
            rProject.Close();

            rProjectPathTextBox.Text = "";
            dirPath = SherpaClass.FindSherpaProjectFolder();
            if (Operators.CompareString(dirPath, "", false) == 0) {
                return "";
            }
            if (BaseProject != null && Operators.CompareString(dirPath, BaseProject.ProjectFolder, false) == 0) {
                Interaction.MsgBox("Указанный проект совпадает с текущим", MsgBoxStyle.Exclamation);
                return "";
            }
            Wait.WaitStart();
            Tmp = rProject.Open(dirPath, true);
            Wait.WaitFinish();
            if (Operators.CompareString(Tmp, "", false) != 0) {
                Interaction.MsgBox("Ошибка при открытии проекта: " + Tmp, MsgBoxStyle.Critical);
                rProjectPathTextBox.Text = "";
                return "";
            }
            rProjectPathTextBox.Text = dirPath;
            if (BaseProject != null && !isProjectsProjectionsCompatible(rProject, BaseProject)) {
                rProjectPathTextBox.Text = "";
                return "";
            }
            return new System.IO.DirectoryInfo(dirPath).Name;
        }
    }

}
