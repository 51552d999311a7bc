/*
 * Edits or creates a task point in the shared RoutesContext. One constructor loads an existing
 * TaskPoint and its off-route point for a given Point. The other builds a new TaskPoint and Point
 * at the given coordinates. Description and tag are edited in backing fields and copied to the
 * entity only on save. Save checks IsValid, then inserts a detached object or updates an unchanged
 * one. On insert the point is attached either to the route or to a new OffRoutePoint. After a
 * successful save OnSelectObject is raised with the point, so a subscriber is required.
 */
using System;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FirstFloor.ModernUI.Presentation;
using FirstFloor.ModernUI.Windows.Controls;
using RouteLib.UI.Dialogs;
using Sherpa.Data;
using Sherpa.Data.Models;
using System.Text;
using Point = Sherpa.Data.Models.Point;

namespace RouteLib.UI.ViewModels
{
    public class EditTaskViewModel : BaseViewModel
    {
        private string desc;
        private string tag;

        private ICommand _saveCommand;

        // Событие, предназначенное для закрытия страницы
        public event EventHandler OnRequestClose;

        // Событие, предназначенное для вывода в легенду созданой или редактируемый точки наблюдения
        public event EventHandler<SelectObservationEventArgs> OnSelectObject;

        // Ссылка на объект, редактируемую точку маршрута
        public TaskPoint CurrentObject { get; private set; }

        // Ссылка на внемаршрутную точку, связанную с объектом наблюдения
        public OffRoutePoint OffRoutePoint { get; private set; }

        // Точка добавлена в маршрут или нет OffRoute - нет, OnRouteLine - да
        public bool OnRouteLine { get; private set; }

        public EditTaskViewModel(RoutesContext dataContext, Point point, bool editable)
            : base(dataContext, dataContext.GetRouteFromPoint(point), dataContext.GetAuthorFromPoint(point))
        {                                  
            // Context is the one passed to the base constructor, which also receives the route and
            // author found from the point.
            CurrentObject = Context.GetTaskPoint(point);
            OffRoutePoint = Context.GetOffRoutePoint(point);
            if (!editable)
            {
                CloseButtonText = "Закрыть";
                SaveButtonVisibility = Visibility.Hidden;
            }

            IsReadOnly = !editable;
            // Copies into backing fields so that bound edits leave the entity untouched until
            // updateObject runs.
            desc = CurrentObject.Description;
            tag = CurrentObject.PointTag;          
            // Создаем команду отмены
            CancelCommand = new RelayCommand(
                param => this.CancelEdit(param)
                );
        }

        /// <summary>
        /// The new object stays detached from the context, which is what makes saveEdits choose
        /// insertObject.
        /// </summary>
        public EditTaskViewModel(RoutesContext dataContext, Route route, Author author, double lon, double lat, bool onRouteLine)
            : base(dataContext, route, author)
        {            
            OnRouteLine = onRouteLine;            
            // Создаем точку цели и связываем ее с вновь созданным объектом наблюдения
            var pointGuid = Guid.NewGuid();            
            // TaskPoint and Point share one Guid, keeping the task record keyed to its point.
            CurrentObject = new TaskPoint() { Id = pointGuid };
            CurrentObject.Point = new Point() { Id = pointGuid };
            CurrentObject.Point.Lat = lat;
            CurrentObject.Point.Lon = lon;
            CurrentObject.Point.PointType = PointTypeEnum.Task;            
            // Создаем команду отмены
            CancelCommand = new RelayCommand(
                param => this.CancelEdit(param)
                );
        }

        #region Properties

