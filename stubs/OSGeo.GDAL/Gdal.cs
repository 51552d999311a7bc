// Заменитель C#-обвязки GDAL (пространство имён OSGeo.GDAL), которой нет ни в NuGet, ни в Debian.
// Только то, что вызывает проект (Tiff2MyClass, msGeo_tiff2.cs); вся работа делается через P/Invoke
// в C API библиотеки GDAL (Debian: пакет libgdal32; имя "gdal" отображается файлом OSGeo.GDAL.dll.config).
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace OSGeo.GDAL
{
    public enum Access { GA_ReadOnly = 0, GA_Update = 1 }

    public enum CPLErr { CE_None = 0, CE_Failure = 3 }

    public enum ColorInterp
    {
        GCI_Undefined = 0, GCI_GrayIndex = 1, GCI_PaletteIndex = 2,
        GCI_RedBand = 3, GCI_GreenBand = 4, GCI_BlueBand = 5, GCI_AlphaBand = 6
    }

    public enum PaletteInterp { GPI_Gray = 0, GPI_RGB = 1 }

    // Строки C API GDAL — в UTF-8
    internal static class Utf8
    {
        public static byte[] Z(string s) => s == null ? null : Encoding.UTF8.GetBytes(s + "\0");

        // Пути проекта пишутся с "\": вне Windows GDAL получает их с "/" (как MONO_IOMAP для управляемого кода)
        public static byte[] Path(string s) => Z(System.IO.Path.DirectorySeparatorChar == '/' ? s.Replace('\\', '/') : s);

        public static string FromPtr(IntPtr p)
        {
            if (p == IntPtr.Zero) return null;
            int n = 0;
            while (Marshal.ReadByte(p, n) != 0) n++;
            byte[] buf = new byte[n];
            Marshal.Copy(p, buf, 0, n);
            return Encoding.UTF8.GetString(buf);
        }
    }

    public static class Gdal
    {
        internal const string Lib = "gdal";

        [DllImport(Lib)] static extern void GDALAllRegister();
        [DllImport(Lib)] static extern IntPtr GDALOpen(byte[] pszFilename, int eAccess);
        [DllImport(Lib)] static extern IntPtr GDALGetDriverByName(byte[] pszName);

        public static void AllRegister() => GDALAllRegister();

        // null, если файл не открылся
        public static Dataset Open(string utf8_path, Access eAccess)
        {
            IntPtr h = GDALOpen(Utf8.Path(utf8_path), (int)eAccess);
            return h == IntPtr.Zero ? null : new Dataset(h);
        }

        public static Driver GetDriverByName(string name)
        {
            IntPtr h = GDALGetDriverByName(Utf8.Z(name));
            return h == IntPtr.Zero ? null : new Driver(h);
        }
    }

    public class Driver
    {
        [DllImport(Gdal.Lib)]
        static extern IntPtr GDALCreateCopy(IntPtr hDriver, byte[] pszFilename, IntPtr hSrcDS, int bStrict,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] string[] papszOptions,
            IntPtr pfnProgress, IntPtr pProgressData);

        readonly IntPtr h;
        internal Driver(IntPtr handle) { h = handle; }

        // Проект передаёт options, callback и callback_data = null.
        public Dataset CreateCopy(string utf8_path, Dataset src, int strict, string[] options, Delegate callback, string callback_data)
        {
            IntPtr r = GDALCreateCopy(h, Utf8.Path(utf8_path), src.h, strict, null, IntPtr.Zero, IntPtr.Zero);
            if (r == IntPtr.Zero) throw new ApplicationException("GDAL: не создана копия " + utf8_path);
            return new Dataset(r);
        }
    }

    public class Dataset : IDisposable
    {
        [DllImport(Gdal.Lib)] static extern int GDALGetRasterXSize(IntPtr h);
        [DllImport(Gdal.Lib)] static extern int GDALGetRasterYSize(IntPtr h);
        [DllImport(Gdal.Lib)] static extern int GDALGetRasterCount(IntPtr h);
        [DllImport(Gdal.Lib)] static extern IntPtr GDALGetRasterBand(IntPtr h, int n);
        [DllImport(Gdal.Lib)] static extern int GDALGetGeoTransform(IntPtr h, [Out] double[] gt);
        [DllImport(Gdal.Lib)] static extern int GDALSetGeoTransform(IntPtr h, double[] gt);
        [DllImport(Gdal.Lib)] static extern IntPtr GDALGetProjectionRef(IntPtr h);
        [DllImport(Gdal.Lib)] static extern int GDALSetProjection(IntPtr h, byte[] wkt);
        [DllImport(Gdal.Lib)] static extern void GDALFlushCache(IntPtr h);
        [DllImport(Gdal.Lib)] static extern void GDALClose(IntPtr h);

        internal IntPtr h;
        internal Dataset(IntPtr handle) { h = handle; }

        public int RasterXSize => GDALGetRasterXSize(h);
        public int RasterYSize => GDALGetRasterYSize(h);
        public int RasterCount => GDALGetRasterCount(h);

        public Band GetRasterBand(int nBand)
        {
            IntPtr b = GDALGetRasterBand(h, nBand);
            return b == IntPtr.Zero ? null : new Band(b);
        }

        // Без привязки GDAL возвращает (0,1,0,0,0,1)
        public void GetGeoTransform(double[] argout) => GDALGetGeoTransform(h, argout);
        public CPLErr SetGeoTransform(double[] argin) => (CPLErr)GDALSetGeoTransform(h, argin);
        public string GetProjectionRef() => Utf8.FromPtr(GDALGetProjectionRef(h)) ?? "";
        public CPLErr SetProjection(string prj) => (CPLErr)GDALSetProjection(h, Utf8.Z(prj));
        public void FlushCache() => GDALFlushCache(h);

        public void Dispose()
        {
            if (h != IntPtr.Zero) GDALClose(h);
            h = IntPtr.Zero;
        }
    }

    // Канал принадлежит набору данных: Dispose лишь забывает ссылку
    public class Band : IDisposable
    {
        [DllImport(Gdal.Lib)] static extern int GDALGetRasterBandXSize(IntPtr h);
        [DllImport(Gdal.Lib)] static extern int GDALGetRasterBandYSize(IntPtr h);
        [DllImport(Gdal.Lib)] static extern int GDALGetRasterColorInterpretation(IntPtr h);
        [DllImport(Gdal.Lib)] static extern IntPtr GDALGetRasterColorTable(IntPtr h);
        [DllImport(Gdal.Lib)]
        static extern int GDALRasterIO(IntPtr h, int eRWFlag, int nXOff, int nYOff, int nXSize, int nYSize,
            [Out] byte[] pData, int nBufXSize, int nBufYSize, int eBufType, int nPixelSpace, int nLineSpace);

        IntPtr h;
        internal Band(IntPtr handle) { h = handle; }

        public int XSize => GDALGetRasterBandXSize(h);
        public int YSize => GDALGetRasterBandYSize(h);
        public ColorInterp GetRasterColorInterpretation() => (ColorInterp)GDALGetRasterColorInterpretation(h);

        public ColorTable GetRasterColorTable()
        {
            IntPtr t = GDALGetRasterColorTable(h);
            return t == IntPtr.Zero ? null : new ColorTable(t);
        }

        // Чтение окна в буфер байтов (GF_Read = 0, GDT_Byte = 1)
        public CPLErr ReadRaster(int xOff, int yOff, int xSize, int ySize, byte[] buffer, int buf_xSize, int buf_ySize, int pixelSpace, int lineSpace)
            => (CPLErr)GDALRasterIO(h, 0, xOff, yOff, xSize, ySize, buffer, buf_xSize, buf_ySize, 1, pixelSpace, lineSpace);

        public void Dispose() { h = IntPtr.Zero; }
    }

    // Палитра принадлежит каналу: Dispose лишь забывает ссылку
    public class ColorTable : IDisposable
    {
        [DllImport(Gdal.Lib)] static extern int GDALGetPaletteInterpretation(IntPtr h);
        [DllImport(Gdal.Lib)] static extern IntPtr GDALGetColorEntry(IntPtr h, int i);

        IntPtr h;
        internal ColorTable(IntPtr handle) { h = handle; }

        public PaletteInterp GetPaletteInterpretation() => (PaletteInterp)GDALGetPaletteInterpretation(h);

        // Цвет вне палитры — нули
        public ColorEntry GetColorEntry(int entry)
        {
            IntPtr e = GDALGetColorEntry(h, entry);
            var ce = new ColorEntry();
            if (e != IntPtr.Zero)
            {
                ce.c1 = Marshal.ReadInt16(e, 0);
                ce.c2 = Marshal.ReadInt16(e, 2);
                ce.c3 = Marshal.ReadInt16(e, 4);
            }
            return ce;
        }

        public void Dispose() { h = IntPtr.Zero; }
    }

    public class ColorEntry : IDisposable
    {
        public short c1;
        public short c2;
        public short c3;
        public void Dispose() { }
    }
}
