using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using OSGeo.GDAL;
using OSGeo.OSR;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Drawing;
using MapTools;
using RouteLib;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.IO;
namespace SherpaProject
{
    class Tiff2MyClass
    {
        public double yTop;
        public double yBottom;
        public double xLeft;
        public double xRight;
        public int width0;
        public int height0;
        byte[] r;
        byte[] g;
        byte[] b;
        byte[] a;
        public bool Full_rgba;
        public int ReductionFactor;
        public int widthSc;
        public int heightSc;
        public PixelFormat MyPixelFormat;
        Dataset Ds;
        BandIndxDef BandsDef;
        double[] adfGeoTransform;
        ProjDef TagProj;
        ProjDef SrcProj;
        BandIndxDef Src_BandsDef;
        double[] Src_adfGeoTransform;
        private List<string> TmpFiles;


        public Tiff2MyClass()
        {
            adfGeoTransform = new double[6];
            Src_adfGeoTransform = new double[6];
            r = null;
            g = null;
            b = null;
            a = null;
            ReductionFactor = 1;
            TmpFiles = new List<string>();
        }

      // Открытие  файла.
      // ----------------------------------------------------------------------------------
      //
        public string Open(string FilePath, string TargetProjection, string TmpFolder, bool FlagExtDef,rRectangleD workExtent,double centralMeridian,
            double maxLongitudeDistance,double maxLattitudeDistance)
        {
            string Result;
            bool FlagNativeProjection;
            bool FlagNativeTransform;
            int width;
            int height;
            bool FlagTransform;

            OpenStart(); 

            Gdal.AllRegister();

            // Открытие исходного файла приемного растра 
            //
            if (!System.IO.File.Exists(FilePath))
            {
                OpenFinality();
                return FilePath + ": не найден";
            }

            // Проверка существубьщей папки для временных файлов
            //
            if (!System.IO.Directory.Exists(TmpFolder))
                {
                     OpenFinality();
                     return TmpFolder + ": папка для записи временных файлов не найдена";
                }

            // проекция целевого проекта
            //
             if (Strings.StrComp(TargetProjection, "", CompareMethod.Binary) != 0)
            {
                TagProj.Init(TargetProjection);
                if (TagProj.Status != ProjDef.ProjStatus.OK)
                {
                    OpenFinality();
                    return "Задана не распознаваемая проекция проекта";
                }
            }
            
            // Открытие источника
            //
            Ds = Gdal.Open(FilePath, Access.GA_ReadOnly);
            if (Ds == null)
            {
                OpenFinality();
                return FilePath + ": не открыт";
            }



            // Создание класса определений цветов исходного растра
            //
            Src_BandsDef = new BandIndxDef(Ds);
            if (Strings.StrComp(Src_BandsDef.ErrTxt, "", CompareMethod.Binary) != 0)
            {
                string ss = String.Copy(Src_BandsDef.ErrTxt);
                OpenFinality();
                return FilePath + ": " + ss;
            }

            
            // Определения легальности переноса растра в проект

            //  получение геоглификов  исходного растра и их анализ
            //   (true при наличии хотя бы одного достаточных для целей перепроектирования)
            //
            Result = GetGeoReference(FlagExtDef,FilePath, out FlagNativeProjection, out FlagNativeTransform );
            if (Strings.StrComp(Result, "", CompareMethod.Binary) != 0)
            {
                OpenFinality();
                return Result;
            }
           

            // приведение проекции исходного растра к проекции назначения
            //
            // Нет проекции проекта? - назначим проекцию исходного растра
            if (TagProj.Status == ProjDef.ProjStatus.NotDefined)
                 TagProj.Init(SrcProj.Proj4);
                
            OSGeo.OSR.SpatialReference srs0 = TagProj.GeoProj();
            OSGeo.OSR.SpatialReference srs1 = SrcProj.Proj();
            adfGeoTransform = Src_adfGeoTransform;

            // Последний шанс определить прямоугольник пространственного расположения растра
            //  и превысим ли мы размеры рабочего экстента 
            //
            double[] dSrcLimits = ComputeResMinMax_XY(Ds,srs1,srs0);
            if (dSrcLimits == null)
            {
                OpenFinality();
                return "-- Не определяются границы изображения";
            }
            double dLeft = dSrcLimits[0];
            double dBottom = dSrcLimits[1];
            double dRight = dSrcLimits[2];
            double dTop = dSrcLimits[3];

            if (workExtent != null)
            {
                dBottom = Math.Min(dBottom, workExtent.yBottom);
                dTop = Math.Max(dTop, workExtent.yTop);
            }

            if (dTop - dBottom > maxLattitudeDistance)
            {
                OpenFinality();
                return "-- Растр недопустимо расширяет высоту рабочего экстента";
            }
            if (Math.Abs(dLeft - centralMeridian) > maxLongitudeDistance || Math.Abs(dRight - centralMeridian) > maxLongitudeDistance)
            {
                OpenFinality();
                return "-- Растр недопустимо расширяет ширину рабочего экстента";
            }


            // Определение необходимости перевода исходного растра в целевую проекцию
            if ((FlagNativeProjection && (Strings.StrComp(Strings.Trim(SrcProj.Proj4), Strings.Trim(TagProj.Proj4), CompareMethod.Binary) == 0)) &&
                (Src_adfGeoTransform[2] == 0) &&
                (Src_adfGeoTransform[4] == 0))
                {
                    FlagTransform = false;
                }
            else
                {
                        FlagTransform = true;
                }

            // Создание различных вариантов загружаемого растра
            //
            TmpFiles = new List<string>();
            if (FlagTransform)
            {
                    //  Перевод исходного растра  в временный файл с целевой проекцией
                    //
                    bool bResult;

                    string FilePathRes;
                    FilePathRes = FilePath;
                    Src_BandsDef.DisposeMyBands();

                    if (!(FlagNativeProjection & FlagNativeTransform))
                    {
                        FilePathRes = TmpFolder + "temp0.tif";
                        TmpFiles.Add(String.Copy(FilePathRes));
                        if (System.IO.File.Exists(FilePathRes)) System.IO.File.Delete(FilePathRes);

                        // создадим копию растра с точной его проекцией
                        string s = CreateTmpFile(FilePathRes, Ds, SrcProj.Wkt, Src_adfGeoTransform);
                        if (Strings.StrComp(s, "", CompareMethod.Binary) != 0)
                        {
                            OpenFinality();
                            return FilePath + ": " + s;
                        }

                    }

                    Ds.Dispose();
                    Ds = null;


                    // рассчитаем преобразование растра из старой проекции
                    string GDAL_Filepath;

                     GDAL_Filepath = TmpFolder + "temp.tif";
                    TmpFiles.Add(string.Copy(GDAL_Filepath));
                    if (File.Exists(GDAL_Filepath)) File.Delete(GDAL_Filepath);
                    bResult = GdalWarpExecute(FilePathRes, GDAL_Filepath, SrcProj.Proj4,  TagProj.Proj4);
                    if (FilePathRes != FilePath) File.Delete(FilePathRes);
                    if (!bResult)
                    {
                        OpenFinality();
                        return FilePath + ": преобразование растра не выполнено!\r\n(возможно не хватает места в Рабочей папке)";
                     }
                    if (!File.Exists(GDAL_Filepath))
                    {
                        OpenFinality();
                        return GDAL_Filepath + ": не найден";
                    }
                // Открытие изображение с целевой преобразования
                    Ds = Gdal.Open(GDAL_Filepath, Access.GA_ReadOnly);
                    if (Ds == null)
                     {
                        OpenFinality();
                        return GDAL_Filepath + ": не открыт";
                     }

                    Ds.GetGeoTransform(adfGeoTransform);

                    BandsDef =new BandIndxDef(Ds, Src_BandsDef);
                    Src_BandsDef = null;
                }
                 else
                {
                    BandsDef = Src_BandsDef;
                    adfGeoTransform = Src_adfGeoTransform;
                }

            // определение цветов растра
            // 
            if (BandsDef.ColorType == BandIndxDef.RasterColorType.NONE)
                {
                    OpenFinality();
                    return "Не определена цветовая схема импортиремого растра";
                }

            // размеры 
            if (!BandsDef.WidthHeight(out width, out height))
                {
                    OpenFinality();
                    return "Ошибка определения ширины и высоты импортиремого растра";
                }
              
            if (BandsDef.AlphaIndx >= 0)
            {
                MyPixelFormat = PixelFormat.Format32bppArgb;
            }
            else
            {
                MyPixelFormat = PixelFormat.Format24bppRgb;
            }

            if (!AllocateRGBA(width, height, (BandsDef.AlphaIndx >= 0)))
            {
                OpenFinality();
                return "Слишком большой растр - не хватает оперативной памяти";
            }
            if ( Full_rgba && !BandsDef.ReadInMemory(width, height, r, g, b, a))
            {
                OpenFinality();
                return "Ошибка ввода цветовых каналов";
            }

            //  Установка растра в класс
            //
            width0 = width;
            height0 = height;
            xLeft = GetXPosition(0, 0);
            xRight = GetXPosition(width0, 0);
            yTop = GetYPosition(0, 0);
            yBottom = GetYPosition(0, height0);
            ReductionFactor = 1;
            widthSc = width0;
            heightSc = height0;

            if (Full_rgba) OpenFinality();

           
            return "";

        }

