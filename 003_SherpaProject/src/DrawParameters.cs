using System;
using System.Text;
using System.IO;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
// Класс, содержащий параметры, необходимые для рисования картографического материала

namespace SherpaProject
{
    class DrawParameters
    {
        //************************** ОПРЕДЕЛЕНИЕ ГРАФИЧЕСКИХ ПАРАМЕТРОВ ОТОБРАЖЕНИЯ ******
        public Pen UserLinePen;
        public Pen RouteLinePen;
        public DrawPointDef RouteObsPointDef;
        public DrawPointDef RouteIntervalPointDef;
        public DrawPointDef RouteSamplePointDef;
        public DrawPointDef RoutePhotoPointDef;
        public DrawPointDef RouteTaskPointDef;
        public DrawPointDef SamplePointDef;
        public DrawPointDef PhotoPointDef;
        public DrawPointDef TaskPointDef;
        public DrawPointDef UserPointDef;

        public DrawParameters()
        {
            this.UserLinePen = null;
        }

        public void SetNewState(Pen newUserLinePen = null, Pen newRouteLinePen = null, DrawPointDef newRouteObsPointDef = null, DrawPointDef newRouteIntervalPointDef = null, DrawPointDef newRouteSamplePointDef = null, DrawPointDef newRoutePhotoPointDef = null, DrawPointDef newRouteTaskPointDef = null, DrawPointDef newSamplePointDef = null, DrawPointDef newPhotoPointDef = null, DrawPointDef newTaskPointDef = null, DrawPointDef newUserPointDef = null)
        {
            if (this.UserLinePen != null)
            {
                this.UserLinePen.Dispose();
            }
            this.UserLinePen = newUserLinePen;

            if (this.RouteLinePen != null)
            {
                this.RouteLinePen.Dispose();
            }
            this.RouteLinePen = newRouteLinePen;

            if (this.RouteObsPointDef != null)
            {
                this.RouteObsPointDef.Clear();
            }
            this.RouteObsPointDef = newRouteObsPointDef;

            if (this.RouteIntervalPointDef != null)
            {
                this.RouteIntervalPointDef.Clear();
            }
            this.RouteIntervalPointDef = newRouteIntervalPointDef;

            if (this.RouteSamplePointDef != null)
            {
                this.RouteSamplePointDef.Clear();
            }
            this.RouteSamplePointDef = newRouteSamplePointDef;

            if (this.RoutePhotoPointDef != null)
            {
                this.RoutePhotoPointDef.Clear();
            }
            this.RoutePhotoPointDef = newRoutePhotoPointDef;

            if (this.RouteTaskPointDef != null)
            {
                this.RouteTaskPointDef.Clear();
            }
            this.RouteTaskPointDef = newRouteTaskPointDef;

            if (this.SamplePointDef != null)
            {
                this.SamplePointDef.Clear();
            }
            this.SamplePointDef = newSamplePointDef;

            if (this.PhotoPointDef != null)
            {
                this.PhotoPointDef.Clear();
            }
            this.PhotoPointDef = newPhotoPointDef;

            if (this.TaskPointDef != null)
            {
                this.TaskPointDef.Clear();
            }
            this.TaskPointDef = newTaskPointDef;

            if (this.UserPointDef != null)
            {
                this.UserPointDef.Clear();
            }
            this.UserPointDef = newUserPointDef;
        }

        public void ChangeUserLineDef(Pen newUserLinePen = null)
        {
            if (this.UserLinePen != null)
            {
                this.UserLinePen.Dispose();
            }
            this.UserLinePen = newUserLinePen;
        }

        public void ChangeRouteLineDef(Pen newRouteLinePen = null)
        {
            if (this.RouteLinePen != null)
            {
                this.RouteLinePen.Dispose();
            }
            this.RouteLinePen = newRouteLinePen;
        }

        public void ChangeRouteObsPointDef(DrawPointDef newRouteObsPointDef = null)
        {
            if (this.RouteObsPointDef != null)
            {
                this.RouteObsPointDef.Clear();
            }
            this.RouteObsPointDef = newRouteObsPointDef;
        }

        public void ChangeRouteIntervalPointDef(DrawPointDef newRouteIntervalPointDef = null)
        {
            if (this.RouteIntervalPointDef != null)
            {
                this.RouteIntervalPointDef.Clear();
            }
            this.RouteIntervalPointDef = newRouteIntervalPointDef;
        }

        public void ChangeRouteSamplePointDef(DrawPointDef newRouteSamplePointDef = null)
        {
            if (this.RouteSamplePointDef != null)
            {
                this.RouteSamplePointDef.Clear();
            }
            this.RouteSamplePointDef = newRouteSamplePointDef;
        }

        public void ChangeRoutePhotoPointDef(DrawPointDef newRoutePhotoPointDef = null)
        {
            if (this.RoutePhotoPointDef != null)
            {
                this.RoutePhotoPointDef.Clear();
            }
            this.RoutePhotoPointDef = newRoutePhotoPointDef;
        }

