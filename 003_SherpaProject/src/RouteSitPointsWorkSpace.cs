using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SherpaProject
{
    abstract class RasterDef
    {
        public string Name;          // наименование
        public bool Show;          // флаг отображения
        public float Transparency;    // прозрачность
        public string Comment;       // примечания
  
        public RasterDef()
        {
            Name = "";
            Transparency = 0F;
            Show = false;
            Comment = "";
        }
        public RasterDef(string _Name, float _Transparency, bool _Show, string _Comment)
        {
            Name = String.Copy(_Name);
            Transparency = _Transparency;  // задается прозрачность группы элемента
            Show = _Show;         // флаг отображения группы элемента
            Comment = _Comment;
        }
    }

    class RasterGroup : RasterDef
    {
        public List<RasterLayer> Layers;

        public RasterGroup() : base() { Layers = new List<RasterLayer>(); }
        public RasterGroup(string _Name, float _Transparency, bool _Show, string _Comment) :
            base(_Name, _Transparency, _Show, _Comment) { Layers = new List<RasterLayer>(); }


        public void AddLayer(RasterLayer layer)
        {
            Layers.Add(layer);
        }
    }

    class RasterLayer : RasterDef
    {
        public string FileRelPath = "";  // относительный путь файла слоя
        public TiledImageClass Img = null;  // ссылка на класс изображения

        public rRectangleD XY_Extent
        {
            get
            {
                if (Img == null) return null;
                if (Img.VariantXYrect_0 == null) return null;
                return Img.VariantXYrect_0.Clone();
            }
        }

        public RasterLayer() : base() { FileRelPath = ""; Img = null; }
        public RasterLayer(string _Name, float _Transparency, bool _Show, string _FileRelPath, string _Comment) :
            base(_Name, _Transparency, _Show, _Comment)
        {
            FileRelPath = String.Copy(_FileRelPath);
            Img = null;
        }
    }

    class workRasterDef
    {
        public bool Show;
        public float Transparency;
        public RasterDef BaseElRef;    // объект в Навигационной основе

        public workRasterDef()
        {
            Transparency = 0F;
            Show = false;
            BaseElRef = null;
        }
        public workRasterDef(RasterDef _BaseElRef, float _Transparency, bool _Show)
        {
            Transparency = _Transparency;
            Show = _Show;
            BaseElRef = _BaseElRef;
        }
    }

    class RasterWorkSpace
    {
        public List<RasterDef> BaseLayers;     // ссылка на Навигационную основу
        public List<workRasterDef> WorkLayers;  // список текущих элементов навигационной основы (порядок определяет порядок отрисовки)
        public string ErrTxt;                   // сообщения об ошибках
        

        public RasterWorkSpace(List<RasterDef> _BaseLayers)   // конструктор
        {
            BaseLayers = _BaseLayers;
            WorkLayers = new List<workRasterDef>();
            ErrTxt = "";
        }

        // Синхронизация рабочего пространства с Навигационной основой
        public bool SyncWithBaseLayers()
        {
            bool FlagCh = false;
            int GroupInd = 0, ItemInd = 0;
            for (int i = WorkLayers.Count - 1; i >= 0; i--)
            {
                if (!LayerIndexes(WorkLayers[i].BaseElRef, ref GroupInd, ref ItemInd))
                {
                    WorkLayers.RemoveAt(i);
                    FlagCh = true;
                    continue;
                }
            }

            for (int i = WorkLayers.Count - 1; i >= 0; i--)
            {
                RasterDef def = WorkLayers[i].BaseElRef;
                if (def is RasterLayer)
                {
                    bool FlagFind = false;
                    for (int j = 0; j <= WorkLayers.Count - 1; j++)
                    {
                        RasterDef def_ = WorkLayers[j].BaseElRef;
                        if (def_ is RasterGroup)
                        {
                            RasterGroup rg = (RasterGroup)def_;
                            if (rg.Layers.Contains((RasterLayer)def))
                            {
                                FlagFind = true;
                                break;
                            }
                        }
                    }
                    if (FlagFind)
                    {
                        WorkLayers.RemoveAt(i);
                        FlagCh = true;
                    }
                }
            }
            return FlagCh;
        }


        // вычисление индексов заданного элемента навигационной основы
        public bool LayerIndexes(RasterDef BaseLayer, ref int indx0, ref int indx1)
        {
            indx0 = -1;
            for (int i = 0; i <= BaseLayers.Count - 1; i++)
            {

                if (BaseLayers[i] == BaseLayer)
                {
                    indx0 = i;
                    indx1 = -1;
                    return true;
                }
                if (BaseLayers[i] is RasterGroup)
                {
                    RasterGroup gr = (RasterGroup)BaseLayers[i];
                    for (int j = 0; j <= gr.Layers.Count - 1; j++)
                    {
                        if (gr.Layers[j] == BaseLayer)
                        {
                            indx0 = i;
                            indx1 = j;
                            return true;
                        }
                    }
                }
            }
            return false;
        }


        // Добавление слоя в рабочее цространство
        public bool Add(RasterDef BaseLayer, float Transparency, bool Show, int pos = -1)
        {

            int indx0 = 0, indx1 = 0, chk_indx0 = 0, chk_indx1 = 0;

            ErrTxt = "";

            if (!LayerIndexes(BaseLayer, ref indx0, ref indx1))
            {
                ErrTxt = "В навигационной основе отсутствует добавляемый элемент";
                return false;
            }

            foreach (workRasterDef item in WorkLayers)
            {
                LayerIndexes(item.BaseElRef, ref chk_indx0, ref chk_indx1);
                if (chk_indx0 == indx0 && chk_indx1 == indx1)
                {
                    ErrTxt = "Дублирование элементов в рабочей основе недопустимо";
                    return false;
                }


                if (chk_indx0 == indx0)
                {
                    if (indx1 < 0 || chk_indx1 < 0)
                    {
                        ErrTxt = "Группа и ее растр не могут одновременно быть помещены в рабочую основу";
                        return false;
                    }
                }
            }

            workRasterDef ngl = new workRasterDef(BaseLayer, Transparency, Show);
            if (pos < 0)
                WorkLayers.Add(ngl);
            else
                WorkLayers.Insert(pos, ngl);
            return true;
        }

        public bool Add(string BaseLayerName, float Transparency, bool Show, int pos = -1)
        {
            string TrimLayer = Strings.Trim(BaseLayerName);

            foreach (RasterDef def in BaseLayers)
            {
                if (String.CompareOrdinal(def.Name, TrimLayer) == 0)
                    return Add(def, Transparency, Show, pos);

                if (def is RasterGroup)
                {
                    RasterGroup gr = (RasterGroup)def;
                    foreach (var lg in gr.Layers)
                    {
                        if (String.CompareOrdinal(lg.Name, TrimLayer) == 0)
                            return Add(lg, Transparency, Show, pos);
                    }
                }
            }
            ErrTxt = "В навигационной основе отсутствует элемент с именем <" + Strings.Trim(BaseLayerName) + ">";
            return false;
        }

        public bool Add(RasterDef BaseLayer, int pos = -1)
        {
            return Add(BaseLayer, BaseLayer.Transparency, BaseLayer.Show, pos);
        }

        /// <summary>
        /// Блок отрисовки слоев
        /// </summary>
        public void Draw(Graphics Graphics, PanelDef Screen, Rectangle PanelArea)
        {
            for (int i = 0; i <= WorkLayers.Count - 1; i++)
            {
                workRasterDef wrkdef = WorkLayers[i];
                if (wrkdef.Show)       // Проверяет состояние WorkLayers[i].Show
                {
                    if (wrkdef.Transparency <= 0F) continue;
                    RasterDef def_ = WorkLayers[i].BaseElRef;   // Слой в базовом рабочем пространстве

                    if (def_ is RasterGroup)                     // если слой является группой
                    {
                        RasterGroup gr = (RasterGroup)def_;
                        for (int j = 0; j <= gr.Layers.Count - 1; j++)
                        {
                            RasterLayer lr = gr.Layers[j];
                            float LayerTransparent = wrkdef.Transparency * lr.Transparency;
                            bool LayerVisible = wrkdef.Show && lr.Show;
                            if (LayerVisible && LayerTransparent > 0F)      // проверка видимости слоя
                                if (lr.Img != null && lr.Img.OpenMode == TiledImageClass.OpenModeType.Read)
                                    lr.Img.Draw(Graphics, Screen, PanelArea, LayerTransparent);      
                        }
                    }
                    else                                            // если слой не является группой
                    {
                        RasterLayer lr = (RasterLayer)def_;
                        if (lr.Img != null && lr.Img.OpenMode == TiledImageClass.OpenModeType.Read)
                            lr.Img.Draw(Graphics, Screen, PanelArea, wrkdef.Transparency);  
                    }
                }
            } // for
        } // Draw
    }

    class sRdr   // класс чтения sha-файла
    {
        public static string Read_StarHdr(System.IO.TextReader Rdr, string TagName)
        {
            string Line = "";
            while (Line == "")
            {
                Line = Rdr.ReadLine();
                if (Line == null) return "Преждевременный конец файла";
                Line = Strings.Trim(Line);
            }

            if (("**" + TagName.ToUpper() + "**") != Line.ToUpper()) return "Заголовок не на месте";

            return "";
        } // Read_StarHdr

        //==========================================================
        // Чтение имени (Name) и значения (Value)
        //==========================================================
        public static string Read_Name_Value(System.IO.TextReader Rdr,
                             ref string Name,
                             ref string Value,
                             string TagName = "",
                             bool MustLineExist = true,
                             bool MustValueExist = true
                                                )
        {
            string Line;
            string[] Items;

            Line = Rdr.ReadLine();   // Строка файла

            if (Line == null)
            {
                if (MustLineExist)
                    return "Преждевременный конец файла";
                else
                    return null;
            }

            Items = Line.Split('=');
            if (Items.Count() != 2) return "Ошибка формата (=)";
            Name = Strings.Trim(Items[0]).ToUpper();
            if (TagName != "")
                if (Name != TagName.ToUpper()) return "Имя не на месте";

            Value = Strings.Trim(Items[1]);
            if (MustValueExist) if (Value == "") return "Пустое значение";
            return "";
        }  // Read_Name_Value

        public static string ReadPointDValue(System.IO.TextReader Rdr,
                     string TagName,             // Требуемое имя Name
                     PointD Value)               // А Тут возвращаем точку X:Y
        {
            string NameVar, Mess;
            string[] Items;
            string ValueStr = "";
            string ValueS1;
            string ValueS2;

            NameVar = "";
            Mess = Read_Name_Value(Rdr, ref NameVar, ref ValueStr, TagName, true, true);
            if (Mess != "") return Mess;
            if (Strings.Trim(ValueStr) == "*") return "*";

            ValueStr = ValueStr.Replace(".", ",");
            Items = Strings.Split(ValueStr, ":");
            if (Items.Count() != 2) return "Ошибка формата (:)";

            ValueS1 = Strings.Trim(Items[0]);
            if (ValueS1 == "") return "пустое значение X";

            try
            {
                Value.x = Conversions.ToDouble(ValueS1);
            }
            catch (Exception e)
            {
                return "ошибка в значении X";
            }

            ValueS2 = Strings.Trim(Items[1]);
            if (ValueS2 == "") return "пустое значение Y";
            try
            {
                Value.y = Conversions.ToDouble(ValueS2);
            }
            catch (Exception e)
            {
                return "ошибка в значении Y";
            }

            return "";
        } // ReadPointDValue

        public static string ReadDoubleValue(System.IO.TextReader Rdr,
                       string TagName,     // Требуемое имя Name
                       ref double Value,   // А Тут возвращаем Double значение
                       bool FlagStarValuePermission = false
                                      )
        {

            string NameVar;
            string ValueStr = "";
            string Mess;

            NameVar = "";
            Mess = Read_Name_Value(Rdr, ref NameVar, ref ValueStr, TagName, true, true);
            if (Mess != "") return Mess;
            ValueStr = Strings.Trim(ValueStr);
            if (FlagStarValuePermission)
                if (ValueStr == "*") return "*";

            ValueStr = ValueStr.Replace(".", ",");

            try
            {
                Value = Conversions.ToDouble(ValueStr);
            }
            catch (Exception e)
            {
                return "Значение Double: ошибка в формате";
            }

            return "";
        } // ReadDoubleValue

        public static string ReadSingleValue(System.IO.TextReader Rdr,
                   string TagName,      // Требуемое имя Name
                   ref Single Value     // А Тут возвращаем Single значение
                                  )
        {

            string NameVar, Mess;
            string ValueStr = "";

            NameVar = "";
            Mess = Read_Name_Value(Rdr, ref NameVar, ref ValueStr, TagName, true, true);
            if (Mess != "") return Mess;
            ValueStr = ValueStr.Replace(".", ",");
            try
            {
                Value = Conversions.ToSingle(ValueStr);
            }
            catch (Exception e)
            {
                return "Значение Single: ошибка в формате";
            }
            return "";
        }  // ReadSingleValue

        public static string ReadIntValue(System.IO.TextReader Rdr,
                   string TagName,     // Требуемое имя Name
                   ref int Value,      // А Тут возвращаем Integer значение
                   bool FlagStarValuePermission = false
                                 )
        {
            string NameVar, Mess;
            string ValueStr = "";

            NameVar = "";
            Mess = Read_Name_Value(Rdr, ref NameVar, ref ValueStr, TagName, true, true);
            if (Mess != "") return Mess;
            ValueStr = Strings.Trim(ValueStr);
            if (FlagStarValuePermission)
                if (ValueStr == "*") return "*";
            try
            {
                Value = Conversions.ToInteger(ValueStr);
            }
            catch (Exception e)
            {
                return "Значение Integer: ошибка в формате";
            }
            return "";
        } // ReadIntValue

        public static Color GetColor(System.IO.TextReader Rdr)
        {

            Color color = new Color();
            String Mess;
            int[] RGB;
            String NameVar, ValueVar;
            string[] Items;

            ValueVar = "";
            NameVar = "";
            Mess = Read_Name_Value(Rdr, ref NameVar, ref ValueVar, "Color", true, true);
            if (Mess != "") return color;

            Items = ValueVar.Split(',');
            if (Items.Count() != 3) return color;
            RGB = new int[4];
            for (int i = 0; i <= 2; i++)
            {
                try
                {
                    RGB[i] = Conversions.ToInteger(Items[i]);
                }
                catch (Exception e)
                {
                    return color;
                }
            }
            return Color.FromArgb(RGB[0], RGB[1], RGB[2]);
        }  // GetColor

        public static Pen GetPen(System.IO.TextReader Rdr, int StyleZoomFactor)
        {
            object MyColor;
            Single Width = 0;

            MyColor = GetColor(Rdr);
            if (MyColor == null) return null;
            if (ReadSingleValue(Rdr, "Width", ref Width) != "") return null;
            return (new Pen((Color)MyColor, Width * StyleZoomFactor));
        } // GetPen

        public static DrawPointDef GetDrawPointDef(System.IO.TextReader Rdr,
                                 string IconsPath,     // каталог с файлами иконок
                                 int StyleZoomFactor
                                )
        {
            string Name = "", Value = "";
            DrawPointDef rdef = null;
            if (Read_Name_Value(Rdr, ref Name, ref Value, "Type", true, true) != "") return null;
            switch (Value.ToUpper())
            {
                case "ICONPOINT":
                    rdef = new IconPointDef();
                    break;
                case "CIRCLEPOINT":
                    rdef = new CirclePointDef();
                    break;
                default:
                    return null;
            }
            if (rdef.GetDef(Rdr, IconsPath, StyleZoomFactor) != "") return null;
            return rdef;
        } // GetDrawPointDef


        public static string Color2string(Color MyColor)
        {
            short R, G, B;

            R = MyColor.R;
            G = MyColor.G;
            B = MyColor.B;

            return ("Color= " + Strings.Trim(Conversion.Str(R)) + "," +
                                Strings.Trim(Conversion.Str(G)) + "," +
                                Strings.Trim(Conversion.Str(B)));
        }

        public static void PutColor(TextWriter Wrt, Color MyColor)
        {
            Wrt.WriteLine(Color2string(MyColor));
        }  // PutColor


        public static void PutPen(TextWriter Wrt, Pen MyPen)
        {
            PutColor(Wrt, MyPen.Color);
            Wrt.WriteLine("Width=" + Strings.Trim(Conversion.Str(MyPen.Width)));
        }// PutPen


    }
}
