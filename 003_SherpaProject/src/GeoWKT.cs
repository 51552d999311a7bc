using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace SherpaProject//WKT
{

    //--------------------------------------------------------------------------------------
    // https://ru.wikipedia.org/wiki/Well-Known_Text
    class GeoWKT//управляющий класс - результат парсинга матки
    {
      public string WKTString;
      public int fIndx;
      public int fIndxNew;
      public int ErrIndx;
      public KeyPar ResPar;

      public GeoWKT(string _WKTString)
      {
        WKTString = _WKTString;
        fIndx = 0;
        ErrIndx = -1;
        ResPar = null;   
        var aKey = ReadKey();
        if (Operators.CompareString(aKey, "GEOGCS", false) == 0)
          ResPar = new GEOGCS(this);
        else if (Operators.CompareString(aKey, "PROJCS", false) == 0)
          ResPar = new PROJCS(this);
        else ErrIndx = fIndx;
        if (ErrIndx >= 0) return;
      }



      public PRJType wktType
      {
        get
        {
          if (ResPar == null) return PRJType.ErrorType;
          if (ResPar is GEOGCS) return PRJType.NotProjected;
          if (ResPar is PROJCS) return PRJType.Projected;
          return PRJType.ErrorType;
        }
      }
      public bool wktWithErrors
      {
        get
        {
          return ErrIndx >= 0;
        }
      }
      public enum PRJType
      {
        Projected,
        NotProjected,
        ErrorType
      }

      [System.Runtime.CompilerServices.IndexerName("ProjectionParameter")]
      public PARAMETER this[string ParName]
      {
        get
        {
          if (wktType == PRJType.Projected)
          {
            var mypr = (PROJCS)ResPar;
            for (var i = 0; i <= mypr.Parameters.Count - 1; i++)
              if (Operators.CompareString(mypr.Parameters[i].Name.Name.ToUpper(), ParName.ToUpper(), false) == 0) return mypr.Parameters[i];
            return null;
          }
          return null;
        }
      }
      public double ProjectionCentralMeridian
      {
        get
        {
          var aPar = this["central_meridian"];
          if (aPar == null) return -999;
          return Conversions.ToDouble(aPar.Value.strValue.Replace(".", ","));
        }
      }
      public double xy2m//переводит координату в метр
      {
        get
        {
          if (wktType == PRJType.Projected)
          {
            var mypr = (PROJCS)ResPar;
            return Conversions.ToDouble(mypr.Linear_unit.ConversionFactor.strValue.Replace(".", ","));
          }
          return 0.0;
        }
      }

      public string DefineProj4Def()
      {
        if (wktType == PRJType.Projected)
        {
          var mypr = (PROJCS)ResPar;
          return mypr.DefineProj4Def();
        }
        if (wktType == PRJType.NotProjected)
        {
          var mypr = (GEOGCS)ResPar;
          return mypr.DefineProj4Def();
        }
        return "";
      }
      public string Define_Geo_Proj4Def()
      {
        if (wktType == PRJType.Projected)
        {
          var mypr = (PROJCS)ResPar;
          return mypr.Geographic_cs.DefineProj4Def();
        }
        if (wktType == PRJType.NotProjected)
        {
          var mypr = (GEOGCS)ResPar;
          return mypr.DefineProj4Def();
        }
        return "";
      }

      public string ReadKey()
      {
        if (fIndx >= WKTString.Length)
        {
          ErrIndx = fIndx;
          return "";
        }
        var bracketIndx = WKTString.IndexOf("[", fIndx);
        if (bracketIndx < 0 || bracketIndx == WKTString.Length - 1)
        {
          fIndxNew = fIndx;
          return "";
        }
        else fIndxNew = bracketIndx + 1;
        return Strings.Trim(WKTString.Substring(fIndx, bracketIndx - fIndx));
      }
      
      public bool ReadDelimiter(bool maybeEndKey = false, bool maybeComma = true)
      {
        if (fIndx >= WKTString.Length)
        {
          ErrIndx = fIndx;
          return false;
        }
        int i, j;
        for (i = fIndx; i <= WKTString.Length - 1; i++)
        {
          if (Operators.CompareString(WKTString.Substring(i, 1), " ", false) != 0)
          {
            fIndx = i;
            break;
          }
        }

        if (fIndx >= WKTString.Length)
        {
          ErrIndx = fIndx;
          return false;
        }
        var aDel = WKTString.Substring(fIndx, 1);
        var isEnd=false;
        switch (aDel)
        {
          case ",":
            {
              if (maybeComma)
              {
                if (fIndx == WKTString.Length - 1)
                {
                  ErrIndx = fIndx;
                }
                else fIndx = fIndx + 1;
              }
              else ErrIndx = fIndx;
              break;
            }
          case "]":
            {
              if (maybeEndKey)
                fIndx += 1;
              else ErrIndx = fIndx;
              isEnd=true;
              break;
            }
          default:
            {
              ErrIndx = fIndx;
              break;
            }
        }
        if (ErrIndx < 0)
        {
          for (j = fIndx; j <= WKTString.Length - 1; j++)
          {
            if (Operators.CompareString(WKTString.Substring(j, 1), " ", false) != 0)
            {
              fIndx = j;
              break;
            }
          }
          if (! isEnd && fIndx == WKTString.Length - 1) ErrIndx = fIndx;
        }
        return isEnd;
      }

    }
    //--------------------------------------------------------------------------------------
    abstract class WKT_Par
    {
      protected WKT_Par()
      {
      }
    }
    //--------------------------------------------------------------------------------------
    class NamePar : WKT_Par
    {
      public string Name;
      public NamePar(GeoWKT ctrl)
      {
        Name = "";
        if (ctrl.fIndx > ctrl.WKTString.Length - 2)
        {
          ctrl.ErrIndx = ctrl.fIndx;
          return;
        }
        if (Operators.CompareString(ctrl.WKTString.Substring(ctrl.fIndx, 1), "\"", false) != 0)
        {
          ctrl.ErrIndx = ctrl.fIndx;
          return;
        }
        var quoteIndx = ctrl.WKTString.IndexOf("\"", ctrl.fIndx+1);
        if (quoteIndx < 0)
        {
          ctrl.ErrIndx = ctrl.fIndx;
          return;
        }
        Name = ctrl.WKTString.Substring(ctrl.fIndx + 1, quoteIndx - ctrl.fIndx - 1);
        ctrl.fIndx = quoteIndx + 1;
      }
    }
    class NumberPar : WKT_Par
    {
      public string strValue;
      public NumberPar(GeoWKT ctrl)
      {
        strValue = "";
        if (ctrl.fIndx == ctrl.WKTString.Length)
        {
          ctrl.ErrIndx = ctrl.fIndx;
          return;
        }
        int qEnd;
        var fInd1 = ctrl.WKTString.IndexOf("]", ctrl.fIndx);
        var fInd2 = ctrl.WKTString.IndexOf(",", ctrl.fIndx);
        if (fInd1 < 0 && fInd2 < 0)
        {
          ctrl.ErrIndx = ctrl.fIndx;
          return;
        }
        if (fInd1 < 0) qEnd = fInd2;
        else if (fInd2 < 0) qEnd = fInd1;
        else qEnd = Math.Min(fInd1, fInd2);
        strValue = Strings.Trim(ctrl.WKTString.Substring(ctrl.fIndx, qEnd - ctrl.fIndx));
        ctrl.fIndx = qEnd;
      }
    }
    class KeyPar : WKT_Par
    {
      public KeyPar()
      {
      }
    }
    //--------------------------------------------------------------------------------------
    class PROJCS : KeyPar
    {
      public NamePar Name;
      public GEOGCS Geographic_cs;
      public PROJECTION Projection;
      public List<PARAMETER> Parameters;
      public UNIT Linear_unit;
      public AXIS Twin_axes1;
      public AXIS Twin_axes2;
      public AUTHORITY Authority;
      public string Proj4Def;
      public PROJCS(GeoWKT ctrl)
      {
        if (Operators.CompareString(ctrl.ReadKey(), "PROJCS", false) != 0)
        {
          ctrl.ErrIndx = ctrl.fIndx;
          return;
        }
        ctrl.fIndx = ctrl.fIndxNew;
        Name = new NamePar(ctrl);
        if (ctrl.ErrIndx >= 0) return;
        ctrl.ReadDelimiter(false);
        if (ctrl.ErrIndx >= 0) return;
        Geographic_cs = new GEOGCS(ctrl);
        if (ctrl.ErrIndx >= 0) return;
        ctrl.ReadDelimiter(false);
        if (ctrl.ErrIndx >= 0) return;
        Projection = new PROJECTION(ctrl);
        if (ctrl.ErrIndx >= 0) return;
        ctrl.ReadDelimiter(false);
        if (ctrl.ErrIndx >= 0) return;

        Parameters = new List<PARAMETER>();
        var aKey = ctrl.ReadKey();
        while (Operators.CompareString(aKey, "PARAMETER", false) == 0)
        {
          var Param = new PARAMETER(ctrl);
          if (ctrl.ErrIndx >= 0) return;
          Parameters.Add(Param);
          ctrl.ReadDelimiter(false);
          if (ctrl.ErrIndx >= 0) return;
          aKey = ctrl.ReadKey();
        }

        Linear_unit = new UNIT(ctrl);
        if (ctrl.ErrIndx >= 0) return;
        var isEnd = ctrl.ReadDelimiter(true);
        if (ctrl.ErrIndx >= 0) return;

        if (!isEnd)
        {
          if (Operators.CompareString(ctrl.ReadKey(), "AXIS", false) == 0)
          {
            Twin_axes1 = new AXIS(ctrl);
            if (ctrl.ErrIndx >= 0) return;
            ctrl.ReadDelimiter(false);
            if (ctrl.ErrIndx >= 0) return;
            Twin_axes2 = new AXIS(ctrl);
            if (ctrl.ErrIndx >= 0) return;
            isEnd = ctrl.ReadDelimiter(true);
            if (ctrl.ErrIndx >= 0) return;
            if (!isEnd)
            {
              Authority = new AUTHORITY(ctrl);
              if (ctrl.ErrIndx >= 0) return;
            }
          }
          else if (Operators.CompareString(ctrl.ReadKey(), "AUTHORITY", false) == 0)
          {
            Authority = new AUTHORITY(ctrl);
            if (ctrl.ErrIndx >= 0) return;

          }
          else
          {
            ctrl.ErrIndx = ctrl.fIndx;
            return;
          }
        }
        if (!isEnd)                ctrl.ReadDelimiter(true, false);
      }

      public string DefineProj4Def()
      {
        Proj4Def = "";

        var geoCode = "";
        if (Geographic_cs != null) geoCode = Geographic_cs.DefineProj4Def();

        var datum_parms = "";
        switch (geoCode)
        {
          case "EPSG:4284":
            {
              datum_parms = "23.92,-141.27,-80.9,-0,0.35,0.82,-0.12";
              break;
            }
          case "EPSG:4200":
            {
              datum_parms = "24.82,-131.21,-82.66,-0,-0,0.16,-0.12";
              break;
            }
        }

        if (Operators.CompareString(datum_parms, "", false) != 0 && Parameters != null)
        {
          var scale_factor = "";
          var latitude_of_origin = "";
          var central_meridian = "";
          var false_easting = "";
          var false_northing = "";
          for (var i = 0; i <= Parameters.Count - 1; i++)
          {
            var fl = Parameters[i].Name.Name.ToLower();
            switch (fl)
            {
              case "scale_factor":
                scale_factor = Strings.Trim(Parameters[i].Value.strValue);
                break;
              case "latitude_of_origin":
                latitude_of_origin = Strings.Trim(Parameters[i].Value.strValue);
                break;
              case "central_meridian":
                central_meridian = Strings.Trim(Parameters[i].Value.strValue);
                break;
              case "false_easting":
                false_easting = Strings.Trim(Parameters[i].Value.strValue);
                break;
              case "false_northing":
                false_northing = Strings.Trim(Parameters[i].Value.strValue);
                break;
            }
          }

          if (Operators.CompareString(scale_factor, "", false) != 0 && Operators.CompareString(latitude_of_origin, "", false) != 0 && Operators.CompareString(central_meridian, "", false) != 0 && Operators.CompareString(false_easting, "", false) != 0 && Operators.CompareString(false_northing, "", false) != 0)
            Proj4Def = "+proj=tmerc +lat_0=" + latitude_of_origin + " +lon_0=" + central_meridian + " +k=" + scale_factor + " +x_0=" + false_easting + " +y_0=" + false_northing + " +ellps=krass +towgs84=" + datum_parms + " +units=m +no_defs";
        }
        return Proj4Def;
      }
    }

    class GEOGCS : KeyPar
    {
      public NamePar Name;
      public DATUM Datum;
      public PRIMEM Prime_meridian;
      public UNIT Angular_unit;
      public AXIS Twin_axes1;
      public AXIS Twin_axes2;
      public AUTHORITY Authority;
      public string Proj4Def;

      public GEOGCS(GeoWKT ctrl)
      {
        Proj4Def = "";
        if (Operators.CompareString(ctrl.ReadKey(), "GEOGCS", false) != 0)
        {
          ctrl.ErrIndx = ctrl.fIndx;
          return;
        }
        ctrl.fIndx = ctrl.fIndxNew;
        Name = new NamePar(ctrl);
        if (ctrl.ErrIndx >= 0) return;
        ctrl.ReadDelimiter(false);
        if (ctrl.ErrIndx >= 0) return;
        Datum = new DATUM(ctrl);
        if (ctrl.ErrIndx >= 0) return;
        ctrl.ReadDelimiter(false);
        if (ctrl.ErrIndx >= 0) return;
        Prime_meridian = new PRIMEM(ctrl);
        if (ctrl.ErrIndx >= 0) return;
        ctrl.ReadDelimiter(false);
        if (ctrl.ErrIndx >= 0) return;
        Angular_unit = new UNIT(ctrl);
        if (ctrl.ErrIndx >= 0) return;
        var isEnd = ctrl.ReadDelimiter(true);
        if (ctrl.ErrIndx >= 0) return;

        if (!isEnd)
        {
          if (Operators.CompareString(ctrl.ReadKey(), "AXIS", false) == 0)
          {
            Twin_axes1 = new AXIS(ctrl);
            if (ctrl.ErrIndx >= 0) return;
            ctrl.ReadDelimiter(false);
            if (ctrl.ErrIndx >= 0) return;
            Twin_axes2 = new AXIS(ctrl);
            if (ctrl.ErrIndx >= 0) return;
            isEnd = ctrl.ReadDelimiter(true);
            if (ctrl.ErrIndx >= 0) return;
            if (!isEnd)
            {
              Authority = new AUTHORITY(ctrl);
              if (ctrl.ErrIndx >= 0) return;
            }
          }
          else if (Operators.CompareString(ctrl.ReadKey(), "AUTHORITY", false) == 0)
          {
            Authority = new AUTHORITY(ctrl);
            if (ctrl.ErrIndx >= 0) return;

          }
          else
          {
            ctrl.ErrIndx = ctrl.fIndx;
            return;
          }
        }
        if (!isEnd)                ctrl.ReadDelimiter(true, false);
      }

      public string DefineProj4Def()
      {
        Proj4Def = "";

        var datumCode = "";
        if (Datum != null) datumCode = Datum.DefineProj4Def();
        if (Proj4Def.Equals("")) Proj4Def = datumCode;
        return Proj4Def;
      }
    }
}
