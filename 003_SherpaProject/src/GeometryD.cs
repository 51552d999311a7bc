using System;

namespace SherpaProject
{
    /// <summary>
    /// Точка в координатах карты (x - восток, y - север) или географических (x - долгота, y - широта)
    /// </summary>
    class PointD
    {
        public double x;
        public double y;

        public PointD(double _x, double _y)
        {
            x = _x;
            y = _y;
        }

        public PointD Clone()
        {
            return new PointD(x, y);
        }

        /// <summary>
        /// Код Коэна - Сазерленда положения точки относительно прямоугольника:
        /// 1 - левее, 2 - правее, 4 - ниже, 8 - выше, 0 - внутри
        /// </summary>
        public byte CScode(rRectangleD rect)
        {
            byte code = 0;
            if (x < rect.xLeft) code |= 1;
            else if (x > rect.xRight) code |= 2;
            if (y < rect.yBottom) code |= 4;
            else if (y > rect.yTop) code |= 8;
            return code;
        }
    }

    /// <summary>
    /// Прямоугольник в координатах карты: (x, y) - левый нижний угол
    /// </summary>
    class rRectangleD
    {
        public double x;
        public double y;
        public double width;
        public double height;

        public rRectangleD(double _x, double _y, double _width, double _height)
        {
            x = _x;
            y = _y;
            width = _width;
            height = _height;
        }

        public double xLeft { get { return x; } }
        public double xRight { get { return x + width; } }
        public double yBottom { get { return y; } }
        public double yTop { get { return y + height; } }
        public double xCenter { get { return x + width / 2; } }
        public double yCenter { get { return y + height / 2; } }

        public rRectangleD Clone()
        {
            return new rRectangleD(x, y, width, height);
        }

        /// <summary>
        /// Расширяет прямоугольник на d во все стороны
        /// </summary>
        public void Expand(double d)
        {
            x -= d;
            y -= d;
            width += 2 * d;
            height += 2 * d;
        }

        public bool Intersect(rRectangleD r)
        {
            return Intersect(r, 0.0);
        }

        /// <summary>
        /// Пересекается ли (касается ли с точностью eps) прямоугольник r; false, если r не задан
        /// </summary>
        public bool Intersect(rRectangleD r, double eps)
        {
            if (r == null) return false;
            return r.xLeft <= xRight + eps && r.xRight >= xLeft - eps && r.yBottom <= yTop + eps && r.yTop >= yBottom - eps;
        }

        public bool IsPointInsideMe(PointD p)
        {
            return IsPointInsideMe(p, true);
        }

        /// <param name="BorderInside">точка на границе считается внутренней</param>
        public bool IsPointInsideMe(PointD p, bool BorderInside)
        {
            if (p == null) return false;
            if (BorderInside)
                return p.x >= xLeft && p.x <= xRight && p.y >= yBottom && p.y <= yTop;
            return p.x > xLeft && p.x < xRight && p.y > yBottom && p.y < yTop;
        }

        /// <summary>
        /// Новый прямоугольник, охватывающий этот и r
        /// </summary>
        public rRectangleD Union(rRectangleD r)
        {
            if (r == null) return Clone();
            double l = Math.Min(xLeft, r.xLeft);
            double b = Math.Min(yBottom, r.yBottom);
            return new rRectangleD(l, b, Math.Max(xRight, r.xRight) - l, Math.Max(yTop, r.yTop) - b);
        }
    }

    class SizeD
    {
        public double Width;
        public double Height;

        public SizeD(double _Width, double _Height)
        {
            Width = _Width;
            Height = _Height;
        }
    }
}
