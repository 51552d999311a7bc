using System;
using System.Drawing.Imaging;
using System.IO;
using OSGeo.GDAL;
using SherpaProject;
using Xunit;

namespace Sherpa.Tests
{
    // Растры GeoTIFF (импорт, просмотр, proj4 из WKT нового проекта): Tiff2MyClass через заменитель GDAL
    public class GdalTests
    {
        // WKT Гаусса-Крюгера, как его строит новый проект (Form1.CrateGaussKrugerPrj): Пулково 1942, меридиан 39
        const string GkWkt = "PROJCS[\"Pulkovo_1942_39\",GEOGCS[\"GCS_Pulkovo_1942\",DATUM[\"D_Pulkovo_1942\",SPHEROID[\"Krasovsky_1940\",6378245.0,298.3]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Gauss_Kruger\"],PARAMETER[\"False_Easting\",500000],PARAMETER[\"False_Northing\",0],PARAMETER[\"Central_Meridian\",39],PARAMETER[\"Scale_Factor\",1.0],PARAMETER[\"Latitude_Of_Origin\",0.0],UNIT[\"Meter\",1.0]]";

        // GeoTIFF w x h RGB (красный = номер столбца, зелёный = номер строки) с проекцией и привязкой (null - без них)
        static string MakeTiff(string dir, int w, int h, string wkt, double[] gt)
        {
            Directory.CreateDirectory(dir);
            var ppm = Path.Combine(dir, "src.ppm");
            using (var f = File.Create(ppm))
            {
                var head = System.Text.Encoding.ASCII.GetBytes("P6\n" + w + " " + h + "\n255\n");
                f.Write(head, 0, head.Length);
                for (int i = 0; i < h; i++)
                    for (int j = 0; j < w; j++) { f.WriteByte((byte)j); f.WriteByte((byte)i); f.WriteByte(200); }
            }
            Gdal.AllRegister();
            var tif = Path.Combine(dir, "r.tif");
            var src = Gdal.Open(ppm, Access.GA_ReadOnly);
            var ds = Gdal.GetDriverByName("GTiff").CreateCopy(tif, src, 0, null, null, null);
            if (wkt != null) ds.SetProjection(wkt);
            if (gt != null) ds.SetGeoTransform(gt);
            ds.Dispose();
            src.Dispose();
            return tif;
        }

        static string NewDir() => Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "/";

        // Привязка из world-файла (A D B E C F, C/F - центр пикселя) и проекция из .prj; поворот - через gdalwarp
        [Fact]
        public void WorldFileAndPrjGoThroughGdalwarp()
        {
            var dir = NewDir();
            var tif = MakeTiff(dir, 20, 10, null, null);
            File.WriteAllText(Path.ChangeExtension(tif, "TFW"), "10\n0\n4\n-10\n510007\n5999995\n");
            File.WriteAllText(Path.ChangeExtension(tif, "PRJ"), GkWkt);
            var t = new Tiff2MyClass();
            Assert.Equal("", t.Open(tif, GkWkt, dir, true, null, 39, 15, 15));   // внешняя привязка в приоритете
            Assert.Equal(PixelFormat.Format32bppArgb, t.MyPixelFormat);   // -dstalpha
            Assert.Equal(510000, t.xLeft, 3);
            Assert.Equal(6000000, t.yTop, 3);
            Assert.InRange(t.xRight, 510240, 510252);   // 20 столбцов по 10 м и сдвиг 4 м на каждую из 10 строк, gdalwarp добавляет до точки (11,6 м)
            t.Close();
        }

        [Fact]
        public void OpenWithoutGeoreferenceIsRefused()
        {
            var dir = NewDir();
            var tif = MakeTiff(dir, 8, 8, null, null);
            var t = new Tiff2MyClass();
            var r = t.Open(tif, GkWkt, dir, false, null, 39, 15, 15);
            Assert.Contains("Не определена проекция", r);
            Assert.Contains("Не определено аффинное преобразование", r);
        }

        [Fact]
        public void ConvertWkt2Proj4OfNewProjectWkt()
        {
            var p4 = Tiff2MyClass.ConvertWkt2Proj4(GkWkt);
            Assert.Equal("+proj=tmerc +lat_0=0 +lon_0=39 +k=1 +x_0=500000 +y_0=0 +ellps=krass +units=m +towgs84=23.92,-141.27,-80.9,0,0.35,0.82,-0.12 +no_defs", p4);
            Assert.Null(Tiff2MyClass.ConvertWkt2Proj4("PROJCS[\"x\",GEOGCS["));
        }
    }
}