        public void ChangeRouteTaskPointDef(DrawPointDef newRouteTaskPointDef = null)
        {
            if (this.RouteTaskPointDef != null)
            {
                this.RouteTaskPointDef.Clear();
            }
            this.RouteTaskPointDef = newRouteTaskPointDef;
        }

        public void ChangeSamplePointDef(DrawPointDef newSamplePointDef = null)
        {
            if (this.SamplePointDef != null)
            {
                this.SamplePointDef.Clear();
            }
            this.SamplePointDef = newSamplePointDef;
        }

        public void ChangePhotoPointDef(DrawPointDef newPhotoPointDef = null)
        {
            if (this.PhotoPointDef != null)
            {
                this.PhotoPointDef.Clear();
            }
            this.PhotoPointDef = newPhotoPointDef;
        }

        public void ChangeTaskPointDef(DrawPointDef newTaskPointDef = null)
        {
            if (this.TaskPointDef != null)
            {
                this.TaskPointDef.Clear();
            }
            this.TaskPointDef = newTaskPointDef;
        }

        public void ChangeUserPointDef(DrawPointDef newUserPointDef = null)
        {
            if (this.UserPointDef != null)
            {
                this.UserPointDef.Clear();
            }
            this.UserPointDef = newUserPointDef;
        }

        internal string GetStyleDef(string StyleDefFilePath, string IconsPath, int StyleZoomFactor)
        {
            string ErrorTxt;
            string Dummy;
            TextReader rstr;

            SetNewState();

            if (!File.Exists(StyleDefFilePath))
            {
                return "Не найден файл стиля";
            }

            rstr = new StreamReader(StyleDefFilePath, System.Text.Encoding.GetEncoding("windows-1251"));
            Dummy = "";

            do
            {
                ErrorTxt = sRdr.Read_StarHdr(rstr, "UserLinePen");
                if (Operators.CompareString(ErrorTxt, "", false) != 0)
                    break;
                UserLinePen = sRdr.GetPen(rstr, StyleZoomFactor);
                if (this.UserLinePen == null)
                {
                    ErrorTxt = "Ошибка в параметрах UserLinePen";
                    break;
                }

                ErrorTxt = sRdr.Read_StarHdr(rstr, "RouteLinePen");
                if (Operators.CompareString(ErrorTxt, "", false) != 0)
                    break;
                RouteLinePen = sRdr.GetPen(rstr, StyleZoomFactor);
                if (this.RouteLinePen == null)
                {
                    ErrorTxt = "Ошибка в параметрах RouteLinePen";
                    break;
                }


                ErrorTxt = sRdr.Read_StarHdr(rstr, "RouteObsPoint");
                if (Operators.CompareString(ErrorTxt, "", false) != 0)
                    break;
                RouteObsPointDef = sRdr.GetDrawPointDef(rstr, IconsPath, StyleZoomFactor);
                if (this.RouteObsPointDef == null)
                {
                    ErrorTxt = "Ошибка в задании RouteObsPoint";
                    break;
                }

                ErrorTxt = sRdr.Read_StarHdr(rstr, "RouteIntervalPoint");
                if (Operators.CompareString(ErrorTxt, "", false) != 0)
                    break;
                this.RouteIntervalPointDef = sRdr.GetDrawPointDef(rstr, IconsPath, StyleZoomFactor);
                if (this.RouteIntervalPointDef == null)
                {
                    ErrorTxt = "Ошибка в задании RouteIntervalPoint";
                    break;
                }

                ErrorTxt = sRdr.Read_StarHdr(rstr, "RouteSamplePoint");
                if (Operators.CompareString(ErrorTxt, "", false) != 0)
                    break;
                this.RouteSamplePointDef = sRdr.GetDrawPointDef(rstr, IconsPath, StyleZoomFactor);
                if (this.RouteSamplePointDef == null)
                {
                    ErrorTxt = "Ошибка в задании RouteSamplePoint";
                    break;
                }

                ErrorTxt = sRdr.Read_StarHdr(rstr, "RoutePhotoPoint");
                if (Operators.CompareString(ErrorTxt, "", false) != 0)
                    break;
                this.RoutePhotoPointDef = sRdr.GetDrawPointDef(rstr, IconsPath, StyleZoomFactor);
                if (this.RoutePhotoPointDef == null)
                {
                    ErrorTxt = "Ошибка в задании RoutePhotoPoint";
                    break;
                }

                ErrorTxt = sRdr.Read_StarHdr(rstr, "RouteTaskPoint");
                if (Operators.CompareString(ErrorTxt, "", false) != 0)
                    break;
                this.RouteTaskPointDef = sRdr.GetDrawPointDef(rstr, IconsPath, StyleZoomFactor);
                if (this.RouteTaskPointDef == null)
                {
                    ErrorTxt = "Ошибка в задании RouteTaskPoint";
                    break;
                }

                ErrorTxt = sRdr.Read_StarHdr(rstr, "SamplePoint");
                if (Operators.CompareString(ErrorTxt, "", false) != 0)
                    break;
                this.SamplePointDef = sRdr.GetDrawPointDef(rstr, IconsPath, StyleZoomFactor);
                if (this.SamplePointDef == null)
                {
                    ErrorTxt = "Ошибка в задании SamplePoint";
                    break;
                }

                ErrorTxt = sRdr.Read_StarHdr(rstr, "PhotoPoint");
                if (Operators.CompareString(ErrorTxt, "", false) != 0)
                    break;
                this.PhotoPointDef = sRdr.GetDrawPointDef(rstr, IconsPath, StyleZoomFactor);
                if (this.PhotoPointDef == null)
                {
                    ErrorTxt = "Ошибка в задании PhotoPoint";
                    break;
                }

                ErrorTxt = sRdr.Read_StarHdr(rstr, "TaskPoint");
                if (Operators.CompareString(ErrorTxt, "", false) != 0)
                    break;
                this.TaskPointDef = sRdr.GetDrawPointDef(rstr, IconsPath, StyleZoomFactor);
                if (this.TaskPointDef == null)
                {
                    ErrorTxt = "Ошибка в задании TaskPoint";
                    break;
                }

                ErrorTxt = "";
                Dummy = "";
                while (Operators.CompareString(Dummy, "", false) == 0)
                {
                    Dummy = rstr.ReadLine();
                    if (Dummy == null)
                        break;
                    Dummy = Strings.Trim(Dummy);
                }
                if (Dummy == null)
                {
                    int MyR, MyB, MyG;
                    Color MyrColor;
                    MyR = UserLinePen.Color.R;
                    MyG = UserLinePen.Color.G;
                    MyB = UserLinePen.Color.B;
                    MyrColor = Color.FromArgb(MyR, MyG, MyB);
                    UserPointDef = new CirclePointDef(checked(3 * StyleZoomFactor), new Pen(MyrColor, UserLinePen.Width));
                    break;
                }
                if (Operators.CompareString("**USERPOINT**", Dummy.ToUpper(), false) != 0)
                {
                    ErrorTxt = "Заголовок не на месте";
                }
                if (Operators.CompareString(ErrorTxt, "", false) != 0)
                    break;
                UserPointDef = sRdr.GetDrawPointDef(rstr, IconsPath, StyleZoomFactor);
                if (this.UserPointDef == null)
                {
                    ErrorTxt = "Ошибка в задании UserPoint";
                }
            } while (false);

            rstr.Close();
            if (Operators.CompareString(ErrorTxt, "", false) != 0)
            {
                SetNewState();
                return ErrorTxt;
            }
            return "";
        }

