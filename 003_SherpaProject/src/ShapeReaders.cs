using System;
using System.Collections.Generic;
using MapTools;

namespace SherpaProject
{
    /// <summary>
    /// Чтение shape-файла БПМ при импорте MDB: координаты объектов по значению поля-идентификатора (Id_Obj)
    /// </summary>
    internal abstract class SimpleShapeReader
    {
        public List<MdbError> Errors = new List<MdbError>();
        public bool FlagFatalErrors = false;
        protected SimpleShapeFile Shape;
        protected string IdField;
        protected int IdFieldNumber = -1;
        private Dictionary<string, object> Coords = new Dictionary<string, object>();

        protected SimpleShapeReader(string FileName, string _IdField, string GeoProj4Def, ShapeLib.ShapeType ShpType)
        {
            IdField = _IdField;
            Shape = new SimpleShapeFile(FileName, false, false, GeoProj4Def);
            if (!Shape.Open(false))
                FatalError(Shape.ErrTxt, "");
            else if (Shape.TypeShp != (int)ShpType)
                FatalError("неверный тип Shape-файла", "");
            else
            {
                IdFieldNumber = Shape.FindAttr(IdField);
                if (IdFieldNumber < 0)
                    FatalError("нет поля", IdField);
            }
        }

        private void FatalError(string Txt, string Field, string Id = "")
        {
            Errors.Add(new MdbError(MdbError.ErrorLevel.FalalError, Txt, Field, Id, Shape.FileName));
            FlagFatalErrors = true;
        }

        /// <summary>Прочитать координаты всех объектов</summary>
        public void FillData()
        {
            Coords.Clear();
            for (int i = 0; i <= Shape.kObjects - 1; i++)
            {
                string Id = Convert.ToString(Shape.ReadAttr(IdFieldNumber, i, true)).Trim();
                if (Id == "")
                    continue; // объект без идентификатора (отрезок маршрута без интервала в базе) ни с чем не сопоставляется
                var Pnts = Shape.ReadSimpleShp(i);
                if (Pnts == null)
                    FatalError(Shape.ErrTxt, IdField, Id);
                else if (Coords.ContainsKey(Id))
                    FatalError("повторный идентификатор", IdField, Id);
                else
                    Coords.Add(Id, ShapeCoordinates(Pnts));
            }
        }

        protected abstract object ShapeCoordinates(List<PointD> Pnts);

        /// <summary>Координаты объекта с идентификатором Id или Nothing</summary>
        public object GetCoordinates(string Id)
        {
            object Res;
            if (Id != null && Coords.TryGetValue(Id.Trim(), out Res))
                return Res;
            return null;
        }

        public void Close()
        {
            Shape.Close();
        }
    }

    /// <summary>Точечный shape: координаты - PointD</summary>
    internal class PointShapeReader : SimpleShapeReader
    {
        public PointShapeReader(string FileName, string IdField, string GeoProj4Def) : base(FileName, IdField, GeoProj4Def, ShapeLib.ShapeType.Point) { }

        protected override object ShapeCoordinates(List<PointD> Pnts)
        {
            return Pnts[0];
        }
    }

    /// <summary>Линейный shape: координаты - List(Of PointD)</summary>
    internal class LineShapeReader : SimpleShapeReader
    {
        public LineShapeReader(string FileName, string IdField, string GeoProj4Def) : base(FileName, IdField, GeoProj4Def, ShapeLib.ShapeType.Arc) { }

        protected override object ShapeCoordinates(List<PointD> Pnts)
        {
            return Pnts;
        }
    }
}
