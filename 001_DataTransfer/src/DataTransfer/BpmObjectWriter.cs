/*
 * Turns library objects into rows of the BPM151short data set: routes, observation points,
 * intervals, strike-dip readings, samples and photo references. Every Write call derives a code,
 * appends letter suffixes until it is unique in its table, adds the row, and records the source id
 * against the written code in mdbCodesMap. Observation and interval rows look up their route's
 * code in that map, so routes must be written before observations. Writing an observation also
 * walks the route points after it, writing intervals, samples and readings under numbers derived
 * from the observation's code. It also fills photo columns and collects the thumbnail names it
 * referenced.
 */
using Sherpa.Data;
using Sherpa.Data.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MdbExporter
{
    public class BpmObjectWriter
    {
        /// <summary>
        /// Target data set; rows are only added here, and MdbWriter sends them to the database
        /// afterwards.
        /// </summary>
        BPM151short dataSet;
        /// <summary>
        /// Source of authors, routes, points, photos and the images folder, reached through
        /// lib.Context and lib.ImagesPath.
        /// </summary>
        RoutesLibrary lib;
        /// <summary>
        /// Relative folder prefix put in front of every photo path stored in a Foto column.
        /// </summary>
        string pathFotoRel;

        /// <summary>
        /// Maps the id of each written route, point, interval, reading and sample to the code it
        /// got. Add throws on a repeated id, so each object can be written only once. It is
        /// internal so MdbWriter can copy it after the export.
        /// </summary>
        internal Dictionary<Guid, ExternalCode> mdbCodesMap = new Dictionary<Guid, ExternalCode>();
        /// <summary>
        /// Maps a sample type name to the boolean column of TBL_OPROB_OBRZT that Write(Sample) sets
        /// to true; a type name absent here makes that lookup throw KeyNotFoundException.
        /// </summary>
        Dictionary<string, string> sampleTypeDict = new Dictionary<string, string>
        {
            {
                "Образец", "Obrazets" 
                },{
                "Штуф", "Shtuf" 
                },
                {
                "Шлиф", "Shlif" 
                },
                {
                "Аншлиф", "Anshlif" 
                },
                {
                "Сколковая", "Skolok" 
                },
                {
                "Протолочная", "Protoloch" 
                },
                {
                "На абсолютный возраст", "Abs_vozr" 
                }
                ,
                {
                "Макрофауна (флора)", "Paleo_makro" 
                }
                ,
                {
                "Микрофауна (простейшие)", "Paleo_mikro" 
                }
                ,
                {
                "Споры и пыльца", "Paleo_spora" 
                }
                ,
                {
                "Конодонты", "Paleo_konodont" 
                }
        };
        /// <summary>
        /// Thumbnail file names referenced in Foto columns; MdbWriter checks copied photos against
        /// it to list the unreferenced ones.
        /// </summary>
        List<string> dbFotoList = new List<string>();
        public List<string> DbFotoList
        {
            get
            {
                return dbFotoList;
            }
        }

        public BpmObjectWriter(BPM151short dataSet, RoutesLibrary lib, string pathFotoRel)
        {
            this.dataSet = dataSet;
            this.lib = lib;
            this.pathFotoRel = pathFotoRel;
        }

        /// <summary>
        /// Appends a letter suffix in base 31 over the Cyrillic letters from А up to the one before
        /// Я ('Я' - 'А' is 31), with higher digits built first by recursion. For example, n = 0
        /// gives code + "А", n = 30 gives code + "Ю", and n = 31 recurses with 1, giving code +
        /// "БА".
        /// </summary>
        public static string AddSuffix(string code, int n)
        {
            int total = 'Я' - 'А';
            string str = code;
            if ((n / total) > 0)
            {
                str = AddSuffix(code, n / total);
            }
            Char ch = (Char)('А' + n % total);

            return (str + ch);
        }

        public void Write(Route obj)
        {            
            // The plain code is tried first, then suffixes 0, 1, … until no route row holds it;
            // IsChanged then tells readers of the map that the code was altered.
            ExternalCode code = new ExternalCode(obj.Code);
            int incSuffix = 0;
            while (dataSet.TBL_MARSHRUT.FindByCode_M(code.Code) != null)
            {
                code.Code = AddSuffix(obj.Code, incSuffix);
                code.IsChanged = true;
                incSuffix++;
            }

            BPM151short.TBL_MARSHRUTRow row = dataSet.TBL_MARSHRUT.NewTBL_MARSHRUTRow();

            row.Code_M = code.Code;
            row.Marshrut = obj.RouteNum;
            row.Geolog = obj.Author.Name;
            // Stored as text in the current culture's short date format, with the time dropped.
            row.Data = obj.RouteDate.Date.ToShortDateString();
            row.List = obj.Nom;
            row.Uchastok = obj.Site;
            row.Tsel_M = obj.Objectives;
            row.Vyvod = obj.Resume;
            row.Vid_M = obj.RouteType?.Name;
            dataSet.TBL_MARSHRUT.AddTBL_MARSHRUTRow(row);
            // Observation and interval rows of this route read this entry to fill their Code_M.
            mdbCodesMap.Add(obj.Id, code);
        }

        /// <summary>
        /// Writes an observation point and everything it owns. After the point's own row, the
        /// points that follow it in its route are walked in order until the next observation point.
        /// </summary>
        public void Write(ObservationPoint obj)
        {
            var author = lib.Context.GetAuthorFromPoint(obj.Point);
            var route = lib.Context.GetRouteFromPoint(obj.Point);

            var observationCode = new ExternalCode(obj.PointNum.ToString());
            int incSuffix = 0;
            while (dataSet.TBL_OBJECT_N.FindByNomer_ON(observationCode.Code) != null)
            {
                observationCode.Code = AddSuffix(obj.PointNum.ToString(), incSuffix);
                observationCode.IsChanged = true;
                incSuffix++;
            }

            WriteObservation(obj, observationCode.Code);

            if (route != null)
            {
                // Position of this point in its route; only points with a higher PointOrder are
                // considered, sorted ascending.
                var idx = lib.Context.GetRoutePoint(obj.Point).PointOrder;
                var othersPoints = route.RoutePoints.Where(p => p.PointOrder > idx).OrderBy(p => p.PointOrder);
                // Counts intervals met so far: interval k gets the number code-k, and its line
                // observation gets code-kН.
                int lineCounter = 1;

                foreach (var rp in othersPoints)
                {
                    // An interval point yields an observation row for its line (WriteObservation
                    // ignores null) and an interval row.
                    if (rp.Point.PointType == PointTypeEnum.Interval)
                    {
                        var structLine = lib.Context.GetObservationPoint(rp.Point);
                        WriteObservation(structLine, observationCode.Code + "-" + lineCounter.ToString() + "Н");

                        WriteInterval(lib.Context.GetIntervalPoint(rp.Point), observationCode.Code + "-" + lineCounter.ToString());
                        lineCounter++;
                    }

                    // The next observation ends this point's stretch. It still gets an interval
                    // row under the next number (WriteInterval ignores null), and then the walk
                    // stops. Points of other types are passed over.
                    if (rp.Point.PointType == PointTypeEnum.Observation)
                    {
                        WriteInterval(lib.Context.GetIntervalPoint(rp.Point), observationCode.Code + "-" + lineCounter.ToString());
                        lineCounter++;
                        break;
                    }

                    // Samples attach to the last interval written (lineCounter - 1), or to the
                    // observation itself before any interval. For example, after two intervals
                    // lineCounter is 3, so the samples go under code-2.
                    if (rp.Point.PointType == PointTypeEnum.Sample)
                    {
                        foreach (var sample in lib.Context.GetPointSamples(rp.Point))
                        {
                            if (lineCounter > 1)
                            {
                                Write(sample, observationCode.Code + "-" + (lineCounter - 1).ToString());
                            }
                            else Write(sample, observationCode.Code);
                        }

                        // Readings at a sample point belong to the observation row and are
                        // numbered code-1, code-2 … without padding; clashes get letter suffixes
                        // in Write(StrikeDip).
                        int n = 1;
                        foreach (var st in lib.Context.GetPointStrikes(rp.Point))
                        {
                            Write(st, observationCode.Code, observationCode.Code + "-" + n);
                            n++;
                        }
                    }
                }
            }


            // The point's own readings are numbered with three digits: code-001, code-002 …
            int num = 1;
            foreach (var strike in lib.Context.GetPointStrikes(obj.Point))
            {
                Write(strike, observationCode.Code, observationCode.Code + "-" + num.ToString("000"));
                num++;
            }

            foreach (var sample in lib.Context.GetPointSamples(obj.Point))
            {
                Write(sample, observationCode.Code);
            }
        }

        /// <summary>
        /// Shortens a string longer than length to its first length - 1 characters; for example,
        /// length 10 and a 12-character string give 9. Null, shorter strings and a length of 1 or
        /// less (MaxLength is -1 on columns with no limit) come back unchanged.
        /// </summary>
        private string Left(string s, int length)
        {
            if (s!= null && length > 1)
            if (s.Length > length)
                return s.Substring(0, length - 1);            
            
            return s;
        }

        /// <summary>
        /// Adds one TBL_OBJECT_N row of the observation-point type under objNum, without checking
        /// uniqueness itself. It needs a non-null author and, for a point on a route, that route's
        /// code already in mdbCodesMap.
        /// </summary>
        public void WriteObservation(ObservationPoint observation, string objNum)
        {
            if (observation == null)
                return;
            
            var point = observation.Point;
            var author = lib.Context.GetAuthorFromPoint(point);
            var route = lib.Context.GetRouteFromPoint(point);

            var row = dataSet.TBL_OBJECT_N.NewTBL_OBJECT_NRow();
            row.Geolog = author.Name;
            row.Nomer_ON = objNum;
            if (route != null)
            {
                row.Marshrut = route.RouteNum;
                row.Code_M = mdbCodesMap[route.Id].Code;
            }        
            // Only the creation year is stored in Data.
            row.Data = point.Created.Year.ToString();

            row.Type_ON = "ТОЧКА НАБЛЮДЕНИЯ";
            row.Type_TN = observation.ObservationPointType?.Name ?? "";
            row.Privyzka_TN = Left(observation.Reference, dataSet.TBL_OBJECT_N.Privyzka_TNColumn.MaxLength);
            row.Opisanie_ON = Left(observation.Description, dataSet.TBL_OBJECT_N.Opisanie_ONColumn.MaxLength);

            dataSet.TBL_OBJECT_N.AddTBL_OBJECT_NRow(row);


            // Photos are written after the row is in the table; they fill its Foto columns in
            // place.
            foreach (var img in lib.Context.GetPointPhotos(point))
            {
                Write(img, row, point);
            }

            // Keyed by the point id, not the observation id, so writing the same point twice
            // throws.
            mdbCodesMap.Add(observation.Point.Id, new ExternalCode(objNum));
        }

        /// <summary>
        /// Adds an interval row under objNum, keyed in mdbCodesMap by the interval id. The point's
        /// readings (objNum-001 …) and samples go under it only when the point is of the Interval
        /// type.
        /// </summary>
        public void WriteInterval(Interval interval, string objNum)
        {
            if (interval == null)
                return;
            
            var point = interval.Point;
            var author = lib.Context.GetAuthorFromPoint(point);
            var route = lib.Context.GetRouteFromPoint(point);

            var row = dataSet.TBL_OBJECT_N.NewTBL_OBJECT_NRow();
            row.Geolog = author.Name;
            if (route != null)
            {
                row.Marshrut = route.RouteNum;
                row.Code_M = mdbCodesMap[route.Id].Code;
            }         
            row.Data = point.Created.Year.ToString();
            row.Nomer_ON = objNum;
            row.Type_ON = "ИНТЕРВАЛ НАБЛЮДЕНИЙ";
            row.Opisanie_ON = Left(interval.Description, dataSet.TBL_OBJECT_N.Opisanie_ONColumn.MaxLength);


            dataSet.TBL_OBJECT_N.AddTBL_OBJECT_NRow(row);

            if (point.PointType == PointTypeEnum.Interval)
            {
                int num = 1;
                foreach (var strike in lib.Context.GetPointStrikes(point))
                {
                    Write(strike, objNum, objNum + "-" + num.ToString("000"));
                    num++;
                }

                // внутри интервала отобрана проба
                foreach (var sample in lib.Context.GetPointSamples(point))
                {
                    Write(sample, objNum);
                }
            }

            mdbCodesMap.Add(interval.Id, new ExternalCode(objNum));
        }

        /// <summary>
        /// Adds a reading attached to observation objNum. While zlgNum is taken, letter suffixes
        /// are tried; for example, "5-001" becomes "5-001А", then "5-001Б".
        /// </summary>
        public void Write(StrikeDip obj, string objNum, string zlgNum)
        {
            BPM151short.TBL_ZalegRow row = dataSet.TBL_Zaleg.NewTBL_ZalegRow();
            row.Nomer_ON = objNum;

            string num = zlgNum;
            int idx = 0;
            while (dataSet.TBL_Zaleg.FindByNomer_Zlg(num) != null)
            {
                num = AddSuffix(zlgNum, idx);
                idx++;
            }
            row.Nomer_Zlg = num;

            // Angle and direction are optional; null leaves the column unset, otherwise the value
            // is cast to int.
            if (obj.Angle != null)
                row.Ug_Pad = (int)obj.Angle;
            if (obj.Direction != null)
                row.Az_Pad = (int)obj.Direction;
            row.Privyzka = Left(obj.Reference, dataSet.TBL_Zaleg.PrivyzkaColumn.MaxLength);
            row.Type = obj.Type?.Name ?? "";

            dataSet.TBL_Zaleg.AddTBL_ZalegRow(row);
            mdbCodesMap.Add(obj.Id, new ExternalCode(num));
        }

        /// <summary>
        /// Adds a sample row under ObjNum, with the sample number made unique by letter suffixes,
        /// descriptions cut to column size and one true flag column per sample type.
        /// </summary>
        public void Write(Sample obj, string ObjNum)
        {
            BPM151short.TBL_OPROB_OBRZTRow row = dataSet.TBL_OPROB_OBRZT.NewTBL_OPROB_OBRZTRow();
            row.Nomer_ON = ObjNum;
            string num = obj.SampleNum;
            int idx = 0;
            while (dataSet.TBL_OPROB_OBRZT.FindByNomer_OBR(num) != null)
            {
                num = AddSuffix(obj.SampleNum, idx);
                idx++;
            }
            row.Nomer_OBR = num;
            row.Opr_pole = Left(obj.FieldDesc, dataSet.TBL_OPROB_OBRZT.Opr_poleColumn.MaxLength);
            row.Opr_petr = Left(obj.PetrogDesc, dataSet.TBL_OPROB_OBRZT.Opr_petrColumn.MaxLength);
            row.Privyzka = Left(obj.Privyzka, dataSet.TBL_OPROB_OBRZT.PrivyzkaColumn.MaxLength);

            foreach (SampleType type in obj.SampleTypes)
            {
                row[sampleTypeDict[type.Name]] = true;
            }

            dataSet.TBL_OPROB_OBRZT.AddTBL_OPROB_OBRZTRow(row);

            mdbCodesMap.Add(obj.Id, new ExternalCode(num));
        }

        /// <summary>
        /// Fills free Foto1–Foto10 columns of an observation row with the set's thumbnails from
        /// lib.ImagesPath. A matching file name contains the set id in "N" format and ends in
        /// thm.jpg.
        /// </summary>
        public void Write(PhotoSet set, BPM151short.TBL_OBJECT_NRow row, Point point)
        {
            var author = lib.Context.GetAuthorFromPoint(point);
            var route = lib.Context.GetRouteFromPoint(point);

            {                
                var dir = new System.IO.DirectoryInfo(lib.ImagesPath);
                var desc = set.Description;

                string descRus = string.IsNullOrEmpty(desc) ? null : desc;
                                        
                System.IO.FileInfo[] FI = dir.GetFiles(String.Format("*{0}*thm.jpg", set.Id.ToString("N")));

                int fotoCount = 1;
                int fotoCounter = 0;
                // DBNull.ToString() gives "", so empty columns are not counted. If slots are
                // filled in order, fotoCount ends as the first free index; for example, Foto1 and
                // Foto2 set gives 3.
                for (int i = 1; i <= 10; i++)
                {
                    if (row["Foto" + i.ToString()].ToString() != "")
                        fotoCount++;
                }
                // Takes at most the free slots: with fotoCount 3, up to 8 files go into
                // Foto3–Foto10, and any further thumbnails are not referenced.
                for (int i = 0; i < Math.Min(FI.Count(), 10 - (fotoCount-1)); i++)
                {
                    // Same author_TRIP_year/route folder scheme that MdbWriter uses for the copied
                    // full-size images.
                    string photoPath = author.Name.ToString() + "_TRIP_" + point.Created.Year.ToString() + "/" + (route != null ? "Маршрут" + route.RouteNum : "Вне_маршрута");
                    // The stored value is description#relative path/file#; the file name loses
                    // "_thm" and "_" plus the set id, so it names the full-size copy.
                    row["Foto" + (fotoCount + i).ToString()] = set.Description + "#" + pathFotoRel + "/" + photoPath
                                    + "/" + FI[i].Name.Replace("_thm", "").Replace("_" + set.Id.ToString("N"), "") + "#";
                    // Records the thumbnail so MdbWriter can tell referenced photos from
                    // unreferenced ones.
                    dbFotoList.Add(FI[i].Name);
                    fotoCounter++;
                }
            }
        }
    }
}
