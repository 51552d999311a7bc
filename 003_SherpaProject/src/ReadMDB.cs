using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using ImportExt;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ImportClasses = ImportExt.ImportClasses;

namespace SherpaProject
{
    class ReadMDB
    {
        private const string MDBrouteTableName = "TBL_MARSHRUT";
        private const string DSrouteTableName = "Routes";
        private const string MDBobjectTableName = "TBL_OBJECT_N";
        private const string DSobjectTableName = "Objects";
        private const string MDBobrztTableName = "TBL_OPROB_OBRZT";
        private const string DSobrztTableName = "Obrzt";
        private const string MDBzalegTableName = "TBL_Zaleg";
        private const string DSzalegTableName = "Zaleg";

        string PathDB;
        DataSet ds;
        internal mdbTableRoute Routes;
        internal mdbTableObject_N Objects;
        internal mdbTableObrzt Obrzt;
        internal mdbTableZaleg Zaleg;

        List<ColumnDef> RoutesDef;
        List<ColumnDef> ObjectsDef;
        List<ColumnDef> ObrztDef;
        List<ColumnDef> ZalegDef;

        internal List<SimpleShapeReader> ShapeFiles;
        public List<MdbError> Errors;
        public ReadMDB()
        {
            PathDB = "";
            ds = null;
            Routes = null;
            Objects = null;
            Obrzt = null;
            Zaleg = null;
            SetRoutesDef();
            SetObjectsDef();
            SetObrztDef();
            SetZalegDef();
            ShapeFiles = new List<SimpleShapeReader>();
            Errors = new List<MdbError>();
        }

        public bool IsExist { get => ds != null; }

        public bool WithErrors
        {
            get
            {
                if (Errors.Count != 0)
                    return true;

                if (Routes != null && Routes.WithErrors)
                    return true;
                if (Objects != null && Objects.WithErrors)
                    return true;
                if (Obrzt != null && Obrzt.WithErrors)
                    return true;
                if (Zaleg != null && Zaleg.WithErrors)
                    return true;
                for (int i = 0; i <= ShapeFiles.Count - 1; i++)
                {
                    if (ShapeFiles[i].Errors.Count > 0)
                        return true;
                }

                return false;
            }
        }

        public bool WithFatalErrors
        {
            get
            {
                foreach (MdbError er in Errors)
                {
                    if (er.Level == MdbError.ErrorLevel.FalalError)
                        return true;
                }
                if (Routes != null && Routes.WithFatalErrors)
                    return true;
                if (Objects != null && Objects.WithFatalErrors)
                    return true;
                if (Obrzt != null && Obrzt.WithFatalErrors)
                    return true;
                if (Zaleg != null && Zaleg.WithFatalErrors)
                    return true;
                for (int i = 0; i <= ShapeFiles.Count - 1; i++)
                {
                    if (ShapeFiles[i].FlagFatalErrors)
                        return true;
                }

                return false;
            }
        }

        public bool HasData
        {
            get
            {
                if (IsExist && !WithFatalErrors)
                    return true;
                return false;
            }
        }

        public ImportExt.ImportClasses.Im Fill(Form1.ImportJob Job, List<Route> ExistRoutes)
        {
            PathDB = Job.Db_Bpm_FilePath;
            Errors = new List<MdbError>();

            ds = null;
            if (!File.Exists(PathDB))
            {
                Errors.Add(new MdbError(MdbError.ErrorLevel.FalalError, "Файл " + PathDB + " не существует", "", "", ""));
                return null;
            }
            var con = default(System.Data.Common.DbConnection);
            con = AccessEngine.Jet.Connection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + PathDB);
            con.Open();
            ds = new DataSet();
            Routes = new mdbTableRoute(con, ds, MDBrouteTableName, DSrouteTableName, RoutesDef, Job.DatesFilter, ExistRoutes, Errors);
            Objects = new mdbTableObject_N(con, ds, MDBobjectTableName, DSobjectTableName, ObjectsDef, Errors, Routes.Code_M_Filter);
            if (Routes.isExist && !Routes.WithFatalErrors && Objects.isExist && !Objects.WithFatalErrors)
                Objects.AddRelToParentTable(Routes, 1, true, 1, true);
            Obrzt = new mdbTableObrzt(con, ds, MDBobrztTableName, DSobrztTableName, ObrztDef, Errors, Objects.Nomer_ON_Filter);
            if (Objects.isExist && !Objects.WithFatalErrors && Obrzt.isExist && !Obrzt.WithFatalErrors)
                Obrzt.AddRelToParentTable(Objects, 2, false, 1, true);
            Zaleg = new mdbTableZaleg(con, ds, MDBzalegTableName, DSzalegTableName, ZalegDef, Errors, Objects.Nomer_ON_Filter);
            if (Objects.isExist && !Objects.WithFatalErrors && Zaleg.isExist && !Zaleg.WithFatalErrors)
                Zaleg.AddRelToParentTable(Objects, 2, false, 1, true);
            con.Close();

            if (Routes.isExist && !Routes.WithFatalErrors
                && Objects.isExist && !Objects.WithFatalErrors)
            { }
            else
            {
                return null;
            }


            SetFlag_InProcess();
            CleanRefs();

            if (Routes.RefCount == 0)
            {
                Errors.Add(new MdbError(MdbError.ErrorLevel.FalalError, "Нет данных для импорта", "", "", ""));
                return null;
            }

