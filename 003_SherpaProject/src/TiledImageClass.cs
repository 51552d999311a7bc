using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace SherpaProject
{
    /// <summary>
    /// Растр проекта в файле .tlbmp: несколько вариантов (основной и уменьшенные в ReductionFactor раз),
    /// каждый разрезан на плитки TileMaxW x TileMaxH (с перекрытием Overlap), плитки хранятся в PNG.
    /// Файл: заголовок | плитки | оглавление (варианты ImgVariantDef и смещения их плиток).
    /// </summary>
    class TiledImageClass
    {
        public enum OpenModeType
        {
            Closed,
            Read,
            Create
        }

        const int Signature = 0x4D424C54; // "TLBM"

        public OpenModeType OpenMode = OpenModeType.Closed;
        public PixelFormat ImgPixelFormat;
        public int TileMaxW;
        public int TileMaxH;
        public int Overlap;

        List<ImgVariantDef> Variants = new List<ImgVariantDef>();
        List<List<long>> TileOffsets = new List<List<long>>(); // смещения плиток каждого варианта (по строкам плиток)
        FileStream ImgStream;
        Dictionary<long, Bitmap> TileCache = new Dictionary<long, Bitmap>();

        ImgVariantDef CurrentVariant
        {
            get { return Variants.Count == 0 ? null : Variants[Variants.Count - 1]; }
        }

        /// <summary>Область основного варианта в координатах проекта</summary>
        public rRectangleD VariantXYrect_0
        {
            get
            {
                if (Variants.Count == 0) return null;
                ImgVariantDef v = Variants[0];
                return new rRectangleD(v.xLeft, v.yBottom, v.xRight - v.xLeft, v.yTop - v.yBottom);
            }
        }

        // записываемый вариант
        public int VariantReductionFactor { get { return CurrentVariant == null ? 0 : CurrentVariant.ReductionFactor; } }
        public int ActualImage_W { get { return CurrentVariant == null ? 0 : CurrentVariant.ImageW; } }
        public int ActualImage_H { get { return CurrentVariant == null ? 0 : CurrentVariant.ImageH; } }

        static int TilesCount(int ImageSize, int TileSize)
        {
            return (ImageSize + TileSize - 1) / TileSize;
        }

        //******************************* запись *******************************

        public string OpenForCreate(string FilePath, PixelFormat _PixelFormat, int _TileMaxW, int _TileMaxH, int _Overlap)
        {
            Close();
            try
            {
                ImgStream = new FileStream(FilePath, FileMode.Create, FileAccess.ReadWrite);
            }
            catch (Exception ex)
            {
                return "Не удалось создать файл " + FilePath + ": " + ex.Message;
            }
            ImgPixelFormat = _PixelFormat;
            TileMaxW = _TileMaxW;
            TileMaxH = _TileMaxH;
            Overlap = _Overlap;
            BinaryWriter Wrt = new BinaryWriter(ImgStream);
            Wrt.Write(Signature);
            Wrt.Write((int)ImgPixelFormat);
            Wrt.Write(TileMaxW);
            Wrt.Write(TileMaxH);
            Wrt.Write(Overlap);
            Wrt.Write(0L); // место оглавления
            Wrt.Flush();
            OpenMode = OpenModeType.Create;
            return "";
        }

        public string AddMainVariantForWrite(int ImageW, int ImageH, double yTop, double yBottom, double xLeft, double xRight)
        {
            if (OpenMode != OpenModeType.Create) return "Растр не открыт для записи";
            Variants.Add(new ImgVariantDef(1, ImageW, ImageH, yTop, yBottom, xLeft, xRight, -1));
            TileOffsets.Add(new List<long>());
            return "";
        }

        public string AddVariantForWrite(int ReductionFactor)
        {
            if (OpenMode != OpenModeType.Create) return "Растр не открыт для записи";
            if (Variants.Count == 0) return "Не задан основной вариант растра";
            string err = CheckVariantComplete();
            if (err != "") return err;
            ImgVariantDef v0 = Variants[0];
            int W = Math.Max(1, (int)Math.Round((double)v0.ImageW / ReductionFactor));
            int H = Math.Max(1, (int)Math.Round((double)v0.ImageH / ReductionFactor));
            Variants.Add(new ImgVariantDef(ReductionFactor, W, H, v0.yTop, v0.yBottom, v0.xLeft, v0.xRight, -1));
            TileOffsets.Add(new List<long>());
            return "";
        }

        string CheckVariantComplete()
        {
            ImgVariantDef v = CurrentVariant;
            if (TileOffsets[TileOffsets.Count - 1].Count != TilesCount(v.ImageW, TileMaxW) * TilesCount(v.ImageH, TileMaxH))
                return "Записаны не все плитки варианта растра 1:" + v.ReductionFactor;
            return "";
        }

        /// <summary>
        /// Запись очередной плитки текущего варианта (плитки идут по строкам, слева направо)
        /// </summary>
        public bool WriteTileBitmap(Bitmap Tile)
        {
            if (OpenMode != OpenModeType.Create || CurrentVariant == null) return false;
            List<long> offsets = TileOffsets[TileOffsets.Count - 1];
            if (offsets.Count >= TilesCount(ActualImage_W, TileMaxW) * TilesCount(ActualImage_H, TileMaxH)) return false;
            try
            {
                MemoryStream png = new MemoryStream();
                Tile.Save(png, ImageFormat.Png);
                long pos = ImgStream.Seek(0, SeekOrigin.End);
                BinaryWriter Wrt = new BinaryWriter(ImgStream);
                Wrt.Write((int)png.Length);
                png.WriteTo(ImgStream);
                ImgStream.Flush();
                offsets.Add(pos);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        //******************************* чтение *******************************

        public string OpenForRead(string FilePath)
        {
            Close();
            try
            {
                ImgStream = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                BinaryReader Rdr = new BinaryReader(ImgStream);
                if (ImgStream.Length < 28 || Rdr.ReadInt32() != Signature)
                {
                    Close();
                    return "Файл не является растром .tlbmp: " + FilePath;
                }
                ImgPixelFormat = (PixelFormat)Rdr.ReadInt32();
                TileMaxW = Rdr.ReadInt32();
                TileMaxH = Rdr.ReadInt32();
                Overlap = Rdr.ReadInt32();
                long DirPos = Rdr.ReadInt64();
                if (DirPos <= 0 || DirPos >= ImgStream.Length)
                {
                    Close();
                    return "Растр не дописан: " + FilePath;
                }
                ImgStream.Seek(DirPos, SeekOrigin.Begin);
                int n = Rdr.ReadInt32();
                for (int i = 0; i < n; i++)
                {
                    ImgVariantDef v = new ImgVariantDef();
                    v.GetFromStream(Rdr);
                    int nTiles = Rdr.ReadInt32();
                    List<long> offsets = new List<long>(nTiles);
                    for (int j = 0; j < nTiles; j++)
                        offsets.Add(Rdr.ReadInt64());
                    Variants.Add(v);
                    TileOffsets.Add(offsets);
                }
            }
            catch (Exception ex)
            {
                Close();
                return "Ошибка чтения растра " + FilePath + ": " + ex.Message;
            }
            if (Variants.Count == 0)
            {
                Close();
                return "В растре нет изображений: " + FilePath;
            }
            OpenMode = OpenModeType.Read;
            return "";
        }

        Bitmap ReadTile(List<long> offsets, int Indx)
        {
            long pos = offsets[Indx];
            Bitmap res;
            if (TileCache.TryGetValue(pos, out res)) return res;
            if (TileCache.Count >= 64) ClearCache();
            ImgStream.Seek(pos, SeekOrigin.Begin);
            BinaryReader Rdr = new BinaryReader(ImgStream);
            byte[] bytes = Rdr.ReadBytes(Rdr.ReadInt32());
            using (MemoryStream ms = new MemoryStream(bytes))
            using (Bitmap b = new Bitmap(ms))
                res = new Bitmap(b);
            TileCache.Add(pos, res);
            return res;
        }

        void ClearCache()
        {
            foreach (Bitmap b in TileCache.Values) b.Dispose();
            TileCache.Clear();
        }

        /// <summary>
        /// Рисует часть растра, попадающую в область PanelArea панели Screen, с прозрачностью Transparency (0 - 1)
        /// </summary>
        public void Draw(Graphics Graphics, PanelDef Screen, Rectangle PanelArea, float Transparency)
        {
            if (OpenMode != OpenModeType.Read) return;
            rRectangleD TagRegion = Screen.get_TagRegion(PanelArea);
            if (!TagRegion.Intersect(VariantXYrect_0)) return;

            // наименьший вариант, в котором точка растра не крупнее точки экрана
            int iv = 0;
            for (int i = 1; i < Variants.Count; i++)
            {
                if (Variants[i].pxlSize.Width <= Screen.kPx2X && Variants[i].ReductionFactor > Variants[iv].ReductionFactor)
                    iv = i;
            }
            ImgVariantDef v = Variants[iv];
            SizeD px = v.pxlSize;
            int nx = TilesCount(v.ImageW, TileMaxW);
            int ny = TilesCount(v.ImageH, TileMaxH);

            ImageAttributes Attr = new ImageAttributes();
            ColorMatrix cm = new ColorMatrix();
            cm.Matrix33 = Math.Max(0f, Math.Min(1f, Transparency));
            Attr.SetColorMatrix(cm);
            Attr.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY); // без светлых швов на краях плиток
            Region oldClip = Graphics.Clip;
            for (int ty = 0; ty < ny; ty++)
            {
                for (int tx = 0; tx < nx; tx++)
                {
                    // без перекрытия
                    int w = Math.Min(TileMaxW, v.ImageW - tx * TileMaxW);
                    int h = Math.Min(TileMaxH, v.ImageH - ty * TileMaxH);
                    rRectangleD TileRect = new rRectangleD(v.xLeft + tx * TileMaxW * px.Width, v.yTop - (ty * TileMaxH + h) * px.Height,
                        w * px.Width, h * px.Height);
                    if (!TileRect.Intersect(TagRegion)) continue;
                    Point p0 = Screen.get_ij_PanelPxlsWithoutTranc(new PointD(TileRect.xLeft, TileRect.yTop));
                    Point p1 = Screen.get_ij_PanelPxlsWithoutTranc(new PointD(TileRect.xRight, TileRect.yBottom));
                    if (p1.X <= p0.X || p1.Y <= p0.Y) continue;
                    Bitmap Tile = ReadTile(TileOffsets[iv], ty * nx + tx);
                    // libgdiplus с TileFlipXY рисует и за пределами плитки (двойные плитки, темные полосы), а ее левый и верхний
                    // край - полупрозрачным: рисовать только в ее место и на точку правее и ниже, под край соседней
                    Graphics.Clip = oldClip;
                    Graphics.SetClip(Rectangle.Intersect(PanelArea, new Rectangle(p0.X, p0.Y, p1.X - p0.X + 1, p1.Y - p0.Y + 1)), System.Drawing.Drawing2D.CombineMode.Intersect);
                    Graphics.DrawImage(Tile, new Rectangle(p0.X, p0.Y, p1.X - p0.X, p1.Y - p0.Y), 0, 0, w, h, GraphicsUnit.Pixel, Attr);
                }
            }
            Graphics.Clip = oldClip;
            Attr.Dispose();
        }

        public void Close()
        {
            if (OpenMode == OpenModeType.Create && ImgStream != null && Variants.Count > 0)
            {
                // оглавление в конце файла, его место - в заголовке
                long DirPos = ImgStream.Seek(0, SeekOrigin.End);
                BinaryWriter Wrt = new BinaryWriter(ImgStream);
                Wrt.Write(Variants.Count);
                for (int i = 0; i < Variants.Count; i++)
                {
                    Variants[i].StreamPosition = TileOffsets[i].Count > 0 ? TileOffsets[i][0] : -1;
                    Variants[i].PutToStream(Wrt);
                    Wrt.Write(TileOffsets[i].Count);
                    foreach (long pos in TileOffsets[i]) Wrt.Write(pos);
                }
                ImgStream.Seek(20, SeekOrigin.Begin);
                Wrt.Write(DirPos);
                Wrt.Flush();
            }
            if (ImgStream != null)
            {
                ImgStream.Close();
                ImgStream = null;
            }
            ClearCache();
            Variants.Clear();
            TileOffsets.Clear();
            OpenMode = OpenModeType.Closed;
        }
    }
}