        public void Close()
        {
            OpenFinality();

            r = null;
            g = null;
            b = null;
            a = null;
            GC.Collect();
            
        }

        public bool IsScalable()
        {
            return (true);
        }

        public bool SetReductionFactor(int newReductionFactor)
        {
            if (!IsScalable()) return (false);
            if (newReductionFactor <= 0) return (false);

            ReductionFactor = newReductionFactor;
            widthSc = (int)Math.Round(Math.Round( (double)width0 / (double)ReductionFactor));
            heightSc = (int)Math.Round( Math.Round((double)height0 / (double)ReductionFactor));

            return (true);
        }

        public Bitmap ReadTileFromTiff(int iResRowStart, int jResColStart, int WidthResTile, int HeightResTile)
        {
            int j;
            int k;
            short ByteByPixel;

            // определим окончательные размеры читаемого в растр фрагмента( уже с rf)
            // 
            int jSrcBeg = jResColStart * ReductionFactor;
            int Src_widthToReadResTile = Math.Min(width0 - jResColStart * ReductionFactor, WidthResTile * ReductionFactor);
            j = WidthResTile;
             
            int iSrcBeg = iResRowStart * ReductionFactor;
             int Src_heightToReadResRibbon = Math.Min(height0 - iResRowStart * ReductionFactor, HeightResTile * ReductionFactor);
            k = HeightResTile;

             // создадим копию растра с сокращенными размерами
            Bitmap b1 = new Bitmap(WidthResTile, HeightResTile, MyPixelFormat);
            Rectangle R1 = new Rectangle(0, 0, b1.Width, b1.Height);
            BitmapData BD1 = b1.LockBits(R1, ImageLockMode.ReadWrite, b1.PixelFormat);
            byte[] DstPix = new byte[BD1.Stride * BD1.Height];

            if (MyPixelFormat == PixelFormat.Format32bppArgb)
            {
                ByteByPixel = 4;
            }
            else
            {
                ByteByPixel = 3;
            }

            // Обычный случай чтения -- 1:1
            //
            float[,] valRowK;
            int[] kandRowK;
            int Src_iRowBeg;
            int Src_iRowEnd;
            int Src_jColBeg;
            int bitmapStride;
            int Src_idx0;
            int p;
            byte[,] SrcRowBytes;
            int i;
            int iByte;
            int index;

                        valRowK = new float[1, 1];
                        kandRowK = new int[1];
                        SrcRowBytes = new byte[1, 1];
            
                if (ReductionFactor == 1)
                {

                    for (i = iSrcBeg; i <= (iSrcBeg + Src_heightToReadResRibbon - 1); i++)
                    {
                        // чтение Кадра по длине Адаптера
                        // А ширина у адаптера-- WidthResTile      0->WidthRes - 1
                        //  


                        Src_idx0 = i * width0;
                        // смещение внутри DstPix по строкам
                        bitmapStride = (i - iSrcBeg) * BD1.Stride;

                        for (p = jSrcBeg; p <= jSrcBeg + Src_widthToReadResTile - 1; p++)
                        {

                            // смещение внутри DstPix по столбцам (с учетом размера dst(1)=3 байт/точку
                            iByte = bitmapStride + (p - jSrcBeg) * ByteByPixel;

                            // смещение в исходном массиве
                            index = Src_idx0 + p;
                            DstPix[iByte + 0] = b[index];
                            DstPix[iByte + 1] = g[index];
                            DstPix[iByte + 2] = r[index];
                            if (ByteByPixel == 4)
                            {
                                DstPix[iByte + 3] = a[index];
                            }
                        }
                    }
                }
                else
                {
                    valRowK = new float[ByteByPixel,WidthResTile];
                    kandRowK = new int[WidthResTile];
                    SrcRowBytes = new byte[ByteByPixel, Src_widthToReadResTile];

                    for (int iRs=0 ; iRs<=HeightResTile-1; iRs++ )
                    {
                    bitmapStride = iRs * BD1.Stride;

                    Array.Clear(valRowK, 0, valRowK.Length);
                    Array.Clear(kandRowK, 0, kandRowK.Length);

                    Src_iRowBeg = (iResRowStart + iRs) * ReductionFactor;
                    Src_iRowEnd = Math.Min(Src_iRowBeg + ReductionFactor, height0) - 1; ;

                    for (i = Src_iRowBeg; i <= Src_iRowEnd; i++)
                    {
                        Src_jColBeg = i * width0 + jResColStart * ReductionFactor;

                        index = Src_jColBeg;
                        for (j = 0; j <= (Src_widthToReadResTile - 1); j++)
                        {
                            {
                                SrcRowBytes[0, j] = r[index];
                                SrcRowBytes[1, j] = g[index];
                                SrcRowBytes[2, j] = b[index];
                                if (ByteByPixel == 4) SrcRowBytes[3, j] = a[index];
                            }
                            index++;
                        }
                        SrcRowProcess(ReductionFactor, Src_widthToReadResTile, WidthResTile, ByteByPixel, SrcRowBytes, valRowK, kandRowK);
                    }

                    for (j = 0; j <= (WidthResTile - 1); j++)
                    {

                        iByte = bitmapStride + j * ByteByPixel;
                        {
                            for (p = 0; p <= (ByteByPixel - 1); p++)
                            {
                                valRowK[p, j] = (float)Math.Min(255.0, (valRowK[p, j] / Math.Max(1, kandRowK[j])));
                            }
                        }
                        DstPix[iByte + 0] = (byte)Math.Round(valRowK[2, j]);
                        DstPix[iByte + 1] = (byte)Math.Round(valRowK[1, j]);
                        DstPix[iByte + 2] = (byte)Math.Round(valRowK[0, j]);
                        if (ByteByPixel == 4) DstPix[iByte + 3] = (byte)Math.Round(valRowK[3, j]);
                    }
                }
                }

            // Копирование
            Marshal.Copy(DstPix, 0, BD1.Scan0, DstPix.Length);
            b1.UnlockBits(BD1);

            // Отдача результатов
            //
            return (b1);
        }
        public Bitmap ReadTileFromBigTiff(int iResRowStart, int jResColStart, int WidthResTile, int HeightResTile)
        {
            int j;
            int k;
            short ByteByPixel;
            
            // определим окончательные размеры читаемого в растр фрагмента( уже с rf)
            // 
            int jSrcBeg = jResColStart * ReductionFactor;
            int Src_widthToReadResTile = Math.Min(width0 - jResColStart * ReductionFactor, WidthResTile * ReductionFactor);
            j = WidthResTile;

            int iSrcBeg = iResRowStart * ReductionFactor;
            int Src_heightToReadResTile = Math.Min(height0 - iResRowStart * ReductionFactor, HeightResTile * ReductionFactor);
            k = HeightResTile;

            // создадим копию растра с сокращенными размерами
            Bitmap b1 = new Bitmap(WidthResTile, HeightResTile, MyPixelFormat);
            Rectangle R1 = new Rectangle(0, 0, b1.Width, b1.Height);
            BitmapData BD1 = b1.LockBits(R1, ImageLockMode.ReadWrite, b1.PixelFormat);
            byte[] DstPix = new byte[BD1.Stride * BD1.Height];

            if (MyPixelFormat == PixelFormat.Format32bppArgb)
            {
                ByteByPixel = 4;
            }
            else
            {
                ByteByPixel = 3;
            }

            // Обычный случай чтения -- 1:1
            //
            float[,] valRowK;
            int[] kandRowK;
            int Src_iRowBeg;
            int Src_iRowEnd;
            int bitmapStride;
            int p;
            byte[,] SrcRowBytes;
            int i;
            int iByte;
            int index;

            valRowK = new float[1, 1];
            kandRowK = new int[1];
            SrcRowBytes = new byte[1, 1];

            if (ReductionFactor == 1)
            {

                for (i = iSrcBeg; i <= (iSrcBeg + Src_heightToReadResTile - 1); i++)
                {
                    // чтение Кадра по длине Адаптера
                    // А ширина у адаптера-- WidthResTile      0->WidthRes - 1
                    //  

                    BandsDef.ReadFragmentInMemory(i, jSrcBeg, jSrcBeg + Src_widthToReadResTile - 1, r, g, b, a);

                    // смещение внутри DstPix по строкам
                    bitmapStride = (i - iSrcBeg) * BD1.Stride;

                    for (p = jSrcBeg; p <= jSrcBeg + Src_widthToReadResTile - 1; p++)
                    {

                        // смещение внутри DstPix по столбцам (с учетом размера dst(1)=3 байт/точку
                        iByte = bitmapStride + (p - jSrcBeg) * ByteByPixel;

                        // смещение в исходном массиве
                        index = p - jSrcBeg;
                        DstPix[iByte + 0] = b[index];
                        DstPix[iByte + 1] = g[index];
                        DstPix[iByte + 2] = r[index];
                        if (ByteByPixel == 4)
                        {
                            DstPix[iByte + 3] = a[index];
                        }
                    }
                }
            }
            else
            {
                valRowK = new float[ByteByPixel,WidthResTile];
                kandRowK = new int[WidthResTile];
                SrcRowBytes = new byte[ByteByPixel, Src_widthToReadResTile];

                for (int iRs = 0; iRs <= HeightResTile - 1; iRs++)
                {
                    bitmapStride = iRs * BD1.Stride;

                    Array.Clear(valRowK, 0, valRowK.Length);
                    Array.Clear(kandRowK, 0, kandRowK.Length);

                    Src_iRowBeg = (iResRowStart + iRs) * ReductionFactor;
                    Src_iRowEnd = Math.Min(Src_iRowBeg + ReductionFactor, height0) - 1; ;

                    for (i = Src_iRowBeg; i <= Src_iRowEnd; i++)
                    {
                        BandsDef.ReadFragmentInMemory(i, jResColStart * ReductionFactor, jResColStart * ReductionFactor +  Src_widthToReadResTile - 1, r, g, b, a);

                        index = 0;
                        for (j = 0; j <= (Src_widthToReadResTile - 1); j++)
                        {
                            {
                                SrcRowBytes[0, j] = r[index];
                                SrcRowBytes[1, j] = g[index];
                                SrcRowBytes[2, j] = b[index];
                                if (ByteByPixel == 4) SrcRowBytes[3, j] = a[index];
                            }
                            index++;
                        }
                        SrcRowProcess(ReductionFactor, Src_widthToReadResTile, WidthResTile, ByteByPixel, SrcRowBytes, valRowK, kandRowK);
                    }

                    for (j = 0; j <= (WidthResTile - 1); j++)
                    {
                        iByte = bitmapStride + j * ByteByPixel;
                        {
                            for (p = 0; p <= (ByteByPixel - 1); p++)
                            {
                                valRowK[p, j] = (float)Math.Min(255.0, (valRowK[p, j] / Math.Max(1, kandRowK[j])));
                            }
                        }
                        DstPix[iByte + 0] = (byte)Math.Round(valRowK[2, j]);
                        DstPix[iByte + 1] = (byte)Math.Round(valRowK[1, j]);
                        DstPix[iByte + 2] = (byte)Math.Round(valRowK[0, j]);
                        if (ByteByPixel == 4) DstPix[iByte + 3] = (byte)Math.Round(valRowK[3, j]);
                    }
                }
            }

            // Копирование
            Marshal.Copy(DstPix, 0, BD1.Scan0, DstPix.Length);
            b1.UnlockBits(BD1);

            // Отдача результатов
            //
            return b1;
        }