            var PointShape = new PointShapeReader(Job.OobsPath + @"\OOBSP.SHP", "Id_Obj", Job.TargetProj4Name);
            ShapeFiles.Add(PointShape);
            if (!PointShape.FlagFatalErrors)
                PointShape.FillData();
            if (PointShape.FlagFatalErrors)
            {
                PointShape.Close();
                return null;
            }
            foreach (Im_Route_Obj_Int_Ref objInt in Objects.Refs)
            {
                var d = (PointD)PointShape.GetCoordinates(objInt.Nomer_ON);
                if (d is object)
                    objInt.Coord = d;
            }

            PointShape.Close();
            for (int j = 0; j <= Objects.Refs.Count - 1; j++)
            {
                var objInt = (Im_Route_Obj_Int_Ref)Objects.Refs[j];
                if (objInt.Coord is null)
                {
                    bool flagerr;
                    if (objInt.Status is not Im_Route_Obj_Int_Ref.Im_Route_Obj_Int_Ref_Status.ObsPointNum & j != Objects.Refs.Count - 1)
                    {
                        var objIntN = (Im_Route_Obj_Int_Ref)Objects.Refs[j + 1];
                        if (Conversions.ToString(objIntN.RouteId) == Conversions.ToString(objInt.RouteId) & objIntN.Status is Im_Route_Obj_Int_Ref.Im_Route_Obj_Int_Ref_Status.ObsPointNum & (objIntN.Coord is object))
                        {
                            flagerr = false;
                            objInt.Coord = objIntN.Coord;
                        }
                        else
                        {
                            flagerr = true;
                        }
                    }
                    else
                    {
                        flagerr = true;
                    }

                    if (flagerr)
                        Objects.Errors.Add(new MdbError(MdbError.ErrorLevel.FalalError, "не заданы координаты точки " + objInt.Nomer_ON, "", "", ""));
                }
            }

            if (Objects.WithFatalErrors)
                return null;
            string PathOOBSL;
            PathOOBSL = Job.OobsPath + @"\" + "OOBSL.SHP";
            if (File.Exists(PathOOBSL) || File.Exists(Path.ChangeExtension(PathOOBSL, ".shp")))
            {
                var LineShape = new LineShapeReader(PathOOBSL, "Id_Obj", Job.TargetProj4Name);
                ShapeFiles.Add(LineShape);
                if (!LineShape.FlagFatalErrors)
                    LineShape.FillData();
                if (LineShape.FlagFatalErrors)
                {
                    LineShape.Close();
                    return null;
                }
                for (int i = 0; i <= Objects.Refs.Count - 1; i++)
                {
                    var rr = (Im_Route_Obj_Int_Ref)Objects.Refs[i];
                    if (rr.Status is Im_Route_Obj_Int_Ref.Im_Route_Obj_Int_Ref_Status.IntervalNum)
                    {
                        var LnDef = (List<PointD>)LineShape.GetCoordinates(rr.Nomer_ON);
                        if (LnDef is null)
                            continue;
                        if (LnDef.Count > 2)
                        {
                            for (int j = 1; j <= LnDef.Count - 2; j++)
                                rr.PrevVertex.Add(LnDef[j]);
                        }

                        PointD DefFirstPoint = LnDef[0];
                        PointD DefLastPoint = LnDef[LnDef.Count - 1];

                        var prevobz = (Im_Route_Obj_Int_Ref)Objects.Refs[i - 1];
                        if (!CoordEq(rr.Coord, DefLastPoint) | !CoordEq(prevobz.Coord, DefFirstPoint))
                        {
                            Objects.Errors.Add(new MdbError(MdbError.ErrorLevel.FalalError, "интервал " + rr.Nomer_ON + " рассогласование определений координат", "", "", ""));
                        }
                    }
                }

                LineShape.Close();
            }

            if (Objects.WithFatalErrors)
                return null;
            for (int i = 0; i <= Objects.Refs.Count - 1; i++)
            {
                var obzo = (Im_Route_Obj_Int_Ref)Objects.Refs[i];
                obzo.FlagAggrToNextObs = false;
                if (obzo.Status is Im_Route_Obj_Int_Ref.Im_Route_Obj_Int_Ref_Status.IntervalNum && i < Objects.Refs.Count - 1)
                {
                    var obzp = (Im_Route_Obj_Int_Ref)Objects.Refs[i + 1];
                    if (Conversions.ToString(obzp.RouteId) == Conversions.ToString(obzo.RouteId) && obzp.Status is Im_Route_Obj_Int_Ref.Im_Route_Obj_Int_Ref_Status.ObsPointNum && CoordEq(obzo.Coord, obzp.Coord))
                    {
                        obzo.FlagAggrToNextObs = true;
                    }
                }
            }