        // Описание
        public string Description
        {
            get { return desc; }
            set
            {
                // Raises change notification only when the value actually differs.
                if (desc != value)
                {
                    desc = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        // Внешний код
        public string Tag
        {
            get { return tag; }
            set
            {
                if (tag != value)
                {
                    tag = value;
                    OnPropertyChanged("Tag");
                }
            }
        }

        #endregion

        #region Команда CancelCommand

        // Команда отмена редактирования
        public System.Windows.Input.ICommand CancelCommand { get; private set; }

        // Отмена действия
        private void CancelEdit(object param)
        {
            // No rollback is needed: a new object was never attached, and an existing one has had
            // nothing written to it yet.
            OnRequestClose(this, new EventArgs());
        }

        #endregion

        #region Команда SaveCommand

        public System.Windows.Input.ICommand SaveCommand
        {
            get
            {
                if (_saveCommand == null)
                {
                    _saveCommand = new RelayCommand(
                    param => this.saveEdits(),
                    param => this.CanSave()
                    );
                }
                return _saveCommand;
            }
        }

        // Проверка выполнения условий выполнения сохранения
        private bool CanSave()
        {
            return true;
        }

        // Сохранение   
        private void saveEdits()
        {
            try
            {
                // If validation fails, nothing is saved and the page stays open with a short
                // auto-closing message listing Error.
                if (IsValid)
                {
                    // Detached means the object came from the creating constructor and Unchanged
                    // means it was loaded; any other state falls through and nothing is saved.
                    switch (Context.Entry(CurrentObject).State)
                    {
                        case EntityState.Detached:
                            insertObject();
                            break;
                        case EntityState.Unchanged:
                            updateObject();
                            break;
                    }
                }
                else
                {
                    RouteLib.UI.Dialogs.AutoClosingMessageBox.Show("Внесите исправления и повторите действие.\n"+Error, "Проверка введенных данных", 2000);
                }                                           
            }
            catch (DbUpdateException dbUpdateEx)
            {                
                ShowMessage(dbUpdateEx.Message, "Ошибка", MessageBoxButton.OK, null);  
            }
        }

        private void updateObject()
        {
            // An existing off-route point takes the currently selected author; points on a route
            // have no OffRoutePoint and are skipped.
            if (OffRoutePoint!=null)
                OffRoutePoint.Author = Author;
            CurrentObject.Description = Description;            
            CurrentObject.PointTag = Tag;            
            try
            {
                // Сохраняем изменения в базе данных
                Context.SaveChanges();
            }
            catch (DbUpdateException dbUpdateEx)
            {
                Context.UndoChanges();
                // Rethrown after rollback so that saveEdits shows the message; OnSelectObject is
                // then not raised.
                throw dbUpdateEx;
            }
            OnSelectObject(this, new SelectObservationEventArgs(CurrentObject.Point));
        }

        // Добавление нового внемаршрутного объекта наблюдения       
        private void insertObject()
        {
            // Если точка добавлена на маршрут, то добавляем точку на маршрут
            if (Route != null)
            {
                // OnRouteLine is passed through, so Route.AddPoint decides how the point is placed
                // on the route.
                Route.AddPoint(CurrentObject.Point, this.OnRouteLine);
            }
            else
            {
                // Иначе создаем внемаршрутную точку
                var offRoutePoint = new OffRoutePoint(CurrentObject.Point,Author);
                // Without a route, the point is owned by an off-route record carrying the author.
                Context.OffRoutePoints.Add(offRoutePoint);
            }                        
            CurrentObject.Description = Description;                       
            CurrentObject.PointTag = Tag;
            // Added after the point is attached, so one SaveChanges writes the point, its owner
            // and the task together.
            Context.TaskPoints.Add(CurrentObject);                        
            try
            {
                // Вставляем запись в базу данных
                Context.SaveChanges();
            }
            catch (DbUpdateException dbUpdateEx)
            {
                Context.UndoChanges();
                throw dbUpdateEx;
            }
            OnSelectObject(this, new SelectObservationEventArgs(CurrentObject.Point));
        }

        #endregion

        /// <summary>
        /// Only the author is checked, for the "Author" column or an empty name meaning the whole
        /// object; e.g. with no author, "" gives "Выберите геолога" and any other column gives
        /// null.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                StringBuilder error = new StringBuilder();
                if (string.IsNullOrEmpty(columnName) || columnName == "Author")
                    if (Author == null)
                        error.Append("Выберите геолога\n");
                // Drops the trailing newline left by the last appended message.
                if (error.Length > 0)
                    return error.Remove(error.Length - 1, 1).ToString();
                return null;
            }
        }
    }
}
