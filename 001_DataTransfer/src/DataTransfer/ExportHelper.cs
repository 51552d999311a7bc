/*
 * Supplies a route code that joins the author code, route number and route year without
 * separators. Also defines ExternalCode, a code as written to the database, plus a flag set when
 * uniqueness forced a suffix.
 */
using Sherpa.Data;
using Sherpa.Data.Models;
using System.Data.OleDb;

using MdbExporter;
using DataTransfer.Properties;


namespace MdbExporter
{
    public static class RouteUtil
    {
        public static string RouteCode(this Route obj)
        {
            return string.Format("{0}{1}{2}", obj.Author.Code, obj.RouteNum, obj.RouteDate.Year);            
        }
    }

    public class ExternalCode
    {
        public string Code
        {
            get;
            set;
        }

        public bool IsChanged
        {
            get;
            set;
        }

        public ExternalCode(string code)
        {
            IsChanged = false;
            Code = code;
        }
    }
}