            foreach (var oopr_c in Job.OOPR_Prefix)
            {
                string PathOOPR = Job.OoprPath + @"\" + oopr_c + "_OOPRP.SHP";
                if (File.Exists(PathOOPR) || File.Exists(Path.ChangeExtension(PathOOPR, ".shp")))
                {
                    var PointShapeOOPR = new PointShapeReader(PathOOPR, "Id_Obj", Job.TargetProj4Name);
                    if (!PointShapeOOPR.FlagFatalErrors)
                        PointShapeOOPR.FillData();
                    if (PointShapeOOPR.FlagFatalErrors)
                    {
                        PointShapeOOPR.Close();
                        return null;
                    }

                    for (int i = 0; i <= Obrzt.Refs.Count - 1; i++)
                    {
                        var obOobr = (Im_Obrzt_Ref)Obrzt.Refs[i];
                        var d = (PointD)PointShapeOOPR.GetCoordinates(obOobr.Nomer_OBR);
                        if (d is object)
                        {
                            if (obOobr.Coord is null)
                            {
                                obOobr.Coord = d;
                            }
                            else if (!CoordEq(d, obOobr.Coord))
                            {
                                Obrzt.Errors.Add(new MdbError(MdbError.ErrorLevel.FalalError, "образец " + obOobr.Nomer_OBR + " рассогласование определений координат", "", "", ""));
                            }
                        }
                    }

                    PointShapeOOPR.Close();
                }
            }

            if (Obrzt.WithFatalErrors)
                return null;
            for (int i = 0; i <= Obrzt.Refs.Count - 1; i++)
            {
                var obzo = (Im_Obrzt_Ref)Obrzt.Refs[i];
                var parent_ref = (Im_Route_Obj_Int_Ref)obzo.Ref_InParentTable;
                var coord_parn = parent_ref.Coord;
                if (obzo.Coord is null || CoordEq(obzo.Coord, coord_parn))
                {
                    obzo.Coord = coord_parn;
                    obzo.FlagNotInObs = false;
                }
                else
                {
                    obzo.FlagNotInObs = true;
                }
            }

            return CreateIm();
        }

        /// <summary>
        /// сравнение координат
        /// </summary>
        /// <param name="Point1"></param>
        /// <param name="Point2"></param>
        /// <returns></returns>
        private bool CoordEq(PointD Point1, PointD Point2)
        {
            double Dist = Math.Sqrt((Point1.x - Point2.x) * (Point1.x - Point2.x) + (Point1.y - Point2.y) * (Point1.y - Point2.y));
            return Dist <= 0.00001d;
        }

        private void SetFlag_InProcess()
        {
            for (int i = 0; i <= Routes.Refs.Count - 1; i++)
            {
                var St_ref = (Im_Route_Ref)Routes.Refs[i];
                if (St_ref.DaughterTableRefs[0].Count > 0)
                {
                    St_ref.inProcess = true;
                    for (int j = 0; j <= St_ref.DaughterTableRefs[0].Count - 1; j++)
                    {
                        var obzRef = (Im_Route_Obj_Int_Ref)St_ref.DaughterTableRefs[0][j];
                        obzRef.inProcess = true;
                        if (Obrzt.isExist && !Obrzt.WithFatalErrors)
                        {
                            for (int m = 0; m <= obzRef.DaughterTableRefs[0].Count - 1; m++)
                            {
                                var obrztRef = (Im_Obrzt_Ref)obzRef.DaughterTableRefs[0][m];
                                obrztRef.inProcess = true;
                            }
                        }

                        if (Zaleg.isExist && !Zaleg.WithFatalErrors)
                        {
                            for (int n = 0; n <= obzRef.DaughterTableRefs[1].Count - 1; n++)
                            {
                                var zalegRef = (Im_Zaleg_Ref)obzRef.DaughterTableRefs[1][n];
                                zalegRef.inProcess = true;
                            }
                        }
                    }
                }
            }

        }

        public void CleanRefs()
        {
            for (int i = Routes.Refs.Count - 1; i >= 0; i -= 1)
            {
                if (!Routes.Refs[i].inProcess)
                {
                    Routes.Refs.RemoveAt(i);
                }
            }

            for (int i = Objects.Refs.Count - 1; i >= 0; i -= 1)
            {
                if (!Objects.Refs[i].inProcess)
                {
                    Objects.Refs.RemoveAt(i);
                }
            }

            if (Obrzt.isExist && !Obrzt.WithFatalErrors)
            {
                for (int i = Obrzt.Refs.Count - 1; i >= 0; i -= 1)
                {
                    if (!Obrzt.Refs[i].inProcess)
                    {
                        Obrzt.Refs.RemoveAt(i);
                    }
                }
            }

            if (Zaleg.isExist && !Zaleg.WithFatalErrors)
            {
                for (int i = Zaleg.Refs.Count - 1; i >= 0; i -= 1)
                {
                    if (!Zaleg.Refs[i].inProcess)
                    {
                        Zaleg.Refs.RemoveAt(i);
                    }
                }
            }
        }

