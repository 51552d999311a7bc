using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections.Generic;


namespace SherpaProject
{
 /// <summary>
 /// Класс представляет описание одного из варианто уменьшенного растра
 /// </summary>
    class ImgVariantDef 
    {
      #region "Переменные"
        public int ReductionFactor;
        public int ImageW;
        public int ImageH;
        public double yTop ;
        public double yBottom;
        public double xLeft;
        public double xRight;
        public long StreamPosition;
      
      #endregion
        #region "Методы"
        public ImgVariantDef()
        {
          ReductionFactor=0;
          ImageW=0;
          ImageH=0;
          yTop=0.0;
          yBottom=0.0;
          xLeft=0.0;
          xRight=0.0;
          StreamPosition=-1;
        }

        public ImgVariantDef(int _ReductionFactor ,int _ImageW ,int _ImageH ,double _yTop ,
            double _yBottom ,double _xLeft , double _xRight , long _StreamPosition)
        {
          ReductionFactor=_ReductionFactor;
          ImageW=_ImageW;
          ImageH=_ImageH;
          yTop= _yTop;
          yBottom= _yBottom;
          xLeft= _xLeft;
          xRight= _xRight;
          StreamPosition= _StreamPosition;
        }

        public SizeD pxlSize
        {
          get
          {
            double xSize = (xRight -xLeft)/ImageW ;
            double ySize  = (yTop -yBottom)/ImageH;
            return new SizeD(xSize, ySize);
          }
        }
        public void PutToStream ( BinaryWriter StreamWriter ) 
        {
          StreamWriter.Write(ReductionFactor);
          StreamWriter.Write(ImageW);
          StreamWriter.Write(ImageH);
          StreamWriter.Write(yTop);
          StreamWriter.Write(yBottom);
          StreamWriter.Write(xLeft);
          StreamWriter.Write(xRight);
          StreamWriter.Write(StreamPosition);
        }
        public void GetFromStream (  BinaryReader StreamReader ) 
        {
          ReductionFactor = StreamReader.ReadInt32();
          ImageW  = StreamReader.ReadInt32();
          ImageH  = StreamReader.ReadInt32();
          yTop  = StreamReader.ReadDouble();
          yBottom  = StreamReader.ReadDouble();
          xLeft  = StreamReader.ReadDouble();
          xRight  = StreamReader.ReadDouble();
          StreamPosition  = StreamReader.ReadInt64();
          return ;

        }

        /// <summary>
        /// Чтение файла внешней привязки вида *.tfw, *.jgw
        /// </summary>
        /// <param name="Filepath">Имя файла</param>
        /// <param name="ImageW">Ширина изображения в точках</param>
        /// <param name="ImageH">Высота изображения в точках</param>
        /// <param name="yTop">Координата северной границы </param>
        /// <param name="yBottom">Координата южной границы </param>
        /// <param name="xLeft">Координата западной границы </param>
        /// <param name="xRight">Координата восточной границы </param>
        /// <returns>Возвращает текст ошибки или "" если успешно</returns>
        public static string ReadExtReferenceFile(string Filepath, int ImageW , int ImageH ,
            ref double yTop, ref double yBottom , ref double xLeft ,ref double xRight )
        {
            var strExts = new List<string>();// Позможные расширения
            strExts.Add(".TFW");
            strExts.Add(".JGW");
      
            foreach (var tmpExt in strExts)
            {
                string FileNameW = Path.ChangeExtension(Filepath, tmpExt);
                if (File.Exists(FileNameW)) // Определяем файл привязки
                {
                    return ImgVariantDef.ReadTGW(FileNameW, ImageW , ImageH , ref yTop ,ref yBottom , ref xLeft, ref xRight );


                }
            }
            return "Не найден файл внешней привязки";
            
        }

        /// <summary>
        /// Чтение TFW
        /// </summary>
        /// <param name="TGW_Filepath">Имя файла</param>
        /// <param name="ImageW">Ширина изображения в точках</param>
        /// <param name="ImageH">Высота изображения в точках</param>
        /// <param name="yTop">Координата северной границы </param>
        /// <param name="yBottom">Координата южной границы </param>
        /// <param name="xLeft">Координата западной границы </param>
        /// <param name="xRight">Координата восточной границы </param>
        /// <returns>Возвращает текст ошибки или "" если успешно</returns>
        public static string ReadTGW(string TGW_Filepath, int ImageW, int ImageH, ref double yTop, ref double yBottom, ref double xLeft, ref double xRight)
        {
            if (!File.Exists(TGW_Filepath))
                return TGW_Filepath + ": не найден";
            string str;
            double wrldXSize;
            double wrldYSize;
            double wrldX1;
            double wrldY1;
            TextReader tr; // As TextReader
            tr = new StreamReader(File.Open(TGW_Filepath, FileMode.Open));
            str = tr.ReadLine();
            str = str.Replace(".", ",");
            wrldXSize = Conversions.ToDouble(str);   // размер пиксела по Х в единицах измерений карты

            str = tr.ReadLine();

            str = tr.ReadLine();

            str = tr.ReadLine();

            str = str.Replace(".", ",");
            wrldYSize = Conversions.ToDouble(str);   // размер пиксела по Y в единицах измерений карты
            wrldYSize = -wrldYSize;

            str = tr.ReadLine();
            str = str.Replace(".", ",");
            wrldX1 = Conversions.ToDouble(str);   // координата Х левого верхнего угла в единицах измерений карты

            str = tr.ReadLine();
            str = str.Replace(".", ",");
            wrldY1 = Conversions.ToDouble(str);   // координата У левого верхнего угла в единицах измерений карты

            xLeft = wrldX1;
            xRight = wrldX1 + wrldXSize * checked(ImageW - 1);

            yTop = wrldY1;
            yBottom = wrldY1 - wrldYSize * checked(ImageH - 1);
           
            tr.Close();
            return "";
        }
        #endregion

    }
}