        public static string ConvertWkt2Proj4(string WktProjection)
        {
            string Proj4Definition ="";
            string ds;
            int p;

            OSGeo.OSR.SpatialReference oSRS0 = new OSGeo.OSR.SpatialReference(WktProjection);
            try
            {
                if (oSRS0.IsProjected() != 0)
                {
                    ds = oSRS0.GetAttrValue("PROJECTION", 0);
                    if (Strings.StrComp(ds, "Gauss_Kruger", CompareMethod.Binary) == 0)
                    {
                        oSRS0.SetProjection("Transverse_Mercator");
                    }
                }
                oSRS0.ExportToProj4(out Proj4Definition);
                string Datum = oSRS0.GetAttrValue("DATUM", 0);
                if (Datum != null)
                {
                    string addP = "";
                    switch (Strings.Trim(Datum).ToUpper())
                    {
                        case "D_PULKOVO":
                        case "D_PULKOVO_1942":
                        case "D_PULKOVO_42":
                        case "PULKOVO 1942":
                        case "PULKOVO_1942":
                        case "PULKOVO_42":
                        case "PULKOVO":
                            addP = "+towgs84=23.92,-141.27,-80.9,0,0.35,0.82,-0.12";
                            break;

                        case "D_PULKOVO_1995":
                        case "D_PULKOVO_95":
                        case "PULKOVO 1995":
                        case "PULKOVO_1995":
                        case "PULKOVO_95":
                        addP = "+towgs84=24.82,-131.21,-82.66,0,-0,0.16,-0.12";
                            break;
                    }

                    if (Strings.StrComp(addP, "", CompareMethod.Binary) != 0)
                    {

                        p = Proj4Definition.IndexOf("+no_defs");
                        if (p < 0)
                         {
                            Proj4Definition = Proj4Definition + " " + addP;
                        }
                        else
                        {
                            Proj4Definition = Proj4Definition.Insert(p, addP + " ");
                        }
                    }
                }
            }
            catch (Exception)
            {
                Proj4Definition = null;
            }


            oSRS0.Dispose();

            return Proj4Definition;
        }