        private ImportExt.ImportClasses.Im CreateIm()
        {
            var Im = new ImportExt.ImportClasses.Im();
            for (int j = 0; j <= Routes.Refs.Count - 1; j++)
            {
                var rt = (Im_Route_Ref)Routes.Refs[j];
                ImportClasses.ImEndIntervalPoint tmpIntervalPointObj = null;
                var tmpDate = rt.RouteDate;
                string Avtor = Conversions.ToString(Routes.RefFieldValue("Geolog", j));
                var tmpRouteObj = new ImportClasses.ImRoute(rt.RouteId, Conversions.ToString(Routes.FieldValueByRef("List", rt)), Conversions.ToString(Routes.FieldValueByRef("Uchastok", rt)), Avtor, Conversions.ToInteger(Routes.FieldValueByRef("Marshrut", rt)), tmpDate, Conversions.ToString(Routes.FieldValueByRef("Tsel_M", rt)), Conversions.ToString(Routes.FieldValueByRef("Vyvod", rt)), ImportClasses.ImRoute.ImRouteType.ImRouteTypeUnknown);
                Im.AddRoute(tmpRouteObj);
                for (int i = 0; i <= rt.DaughterTableRefs[0].Count - 1; i++)
                {
                    ImportClasses.ImRoutePoint tmpRoutePointObj = null;
                    var objint = (Im_Route_Obj_Int_Ref)rt.DaughterTableRefs[0][i];
                    switch (objint.Status)
                    {
                        case Im_Route_Obj_Int_Ref.Im_Route_Obj_Int_Ref_Status.IntervalNum:
                            {
                                tmpRoutePointObj = new ImportClasses.ImEndIntervalPoint(objint.Coord.y, objint.Coord.x, Avtor, DateTime.MinValue);
                                break;
                            }

                        case Im_Route_Obj_Int_Ref.Im_Route_Obj_Int_Ref_Status.ObsPointNum:
                            {
                                tmpRoutePointObj = new ImportClasses.ImObsPoint(objint.Coord.y, objint.Coord.x, Avtor, DateTime.MinValue);
                                break;
                            }
                    }

                    if (tmpRoutePointObj is null)
                    {
                        tmpIntervalPointObj = null;
                        continue;
                    }

                    for (int k = 0; k <= objint.PrevVertex.Count - 1; k++)
                    {
                        tmpDate = tmpDate.AddHours(1d);
                        tmpRouteObj.AddPoint(new ImportClasses.ImVertexPoint(objint.PrevVertex[k].y, objint.PrevVertex[k].x, Avtor, tmpDate));
                    }

                    var lstIntBld = new List<List<int>>();
                    for (int m = 0; m <= objint.DaughterTableRefs[0].Count - 1; m++)
                    {
                        var obzrzt = (Im_Obrzt_Ref)objint.DaughterTableRefs[0][m];
                        if (obzrzt.FlagNotInObs)
                        {
                            bool IntIsExist = false;
                            for (int nn = 0; nn <= lstIntBld.Count - 1; nn++)
                            {
                                if (IntIsExist)
                                    break;
                                for (int kk = 0; kk <= lstIntBld[nn].Count - 1; kk++)
                                {
                                    if (m == lstIntBld[nn][kk])
                                    {
                                        IntIsExist = true;
                                        break;
                                    }
                                }
                            }

                            if (!IntIsExist)
                            {
                                bool Fnd = false;
                                for (int nn = 0; nn <= lstIntBld.Count - 1; nn++)
                                {
                                    if (Fnd)
                                        break;
                                    for (int mm = 0; mm <= lstIntBld[nn].Count - 1; mm++)
                                    {
                                        var obzrztObj = (Im_Obrzt_Ref)objint.DaughterTableRefs[0][lstIntBld[nn][mm]];
                                        if (obzrzt.Coord.x == obzrztObj.Coord.x & obzrzt.Coord.y == obzrztObj.Coord.y)
                                        {
                                            lstIntBld[nn].Add(m);
                                            Fnd = true;
                                            break;
                                        }
                                    }
                                }

                                if (!Fnd)
                                {
                                    var lstInt = new List<int>();
                                    lstInt.Add(m);
                                    lstIntBld.Add(lstInt);
                                }
                            }
                        }
                    }

                    for (int nn = 0; nn <= lstIntBld.Count - 1; nn++)
                    {
                        var refatocreateintersample = (Im_Obrzt_Ref)objint.DaughterTableRefs[0][lstIntBld[nn][0]];
                        tmpDate = tmpDate.AddHours(1d);
                        var newInterSamplePoint = new ImportClasses.ImSamplePoint(refatocreateintersample.Coord.y, refatocreateintersample.Coord.x, Avtor, tmpDate);
                        for (int mm = 0; mm <= lstIntBld[nn].Count - 1; mm++)
                        {
                            var obrztref = (Im_Obrzt_Ref)objint.DaughterTableRefs[0][lstIntBld[nn][mm]];
                            AddSample2Obs(newInterSamplePoint, obrztref);
                        }

                        tmpRouteObj.AddPoint(newInterSamplePoint);
                    }

                    for (int m = 0; m <= objint.DaughterTableRefs[0].Count - 1; m++)
                    {
                        var obzrzt = (Im_Obrzt_Ref)objint.DaughterTableRefs[0][m];
                        if (!obzrzt.FlagNotInObs)
                        {
                            AddSample2Obs(tmpRoutePointObj, obzrzt);
                        }
                    }

                    AddStrikes2Obs(tmpRoutePointObj, objint);
                    AddPhotos2Obj(tmpRoutePointObj, objint);
                    switch (objint.Status)
                    {
                        case Im_Route_Obj_Int_Ref.Im_Route_Obj_Int_Ref_Status.IntervalNum:
                            {
                                var tmpIntervalPointObj_l = (ImportClasses.ImEndIntervalPoint)tmpRoutePointObj;
                                tmpIntervalPointObj_l.PrevInterval = Conversions.ToString(Objects.FieldValueByRef("Opisanie_ON", objint));
                                if (objint.FlagAggrToNextObs)
                                {
                                    tmpIntervalPointObj = tmpIntervalPointObj_l;
                                }
                                else
                                {
                                    tmpDate = tmpDate.AddHours(1d);
                                    tmpIntervalPointObj_l.DateCreated = tmpDate;
                                    tmpRouteObj.AddPoint(tmpIntervalPointObj_l);
                                    tmpIntervalPointObj = null;
                                }

                                break;
                            }

                        case Im_Route_Obj_Int_Ref.Im_Route_Obj_Int_Ref_Status.ObsPointNum:
                            {
                                var tmpObsPointObj_l = (ImportClasses.ImObsPoint)tmpRoutePointObj;
                                tmpObsPointObj_l.PointNum = objint.PointNum;
                                tmpObsPointObj_l.Description = Conversions.ToString(Objects.FieldValueByRef("Opisanie_ON", objint));
                                tmpObsPointObj_l.Reference = Conversions.ToString(Objects.FieldValueByRef("Privyzka_TN", objint));
                                tmpObsPointObj_l.PrevInterval = "";
                                tmpObsPointObj_l.ObsType = ImportClasses.ImObsPoint.ImObsType.ImObsTypeUndefined;
                                string typeTN = Strings.Trim(Conversions.ToString(Objects.FieldValueByRef("Type_TN", objint)));
                                switch (Strings.UCase(typeTN))
                                {
                                    case "В ПЕРЕМЕЩЕННЫХ ОБРАЗОВАНИЯХ":
                                    case "В ПЕРЕМЕЩЕННЫХ ОБРАЗОВАНИЯХ?":
                                        {
                                            tmpObsPointObj_l.ObsType = ImportClasses.ImObsPoint.ImObsType.ImObsTypeDeluvi;
                                            break;
                                        }

                                    case "В КОРЕННЫХ ВЫХОДАХ":
                                    case "В КОРЕННЫХ ВЫХОДАХ?":
                                        {
                                            tmpObsPointObj_l.ObsType = ImportClasses.ImObsPoint.ImObsType.ImObsTypeKoren;
                                            break;
                                        }

                                    case "В ЭЛЮВИАЛЬНЫХ ОБРАЗОВАНИЯХ":
                                    case "В ЭЛЮВИАЛЬНЫХ ОБРАЗОВАНИЯХ?":
                                        {
                                            tmpObsPointObj_l.ObsType = ImportClasses.ImObsPoint.ImObsType.ImObsTypeEluvium;
                                            break;
                                        }

                                    case "В РЫХЛЫХ ОТЛОЖЕНИЯХ":
                                    case "В РЫХЛЫХ ОТЛОЖЕНИЯХ?":
                                        {
                                            tmpObsPointObj_l.ObsType = ImportClasses.ImObsPoint.ImObsType.ImObsTypeRihl;
                                            break;
                                        }
                                }

                                if (tmpIntervalPointObj is object)
                                {
                                    tmpObsPointObj_l.AddInfoFromLastInterval(tmpIntervalPointObj);
                                }

                                tmpDate = tmpDate.AddHours(1d);
                                tmpObsPointObj_l.DateCreated = tmpDate;
                                tmpRouteObj.AddPoint(tmpObsPointObj_l);
                                tmpIntervalPointObj = null;
                                break;
                            }
                    }
                }
            }

            return Im;
        }

