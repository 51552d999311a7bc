using System.Collections.Generic;
using System.IO;
using Microsoft.VisualBasic.CompilerServices;

namespace Sherpa;

internal class ImgVariantDef
{
    public int ReductionFactor;
    public int ImageW;
    public int ImageH;
    public double yTop;
    public double yBottom;
    public double xLeft;
    public double xRight;
    public long StreamPosition;

    public ImgVariantDef()
    {
        ReductionFactor = 0;
        ImageW = 0;
        ImageH = 0;
        yTop = 0.0;
        yBottom = 0.0;
        xLeft = 0.0;
        xRight = 0.0;
        StreamPosition = -1L;
    }

    public ImgVariantDef(int _ReductionFactor, int _ImageW, int _ImageH, double _yTop, double _yBottom, double _xLeft, double _xRight, long _StreamPosition)
    {
        ReductionFactor = _ReductionFactor;
        ImageW = _ImageW;
        ImageH = _ImageH;
        yTop = _yTop;
        yBottom = _yBottom;
        xLeft = _xLeft;
        xRight = _xRight;
        StreamPosition = _StreamPosition;
    }

    public SizeD pxlSize
    {
        get
        {
            double width = (xRight - xLeft) / (double)ImageW;
            double height = (yTop - yBottom) / (double)ImageH;
            return new SizeD(width, height);
        }
    }

    public void PutToStream(BinaryWriter StreamWriter)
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

    public void GetFromStream(BinaryReader StreamReader)
    {
        ReductionFactor = StreamReader.ReadInt32();
        ImageW = StreamReader.ReadInt32();
        ImageH = StreamReader.ReadInt32();
        yTop = StreamReader.ReadDouble();
        yBottom = StreamReader.ReadDouble();
        xLeft = StreamReader.ReadDouble();
        xRight = StreamReader.ReadDouble();
        StreamPosition = StreamReader.ReadInt64();
    }

    public static string ReadExtReferenceFile(string Filepath, int ImageW, int ImageH, ref double yTop, ref double yBottom, ref double xLeft, ref double xRight)
    {
        foreach (string item in new List<string> { ".TFW", ".JGW" })
        {
            string text = Path.ChangeExtension(Filepath, item);
            if (File.Exists(text))
            {
                return ReadTGW(text, ImageW, ImageH, ref yTop, ref yBottom, ref xLeft, ref xRight);
            }
        }

        return "Не найден файл внешней привязки";
    }

    public static string ReadTGW(string TGW_Filepath, int ImageW, int ImageH, ref double yTop, ref double yBottom, ref double xLeft, ref double xRight)
    {
        if (!File.Exists(TGW_Filepath))
        {
            return TGW_Filepath + ": не найден";
        }

        TextReader textReader = new StreamReader(File.Open(TGW_Filepath, FileMode.Open));
        string text = textReader.ReadLine();
        text = text.Replace(".", ",");
        double num = Conversions.ToDouble(text);
        text = textReader.ReadLine();
        text = textReader.ReadLine();
        text = textReader.ReadLine();
        text = text.Replace(".", ",");
        double num2 = Conversions.ToDouble(text);
        num2 = 0.0 - num2;
        text = textReader.ReadLine();
        text = text.Replace(".", ",");
        double num3 = Conversions.ToDouble(text);
        text = textReader.ReadLine();
        text = text.Replace(".", ",");
        double num4 = Conversions.ToDouble(text);
        xLeft = num3;
        xRight = num3 + num * checked(ImageW - 1);
        yTop = num4;
        yBottom = num4 - num2 * checked(ImageH - 1);
        textReader.Close();
        return "";
    }
}
