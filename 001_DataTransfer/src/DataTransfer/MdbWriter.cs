/*
 * Exports a routes library into a new Jet (.mdb) database and a photo folder tree. WriteToMdb
 * creates the file with tables shaped like BPM151short and lets a BpmObjectWriter fill the data
 * set, routes first, then observation points that pass the date and id filters. Each table is sent
 * through a Jet data adapter. The writer's code map is copied out, then full-size photos of the
 * selected observation, photo and sample points are copied under author, year and route folders,
 * recording those that no Foto column references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Sherpa.Data;
using Sherpa.Data.Models;
using System.IO;
using System.Data.Common;
using AccessEngine;
using MdbExporter;
using System.Drawing.Imaging;

namespace MdbExporter
{
    public static class MyDateTimeExtension
    {
        /// <summary>
        /// Inclusive on both ends.
        /// </summary>
        public static bool Between(this DateTime dt, DateTime from, DateTime to)
        {
            return from <= dt && dt <= to;
        }

        /// <summary>
        /// Compares only the calendar date, so any time on the DateTo day passes when DateTo is
        /// midnight.
        /// </summary>
        public static bool Between(this DateTimeOffset dt, DateTime from, DateTime to)
        {
            return dt.Date.Between(from, to);
        }
    }
    
    public class MdbWriter
    {
        RoutesLibrary db;
        /// <summary>
        /// Copy of the writer's map from source ids to written codes; null until WriteToMdb
        /// finishes.
        /// </summary>
        Dictionary<Guid, ExternalCode> externalCodeMap;
        /// <summary>
        /// Destination paths of copied photos whose thumbnails no Foto column references.
        /// </summary>
        List<string> notInDbFotoList;
        BpmObjectWriter writer;

        public Dictionary<Guid, ExternalCode> ExternalCodeMap
        {
            get
            {
                return externalCodeMap;
            }
        }

        public List<string> NotInDbFotoList
        {
            get
            {
                return notInDbFotoList;
            }
        }

        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        /// <summary>
        /// Null means no id filter; RoutesFilter applies to routes, ObsFilter only to points
        /// outside any route.
        /// </summary>
        public IEnumerable<Guid> RoutesFilter { get; set; }
        public IEnumerable<Guid> ObsFilter { get; set; }

        /// <summary>
        /// MinValue to MaxValue means no point is dropped by date until the caller narrows the
        /// range.
        /// </summary>
        public MdbWriter(RoutesLibrary routeLib)
        {
            db = routeLib;

            DateFrom = DateTime.MinValue;
            DateTo = DateTime.MaxValue;
        }

        /// <summary>
        /// A route passes when at least one of its points was created in range and its id is
        /// allowed.
        /// </summary>
        private bool Filter(Sherpa.Data.Models.Route route)
        {
            return route.RoutePoints.Any(p => p.Point.Created.Between(DateFrom, DateTo)) &&
                (RoutesFilter == null || RoutesFilter.Contains(route.Id));
        }

        /// <summary>
        /// A point passes when it was created in range and either its route passes, or it has no
        /// route and its id is allowed. A point on a rejected route is never taken.
        /// </summary>
        private bool Filter(Point point)
        {
            var route = db.Context.GetRouteFromPoint(point);

            var correctRoute = route != null && Filter(route);
            var correctPoint = route == null && (ObsFilter == null || ObsFilter.Contains(point.Id));

            return point.Created.Between(DateFrom, DateTo) && (correctPoint || correctRoute);
        }

        /// <summary>
        /// Order matters: routes are written before observation points because observation rows
        /// read route codes from the writer's map. The connection is never opened here;
        /// DbDataAdapter.Update opens and closes it.
        /// </summary>
        public void WriteToMdb(string pathDb, string pathFotoAbs, string pathFotoRel)        
        {
            var dataSet = new BPM151short();
            CreateMdb(pathDb);
            DbConnection accessConnection = Jet.Connection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + pathDb);

            DbDataAdapter accessAdapter = Jet.Adapter("SELECT * FROM TBL_MARSHRUT", accessConnection);

            DbCommandBuilder accessCmdBuilder;

            writer = new BpmObjectWriter(dataSet, db, pathFotoRel);

            foreach (var route in db.Context.Routes)
            {
                if (Filter(route))
                    writer.Write(route);
            }
            // The builder generates INSERT commands from the adapter's SELECT; the square brackets
            // quote table and column names.
            accessCmdBuilder = Jet.CommandBuilder(accessAdapter);
            accessCmdBuilder.QuotePrefix = "[";
            accessCmdBuilder.QuoteSuffix = "]";
            accessAdapter.Update(dataSet, "TBL_MARSHRUT");

            accessAdapter = Jet.Adapter("SELECT * FROM TBL_OBJECT_N", accessConnection);
            foreach (var obs in db.Context.ObservationPoints.Where(p => p.Point.PointType == PointTypeEnum.Observation))
            {
                if (Filter(obs.Point))
                    writer.Write(obs);
            }
            accessCmdBuilder = Jet.CommandBuilder(accessAdapter);
            accessCmdBuilder.QuotePrefix = "[";
            accessCmdBuilder.QuoteSuffix = "]";
            accessAdapter.Update(dataSet, "TBL_OBJECT_N");

            // Readings and samples were added while observations were written, so these two tables
            // only need to be sent.
            accessAdapter = Jet.Adapter("SELECT * FROM TBL_Zaleg", accessConnection);
            accessCmdBuilder = Jet.CommandBuilder(accessAdapter);
            accessCmdBuilder.QuotePrefix = "[";
            accessCmdBuilder.QuoteSuffix = "]";
            accessAdapter.Update(dataSet, "TBL_Zaleg");

            accessAdapter = Jet.Adapter("SELECT * FROM TBL_OPROB_OBRZT", accessConnection);
            accessCmdBuilder = Jet.CommandBuilder(accessAdapter);
            accessCmdBuilder.QuotePrefix = "[";
            accessCmdBuilder.QuoteSuffix = "]";
            accessAdapter.Update(dataSet, "TBL_OPROB_OBRZT");

            db.Close();
            // A new dictionary, so the exposed map does not share the writer's instance.
            externalCodeMap = new Dictionary<Guid, ExternalCode>(writer.mdbCodesMap);
                       
            notInDbFotoList = new List<string>();
            int k = 0;
            // Photos are copied in three passes, over observation, photo and sample points, all
            // using the folder scheme that BpmObjectWriter writes into Foto paths.
            foreach (var observation in db.Context.ObservationPoints)
            {    
                if (Filter(observation.Point))
                {
                    var author = db.Context.GetAuthorFromPoint(observation.Point);
                    var route = db.Context.GetRouteFromPoint(observation.Point);

                    string signDir = Path.Combine(pathFotoAbs, author.Name.ToString() + "_TRIP_" + observation.Point.Created.Year.ToString(), (route != null ? "Маршрут" + route.RouteNum : "Вне_маршрута"));
                    if (!Directory.Exists(signDir))
                        Directory.CreateDirectory(signDir);

                    foreach (var photo in db.Context.GetPointPhotos(observation.Point))
                    {
                        k += CopyImages(db, photo, signDir);
                    }
                }
            }
            foreach (var photoPoint in db.Context.Points.Where(p => p.PointType == PointTypeEnum.Photo))
            {
                if (Filter(photoPoint))
                {
                    var author = db.Context.GetAuthorFromPoint(photoPoint);
                    var route = db.Context.GetRouteFromPoint(photoPoint);

                    string signDir = Path.Combine(pathFotoAbs, author.Name.ToString() + "_TRIP_" + photoPoint.Created.Year.ToString(), (route != null ? "Маршрут" + route.RouteNum : "Вне_маршрута"));
                    if (!Directory.Exists(signDir))
                        Directory.CreateDirectory(signDir);

                    foreach (var photo in db.Context.GetPointPhotos(photoPoint))
                    {
                        k += CopyImages(db, photo, signDir);
                    }
                }
            }
            foreach (var samplePoint in db.Context.Points.Where(p => p.PointType == PointTypeEnum.Sample))
            {
                if (Filter(samplePoint))
                {
                    var author = db.Context.GetAuthorFromPoint(samplePoint);
                    var route = db.Context.GetRouteFromPoint(samplePoint);

                    string signDir = Path.Combine(pathFotoAbs, author.Name.ToString() + "_TRIP_" + samplePoint.Created.Year.ToString(), (route != null ? "Маршрут" + route.RouteNum : "Вне_маршрута"));
                    if (!Directory.Exists(signDir))
                        Directory.CreateDirectory(signDir);

                    foreach (var photo in db.Context.GetPointPhotos(samplePoint))
                    {
                        k += CopyImages(db, photo, signDir);
                    }
                }
            }
        }

        /// <summary>
        /// Creates an empty database and one table per BPM151short table: int columns become INT,
        /// bool columns BIT, columns with a positive MaxLength VARCHAR of that length, and the rest
        /// MEMO. For example, a string column with MaxLength 50 becomes VARCHAR(50). The first
        /// primary-key column becomes the key, so a table without a primary key throws.
        /// </summary>
        public void CreateMdb(string path)
        {
            // шаблона DB_BPM_151.mdb нет: таблицы создаются по описанию набора данных BPM151short
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path;
            Jet.CreateDatabase(connectionString);
            using (var connection = Jet.Connection(connectionString))
            {
                connection.Open();
                foreach (DataTable table in new BPM151short().Tables)
                {
                    var columns = table.Columns.Cast<DataColumn>().Select(c => "[" + c.ColumnName + "] " + (c.DataType == typeof(int) ? "INT"
                        : c.DataType == typeof(bool) ? "BIT" : c.MaxLength > 0 ? "VARCHAR(" + c.MaxLength + ")" : "MEMO"));
                    var command = connection.CreateCommand();
                    command.CommandText = "CREATE TABLE [" + table.TableName + "] (" + string.Join(", ", columns)
                        + ", CONSTRAINT [PK_" + table.TableName + "] PRIMARY KEY ([" + table.PrimaryKey[0].ColumnName + "]))";
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Copies the set's full-size images into dir and returns how many were handled. Removing
        /// "_thm" from a thumbnail name gives the source, and the destination also drops "_" plus
        /// the set id. For example, P1_&lt;id&gt;_thm.jpg copies from P1_&lt;id&gt;.jpg to P1.jpg.
        /// </summary>
        private int CopyImages(RoutesLibrary lib, PhotoSet set, string dir)
        {
            int counter = 0;

            DirectoryInfo pictureDir = new DirectoryInfo(lib.ImagesPath);
            FileInfo[] setFotos = pictureDir.GetFiles(String.Format("*{0}*thm.jpg", set.Id.ToString("N")));
            foreach (var foto in setFotos)
            {
                // An absent full-size file is skipped without being counted or listed.
                try
                {
                    string sourcePath = foto.FullName.Replace("_thm", "");
                    string destinationPath = Path.Combine(dir, foto.Name.Replace("_thm", "").Replace("_" + set.Id.ToString("N"), ""));
                    // The image is written rotated by its EXIF orientation; when the helper
                    // reports no rotation, the source is copied over the destination instead.
                    if (ImageHelper.RotateImageByExifOrientationData(sourcePath, destinationPath, ImageFormat.Jpeg, updateExifData: true) == System.Drawing.RotateFlipType.RotateNoneFlipNone)
                    {                        
                        File.Copy(sourcePath, destinationPath, true);
                    }
                    if (!writer.DbFotoList.Contains(foto.Name))
                    {
                        notInDbFotoList.Add(destinationPath);
                    }
                    counter++;
                }
                catch (FileNotFoundException e)
                {
                }
            }

            return counter;
        }
    }
}
