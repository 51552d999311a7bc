/*
 * RouteViewModel holds the editable fields of one route for data binding and validates them
 * through IDataErrorInfo. The parameterless constructor keeps the field defaults, and the Route
 * constructor copies a stored route in for editing. Most setters raise a change notification only
 * when the value really changes. The indexer checks one named property, or all four checked
 * properties when given null or an empty name; Error and IsValid reuse it to give the whole form's
 * state.
 */
using System;
using System.ComponentModel;
using System.Text;
using FirstFloor.ModernUI.Presentation;
using Sherpa.Data.Models;

namespace RouteLib.UI.ViewModels
{
    // Класс RouteViewModel
    // Класс определяет модель представления маршрута
    // и предоставляет методы ввода данных для построения маршрута
    public class RouteViewModel : NotifyPropertyChanged, IDataErrorInfo
    {
        // Поля класса
        private int routeNum = 1;
        /// <summary>
        /// A new route starts with the current local time, so the date check passes until the user
        /// clears the date.
        /// </summary>
        private DateTime? routeDate = DateTime.Now;
        private Author author;
        private int firstPointNum = 1;
        /// <summary>
        /// This placeholder code stays for new routes, because Code has no setter and only the
        /// Route constructor replaces it.
        /// </summary>
        private string routeCode = "XXXXXXXX";
        private string nom;
        private string objectives;
        private string site;
        private string resume;
        private string routeType;

        // Конструкторы класса
        public RouteViewModel() { }
        // Конструктор используется для страницы редактирования маршрута
        public RouteViewModel(Route dto)
        {
            // The parameterless constructor never sets Id, so a new route keeps Guid.Empty.
            this.Id = dto.Id;
            routeCode = dto.Code;
            firstPointNum = dto.FirstPointNum;
            routeNum = dto.RouteNum;
            // RouteDate always starts with a value here, so an edited route passes the date check
            // at first.
            routeDate = dto.RouteDate.DateTime;
            this.nom = dto.Nom;
            author = dto.Author;
            objectives = dto.Objectives;
            this.site = dto.Site;
            this.resume = dto.Resume;
            // A route with no type shows an empty string rather than null; only the type's name is
            // kept, not the object.
            this.routeType = dto.RouteType != null ? dto.RouteType.Name : "";
            
        }
        #region Properties

        public string RouteType
        {
            get { return routeType; }
            set
            {
                // The equality check keeps the change event from firing when the same value is set
                // again; the other notifying setters except Author do the same.
                if (routeType!=value)
                {
                    routeType = value;
                    base.OnPropertyChanged("RouteType");
                }
            }
        }

        public string Site
        {
            get { return site; }
            set 
            { 
                if (site!=value)
                {
                    site = value;
                    base.OnPropertyChanged("Site");
                }
            }
        }

        public string Objectives
        {
            get { return objectives; }
            set 
            { 
                if (objectives!=value)
                {
                    objectives = value;
                    base.OnPropertyChanged("Objectives");
                }
            }
        }

        public string Resume
        {
            get { return resume; }
            set 
            { 
                if (resume!=value)
                {
                    resume = value;
                    base.OnPropertyChanged("Resume");
                }
            }
        }

        // Номинальный маршрут
        public string Nom
        {
            get { return nom; }
            set
            {
                if (nom != value)
                {
                    nom = value;
                    base.OnPropertyChanged("Nom");
                }
            }
        }

        // Номер маршрута
        public int RouteNum
        {
            get { return routeNum; }
            set 
            { 
                if (routeNum!=value)
                {
                    routeNum = value;
                    base.OnPropertyChanged("RouteNum");
                }
            }
        }

        // Дата маршрута
        public DateTime? RouteDate
        {
            get { return routeDate; }
            set 
            { 
                // On DateTime? values, null equals null, and a date compared with null is unequal,
                // so clearing the date still notifies.
                if (routeDate != value)
                {
                    routeDate = value;
                    base.OnPropertyChanged("RouteDate");
                }
            }
        }

        // Номер первой точки
        public int FirstPointNum
        {
            get { return firstPointNum; }
            set 
            { 
                if (firstPointNum!=value)
                {
                    firstPointNum = value;
                    base.OnPropertyChanged("FirstPointNum");
                }
            }
        }

        // Внешний код маршрута
        public string Code
        {
            get { return routeCode; }
        }

        // Данные о геологе
        public Author Author 
        {
            get { return author; }
            // Unlike the other setters, this one notifies on every assignment, even when the same
            // Author is set again.
            set 
            { 
                author = value;
                base.OnPropertyChanged("Author");

            }
        }

        #endregion

        #region Реализация интерфейса IDataError

        public string this[string columnName]
        {
            get {
               StringBuilder error = new StringBuilder();
               // A null or empty column name runs every check. Only the value zero is rejected
               // here, so a negative number produces no message.
               if (String.IsNullOrEmpty(columnName) || columnName == "RouteNum")
                    if (RouteNum == 0)
                        error.Append("Номер маршрута должен быть больше 0\n");
                if (String.IsNullOrEmpty(columnName) || columnName == "FirstPointNum")
                    if (FirstPointNum == 0)
                        error.Append("Номер первой точки должен быть больше 0\n");
                if (String.IsNullOrEmpty(columnName) || columnName == "RouteDate")
                    if (!RouteDate.HasValue)
                        error.Append("Укажите корректную дату\n");
                if (String.IsNullOrEmpty(columnName) || columnName == "Author")
                    if (Author == null)
                        error.Append("Выберите геолога\n");              
                // Each message ends with a newline, and the last one is cut off. For example,
                // "A\nB\n" becomes "A\nB"; with no failures, null is returned.
                if (error.Length > 0)
                    return error.Remove(error.Length - 1, 1).ToString();
                return null; 
            }
        }


        // Вывод ошибки заполнения
        public string Error {
            // Passing null makes the indexer gather the messages for all four checked properties
            // into one string.
            get { return this[null]; }
        }


        public Guid Id { get; set; }

        #endregion

        // Признак правильности заполнения
        public bool IsValid
        {
            // The form is valid only when no check gives a message, since the indexer returns null
            // in that case.
            get { return String.IsNullOrEmpty(this.Error); }
        }
    }
}
