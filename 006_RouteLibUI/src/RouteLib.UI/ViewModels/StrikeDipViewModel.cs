/*
 * Wraps one StrikeDip record for a form, copying its reference, direction, angle and type at
 * construction. Each property raises change notification only on a real change. Direction and
 * Angle also have string counterparts, so text boxes accept either a dot or a comma as the decimal
 * mark. The indexer validates type, angle and direction under the property names the view binds
 * to.
 */
using Sherpa.Data;
using Sherpa.Data.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Text;

namespace RouteLib.UI.ViewModels
{
    public class StrikeDipViewModel : BaseViewModel, IDataErrorInfo
    {
        public StrikeDipViewModel()
        { }

        public StrikeDipViewModel(StrikeDip obj, bool editable)
        {
            this.IsReadOnly = !editable;
            this.angle = obj.Angle;
            this.direction = obj.Direction;
            this.reference = obj.Reference;
            this.type = obj.Type;
        }

        #region public properties
        public string Reference
        {
            get { return reference; }
            set
            {
                if (reference != value)
                {
                    reference = value;
                    OnPropertyChanged("Reference");
                }
            }
        }

        public double? Direction
        {
            get { return direction; }
            set
            {
                if (direction != value)
                {
                    direction = value;
                    OnPropertyChanged("Direction");
                }
            }
        }

        /// <summary>
        /// Both '.' and ',' are replaced by the current culture's decimal separator before parsing,
        /// so "12,5" and "12.5" both give 12.5 in any culture. Text that still fails to parse, an
        /// empty box included, becomes null rather than an error. The value must not be null,
        /// because Replace is called on it.
        /// </summary>
        private double? StringToDouble(string value)
        {
            char sep = Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            value = value.Replace('.', sep).Replace(',', sep);
            double result;
            if (double.TryParse(value, out result))
                return result;
            else return null;
        }
        public string DirectionStr
        {
            // The value is formatted with the current culture. A null direction shows as an empty
            // string, and 12.5 shows as "12,5" under a culture that uses a comma.
            get { return Direction.ToString(); }
            set { Direction = StringToDouble(value); }
        }

        public double? Angle
        {
            get { return angle; }
            set
            {
                if (angle != value)
                {
                    angle = value;
                    OnPropertyChanged("Angle");
                }
            }
        }
        public string AngleStr
        {
            get { return Angle.ToString(); }
            set { Angle = StringToDouble(value); }
        }

        public StrikeDipType Type
        {
            get { return type; }
            set
            {
                if (type != value)
                {
                    type = value;
                    OnPropertyChanged("Type");
                }
            }
        }
        #endregion // public properties

        #region IDataErrorInfo Members

        /// <summary>
        /// Type is required. Angle may be empty, but otherwise it must lie in -90..90 inclusive.
        /// Direction is required and must lie in 0..360 inclusive, so both 0 and 360 pass. Angle
        /// and direction are checked under "AngleStr" and "DirectionStr" because those are the
        /// bound names. A null or empty name runs all three rules, joining the messages with
        /// newlines and dropping the last newline.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                StringBuilder errorMessages = new StringBuilder();

                if ((String.IsNullOrEmpty(columnName)) ||
                    (columnName == "Type"))
                {
                    if (Type == null)
                    {
                        errorMessages.Append("Укажите вид элемента залегания\n");
                    }
                }

                if ((String.IsNullOrEmpty(columnName)) ||
                    (columnName == "AngleStr"))
                {
                    // For example, the text "95" parses to 95 and fails here. The text "abc"
                    // parses to null and passes, because an empty angle is allowed.
                    if (Angle != null && (Angle < -90 || Angle > 90))
                    {
                        errorMessages.Append("Укажите значение от -90 до 90\n");
                    }
                }

                if ((String.IsNullOrEmpty(columnName)) ||
                    (columnName == "DirectionStr"))
                {
                    // Direction text that cannot be parsed also becomes null, and unlike the angle
                    // it is reported here.
                    if (Direction == null || Direction < 0 || Direction > 360)
                    {
                        errorMessages.Append("Укажите значение от 0 до 360\n");
                    }
                }
                
                
                if (errorMessages.Length > 0)
                    return errorMessages.Remove(errorMessages.Length - 1, 1).ToString();
                else
                    return null; ;
            }
        }
        #endregion // IDataErrorInfo Members

        #region private fields
        double? angle;
        double? direction;
        string reference;
        StrikeDipType type;
        #endregion // private fields
    }
}
