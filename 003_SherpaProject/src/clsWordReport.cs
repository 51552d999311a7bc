using System;
using System.Drawing;
using System.IO;
using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Tables;
using Microsoft.VisualBasic;

namespace SherpaProject
{

    class WordReport
    {
        protected const double pt2mm = 0.35277777777777775d;
        protected string ReportPath;
        protected Aspose.Words.Document Doc;
        protected Aspose.Words.DocumentBuilder b;
        protected Aspose.Words.Body Bd;
        public double PageWidth;

        // Конструктор. На вход подают путь к файлу отчёта.
        public WordReport(string _Path)
        {
            ReportPath = _Path;
        }

        // Инициализация. Задаём тип и ориентацию страницы, а также поля страницы.
        // Если какие-либо значения полей страницы задавать не планируется,
        // то дробное число следует отправить со знаком "минус".
        public bool Open(PaperSize PageSize, Orientation PageOrientation,
                    double LeftMargin = -1, double RightMargin = -1, double TopMargin = -1, double BottomMargin = -1)
        {
            Doc = new Document();
            Aspose.Words.Section _section = (Section)(Doc).ChildNodes[0];

            _section.PageSetup.Orientation = PageOrientation;
            _section.PageSetup.PaperSize = PageSize;
            if (LeftMargin >= 0) { _section.PageSetup.LeftMargin = LeftMargin / pt2mm; }
            if (RightMargin >= 0) { _section.PageSetup.RightMargin = RightMargin / pt2mm; }
            if (TopMargin >= 0) { _section.PageSetup.TopMargin = TopMargin / pt2mm; }
            if (BottomMargin >= 0) { _section.PageSetup.BottomMargin = BottomMargin / pt2mm; }
            Bd = _section.Body;

            // Ширина страницы с учётом полей
            PageWidth = ((_section.PageSetup.PageWidth - _section.PageSetup.RightMargin - _section.PageSetup.LeftMargin) * pt2mm) - 4.0d;

            // В класс DocumentBuilder положим основные объекты, с которыми мы в дальнейшем будем работать
            b = new DocumentBuilder(Doc);

            // Задаём параметры по умолчанию
            b.ParagraphFormat.ClearFormatting();
            b.Font.ClearFormatting();
            b.ParagraphFormat.StyleName = "Normal";
            b.ParagraphFormat.Alignment = ParagraphAlignment.Justify;
            b.Font.Color = Color.Black;
            b.Font.Size = 12d;

            return true;
        }

        // Сохранить документ в файл отчёта. Так же делается очистка памяти.
        public bool Close()
        {
            bool retval = true;
            try
            {
                Doc.Save(ReportPath);
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly);
                retval = false;
            }

            b = null;
            Doc = null;
            return retval;
        }

        // Новая страница
        public void InsertPageBreak()
        {
            b.InsertBreak(Aspose.Words.BreakType.PageBreak);
        }

        public void InsertSkip()
        {
            b.ParagraphFormat.ClearFormatting();
            b.Font.ClearFormatting();
            b.Writeln(" ");
        }