        public static void ResetGdalEnv(string GdalPath)
        {
            string GDAL_DATA = "GDAL_DATA";
            string a;
            if (Path.DirectorySeparatorChar != '\\') return; // не Windows: GDAL из пакетов системы сам находит gdal-data, gdalwarp - в PATH

            a = System.Environment.GetEnvironmentVariable(GDAL_DATA);
            if (a != null)
            {
                System.Environment.SetEnvironmentVariable(GDAL_DATA, null);
            }
            System.Environment.SetEnvironmentVariable(GDAL_DATA, Strings.Trim(GdalPath) + "\\gdal-data");

            a = System.Environment.GetEnvironmentVariable("PATH");
            a = GdalPath + @"\;" + a;
            System.Environment.SetEnvironmentVariable("PATH", a);
        }  
        ///        
        /// Служебные функции
        ///            
        void SrcRowProcess(int ReductionFactor, int kSrcColumns, int kResColumns,
               int ByteByPixel, byte[,] SrcRow, float[,] ResRowVal, int[] ResRowK)
        {

            int j;
            int Src_jBeg;
            int Src_jEnd;

            for (j = 0; j <= kResColumns - 1; j++)
            {
                Src_jBeg = j * ReductionFactor;
                // если в интервал попали только пустые или одна клетка
                Src_jEnd = Math.Min(Src_jBeg + ReductionFactor - 1, kSrcColumns - 1);
                if (Src_jEnd >= Src_jBeg)
                {
                    int k;
                    int p;

                    for (k = Src_jBeg; k <= Src_jEnd; k++)
                    {
                        for (p = 0; p <= ByteByPixel - 1;p++)
                        {
                            ResRowVal[p, j] = ResRowVal[p, j] + SrcRow[p, k];
                        }
                        //
                        ResRowK[j] = ResRowK[j] + 1;
                    }

                }
                else
                {
                    ResRowK[j] = 1;
                }

            }

        }
        bool AllocateRGBA(int width, int height, bool FlagAlpha)
        {
            r = null;
            g = null;
            b = null;
            a = null;
            System.GC.Collect();

            int Cx;
            try
            {
                Cx = checked(width * height);
                r = (byte[])(Array.CreateInstance(typeof(byte), Cx));
                g = (byte[])(Array.CreateInstance(typeof(byte), Cx));
                b = (byte[])(Array.CreateInstance(typeof(byte), Cx));
                if (FlagAlpha)
                {
                    a = (byte[])(Array.CreateInstance(typeof(byte), Cx));
                }
                Full_rgba = true;
            }
            catch (Exception)
            {
                r = null;
                g = null;
                b = null;
                a = null;
                System.GC.Collect();
                Full_rgba = false;
            }
            if (!Full_rgba)
            {
                try
                {
                    Cx =  width;
                    r = (byte[])(Array.CreateInstance(typeof(byte),Cx) );
                    g = (byte[])(Array.CreateInstance(typeof(byte),Cx));
                    b = (byte[])(Array.CreateInstance(typeof(byte),Cx));
                    if (FlagAlpha)
                    {
                        a = (byte[])(Array.CreateInstance(typeof(byte),Cx));
                    }

                }
               catch(Exception)
                {
                    r = null;
                    g = null;
                    b = null;
                    a = null;
                    System.GC.Collect();
                    return (false);
                }
           }
            return (true);
        }
        void OpenStart()
        {
                Ds = null;
                Src_BandsDef = null;
                BandsDef = null;
                    TagProj = new ProjDef();
                    SrcProj = new ProjDef();
        }
        void OpenFinality()
        {
            if (BandsDef != null)
            {
                BandsDef.DisposeMyBands();
                BandsDef = null;
            }
            if (Ds != null)
            {
                Ds.Dispose();
                Ds = null;
            }
            if (TagProj != null)
            {
                TagProj.Dispose();
                TagProj = null;
            }
            if (SrcProj != null)
            {
                SrcProj.Dispose();
                SrcProj = null;
            }
            if (Src_BandsDef != null)
            {
                Src_BandsDef.DisposeMyBands();
                Src_BandsDef = null;
            }

            foreach (string tmpF in TmpFiles)
            {
                if (File.Exists(tmpF)) File.Delete(tmpF);
            }
            GC.Collect();
        }
        double[] ComputeResMinMax_XY(Dataset ds,SpatialReference srs0=null,SpatialReference srs1=null)
        {
	        double xLowerLeft;
	        double yLowerLeft;
	        double xLowerRight;
	        double yLowerRight;
	        double xUpperLeft;
	        double yUpperLeft;
            double xUpperRight;
            double yUpperRight;

        ComputeRaster_Corners(ds, out xLowerLeft, out yLowerLeft, out xLowerRight, out yLowerRight
			                  , out xUpperLeft, out yUpperLeft, out xUpperRight, out yUpperRight);
            return ComputeTransformed_Corners(xLowerLeft, yLowerLeft, xLowerRight, yLowerRight
			                  , xUpperLeft, yUpperLeft, xUpperRight, yUpperRight, srs0, srs1);

        }

        void ComputeRaster_Corners(Dataset ds, out double xLowerLeft, out double yLowerLeft, out double xLowerRight, out double yLowerRight
            , out double xUpperLeft, out double yUpperLeft, out double xUpperRight, out double yUpperRight)
        {
            // Compute GCPs for each image corner
            xUpperLeft = GetXPosition(0, 0);
            yUpperLeft = GetYPosition(0, 0);


            xUpperRight = GetXPosition(ds.RasterXSize,0);
		    yUpperRight = GetYPosition(ds.RasterXSize,0);

		    xLowerLeft = GetXPosition(0,ds.RasterYSize);
		    yLowerLeft = GetYPosition(0,ds.RasterYSize);

            xLowerRight = GetXPosition(ds.RasterXSize, ds.RasterYSize);
            yLowerRight = GetYPosition(ds.RasterXSize, ds.RasterYSize);
        }

        double[] ComputeTransformed_Corners(double xLowerLeft, double yLowerLeft, double xLowerRight, double yLowerRight
                        , double xUpperLeft, double yUpperLeft, double xUpperRight, double yUpperRight, SpatialReference srs0=null,SpatialReference srs1=null)
        {
            int indxResPoint;
            double[] aPoints;

            // Compute GCPs for each image corner
            // 4*6 points
            //
            aPoints = new double[48];
            indxResPoint = 0;
            AddSidePoints(aPoints, ref indxResPoint, xUpperLeft, yUpperLeft, xUpperRight, yUpperRight, 5);
            AddSidePoints(aPoints, ref indxResPoint, xUpperRight, yUpperRight, xLowerRight, yLowerRight, 5);
            AddSidePoints(aPoints, ref indxResPoint, xLowerRight, yLowerRight, xLowerLeft, yLowerLeft, 5);
            AddSidePoints(aPoints, ref indxResPoint, xLowerLeft, yLowerLeft, xUpperLeft, yUpperLeft, 5);

            return ComputeTransformed_MinMax(aPoints, srs0, srs1);
        }
        void AddSidePoints(double[] PointsBuffer, ref int indxResPoint, double xBegPoint, double yBegPoint, double xEndPoint, double yEndPoint, int kAddPoints)
        {
            PointsBuffer[indxResPoint * 2] = xBegPoint;
            PointsBuffer[indxResPoint * 2 + 1] = yBegPoint;
            indxResPoint = indxResPoint + 1;
            if (kAddPoints == 0)
            {
                return;
            }

            // Add specified interim points
            double dXStep;
            double dYStep;
            int IP1;

            dXStep = (xEndPoint - xBegPoint) / (kAddPoints + 1);
            dYStep = (yEndPoint - yBegPoint) / (kAddPoints + 1);
            for (int IP = 1; IP <= kAddPoints; IP++)
            {
                IP1 = IP;
                PointsBuffer[indxResPoint * 2] = xBegPoint + IP1 * dXStep;
                PointsBuffer[indxResPoint * 2 + 1] = yBegPoint + IP1 * dYStep;
                indxResPoint = indxResPoint + 1;
            }


        }
	    double[] ComputeTransformed_MinMax(double[] SrcPoints, SpatialReference srs0=null,SpatialReference srs1=null)
	    {
		    int kPoints;
            double[] aRes = new double[4];

            kPoints = (int)Math.Round(Math.Ceiling((double)SrcPoints.Length / 2.0));
		    if ((kPoints == 0) || ((kPoints * 2) != SrcPoints.Length))
		    {
                return null;
		    }

		    if ( srs0 == null )
		    {
		        for (int IP = 0;IP <= kPoints - 1; IP++)
		        {
		            if ( IP == 0 )
		            {
				        aRes[0] = SrcPoints[0];
				        aRes[2] = SrcPoints[0];
				        aRes[1] = SrcPoints[1];
				        aRes[3] = SrcPoints[1];
			        }
                	else
			        {
						aRes[0] = Math.Min(aRes[0],SrcPoints[IP * 2]);
						aRes[1] = Math.Min(aRes[1],SrcPoints[IP * 2 + 1]);
						aRes[2] = Math.Max(aRes[2],SrcPoints[IP * 2]);
						aRes[3] = Math.Max(aRes[3],SrcPoints[IP * 2 + 1]);
                    }
                }
			}
			else
			{
                OSGeo.OSR.CoordinateTransformation Transformations=null;

                try
                {
                    Transformations = new OSGeo.OSR.CoordinateTransformation(srs0, srs1);
                    if (Transformations == null)
                    {
                        return null;
                    }

                    double[] from = new double[2];
                    double[] to = new double[2];

                    for (int IP = 0; IP <= kPoints - 1; IP++)
                    {
                        from[0] = SrcPoints[IP * 2];
                        from[1] = SrcPoints[IP * 2 + 1];

                        to = TransformPointProjection(Transformations, from);
                        if (to == null)
                        {
                            return null; ;
                        }

                        if (IP == 0)
                        {
                            aRes[0] = to[0];
                            aRes[2] = to[0];
                            aRes[1] = to[1];
                            aRes[3] = to[1];
                        }
                        else
                        {
                            aRes[0] = Math.Min(aRes[0], to[0]);
                            aRes[1] = Math.Min(aRes[1], to[1]);
                            aRes[2] = Math.Max(aRes[2], to[0]);
                            aRes[3] = Math.Max(aRes[3], to[1]);
                        }

                    }

                }
                catch (Exception)
                {
                    return null;
                }

            }
            return aRes;
        }
	    double[] TransformPointProjection(OSGeo.OSR.CoordinateTransformation Transformations,double[] fromPoint)
	    {
            double[] toPoint = new double[2];
            if (fromPoint.Length != 2)
            {
                return null;
            }
            for (int iC = 0; iC <= 1; iC++)
            {
                toPoint[iC] = fromPoint[iC];
            }

            try
            {
                Transformations.TransformPoint(toPoint);
            }
            catch (Exception)
            {
                return null;
            }

            return toPoint;
	    }

