// Заглушка среды выполнения VB (замена Microsoft.VisualBasic.dll, которой нет в Mono):
// модули Strings, Interaction, Conversion, DateAndTime, Information, Constants пространства
// Microsoft.VisualBasic - только члены, которые вызывает код, с поведением VB.
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Microsoft.VisualBasic
{
    public enum CompareMethod
    {
        Binary = 0
    }

    // значения совпадают с MessageBoxButtons / MessageBoxIcon / DialogResult
    [Flags]
    public enum MsgBoxStyle
    {
        OkOnly = 0,
        YesNo = 4,
        Critical = 16,
        Exclamation = 48,
        Information = 64
    }

    public enum MsgBoxResult
    {
        Ok = 1,
        Yes = 6,
        No = 7
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class HideModuleNameAttribute : Attribute
    {
    }

    public sealed class Constants
    {
        private Constants() { }
        public const MsgBoxStyle vbOKOnly = MsgBoxStyle.OkOnly;
        public const MsgBoxStyle vbCritical = MsgBoxStyle.Critical;
        public const MsgBoxStyle vbExclamation = MsgBoxStyle.Exclamation;
        public const MsgBoxStyle vbInformation = MsgBoxStyle.Information;
        public const string vbCrLf = "\r\n";
    }

    public sealed class Strings
    {
        private Strings() { }

        // Nothing даёт "", снимаются только пробелы (и пробел полной ширины), не табуляции и переводы строк
        public static string Trim(string str)
        {
            if (str == null) return "";
            return str.Trim(' ', '\u3000');
        }

        public static int Len(string Expression)
        {
            return Expression == null ? 0 : Expression.Length;
        }

        public static string UCase(string Value)
        {
            return Value == null ? "" : CultureInfo.CurrentCulture.TextInfo.ToUpper(Value);
        }

        // -1/0/1; Nothing равно ""
        public static int StrComp(string String1, string String2, CompareMethod Compare = CompareMethod.Binary)
        {
            return Operators.CompareString(String1, String2, false);
        }

        // пустая строка даёт массив из одного "", пустой разделитель - массив из самой строки
        public static string[] Split(string Expression, string Delimiter = " ", int Limit = -1, CompareMethod Compare = CompareMethod.Binary)
        {
            if (string.IsNullOrEmpty(Expression)) return new[] { "" };
            if (string.IsNullOrEmpty(Delimiter) || Limit == 1) return new[] { Expression };
            var parts = new System.Collections.Generic.List<string>();
            int start = 0;
            while (Limit <= 0 || parts.Count < Limit - 1)
            {
                int pos = Expression.IndexOf(Delimiter, start, StringComparison.Ordinal);
                if (pos < 0) break;
                parts.Add(Expression.Substring(start, pos - start));
                start = pos + Delimiter.Length;
            }
            parts.Add(Expression.Substring(start));
            return parts.ToArray();
        }

        public static string Format(object Expression, string Style = "")
        {
            if (Expression == null) return "";
            if (string.IsNullOrEmpty(Style)) return Conversions.ToString(Expression);
            var f = Expression as IFormattable;
            return f != null ? f.ToString(Style, CultureInfo.CurrentCulture) : Conversions.ToString(Expression);
        }
    }

    public sealed class Interaction
    {
        private Interaction() { }

        // MessageBox WinForms с кнопками и значком стиля; без заголовка - имя приложения
        public static MsgBoxResult MsgBox(object Prompt, MsgBoxStyle Buttons = MsgBoxStyle.OkOnly, object Title = null)
        {
            string text = Conversions.ToString(Prompt) ?? "";
            string caption = Title == null ? AppTitle() : Conversions.ToString(Title);
            int s = (int)Buttons;
            DialogResult r = MessageBox.Show(text, caption, (MessageBoxButtons)(s & 0xF), (MessageBoxIcon)(s & 0xF0), (MessageBoxDefaultButton)(s & 0xF00));
            return (MsgBoxResult)(int)r;
        }

        private static string AppTitle()
        {
            Assembly a = Assembly.GetEntryAssembly();
            return a == null ? "" : a.GetName().Name;
        }
    }

    public sealed class Conversion
    {
        private Conversion() { }

        // число в строку с инвариантной '.', неотрицательное - с ведущим пробелом
        public static string Str(object Number)
        {
            if (Number == null) throw new ArgumentNullException(nameof(Number));
            string s;
            switch (Type.GetTypeCode(Number.GetType()))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Decimal: s = ((IFormattable)Number).ToString(null, CultureInfo.InvariantCulture); break;
                case TypeCode.Single: s = ((float)Number).ToString("G7", CultureInfo.InvariantCulture); break;
                case TypeCode.Double: s = ((double)Number).ToString("G15", CultureInfo.InvariantCulture); break;
                case TypeCode.String: return Str(Conversions.ToDouble((string)Number));
                default: throw new InvalidCastException("Argument 'Number' cannot be converted to a numeric value.");
            }
            return s.Length > 0 && s[0] != '-' ? " " + s : s;
        }
    }

    public sealed class DateAndTime
    {
        private DateAndTime() { }
        public static DateTime Today { get { return DateTime.Today; } }
        public static DateTime Now { get { return DateTime.Now; } }
    }

    public sealed class Information
    {
        private Information() { }
        public static bool IsDBNull(object Expression)
        {
            return Expression is DBNull;
        }
    }
}
