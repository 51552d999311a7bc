// Заменитель C#-обвязки OSR из GDAL (пространство имён OSGeo.OSR): системы координат и их пересчёт.
// Только то, что вызывает проект; работа — через P/Invoke в C API libgdal (OSR*, OCT*).
// Порядок осей у каждой системы — традиционный ГИС (долгота, широта; x, y), как в GDAL 2.
// Ошибки OGR (код не 0) бросают ApplicationException.
using System;
using System.Runtime.InteropServices;
using OSGeo.GDAL;

namespace OSGeo.OSR
{
    public class SpatialReference : IDisposable
    {
        [DllImport(Gdal.Lib)] static extern IntPtr OSRNewSpatialReference(IntPtr pszWKT);
        [DllImport(Gdal.Lib)] static extern void OSRSetAxisMappingStrategy(IntPtr h, int strategy);
        [DllImport(Gdal.Lib)] static extern int OSRImportFromWkt(IntPtr h, ref IntPtr ppszInput);
        [DllImport(Gdal.Lib)] static extern int OSRImportFromProj4(IntPtr h, byte[] proj4);
        [DllImport(Gdal.Lib)] static extern int OSRExportToProj4(IntPtr h, out IntPtr ppszReturn);
        [DllImport(Gdal.Lib)] static extern int OSRExportToWkt(IntPtr h, out IntPtr ppszReturn);
        [DllImport(Gdal.Lib)] static extern int OSRIsProjected(IntPtr h);
        [DllImport(Gdal.Lib)] static extern IntPtr OSRGetAttrValue(IntPtr h, byte[] pszName, int iChild);
        [DllImport(Gdal.Lib)] static extern int OSRSetProjection(IntPtr h, byte[] pszProjection);
        [DllImport(Gdal.Lib)] static extern IntPtr OSRCloneGeogCS(IntPtr h);
        [DllImport(Gdal.Lib)] static extern void OSRRelease(IntPtr h);
        [DllImport(Gdal.Lib)] static extern void VSIFree(IntPtr p);

        internal IntPtr h;

        // Пустая строка — пустая система; WKT, который не разбирается, тоже оставляет систему пустой
        // (экспорт такой системы — ошибка OGR).
        public SpatialReference(string wkt) : this(OSRNewSpatialReference(IntPtr.Zero))
        {
            if (string.IsNullOrEmpty(wkt)) return;
            byte[] z = Utf8.Z(wkt);
            IntPtr buf = Marshal.AllocHGlobal(z.Length);
            try
            {
                Marshal.Copy(z, 0, buf, z.Length);
                IntPtr p = buf;
                OSRImportFromWkt(h, ref p);
            }
            finally { Marshal.FreeHGlobal(buf); }
        }

        SpatialReference(IntPtr handle)
        {
            if (handle == IntPtr.Zero) throw new ApplicationException("OSR: система координат не создана");
            h = handle;
            OSRSetAxisMappingStrategy(h, 0); // OAMS_TRADITIONAL_GIS_ORDER
        }

        static int Check(int err)
        {
            if (err != 0) throw new ApplicationException("OSR: ошибка OGR " + err);
            return err;
        }

        static string TakeString(IntPtr p)
        {
            string s = Utf8.FromPtr(p);
            VSIFree(p);
            return s;
        }

        public int ImportFromProj4(string proj4) => Check(OSRImportFromProj4(h, Utf8.Z(proj4)));

        public int ExportToProj4(out string argout)
        {
            int err = OSRExportToProj4(h, out IntPtr p);
            argout = TakeString(p);
            return Check(err);
        }

        public int ExportToWkt(out string argout)
        {
            int err = OSRExportToWkt(h, out IntPtr p);
            argout = TakeString(p);
            return Check(err);
        }

        public int IsProjected() => OSRIsProjected(h);

        public string GetAttrValue(string name, int child) => Utf8.FromPtr(OSRGetAttrValue(h, Utf8.Z(name), child));

        public int SetProjection(string name) => Check(OSRSetProjection(h, Utf8.Z(name)));

        public SpatialReference CloneGeogCS() => new SpatialReference(OSRCloneGeogCS(h));

        public void Dispose()
        {
            if (h != IntPtr.Zero) OSRRelease(h);
            h = IntPtr.Zero;
        }
    }

    public class CoordinateTransformation
    {
        [DllImport(Gdal.Lib)] static extern IntPtr OCTNewCoordinateTransformation(IntPtr hSrc, IntPtr hDst);
        [DllImport(Gdal.Lib)] static extern int OCTTransform(IntPtr h, int nCount, ref double x, ref double y, ref double z);

        readonly IntPtr h;

        public CoordinateTransformation(SpatialReference src, SpatialReference dst)
        {
            h = OCTNewCoordinateTransformation(src.h, dst.h);
            if (h == IntPtr.Zero) throw new ApplicationException("OSR: пересчёт между системами не создан");
        }

        // На месте: inout[0] = x (долгота), inout[1] = y (широта), inout[2] = z, если есть
        public void TransformPoint(double[] inout)
        {
            double z = inout.Length > 2 ? inout[2] : 0;
            if (OCTTransform(h, 1, ref inout[0], ref inout[1], ref z) == 0)
                throw new ApplicationException("OSR: точка не пересчитана");
            if (inout.Length > 2) inout[2] = z;
        }
    }
}