         // получение проекции и геопривязки к находим их среди проч.ост.данных и/или во внешних файлах
		//	Возвращаемые параметры:
		//      FlagNativeProjection
		//      FlagNativeTransform
        //
        string GetGeoReference(bool FlagExtDef,string FilePath,out bool FlagNativeProjection ,out bool FlagNativeTransform)
        {
            string Result;
            string Result1;
            string Result2;
            bool FlagExistProjection;
            bool FlagExistTransform;

            FlagExistProjection = false;
            FlagExistTransform = false;
            FlagNativeProjection = false;
            FlagNativeTransform = false;

            Result1 = "";
            Result2 = "";
        if (FlagExtDef)
        {
            Result1 = GetExGeoreferenceN(FilePath, ref FlagExistProjection, ref FlagExistTransform, ref FlagNativeProjection, ref FlagNativeTransform);
            Result2 = GetDsGeoreferenceN(FilePath, ref FlagExistProjection, ref FlagExistTransform, ref FlagNativeProjection, ref FlagNativeTransform);
        }
        else
         {
                Result1 = GetDsGeoreferenceN(FilePath, ref FlagExistProjection, ref FlagExistTransform, ref FlagNativeProjection, ref FlagNativeTransform);
                Result2 = GetExGeoreferenceN(FilePath, ref FlagExistProjection, ref FlagExistTransform, ref FlagNativeProjection, ref FlagNativeTransform);
         }

                Result = Result1;
            if (Strings.StrComp(Result2,"",CompareMethod.Binary) != 0)
            {
                    if ((Result ?? "") != "")
                    {
                        Result = Result + "\r\n";
                    }
                    Result = Result + Result2;
            }

            if (!FlagExistProjection)
            {
                    if ((Result ?? "") != "")
                    {
                        Result = Result + "\r\n";
                    }
                    Result = Result + "-- Не определена проекция данных растра";
            }
            if (!FlagExistTransform)
            {
                    if ((Result ?? "") != "")
                    {
                        Result = Result + "\r\n";
                    }
                    Result = Result + "-- Не определено аффинное преобразование(привязка данных растра)";

            }
            return Result;
         
        }
        string GetDsGeoreferenceN(string FilePath,ref bool FlagExistProjection,ref bool FlagExistTransform,
            ref bool FlagNativeProjection ,ref bool FlagNativeTransform)
        {
			//	Параметры
			//		FilePath стандартное имя файла
			//		FlagExistProjection как Boolean'True независимо от вызова, если как Boolean'False -> при нахождении проекция в качестве внутренней
			//		FlagExistTransform как Boolean'True независимо от вызова, если как Boolean'False -> при нахождении привязка в качестве внутренней
			//		FlagNativeProjection как Boolean'True независимо от вызова, если как Boolean'False -> при нахождении проекция в качестве внутренней
			//		FlagNativeTransform как Boolean'True независимо от вызова, если как Boolean'False -> при нахождении привязка в качестве внутренней
			//
			//   Возвращаемые параметры:
			//		FlagExistProjection
			//		FlagExistTransform
			//		FlagNativeProjection
			//		FlagNativeTransform
			//	Возвращаемое значение
			//		"" сообщение об ошибках
			//----------------------------------------------------------------------------

            string Result = "";

	        if (!FlagExistProjection)
	        {
                    SrcProj.Init(Ds.GetProjectionRef());
		            if (SrcProj.Status == ProjDef.ProjStatus.ErrType)
                    { 
		                Result = "В растре задана нераспознаваемая проекция";
                    }
                else if ((SrcProj.Status == ProjDef.ProjStatus.NotDefined))
				{ 
			    }
	            else if ((SrcProj.Status == ProjDef.ProjStatus.OK))
		        {
			        FlagExistProjection = true;
			        FlagNativeProjection= true;
				} 
	        }

	        if (!FlagExistTransform)
	        {
		        if (Src_adfGeoTransform == null )
                {
                    Src_adfGeoTransform = new double[6];
                }

                Ds.GetGeoTransform(Src_adfGeoTransform);
                    if (Src_adfGeoTransform != null)
			        {
				        if ((Src_adfGeoTransform[0] == 0.0) && (Src_adfGeoTransform[1] == 1.0) &&
				            (Src_adfGeoTransform[2] == 0.0) && (Src_adfGeoTransform[3] == 0.0) &&
				            (Src_adfGeoTransform[4] == 0.0) && (Src_adfGeoTransform[5] == 1.0) )
				        {
				        }
						else
					    {
						FlagExistTransform = true;
				        FlagNativeTransform = true;
					}
				   } 
	        }
	        return Result ;
        }

        string GetExGeoreferenceN(string FilePath, ref bool FlagExistProjection, ref bool FlagExistTransform,
            ref bool FlagNativeProjection, ref bool FlagNativeTransform)
        {
			// Параметры
			//		FilePath стандартное имя файла
			//		FlagExistProjection как Boolean'True независимо от вызова, если как Boolean'False -> при нахождении проекция в качестве внутренней
			//		FlagExistTransform как Boolean'True независимо от вызова, если как Boolean'False -> при нахождении привязка в качестве внутренней
			//		FlagNativeProjection как Boolean'True независимо от вызова, если как Boolean'False -> при нахождении проекция в качестве внутренней
			//		FlagNativeTransform как Boolean'True независимо от вызова, если как Boolean'False -> при нахождении привязка в качестве внутренней
			//
			//   Возвращаемые параметры:
			//		FlagExistProjection
			//		FlagExistTransform
			//		FlagNativeProjection
			//		FlagNativeTransform
			//	Возвращаемое значение
			//		"" сообщение об ошибках
			//----------------------------------------------------------------------------
            ParStatus Status;
            string Result = "";
            string PRJ_Projection;

            if (!FlagExistProjection)
            {
                    PRJ_Projection = getPRJ(FilePath, out Status);

                    switch (Status)
                    {
                        case ParStatus.OK:
                            if (Strings.StrComp(PRJ_Projection,"",CompareMethod.Binary) == 0)
                            {
                                Result = "Пустой внешний файл (PRJ), задающий проекцию ";
                            }

                            SrcProj.Init(PRJ_Projection);
                            if (SrcProj.Status == ProjDef.ProjStatus.ErrType)
                            {
                                Result = "Во внешнем файле (PRJ) задана нераспознаваемая проекция";
                            }
                            else if (SrcProj.Status == ProjDef.ProjStatus.NotDefined)
                            { }
                            else 
                            {
                                FlagExistProjection = true;
                                FlagNativeProjection = false;
                            }
                            break;
                        case ParStatus.NotDefine:
                            Status = ParStatus.NotDefine ; // Вообще для не существуюшего файла -- отсутствует проекция
                            break;
                        case ParStatus.Err:
                            Result = "Ошибка во внешнем файле (PRJ), задающем проекцию";
                            break;
                    }
            }

            if (!FlagExistTransform)
            {
                if (Src_adfGeoTransform==null)
                {
                    Src_adfGeoTransform = new double[6];
                }

                Src_adfGeoTransform = getWLD(FilePath, out Status);

                switch (Status)
                {
                    case ParStatus.OK:
                        FlagExistTransform = true;
                        FlagNativeTransform = false;
                        break;
                    case ParStatus.NotDefine:
                        Status = ParStatus.NotDefine ; // Вообще для не существуюшего файла -- отсутствует геопривязка
                        break;
                    case ParStatus.Err:
                        if ((Result ?? "") != "")
                        {
                            Result = Result + "\r\n";
                        }
                        Result = Result + "Ошибка во внешнем файле геопривязки";
                        break;
                }

            }
	        return Result ;
        }