        // Задание параметров стилей
        public void SetStyle(Color clr, string Alignment = "Left", double LeftIndent = 0,
                         double Font_Size = 12, bool Font_Bold = false, bool Font_Italic = false, string StyleName = "Normal", string Font_Name = "Times New Roman")
        {
            b.ParagraphFormat.ClearFormatting();
            b.Font.ClearFormatting();
            switch (StyleName ?? "")
            {
                case "Hdr1":
                    {
                        b.ParagraphFormat.StyleIdentifier = StyleIdentifier.Heading1;
                        break;
                    }
                case "Hdr2":
                    {
                        b.ParagraphFormat.StyleIdentifier = StyleIdentifier.Heading2;
                        break;
                    }
                case "Hdr3":
                    {
                        b.ParagraphFormat.StyleIdentifier = StyleIdentifier.Heading3;
                        break;
                    }
                case "Hdr4":
                    {
                        b.ParagraphFormat.StyleIdentifier = StyleIdentifier.Heading4;
                        break;
                    }

                default:
                    {
                        b.ParagraphFormat.StyleName = "Normal";
                        break;
                    }
            }

            switch (Alignment ?? "")
            {
                case "Left":
                    {
                        b.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                        break;
                    }
                case "Right":
                    {
                        b.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                        break;
                    }
                case "Center":
                    {
                        b.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                        break;
                    }
                case "Justify":
                    {
                        b.ParagraphFormat.Alignment = ParagraphAlignment.Justify;
                        break;
                    }

                default:
                    {
                        b.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                        break;
                    }
            }

            b.ParagraphFormat.SpaceBefore = 0;
            b.ParagraphFormat.SpaceAfter = 0;
            b.Font.Name = Font_Name;
            b.Font.Color = clr;
            b.Font.Size = Font_Size;
            b.Font.Bold = Font_Bold;
            b.Font.Italic = Font_Italic;
            b.ParagraphFormat.FirstLineIndent = LeftIndent;

        }
        // Сброс полей в установленные ранее.
        public void ResetStyle(string Alignment = "", double LeftIndent = -1, double Font_Size = -1,
                               int Font_Bold = -1, int Font_Italic = -1, string StyleName = "", string Font_Name = "")
        {
            string _Alignment = null;
            Color _clr;
            double _LeftIndent;
            double _Font_Size;
            bool _Font_Bold;
            bool _Font_Italic;
            string _StyleName;
            string _Font_Name;

            // ВЫЧИСЛЯЕМ ПАРАМЕТРЫ

            _clr = b.Font.Color;
            if (string.IsNullOrEmpty(Alignment))
            {
                switch (b.ParagraphFormat.Alignment)
                {
                    case ParagraphAlignment.Center:
                        {
                            _Alignment = "Center";
                            break;
                        }

                    case ParagraphAlignment.Distributed:
                    case ParagraphAlignment.Justify:
                        {
                            _Alignment = "Justify";
                            break;
                        }

                    case ParagraphAlignment.Left:
                        {
                            _Alignment = "Left";
                            break;
                        }

                    case ParagraphAlignment.Right:
                        {
                            _Alignment = "Right";
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
            }
            else
            {
                _Alignment = Alignment;
            }

            _LeftIndent = LeftIndent < 0 ? b.ParagraphFormat.FirstLineIndent : LeftIndent;

            _Font_Size = Font_Size < 0 ? b.Font.Size : Font_Size;

            _Font_Bold = Font_Bold < 0 ? b.Font.Bold : Font_Bold == 0 ? false : true;
            _Font_Italic = Font_Italic < 0 ? b.Font.Italic : Font_Italic == 0 ? false : true;
            if (string.IsNullOrEmpty(StyleName))
            {
                switch (b.ParagraphFormat.StyleIdentifier)
                {
                    case StyleIdentifier.Heading1:
                        {
                            _StyleName = "Hdr1";
                            break;
                        }

                    case StyleIdentifier.Heading2:
                        {
                            _StyleName = "Hdr2";
                            break;
                        }

                    case StyleIdentifier.Heading3:
                        {
                            _StyleName = "Hdr3";
                            break;
                        }

                    case StyleIdentifier.Heading4:
                        {
                            _StyleName = "Hdr4";
                            break;
                        }

                    default:
                        {
                            _StyleName = "Normal";
                            break;
                        }
                }
            }
            else
            {
                _StyleName = StyleName;
            }


            _Font_Name = string.IsNullOrEmpty(Font_Name) ? b.Font.Name : Font_Name;

            // ВЫЗВАТЬ УСТАНОВКУ СТИЛЯ
            SetStyle(_clr, _Alignment, _LeftIndent, _Font_Size, _Font_Bold, _Font_Italic, _StyleName, _Font_Name);
        }
        public void WritePartParagraph(string txt, bool FlagTrim = false)
        {
            b.Write(NormUnicode(txt, FlagTrim));
        }
        public void CloseParagraph()
        {
            b.Writeln();
        }

        // Добавление обычного текста
        public void WriteLn(string txt, Color clr, string Alignment = "Left", double LeftIndent = 0,
                        double Font_Size = 12, bool Font_Bold = false, bool Font_Italic = false, string StyleName = "Normal")
        {
            SetStyle(clr, Alignment, LeftIndent, Font_Size, Font_Bold, Font_Italic, StyleName);
            b.Writeln(NormUnicode(txt, true));
        }

        public void WriteParName(string ParName, Color clr, string Alignment = "Left", double LeftIndent = 0,
                                 double Font_Size = 12, bool Font_Bold = true, bool Font_Italic = true)
        {
            SetStyle(clr, Alignment, LeftIndent, Font_Size, Font_Bold, Font_Italic);
            b.Write(ParName + ": ");
        }

        public void WriteParValue(string Value, double Font_Size = 0, bool Font_Bold = false, bool Font_Italic = false)
        {
            if (Font_Size > 0)
            {
                b.Font.Size = Font_Size;
            }

            b.Font.Bold = Font_Bold;
            b.Font.Italic = Font_Italic;
            b.Write(NormUnicode(Value, true));
            b.Writeln();
        }


        /// <summary>
        ///  Функция для обработки строки, так как есть проблемы с unicode: 
        ///  символы в кодировке за пределами BMP (после 0xFFFF) занимают в строке
        ///  по 2 позиции (при этом может затрагиваться длина строки).
        ///    
        ///  <para>Для обработки данной проблемы на вход подают строку, в которой могут быть неверные
        ///  с точки зрения Word символы, на выходе - та же строка с устранёнными ошибками.
        ///  При этом символы за пределами BMP заменены на '?' </para>
        /// </summary>
        public static string NormUnicode(string Src, bool FlagTrim = true)
        {
            if (Src is null)
                return "";

            if (Src.Length < 2)
                return Src;

            bool FlagSurr = false;

            int ix_Start = 0, ix_End;
            string strRes = "";
            for (int i = 0; i <= Src.Length - 1; i++)
            {
                if (FlagSurr)
                {
                    FlagSurr = false;
                    ix_Start = i + 1;
                }
                else if (i < Src.Length - 1 && Char.IsSurrogatePair(Src, i))
                {
                    FlagSurr = true;
                    ix_End = i - 1;
                    if (ix_Start <= ix_End)
                        strRes += Src.Substring(ix_Start, ix_End - ix_Start + 1) + "?";
                }
            }
            ix_End = Src.Length - 1;
            if (ix_Start <= ix_End)
                strRes += Src.Substring(ix_Start, ix_End - ix_Start + 1);

            if (FlagTrim)
                return Strings.Trim(strRes);
            else
                return strRes;
        }
    }
    class FieldObsWordDoc : WordReport
    {
        private string PhotosPath;
        private string PhotosFolder;
        private int AuthorPhotoNmb;
        private string fAuthor;

        public FieldObsWordDoc(string _Path, bool FlagWithPhotos)
            : base(_Path)
        {
            // "\" в путях - разделитель и под Mono: папка фотографий и ссылки на них строятся от папки документа
            ReportPath = _Path.Replace('\\', Path.DirectorySeparatorChar);
            AuthorPhotoNmb = 0;
            fAuthor = "";

            string _FolderPath =  Path.GetDirectoryName(ReportPath);
            string _DocName = Path.GetFileNameWithoutExtension(ReportPath);

            PhotosFolder = _DocName + "_Photos";
            PhotosPath = System.IO.Path.Combine(_FolderPath, PhotosFolder);

         }

        public new bool Open(PaperSize PageSize, Orientation PageOrientation,
                                double LeftMargin = -1, double RightMargin = -1, double TopMargin = -1, double BottomMargin = -1)
        {
            // Инициализируем документ
            base.Open(PageSize, PageOrientation, LeftMargin, RightMargin, TopMargin, BottomMargin);

            // Если мы работаем с документом, содержащим фотографию, то
            // создадим папку для хранения фотографий
            if (string.Compare(PhotosPath, "")!=0)
            {
                if (Directory.Exists(PhotosPath))
                    Directory.Delete(PhotosPath, true);
                Directory.CreateDirectory(PhotosPath);
            }

            return true;
        }
        public void newAuthor(string Author)
        {
            fAuthor = string.Copy(Author);
            AuthorPhotoNmb = 0;
        }
        public int newPhoto()
        {
            AuthorPhotoNmb += 1;
            return AuthorPhotoNmb;
        }
        public string resPhotoName()
        {
            return fAuthor + "_" + Strings.Trim(Conversion.Str(AuthorPhotoNmb));
        }
        public void AddPhoto(string PhotoPath, string PhotoResName, bool FlagFirstPhoto, int MaxPhoto_WH)
        {
            Image SrcImage;

            string SrcName = PhotoResName + Path.GetExtension(PhotoPath);

            string strNewPhotoPath = PhotosPath + "/" + SrcName;
            SrcImage = Image.FromFile(PhotoPath.Replace('\\', Path.DirectorySeparatorChar));

            DocImage.PerformImageOrientation(SrcImage);
            SrcImage.Save(strNewPhotoPath, System.Drawing.Imaging.ImageFormat.Jpeg);

            if (MaxPhoto_WH > 0)
            {
                Image Img = DocImage.ScaledImage(SrcImage, MaxPhoto_WH);

                if (!FlagFirstPhoto) b.Write("  ");
                Shape ImageShape = b.InsertImage(Img);
                ImageShape.HRef = PhotosFolder + "/" + SrcName;
                Img.Dispose();
            }

            SrcImage.Dispose();
            GC.Collect();
        }
    }
}