        private void AddSample2Obs(ImportClasses.ImRoutePoint MyRoutePointObj, Im_Obrzt_Ref ObrRef)
        {
            var tmpSampleObj = new ImportClasses.ImSample(Conversions.ToString(Obrzt.FieldValueByRef("Nomer_OBR", ObrRef)), Conversions.ToString(Obrzt.FieldValueByRef("Opr_pole", ObrRef)), Conversions.ToString(Obrzt.FieldValueByRef("Opr_petr", ObrRef)));
            if (Conversions.ToBoolean(Obrzt.FieldValueByRef("Obrazets", ObrRef)))
            {
                tmpSampleObj.AddType(ImportClasses.ImSample.ImSampleType.ImSampleTypeObraz);
            }

            if (Conversions.ToBoolean(Obrzt.FieldValueByRef("Shtuf", ObrRef)))
            {
                tmpSampleObj.AddType(ImportClasses.ImSample.ImSampleType.ImSampleTypeShtuf);
            }

            if (Conversions.ToBoolean(Obrzt.FieldValueByRef("Shlif", ObrRef)))
            {
                tmpSampleObj.AddType(ImportClasses.ImSample.ImSampleType.ImSampleTypeVishlif);
            }

            if (Conversions.ToBoolean(Obrzt.FieldValueByRef("Anshlif", ObrRef)))
            {
                tmpSampleObj.AddType(ImportClasses.ImSample.ImSampleType.ImSampleTypeAnshlif);
            }

            if (Conversions.ToBoolean(Obrzt.FieldValueByRef("Skolok", ObrRef)))
            {
                tmpSampleObj.AddType(ImportClasses.ImSample.ImSampleType.ImSampleTypeSkolk);
            }

            if (Conversions.ToBoolean(Obrzt.FieldValueByRef("Protoloch", ObrRef)))
            {
                tmpSampleObj.AddType(ImportClasses.ImSample.ImSampleType.ImSampleTypeProtol);
            }

            if (Conversions.ToBoolean(Obrzt.FieldValueByRef("Abs_vozr", ObrRef)))
            {
                tmpSampleObj.AddType(ImportClasses.ImSample.ImSampleType.ImSampleTypeAbsVozr);
            }

            if (Conversions.ToBoolean(Obrzt.FieldValueByRef("Paleo_makro", ObrRef)))
            {
                tmpSampleObj.AddType(ImportClasses.ImSample.ImSampleType.ImSampleTypePaleoMak);
            }

            if (Conversions.ToBoolean(Obrzt.FieldValueByRef("Paleo_mikro", ObrRef)))
            {
                tmpSampleObj.AddType(ImportClasses.ImSample.ImSampleType.ImSampleTypePaleoMik);
            }

            if (Conversions.ToBoolean(Obrzt.FieldValueByRef("Paleo_spora", ObrRef)))
            {
                tmpSampleObj.AddType(ImportClasses.ImSample.ImSampleType.ImSampleTypePaleoSpora);
            }

            if (Conversions.ToBoolean(Obrzt.FieldValueByRef("Paleo_konodont", ObrRef)))
            {
                tmpSampleObj.AddType(ImportClasses.ImSample.ImSampleType.ImSampleTypePaleoKonodont);
            }

            switch (MyRoutePointObj.Type)
            {
                case ImportClasses.ImRoutePoint.ImRoutePointType.ImRoutePointTypeObsPoint:
                    {
                        ((ImportClasses.ImObsPoint)MyRoutePointObj).AddSample(tmpSampleObj);
                        break;
                    }

                case ImportClasses.ImRoutePoint.ImRoutePointType.ImRoutePointTypeEndInterval:
                    {
                        ((ImportClasses.ImEndIntervalPoint)MyRoutePointObj).AddSample(tmpSampleObj);
                        break;
                    }

                case ImportClasses.ImRoutePoint.ImRoutePointType.ImRoutePointTypeSamplePoint:
                    {
                        ((ImportClasses.ImSamplePoint)MyRoutePointObj).AddSample(tmpSampleObj);
                        break;
                    }
            }
        }

