// Заглушка среды выполнения VB (замена Microsoft.VisualBasic.dll, которой нет в Mono):
// Microsoft.VisualBasic.CompilerServices - преобразования, операции над Object, позднее связывание,
// Err проекта и атрибуты, которые оставил конвертер из VB.NET. Только вызываемые кодом члены, с поведением VB.
using System;
using System.Globalization;
using System.Reflection;

namespace Microsoft.VisualBasic.CompilerServices
{
    // стоит на каждой части разделённой формы (Form1)
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
    public sealed class DesignerGeneratedAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class StandardModuleAttribute : Attribute
    {
    }

    public sealed class Conversions
    {
        private Conversions() { }

        // строка разбирается в текущей культуре (как CDbl): "1,5" в ru-RU, пробел вместо неразрывного разделителя групп
        internal static double ParseDouble(string Value, string TargetType)
        {
            if (Value == null) return 0;
            NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
            string s = Value.Trim();
            if (nf.NumberGroupSeparator == "\u00A0") s = s.Replace(' ', '\u00A0');
            double d;
            if (double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, nf, out d)) return d;
            throw new InvalidCastException("Conversion from string \"" + Value + "\" to type '" + TargetType + "' is not valid.");
        }

        internal static bool IsNumeric(TypeCode tc)
        {
            return tc >= TypeCode.SByte && tc <= TypeCode.Decimal;
        }

        // Nothing - ноль, True - (-1), строка - Double, число - как есть
        private static object Number(object Value, string TargetType)
        {
            if (Value == null) return 0;
            if (Value is bool) return (bool)Value ? -1 : 0;
            if (Value is string) return ParseDouble((string)Value, TargetType);
            if (IsNumeric(Type.GetTypeCode(Value.GetType()))) return Value;
            throw new InvalidCastException("Conversion from type '" + Value.GetType().Name + "' to type '" + TargetType + "' is not valid.");
        }

        // дробное округляется к чётному, выход за пределы - OverflowException
        public static int ToInteger(object Value)
        {
            return Convert.ToInt32(Number(Value, "Integer"), CultureInfo.CurrentCulture);
        }

        public static byte ToByte(object Value)
        {
            if (Value is bool) return (bool)Value ? (byte)255 : (byte)0;
            return Convert.ToByte(Number(Value, "Byte"), CultureInfo.CurrentCulture);
        }

        public static double ToDouble(object Value)
        {
            return Convert.ToDouble(Number(Value, "Double"), CultureInfo.CurrentCulture);
        }

        public static float ToSingle(object Value)
        {
            return Convert.ToSingle(Number(Value, "Single"), CultureInfo.CurrentCulture);
        }

        public static bool ToBoolean(object Value)
        {
            if (Value == null) return false;
            if (Value is bool) return (bool)Value;
            var s = Value as string;
            if (s != null)
            {
                if (string.Equals(s.Trim(), "True", StringComparison.OrdinalIgnoreCase)) return true;
                if (string.Equals(s.Trim(), "False", StringComparison.OrdinalIgnoreCase)) return false;
                return ParseDouble(s, "Boolean") != 0;
            }
            if (IsNumeric(Type.GetTypeCode(Value.GetType()))) return Convert.ToDouble(Value, CultureInfo.CurrentCulture) != 0;
            throw new InvalidCastException("Conversion from type '" + Value.GetType().Name + "' to type 'Boolean' is not valid.");
        }

