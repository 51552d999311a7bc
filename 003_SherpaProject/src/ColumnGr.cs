namespace SherpaProject
{
    class ColumnGr
    {
        public int iGrBeg;
        public int iGrEnd;

        public ColumnGr(int _iGrBeg, int _iGrEnd)
        {
            iGrBeg = _iGrBeg;
            iGrEnd = _iGrEnd;
        }
    }

}