        private void AddStrikes2Obs(ImportClasses.ImRoutePoint MyRoutePointObj, Im_Route_Obj_Int_Ref ObjRef)
        {
            for (int k = 0; k <= ObjRef.DaughterTableRefs[1].Count - 1; k++)
            {
                var Zalegref = (Im_Zaleg_Ref)ObjRef.DaughterTableRefs[1][k];
                ImportClasses.ImStrike.ImStrikeType striketype = ImportClasses.ImStrike.ImStrikeType.ImStrikeTypeUnknow;
                string typezaleg = Strings.Trim(Conversions.ToString(Zaleg.FieldValueByRef("Type", Zalegref)));
                switch (Strings.UCase(typezaleg))
                {
                    case "СЛОИСТОСТЬ":
                    case "СЛОИСТОСТЬ НОРМАЛЬНАЯ":
                    case "СЛОИСТОСТЬ?":
                        {
                            striketype = ImportClasses.ImStrike.ImStrikeType.ImStrikeTypeSlogNorm;
                            break;
                        }

                    case "КЛИВАЖ":
                        {
                            striketype = ImportClasses.ImStrike.ImStrikeType.ImStrikeTypeKliv;
                            break;
                        }

                    case "ОТДЕЛЬНОСТЬ":
                        {
                            striketype = ImportClasses.ImStrike.ImStrikeType.ImStrikeTypeOtdel;
                            break;
                        }

                    case "КРИСТАЛЛИЗАЦИОННАЯ СЛАНЦЕВАТОСТЬ":
                    case "СЛАНЦЕВАТОСТЬ":
                        {
                            striketype = ImportClasses.ImStrike.ImStrikeType.ImStrikeTypeKristal;
                            break;
                        }

                    case "МЕТАМОРФИЧЕСКАЯ ПОЛОСЧАТОСТЬ":
                        {
                            striketype = ImportClasses.ImStrike.ImStrikeType.ImStrikeTypeMetam;
                            break;
                        }

                    case "ПЛОСКОСТНЫЕ СТРУКТУРЫ ТЕЧЕНИЯ":
                        {
                            striketype = ImportClasses.ImStrike.ImStrikeType.ImStrikePoverh;
                            break;
                        }

                    case "ЗЕРКАЛА СКЛАДЧАТОСТИ":
                        {
                            striketype = ImportClasses.ImStrike.ImStrikeType.ImStrikeTypeZercla;
                            break;
                        }

                    case "ОСЕВЫЕ ПЛОСКОСТИ":
                        {
                            striketype = ImportClasses.ImStrike.ImStrikeType.ImStrikeTypeZercl;
                            break;
                        }

                    case "СЛОИСТОСТЬ ОПРОКИНУТАЯ":
                        {
                            striketype = ImportClasses.ImStrike.ImStrikeType.ImStrikeTypeSlogOprokin;
                            break;
                        }
                }

                var tmpstrikeobj = new ImportClasses.ImStrike(Conversions.ToString(Zaleg.FieldValueByRef("Privyzka", Zalegref)), striketype, Conversions.ToDouble(Zaleg.FieldValueByRef("Az_Pad", Zalegref)), Conversions.ToDouble(Zaleg.FieldValueByRef("Ug_Pad", Zalegref)));

                switch (MyRoutePointObj.Type)
                {
                    case ImportClasses.ImRoutePoint.ImRoutePointType.ImRoutePointTypeObsPoint:
                        {
                            ((ImportClasses.ImObsPoint)MyRoutePointObj).AddStrike(tmpstrikeobj);
                            break;
                        }

                    case ImportClasses.ImRoutePoint.ImRoutePointType.ImRoutePointTypeEndInterval:
                        {
                            ((ImportClasses.ImEndIntervalPoint)MyRoutePointObj).AddStrike(tmpstrikeobj);
                            break;
                        }

                    case ImportClasses.ImRoutePoint.ImRoutePointType.ImRoutePointTypeSamplePoint:
                        {
                            ((ImportClasses.ImSamplePoint)MyRoutePointObj).AddStrike(tmpstrikeobj);
                            break;
                        }
                }
            }
        }