        // Nothing остаётся Nothing, числа - в текущей культуре, DBNull и прочие типы - InvalidCastException
        public static string ToString(object Value)
        {
            if (Value == null) return null;
            if (Value is string) return (string)Value;
            if (Value is char) return Value.ToString();
            if (Value is bool) return (bool)Value ? "True" : "False";
            if (Value is double) return ((double)Value).ToString("G15", CultureInfo.CurrentCulture);
            if (Value is float) return ((float)Value).ToString("G7", CultureInfo.CurrentCulture);
            if (Value is DateTime)
            {
                // дата без времени - только дата, время без даты - только время
                var d = (DateTime)Value;
                if (d.TimeOfDay.Ticks == 0) return d.ToString("d", CultureInfo.CurrentCulture);
                if (d.Ticks == d.TimeOfDay.Ticks) return d.ToString("T", CultureInfo.CurrentCulture);
                return d.ToString("G", CultureInfo.CurrentCulture);
            }
            if (IsNumeric(Type.GetTypeCode(Value.GetType()))) return ((IFormattable)Value).ToString(null, CultureInfo.CurrentCulture);
            throw new InvalidCastException("Conversion from type '" + Value.GetType().Name + "' to type 'String' is not valid.");
        }
    }

    public sealed class Operators
    {
        private Operators() { }

        // Nothing равно ""; результат -1/0/1; по кодам символов (код передаёт TextCompare = false)
        public static int CompareString(string Left, string Right, bool TextCompare)
        {
            Left = Left ?? "";
            Right = Right ?? "";
            return Math.Sign(string.CompareOrdinal(Left, Right));
        }

        private static object Operand(object Value, object Left, object Right, string Op)
        {
            if (Value == null) return 0;
            if (Value is bool) return (bool)Value ? -1 : 0;
            if (Value is string) return Conversions.ParseDouble((string)Value, "Double");
            if (Conversions.IsNumeric(Type.GetTypeCode(Value.GetType()))) return Value;
            throw new InvalidCastException("Operator '" + Op + "' is not defined for type '" + TypeName(Left) + "' and type '" + TypeName(Right) + "'.");
        }

        private static string TypeName(object Value)
        {
            return Value == null ? "Nothing" : Value.GetType().Name;
        }

        // тип результата - более широкий из двух (Double > Single > Decimal > целые)
        public static object SubtractObject(object Left, object Right)
        {
            object a = Operand(Left, Left, Right, "-"), b = Operand(Right, Left, Right, "-");
            TypeCode ta = Type.GetTypeCode(a.GetType()), tb = Type.GetTypeCode(b.GetType());
            if (ta == TypeCode.Double || tb == TypeCode.Double) return Convert.ToDouble(a) - Convert.ToDouble(b);
            if (ta == TypeCode.Single || tb == TypeCode.Single) return Convert.ToSingle(a) - Convert.ToSingle(b);
            if (ta == TypeCode.Decimal || tb == TypeCode.Decimal) return Convert.ToDecimal(a) - Convert.ToDecimal(b);
            long r = checked(Convert.ToInt64(a) - Convert.ToInt64(b));
            if (ta <= TypeCode.Int32 && tb <= TypeCode.Int32 && r >= int.MinValue && r <= int.MaxValue) return (int)r;
            return r;
        }

        public static bool ConditionalCompareObjectLessEqual(object Left, object Right, bool TextCompare)
        {
            return CompareObject(Left, Right, TextCompare, "<=") <= 0;
        }

        // строки сравниваются как строки, строка с числом - как Double, DBNull не сравнивается
        private static int CompareObject(object Left, object Right, bool TextCompare, string Op)
        {
            if ((Left == null || Left is string) && (Right == null || Right is string))
                return CompareString((string)Left, (string)Right, TextCompare);
            if (Left is DateTime && Right is DateTime) return DateTime.Compare((DateTime)Left, (DateTime)Right);
            object a = Operand(Left, Left, Right, Op), b = Operand(Right, Left, Right, Op);
            TypeCode ta = Type.GetTypeCode(a.GetType()), tb = Type.GetTypeCode(b.GetType());
            if (ta == TypeCode.Double || tb == TypeCode.Double || ta == TypeCode.Single || tb == TypeCode.Single)
                return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
            return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
        }
    }

    public sealed class ProjectData
    {
        private ProjectData() { }

        // ошибка проекта (Err) кодом не читается
        public static void SetProjectError(Exception ex)
        {
        }

        public static void ClearProjectError()
        {
        }
    }

    public sealed class ObjectFlowControl
    {
        private ObjectFlowControl() { }

        // SyncLock на значимом типе в VB запрещён
        public static void CheckForSyncLockOnValueType(object Expression)
        {
            if (Expression != null && Expression.GetType().IsValueType)
                throw new ArgumentException("'SyncLock' operand cannot be of type '" + Expression.GetType().Name + "' because '" + Expression.GetType().Name + "' is not a reference type.");
        }
    }

    public sealed class NewLateBinding
    {
        private NewLateBinding() { }

        private const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.IgnoreCase | BindingFlags.FlattenHierarchy;

        // член по имени без учёта регистра: свойство, поле или метод с таким числом аргументов
        public static object LateGet(object Instance, Type Type, string MemberName, object[] Arguments, string[] ArgumentNames, Type[] TypeArguments, bool[] CopyBack)
        {
            if (Instance == null && Type == null) throw new NullReferenceException("Object variable or With block variable not set.");
            Type t = Type ?? Instance.GetType();
            object[] args = Arguments ?? new object[0];
            foreach (PropertyInfo p in t.GetProperties(Members))
                if (string.Equals(p.Name, MemberName, StringComparison.OrdinalIgnoreCase) && p.CanRead && p.GetIndexParameters().Length == args.Length)
                    return Invoke(() => p.GetValue(Instance, args));
            if (args.Length == 0)
            {
                FieldInfo f = t.GetField(MemberName, Members);
                if (f != null) return f.GetValue(Instance);
            }
            foreach (MethodInfo m in t.GetMethods(Members))
                if (string.Equals(m.Name, MemberName, StringComparison.OrdinalIgnoreCase) && m.GetParameters().Length == args.Length)
                    return Invoke(() => m.Invoke(Instance, args));
            throw new MissingMemberException("Public member '" + MemberName + "' on type '" + t.Name + "' not found.");
        }

        // элемент массива или свойство по умолчанию (Item у списков)
        public static object LateIndexGet(object Instance, object[] Arguments, string[] ArgumentNames)
        {
            if (Instance == null) throw new NullReferenceException("Object variable or With block variable not set.");
            object[] args = Arguments ?? new object[0];
            var arr = Instance as Array;
            if (arr != null) return arr.GetValue(Array.ConvertAll(args, Conversions.ToInteger));
            Type t = Instance.GetType();
            var dm = (DefaultMemberAttribute)Attribute.GetCustomAttribute(t, typeof(DefaultMemberAttribute), true);
            if (dm != null)
                foreach (PropertyInfo p in t.GetProperties(Members))
                    if (string.Equals(p.Name, dm.MemberName, StringComparison.OrdinalIgnoreCase) && p.CanRead && p.GetIndexParameters().Length == args.Length)
                        return Invoke(() => p.GetValue(Instance, args));
            throw new MissingMemberException("No default member found for type '" + t.Name + "'.");
        }

        // исключение вызванного члена выходит наружу как есть
        private static object Invoke(Func<object> call)
        {
            try
            {
                return call();
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }
}
