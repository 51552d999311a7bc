namespace Sherpa
{
	class segmentD
	{
		public PointD pBeg;
		public PointD pEnd;

		public segmentD()
		{
			pBeg = new PointD(0, 0);
			pEnd = new PointD(0, 0);
		}

		public segmentD(PointD _pBeg, PointD _pEnd)
		{
			pBeg = _pBeg.Clone();
			pEnd = _pEnd.Clone();
		}

		public void reset(double x1, double y1, double x2, double y2)
		{
			pBeg = new PointD(x1, y1);
			pEnd = new PointD(x2, y2);
		}

		// Функция возвращает TRUE если отрезок попадает во внутренность rect
		// Иначе - FALSE, при этом проводит по границе окна отрезок, идущий к pBeg (pntCode = 255)
		// или к pEnd (pntCode указывает на pEnd - повторный вызов CSclip выполняется НАМНОГО быстрее
		public bool CSclip(rRectangleD rect, ref byte pntCode)
		{
			byte pCBeg;
			byte pCEnd;
			byte tmp;
			double xRatio = 0;
			double yRatio = 0;
			double dx, dy;   // временные вычисления для достижения скорости

			dx = pEnd.x - pBeg.x;
			dy = pEnd.y - pBeg.y;
			if (dx == 0 && dy == 0)
				return false;     // ошибочный объект, нулевая длина
			if (dx != 0)
				yRatio = dy / dx;
			if (dy != 0)
				xRatio = dx / dy;

			if (pntCode == 255)
				pCBeg = pBeg.CScode(rect);
			else
				pCBeg = pntCode;
			pCEnd = pEnd.CScode(rect);
			pntCode = pCEnd;

			PointD _pBeg = pBeg;
			PointD _pEnd = pEnd;
			while (true)
			{
				if ((pCBeg & pCEnd) != 0)
					return false;
				if (pCBeg == 0 && pCEnd == 0)
					return true;
				if (pCBeg == 0)
				{
					PointD pTmp = _pBeg;
					_pBeg = _pEnd;
					_pEnd = pTmp;
					tmp = pCBeg;
					pCBeg = pCEnd;
					pCEnd = tmp;
				}
				if ((pCBeg & 1) != 0)
				{
					_pBeg.y += yRatio * (rect.xLeft - _pBeg.x);
					_pBeg.x = rect.xLeft;
				}
				else if ((pCBeg & 2) != 0)
				{
					_pBeg.y += yRatio * (rect.xRight - _pBeg.x);
					_pBeg.x = rect.xRight;
				}
				else if ((pCBeg & 4) != 0)
				{
					_pBeg.x += xRatio * (rect.yBottom - _pBeg.y);
					_pBeg.y = rect.yBottom;
				}
				else if ((pCBeg & 8) != 0)
				{
					_pBeg.x += xRatio * (rect.yTop - _pBeg.y);
					_pBeg.y = rect.yTop;
				}
				pCBeg = _pBeg.CScode(rect);
			}
		}

		public bool isSegmentCross(segmentD s, double eps)
		{
			double v1 = vectorMulti(s.pEnd.x - s.pBeg.x, s.pEnd.y - s.pBeg.y, pBeg.x - s.pBeg.x, pBeg.y - s.pBeg.y);
			double v2 = vectorMulti(s.pEnd.x - s.pBeg.x, s.pEnd.y - s.pBeg.y, pEnd.x - s.pBeg.x, pEnd.y - s.pBeg.y);
			double v3 = vectorMulti(pEnd.x - pBeg.x, pEnd.y - pBeg.y, s.pBeg.x - pBeg.x, s.pBeg.y - pBeg.y);
			double v4 = vectorMulti(pEnd.x - pBeg.x, pEnd.y - pBeg.y, s.pEnd.x - pBeg.x, s.pEnd.y - pBeg.y);
			return realLess(v1 * v2, 0, eps) & realLess(v3 * v4, 0, eps);
		}

		private bool realLess(double a, double b, double eps)
		{
			return (b - a) > eps;
		}

		private double vectorMulti(double ax, double ay, double bx, double by)
		{
			return ax * by - bx * ay;
		}
	}
}