        private bool AddPhotos2Obj(ImportClasses.ImRoutePoint MyRoutePointObj, Im_Route_Obj_Int_Ref ObjRef)
        {
            List<ImportClasses.ImPhoto> tmpphotolst;
            bool pRes = true;
            switch (MyRoutePointObj.Type)
            {
                case ImportClasses.ImRoutePoint.ImRoutePointType.ImRoutePointTypeObsPoint:
                    {
                        tmpphotolst = ((ImportClasses.ImObsPoint)MyRoutePointObj).Photos;
                        break;
                    }

                case ImportClasses.ImRoutePoint.ImRoutePointType.ImRoutePointTypeEndInterval:
                    {
                        tmpphotolst = ((ImportClasses.ImEndIntervalPoint)MyRoutePointObj).Photos;
                        break;
                    }

                case ImportClasses.ImRoutePoint.ImRoutePointType.ImRoutePointTypeSamplePoint:
                    {
                        tmpphotolst = ((ImportClasses.ImSamplePoint)MyRoutePointObj).Photos;
                        break;
                    }

                case ImportClasses.ImRoutePoint.ImRoutePointType.ImRoutePointTypePhotPoint:
                    {
                        tmpphotolst = ((ImportClasses.ImPhotoPoint)MyRoutePointObj).Photos;
                        break;
                    }

                default:
                    {
                        tmpphotolst = null;
                        break;
                    }
            }

            if (tmpphotolst is null)
                return true;
            string fieldName;
            for (int i = 1; i <= 20; i++)
            {
                fieldName = "Foto" + Strings.Trim(Conversion.Str(i));
                string mfile = Strings.Trim(Conversions.ToString(Objects.FieldValueByRef(fieldName, ObjRef)));
                if (Strings.Trim(mfile) != "")
                {
                    string msg = MyRoutePointObj.AddPhotoDesc2Photos(mfile, tmpphotolst, PathDB);
                    if (Strings.Trim(msg) != "")
                    {
                        var er = new MdbError(MdbError.ErrorLevel.Warning, msg, fieldName, Objects[ObjRef.jRow], Objects.mdbTableName);
                        Objects.Errors.Add(er);
                        pRes = false;
                    }
                }
            }

            return pRes;
        }

        private void TestWrite(string wPath)
        {
            var sw = new StreamWriter(wPath, false, Encoding.UTF8);
            for (int j = 0; j <= Routes.Refs.Count - 1; j++)
            {
                var St_ref = (Im_Route_Ref)Routes.Refs[j];
                sw.WriteLine("====== Маршрут===== # " + St_ref.RouteId + " Date:" + St_ref.RouteDate);
                string Avtor = Conversions.ToString(Routes.RefFieldValue("Geolog", j));
                string NumMar = Strings.Trim(Conversion.Str(Routes.RefFieldValue("Marshrut", j)));
                sw.WriteLine("                      Автор: " + Avtor + " номер маршрута: " + NumMar);
                for (int i = 0; i <= St_ref.DaughterTableRefs[0].Count - 1; i++)
                {
                    var objint = (Im_Route_Obj_Int_Ref)St_ref.DaughterTableRefs[0][i];
                    sw.WriteLine("      === Объект наблюдения===== # " + objint.Nomer_ON + "(" + Strings.Trim(Conversion.Str(objint.PointNum)) + "<" + objint.Author_R + "> " + Strings.Trim(Conversion.Str(objint.IntNum)) + ")");
                    sw.WriteLine("                 Geolog: " + Conversions.ToString(Objects.FieldValueByRef("Geolog", objint)));
                    sw.WriteLine("                Type_ON: " + Conversions.ToString(Objects.FieldValueByRef("Type_ON", objint)));
                    sw.WriteLine("                Type_TN: " + Conversions.ToString(Objects.FieldValueByRef("Type_TN", objint)));
                    sw.WriteLine("            Privyzka_TN: " + Conversions.ToString(Objects.FieldValueByRef("Privyzka_TN", objint)));
                    sw.WriteLine("            Opisanie_ON: " + Conversions.ToString(Objects.FieldValueByRef("Opisanie_ON", objint)));
                    sw.WriteLine("                  Foto1: " + Conversions.ToString(Objects.FieldValueByRef("Foto1", objint)));
                    for (int l = 0; l <= objint.DaughterTableRefs[0].Count - 1; l++)
                    {
                        var obrztRef = (Im_Obrzt_Ref)objint.DaughterTableRefs[0][l];
                        sw.WriteLine("          === Образец # " + obrztRef.Nomer_OBR);
                    }

                    for (int m = 0; m <= objint.DaughterTableRefs[1].Count - 1; m++)
                    {
                        var zalegRef = (Im_Zaleg_Ref)objint.DaughterTableRefs[1][m];
                        sw.WriteLine("          === Измерение элементов залегания № " + Strings.Trim(Conversion.Str(m + 1)));
                    }
                }
            }

            sw.Close();
        }