        string getPRJ(string srcFilePath, out ParStatus iRet)
        {
            string dsFilePath;
            string dsPRJ;
       
            TextReader sr1;
            iRet = ParStatus.OK;
            dsFilePath = System.IO.Path.ChangeExtension(srcFilePath, "PRJ");
            if (!System.IO.File.Exists(dsFilePath))
            {
                iRet = ParStatus.NotDefine;
                return "";
            }
            sr1 =  new StreamReader(dsFilePath, System.Text.Encoding.GetEncoding("windows-1251"));
            dsPRJ = sr1.ReadLine();
            sr1.Close();
            iRet = ParStatus.OK;
            return Strings.Trim(dsPRJ);

        }
        double[] getWLD(string srcFilePath, out ParStatus iRet)
        {
            string[] aExt = { "TFW", "jGW", "WLD" };
            double[] dsWorldTransform;

            foreach (string SrcExt in aExt)
            {
                dsWorldTransform = ReadGeoTransform(System.IO.Path.ChangeExtension(srcFilePath, SrcExt), out iRet);
                if (iRet != ParStatus.NotDefine)
                {
                    return dsWorldTransform;
                }
            }
            iRet = ParStatus.NotDefine;
            return null;
        }

        double[] ReadGeoTransform(string TFW_Filepath, out ParStatus iRet)
        {
            if (!System.IO.File.Exists(TFW_Filepath))
            {
                 iRet = ParStatus.NotDefine;
                 return null;
            }
            System.IO.TextReader sr1 = new StreamReader(TFW_Filepath, System.Text.Encoding.GetEncoding("windows-1251"));


            
            double[] res_dWorldTransform = new double[6];

            int[] mask= { 1, 4, 2,   5, 0, 3 };

            int clc;
            string sNum;
            try
            {
                clc = 0;
                do
                {
                    sNum = sr1.ReadLine();
                    sNum = sNum.Replace(".", ",");
                    
                    res_dWorldTransform[mask[clc]] = Conversions.ToDouble(sNum);
                    clc = clc + 1;
                } while (!(clc > 5));
            }
            catch (Exception)
            {
                sr1.Close();
                iRet = ParStatus.Err;
                return null;
            }
            sr1.Close();
            // в world-файле - центр левого верхнего пикселя, в GDAL - его угол
            res_dWorldTransform[0] -= (res_dWorldTransform[1] + res_dWorldTransform[2]) / 2;
            res_dWorldTransform[3] -= (res_dWorldTransform[4] + res_dWorldTransform[5]) / 2;

            iRet = ParStatus.OK;
            return res_dWorldTransform;
        }
        double GetXPosition(int iX, int iY)
        {
            return adfGeoTransform[0] + adfGeoTransform[1] * iX + adfGeoTransform[2] * iY;
        }
        double GetYPosition(int iX, int iY)
        {
            return adfGeoTransform[3] + adfGeoTransform[4] * iX + adfGeoTransform[5] * iY;
        }

        string CreateTmpFile(string resPath, Dataset srcDs, string SrcProjection = "", double[] SrcGeoTransform = null)
        {
            Driver GtiffDriver;
            string sResult = "";
            Dataset resDs;
            CPLErr er;

            resDs = null;
            // получим драйвер GTiff
            GtiffDriver = Gdal.GetDriverByName("GTiff");
            try
            {
                //создадим копию набора данных
                resDs = GtiffDriver.CreateCopy(resPath, srcDs, 0, null, null, null);
            }
            catch (Exception)
            {
                // при ошибке создания файла
                if (resDs != null) resDs.Dispose();
                sResult = "Создание временного файла: файл не создан\r\n(возможно не хватает места в Рабочей папке)";
                return sResult;
            }
            if (resDs == null)
            {
                sResult = "Создание временного файла: файл не создан\r\n(возможно не хватает места в Рабочей папке)";
                return sResult;
            }

            // создали файл, теперь его можно изменить.
            try
            {
                if (Strings.StrComp(SrcProjection, "", CompareMethod.Binary) != 0)
                {
                    er = resDs.SetProjection(SrcProjection);
                    if (er != CPLErr.CE_None)
                    {
                        sResult = "Создание временного файла: ошибка при присвоении проекции";
                        resDs.Dispose();
                        return sResult;
                    }
                }
                if (SrcGeoTransform != null)
                {                
                    er = resDs.SetGeoTransform(SrcGeoTransform);
                    if (er != CPLErr.CE_None)
                    {
                        sResult = "Создание временного файла: ошибка при присвоении геопривязки";
                        resDs.Dispose();
                        return sResult;
                    }
                }

                resDs.FlushCache();
                resDs.Dispose();
            }
            catch (Exception ex)
            {
                sResult = "Создание временного файла: " + ex.Message;
                try
                {  
                    resDs.Dispose();
                }
                catch (Exception) {}
            }
            return sResult;
        }

        bool GdalWarpExecute(string SrcPath, string ResPath, string SrcProjection, string TargetProjection)
        {
    // Вызов GDALWARP.EXE
    //

            Process oCommandProcess;
            string Comand;
            bool ResultB;
            string sPrjFilePath;
            string tPrjFilePath;

            oCommandProcess = new System.Diagnostics.Process();

            sPrjFilePath = "";
            sPrjFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(ResPath), "s.prj");
            if (File.Exists(sPrjFilePath)) File.Delete(sPrjFilePath);
            TextWriter sw0;
            sw0 = new StreamWriter(sPrjFilePath, false, System.Text.Encoding.GetEncoding("windows-1251"));
            sw0.Write(SrcProjection);
            sw0.Close();

            tPrjFilePath = "";
            tPrjFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(ResPath), "t.prj");
            if (File.Exists(tPrjFilePath)) File.Delete(tPrjFilePath);
             sw0 = new StreamWriter(tPrjFilePath, false, System.Text.Encoding.GetEncoding("windows-1251"));
            sw0.Write(TargetProjection);
            sw0.Close();

            Comand = "-dstalpha";        // добавим под rgba
            if (Strings.StrComp(sPrjFilePath, "", CompareMethod.Binary) != 0)
            {
                Comand = Comand + " -s_srs" + " \"" + sPrjFilePath + "\"";
            }   
            if (Strings.StrComp(tPrjFilePath, "", CompareMethod.Binary) != 0)
            {
                 Comand = Comand + " -t_srs" + " \"" + tPrjFilePath + "\"";
            }
            Comand = Comand + " \"" + SrcPath + "\""+ " \"" + ResPath+ "\"";