        // Сохраняет параметры отображения в файле StyleDefFilePath
        // Элементы оформления не сохраняются
        internal string PutStyleDef(string StyleDefFilePath)
        {
            if (File.Exists(StyleDefFilePath))
            {
                File.Delete(StyleDefFilePath);
            }

            TextWriter rstr = new StreamWriter(StyleDefFilePath, false, System.Text.Encoding.GetEncoding("windows-1251"));

            rstr.WriteLine("**UserLinePen**");
            sRdr.PutPen(rstr, UserLinePen);
            rstr.WriteLine("");

            rstr.WriteLine("**RouteLinePen**");
            sRdr.PutPen(rstr, RouteLinePen);
            rstr.WriteLine("");

            rstr.WriteLine("**RouteObsPoint**");
            RouteObsPointDef.PutDef(rstr);
            rstr.WriteLine("");

            rstr.WriteLine("**RouteIntervalPoint**");
            RouteIntervalPointDef.PutDef(rstr);
            rstr.WriteLine("");

            rstr.WriteLine("**RouteSamplePoint**");
            RouteSamplePointDef.PutDef(rstr);
            rstr.WriteLine("");

            rstr.WriteLine("**RoutePhotoPoint**");
            RoutePhotoPointDef.PutDef(rstr);
            rstr.WriteLine("");

            rstr.WriteLine("**RouteTaskPoint**");
            RouteTaskPointDef.PutDef(rstr);
            rstr.WriteLine("");

            rstr.WriteLine("**SamplePoint**");
            SamplePointDef.PutDef(rstr);
            rstr.WriteLine("");

            rstr.WriteLine("**PhotoPoint**");
            PhotoPointDef.PutDef(rstr);
            rstr.WriteLine("");

            rstr.WriteLine("**TaskPoint**");
            TaskPointDef.PutDef(rstr);
            rstr.WriteLine("");

            rstr.WriteLine("**UserPoint**");
            UserPointDef.PutDef(rstr);
            rstr.WriteLine("");

            rstr.Close();

            return "";
        }
    }
}