        private void SetRoutesDef()
        {
            RoutesDef = new List<ColumnDef>();
            RoutesDef.Add(new ColumnDef("Code_M", typeof(string), true, "", ColumnDef.SplTypeCode.StrMustDef));
            RoutesDef.Add(new ColumnDef("Marshrut", typeof(int), true, "", ColumnDef.SplTypeCode.IntGtNull));
            RoutesDef.Add(new ColumnDef("Geolog", typeof(string), true, "", ColumnDef.SplTypeCode.StrMustDef));
            RoutesDef.Add(new ColumnDef("Data", typeof(string), true, "", ColumnDef.SplTypeCode.Str2Date));
            RoutesDef.Add(new ColumnDef("List", typeof(string), true, "", ColumnDef.SplTypeCode.None));
            RoutesDef.Add(new ColumnDef("Uchastok", typeof(string), true, "", ColumnDef.SplTypeCode.None));
            RoutesDef.Add(new ColumnDef("Tsel_M", typeof(string), true, "", ColumnDef.SplTypeCode.None));
            RoutesDef.Add(new ColumnDef("Vyvod", typeof(string), true, "", ColumnDef.SplTypeCode.None));
            RoutesDef.Add(new ColumnDef("Ist_D", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            RoutesDef.Add(new ColumnDef("Otchet", typeof(string), false, "", ColumnDef.SplTypeCode.None));
        }


        private void SetObjectsDef()
        {
            ObjectsDef = new List<ColumnDef>();
            ObjectsDef.Add(new ColumnDef("Nomer_ON", typeof(string), true, "", ColumnDef.SplTypeCode.StrMustDef));
            ObjectsDef.Add(new ColumnDef("Geolog", typeof(string), true, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Marshrut", typeof(int), true, -999, ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Code_M", typeof(string), true, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Type_ON", typeof(string), true, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Type_TN", typeof(string), true, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Privyzka_TN", typeof(string), true, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Azimut", typeof(double), false, -999, ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Interval,ot-", typeof(double), false, -999, ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Interval,do-", typeof(double), false, -999, ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Opisanie_ON", typeof(string), true, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto1", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto2", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto3", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto4", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto5", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto6", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto7", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto8", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto9", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto10", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto11", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto12", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto13", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto14", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto15", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto16", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto17", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto18", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto19", typeof(string), false, "", ColumnDef.SplTypeCode.None));
            ObjectsDef.Add(new ColumnDef("Foto20", typeof(string), false, "", ColumnDef.SplTypeCode.None));
        }


        private void SetObrztDef()
        {
            ObrztDef = new List<ColumnDef>();
            ObrztDef.Add(new ColumnDef("Nomer_OBR", typeof(string), true, "", ColumnDef.SplTypeCode.StrMustDef));
            ObrztDef.Add(new ColumnDef("Nomer_ON", typeof(string), true, "", ColumnDef.SplTypeCode.StrMustDef));
            ObrztDef.Add(new ColumnDef("Opr_pole", typeof(string), true, "", ColumnDef.SplTypeCode.None));
            ObrztDef.Add(new ColumnDef("Opr_petr", typeof(string), true, "", ColumnDef.SplTypeCode.None));
            ObrztDef.Add(new ColumnDef("Obrazets", typeof(bool), false, false, ColumnDef.SplTypeCode.None));
            ObrztDef.Add(new ColumnDef("Shtuf", typeof(bool), false, false, ColumnDef.SplTypeCode.None));
            ObrztDef.Add(new ColumnDef("Shlif", typeof(bool), false, false, ColumnDef.SplTypeCode.None));
            ObrztDef.Add(new ColumnDef("Anshlif", typeof(bool), false, false, ColumnDef.SplTypeCode.None));
            ObrztDef.Add(new ColumnDef("Skolok", typeof(bool), false, false, ColumnDef.SplTypeCode.None));
            ObrztDef.Add(new ColumnDef("Borozd", typeof(bool), false, false, ColumnDef.SplTypeCode.None));
            ObrztDef.Add(new ColumnDef("Protoloch", typeof(bool), false, false, ColumnDef.SplTypeCode.None));
            ObrztDef.Add(new ColumnDef("Abs_vozr", typeof(bool), false, false, ColumnDef.SplTypeCode.None));
            ObrztDef.Add(new ColumnDef("Paleo_makro", typeof(bool), false, false, ColumnDef.SplTypeCode.None));
            ObrztDef.Add(new ColumnDef("Paleo_mikro", typeof(bool), false, false, ColumnDef.SplTypeCode.None));
            ObrztDef.Add(new ColumnDef("Paleo_spora", typeof(bool), false, false, ColumnDef.SplTypeCode.None));
            ObrztDef.Add(new ColumnDef("Paleo_konodont", typeof(bool), false, false, ColumnDef.SplTypeCode.None));
        }


        private void SetZalegDef()
        {
            ZalegDef = new List<ColumnDef>();
            ZalegDef.Add(new ColumnDef("Nomer_ON", typeof(string), true, "", ColumnDef.SplTypeCode.StrMustDef));
            ZalegDef.Add(new ColumnDef("Privyzka", typeof(string), true, "", ColumnDef.SplTypeCode.None));
            ZalegDef.Add(new ColumnDef("Type", typeof(string), true, "", ColumnDef.SplTypeCode.None));
            ZalegDef.Add(new ColumnDef("Az_Pad", typeof(int), false, -999, ColumnDef.SplTypeCode.None));
            ZalegDef.Add(new ColumnDef("Ug_Pad", typeof(int), false, -999, ColumnDef.SplTypeCode.None));
        }
    }
}