            if (Path.DirectorySeparatorChar != '\\') Comand = Comand.Replace('\\', '/'); // не Windows: gdalwarp из gdal-bin
            oCommandProcess.StartInfo.FileName = Path.DirectorySeparatorChar == '\\' ? "gdalwarp.exe" : "gdalwarp";
            oCommandProcess.StartInfo.Arguments = unicodeString_utf8String(Comand);
            oCommandProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            oCommandProcess.StartInfo.CreateNoWindow = true;
            oCommandProcess.Start();
            oCommandProcess.WaitForExit();
            ResultB = (oCommandProcess.ExitCode == 0);
            oCommandProcess.Close();
 
            return (ResultB);
        }
	
        string unicodeString_utf8String(string unicodeString)
        {
            // Преобразует String.Unicode в string.utf8-код как строку байт
            //
            byte[] pl =null;
            System.Text.UTF8Encoding ut = new System.Text.UTF8Encoding();
            pl = ut.GetBytes(unicodeString);
            return System.Text.Encoding.Default.GetString(pl);
        }


        class ProjDef
        {
            public enum ProjStatus
            {
                OK,
                NotDefined,
                ErrType
            }
            public ProjStatus Status;
            public string Wkt;
            public string Proj4;
            SpatialReference srsWkt;
            SpatialReference srsProj4;

            public ProjDef()
            {
                Status = ProjStatus.NotDefined;
                Wkt = "";
                Proj4 = "";
                srsWkt = null;
                srsProj4 = null;
            }
            public bool Init(string sProj)
            {
                Dispose();

                string sProj1 = Strings.Trim(sProj);
                if (Strings.StrComp(sProj1, "", CompareMethod.Binary) == 0)
                {
                    //  Повторная установка на неопределённость проекции 
                    //  было бы здесь вполне уместным. Однако более предпочтительной позицией
                    //  мне представляется неизменяемость и сохранение контроля для вызывающего 
                    //  кода предыдущей установки проекции, если очередное присвоение 
                    //  неожиданно оказывается вырожденным.
                    return (false);
                }

                if (Strings.StrComp(sProj1.Substring(0,1), "+", CompareMethod.Binary) == 0)
                {
                    Proj4 = sProj1;
                    try
                    {
                        int Result0;
                        srsProj4 = new SpatialReference("");
                        Result0 = srsProj4.ImportFromProj4(Proj4);
                        Result0 = srsProj4.ExportToWkt(out Wkt);
                        srsWkt = new SpatialReference(Wkt);
                    }
                    catch (Exception)
                    {
                        Dispose();
                        Status = ProjStatus.ErrType;
                        return (false);
                    }
                 }
                else
                {
                    Wkt = sProj1;
                    Proj4 = ConvertWkt2Proj4(Wkt);
                    if ((Proj4 == null) || (Strings.StrComp(Proj4, "", CompareMethod.Binary) == 0))
                    {
                        Dispose();
                        Status = ProjStatus.ErrType;
                        return (false);
                    }

                    try
                    {
                        int Result0;
                        srsWkt = new SpatialReference(Wkt);
                        srsProj4 = new SpatialReference("");
                        Result0 = srsProj4.ImportFromProj4(Proj4);
                    }
                    catch (Exception)
                    {
                        Dispose();
                        Status = ProjStatus.ErrType;
                        return (false);
                    }
                  }

                Status = ProjStatus.OK;
                return (true);
            }

            public void Dispose()
            {
                Status = ProjStatus.NotDefined;
                Wkt = "";
                Proj4 = "";
                if (srsWkt != null)
                    {
                        srsWkt.Dispose();
                        srsWkt = null;
                    }
                    if (srsProj4 != null)
                    {
                        srsProj4.Dispose();
                        srsProj4 = null;
                    }
                }
            public SpatialReference Proj()
            {
                if (srsProj4 != null)
                {
                    return srsProj4;
                }
                if (srsWkt != null)
                {
                    return srsWkt;
                }
                return null;
            } 
            public SpatialReference GeoProj()
            {
                SpatialReference geoProj;

                geoProj = Proj();
                if ( geoProj == null)
                {
                    return null;
                }
                return geoProj.CloneGeogCS();

            }
        }           //ProjDef

        class BandList
        {
            // Класс только из-за необходимости 
            // автоматизированного разрушения  класса BandDef
            //
            public List<BandDef> Els;


            public BandList(Dataset Ds = null)
            {
                Els = new List<BandDef>();
                if (Ds != null)
                {
                    // Contruct BandsDef if Gdal Dataset is defined.
                    //
                    for (int IP = 1; IP <=Ds.RasterCount; IP++)
                    {
                        Band dsBand = Ds.GetRasterBand(IP);
                        Els.Add(new BandDef(IP,dsBand,dsBand.GetRasterColorInterpretation()));
                    }
                }

            }
            public int indxAlphaBand
            {
                get
                {

                    // Indx bands od alpha chanal (-1 off)

                    int res = -1;
                    for (int i = 0; i <= Els.Count - 1; i++)
                    {
                        if (Els[i].clrInterp == ColorInterp.GCI_AlphaBand )
                        {
                            res = i;
                        }
                    }
                    return res;
                }
            }

            [System.Runtime.CompilerServices.IndexerName("indxClrBand")]
            public int this[int TagNmb]
            {
                get
                {

                    int minusindxNumber = indxAlphaBand;

                    int indxNumber = 0;
                    for (int i=0;i <= Els.Count-1;i++ )
                    {
                        if (i != minusindxNumber)
                        {
                            indxNumber = indxNumber + 1;
                            if (indxNumber == TagNmb)
                            {
                                return i;
                            }
                         }
                    }
                    return 0;
                }
            }

            // 1 - ставим номер цветового просвета
            public ColorInterp get_ClrBandType(int TagNmb)
            {

                int minusindxNumber = indxAlphaBand;

                int indxNumber = 0;
                for (int i = 0; i <= Els.Count - 1; i++)
                {
                    if (i != minusindxNumber)
                    {
                        indxNumber = indxNumber + 1;
                        if (indxNumber == TagNmb)
                         {
                            return Els[i].clrInterp;
                        }
                 }
                }
                return ColorInterp.GCI_Undefined;
            }
            // 1 - ставим цветовой просвет
            public int get_ClrBandIndx(ColorInterp ClrType)
            {

                for (int i = 0; i <= Els.Count - 1; i++)
                {
                    if (Els[i].clrInterp == ClrType)
                    {
                        return i;
                    }
 
                }
                return -1;
            }

            public void Dispose()
            {
                if (Els != null)
                {
                        foreach (BandDef aEl in Els)
                            aEl.Dispose();

                        Els = null;
                }
            }
        }           // BandList

        class BandDef
        {
            public int nBand;
            public Band dsBand;
            public ColorInterp clrInterp;

            public BandDef(int _nBand, Band _dsBand = null, ColorInterp _clrInterp = ColorInterp.GCI_Undefined)
            {
                nBand = _nBand;
                dsBand = _dsBand;
                clrInterp = _clrInterp;
            }

            public void Dispose()
            {
                if (dsBand != null)
                {
                    dsBand.Dispose  ();
                    dsBand = null;
                }
            }
        }

        class BandIndxDef
        {
            public string ErrTxt;
             public enum RasterColorType
            {
                NONE = 0 ,
                RGB = 1,
                GrayScale = 2,
                RGB_Palette =3
            }
             public RasterColorType ColorType;

             public  int AlphaIndx;

            int[] ClrIndxes;
            BandList Bands;

            public BandIndxDef(Dataset Ds = null,BandIndxDef Reper = null)
            {
                ClrIndxes = new int[4];

                ErrTxt = "";
                    Bands=new BandList(Ds);
               AlphaIndx = Bands.indxAlphaBand;

                if (Reper != null)
                {
                    for (int i=0;i <= 3;i++)
                    {
                        ClrIndxes[i] = Reper.ClrIndxes[i];
                    }
                    ColorType = Reper.ColorType;
                }
                else
                {
                    for (int i = 0; i <= 3; i++) ClrIndxes[i] = -1;

                    ColorType = RasterColorType.NONE;

                    int k1 = Bands.get_ClrBandIndx(ColorInterp.GCI_RedBand);
                    if (k1 >= 0)
                    {
                        int k2 = Bands.get_ClrBandIndx(ColorInterp.GCI_GreenBand);
                        int k3 = Bands.get_ClrBandIndx(ColorInterp.GCI_BlueBand);
                        if ((k2 >= 0) && (k3 >= 0))
                        {
                            //  Разделение R G B по порядку -- случай обыкновенного компьютерного преставления цвета
                            ClrIndxes[0] = k1;
                            ClrIndxes[1] = k2;
                            ClrIndxes[2] = k3;
                            ColorType = RasterColorType.RGB;
                            return;
                        }
                        else
                        {
                            ErrTxt = "Неверная цветовая схема";
                            ColorType = RasterColorType.NONE;
                            return;
                        }
                    }
                    int k4 = Bands.get_ClrBandIndx(ColorInterp.GCI_PaletteIndex);
                    if (k4 >= 0)                                                                  
                    {
                        // Цвета получаются преобразованием через палитру
                        // текущего цветового слоя
                        ClrIndxes[0] = k4;
                        ColorType  = RasterColorType.RGB_Palette;
                        ColorTable palt = Bands.Els[ClrIndxes[0]].dsBand.GetRasterColorTable();
                        if (palt == null)
                            {
                                ErrTxt = "отсутствует палитра";
                                return;
                        }
                        if (palt.GetPaletteInterpretation() != PaletteInterp.GPI_RGB)
                        // Не реализовано
                        {
                                palt.Dispose();
                                ErrTxt = "необрабатываемая цветовая схема палитры";
                        }
                        {	
                            palt.Dispose();
            	        }


                        return;
                    }    
                    int k5 = Bands.get_ClrBandIndx(ColorInterp.GCI_GrayIndex);              
                    if (k5 >= 0)
                    {

                            int k6 = Bands.Els.Count - 1;
                            if ((AlphaIndx >= 0) && (AlphaIndx > k5) )
                            {
                                k6 = Math.Min(k6, AlphaIndx - 1);
                            }
                            if( (k6 - k5 == 2) && 
                                (Bands.Els[k5 + 1].clrInterp == ColorInterp.GCI_Undefined) && 
                                (Bands.Els[k5 + 2].clrInterp == ColorInterp.GCI_Undefined))
                            {
                                //Разделение R G B по порядку -- случай обыкновенного компьютерного преставления цвета
                                ClrIndxes[0] = k5;
                                ClrIndxes[1] = k5 + 1;
                                ClrIndxes[2] = k5 + 2;
                                ColorType = RasterColorType.RGB;
                                return;
                            }
                            else
                            {
                                //Изображение имеет одну битовую плоскость  в градациях серого
                                ClrIndxes[0] = k5;
                                ColorType = RasterColorType.GrayScale;
                                return;
                            }
                    }
                     if (ColorType ==RasterColorType.NONE)
                     {
                        ErrTxt = "необрабатываемая цветовая схема растра";
                     }  
                 }
            }

            public bool WidthHeight(out int width, out int height)
            {
                width = Bands.Els[ClrIndxes[0]].dsBand.XSize;
                height = Bands.Els[ClrIndxes[0]].dsBand.YSize;
                if ((width <= 0) || (height <= 0))
                {
                    return false;
                }
                return true;
            }

            // Чтение всей ПЛОСКОСТИ растра в память
            //
            public bool  ReadInMemory(int width,int height,byte[] r,byte[] g,byte[] b,byte[] a)
            {
                switch (ColorType)
                {
                    case RasterColorType.NONE:
                        {
                            return false;
                        }
                    case RasterColorType.RGB:
                        {
                            Bands.Els[ClrIndxes[0]].dsBand.ReadRaster(0, 0, width, height, r, width, height, 0, 0);
                            Bands.Els[ClrIndxes[1]].dsBand.ReadRaster(0, 0, width, height, g, width, height, 0, 0);
                            Bands.Els[ClrIndxes[2]].dsBand.ReadRaster(0, 0, width, height, b, width, height, 0, 0);
                        } break;

                       
                    case RasterColorType.RGB_Palette:
                        {
                            Bands.Els[ClrIndxes[0]].dsBand.ReadRaster(0, 0, width, height, r, width,height,0,0);
                            ColorTable ct = Bands.Els[ClrIndxes[0]].dsBand.GetRasterColorTable();
                            for (int j = 0; j <= (width * height - 1); j++)
                            {
                                ColorEntry ce = ct.GetColorEntry(r[j]);
                                r[j] = (byte)ce.c1;
                                g[j] = (byte)ce.c2;
                                b[j] = (byte)ce.c3;
                                ce.Dispose();
                            }   
                              ct.Dispose();

                    } break;
                    case RasterColorType.GrayScale:
                        {
                            Bands.Els[ClrIndxes[0]].dsBand.ReadRaster(0, 0, width, height, r, width, height, 0, 0);
                            for (int j = 0; j <= (width * height - 1); j++)
                            {
                                g[j] = r[j];
                                b[j] = r[j];
                            }
                            break;
                        }
                }
                
                // Alpha chanell
                if (AlphaIndx >= 0)
                {
                     Bands.Els[AlphaIndx].dsBand.ReadRaster(0, 0, width, height, a, width, height, 0, 0);                
                }

                return true;
           }

            // Чтение фрагмента растра в память
            //
            public bool ReadFragmentInMemory(int iRow, int jBeg, int jEnd, byte[] r, byte[] g, byte[] b, byte[] a)
            {
                switch (ColorType)
                {
                    case RasterColorType.NONE:
                        {
                            return false;
                        }
                    case RasterColorType.RGB:
                        {
                            Bands.Els[ClrIndxes[0]].dsBand.ReadRaster(jBeg, iRow, jEnd - jBeg + 1, 1, r, jEnd - jBeg + 1, 1, 0, 0);
                            Bands.Els[ClrIndxes[1]].dsBand.ReadRaster(jBeg, iRow, jEnd - jBeg + 1, 1, g, jEnd - jBeg + 1, 1, 0, 0);
                            Bands.Els[ClrIndxes[2]].dsBand.ReadRaster(jBeg, iRow, jEnd - jBeg + 1, 1, b, jEnd - jBeg + 1, 1, 0, 0);
                        }
                        break;


                    case RasterColorType.RGB_Palette:
                        {
                            Bands.Els[ClrIndxes[0]].dsBand.ReadRaster(jBeg, iRow, jEnd - jBeg + 1, 1, r, jEnd - jBeg + 1, 1, 0, 0);
                            ColorTable ct = Bands.Els[ClrIndxes[0]].dsBand.GetRasterColorTable();
                            for (int j = 0; j <= (jEnd - jBeg); j++)
                            {
                                ColorEntry ce = ct.GetColorEntry(r[j]);
                                r[j] = (byte)ce.c1;
                                g[j] = (byte)ce.c2;
                                b[j] = (byte)ce.c3;
                                ce.Dispose();
                            }
                            ct.Dispose();

                        }
                        break;
                    case RasterColorType.GrayScale:
                        {
                           Bands.Els[ClrIndxes[0]].dsBand.ReadRaster(jBeg, iRow, jEnd - jBeg + 1, 1, r, jEnd - jBeg + 1, 1, 0, 0);
                            for (int j = 0; j <= (jEnd - jBeg); j++)
                            {
                                g[j] = r[j];
                                b[j] = r[j];
                            }
                            break;
                        }
                }

                // Alpha chanell
                if (AlphaIndx >= 0)
                {
                    Bands.Els[AlphaIndx].dsBand.ReadRaster(jBeg, iRow, jEnd - jBeg + 1, 1, a, jEnd - jBeg + 1, 1, 0, 0);
                }

                return true;
            }
            public void DisposeMyBands()
            {
                if (Bands != null)
                {
                    Bands.Dispose();
                    Bands = null;
                }
            }

        }           //     Class BandIndxDef

        enum ParStatus
        {
            OK = 0,
            NotDefine = 1,
            Err = 2
        }

    }
}
