/*
 * Edits one route through the shared RoutesContext. The constructor wraps the route in a
 * RouteViewModel for binding and loads the route types sorted by name. Saving copies the bound
 * values back onto the entity, resolves the route type by name or creates a new one, and calls
 * SaveChanges. On a DbUpdateException the changes are undone and the message is shown. Cancel and
 * save both raise OnRequestClose, so the page must subscribe before either command runs.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FirstFloor.ModernUI.Presentation;
using RouteLib.UI.Dialogs;
using Sherpa.Data;
using Sherpa.Data.Models;
using FirstFloor.ModernUI.Windows.Controls;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data;

namespace RouteLib.UI.ViewModels
{
    public class EditRouteViewModel : BaseViewModel
    {
        private ICommand _saveCommand;

        public ObservableCollection<Sherpa.Data.Models.RouteType> RouteTypes { get; set; }
        
        // Событие, предназначенное для закрытия страницы
        public event EventHandler OnRequestClose;

        public Boolean IsEditable
        {
            // Returns false whatever the constructor's editable argument was; read-only mode is
            // carried by IsReadOnly instead.
            get { return false; }
        }

        // Ссылка на редактируемый маршрут
        public Route CurrentObject { get; set; }

        // Конструктор
        public EditRouteViewModel(RoutesContext dataContext, Route route, bool editable)
            : base(dataContext, route, null)
        {
            RouteView = new RouteViewModel(route);
            CurrentObject = route;
            IsReadOnly = !editable;

            // In view-only mode the close button is relabelled and the save button hidden, but the
            // save command itself stays enabled.
            if (!editable)
            {
                CloseButtonText = "Закрыть";
                SaveButtonVisibility = Visibility.Hidden;
            }

            // Создаем команду отмены
            CancelCommand = new RelayCommand(
                param => this.CancelEdit(param)
                );

            // A snapshot taken once; saveEdits matches type names against this list, not against
            // the database.
            RouteTypes = new ObservableCollection<RouteType>(dataContext.RouteTypes.OrderBy(p => p.Name));
        }

        // Представление маршрута для связи с интерфейсом
        public RouteViewModel RouteView { get; set; }

        #region Команда CancelCommand

        // Команда отмена редактирования
        public System.Windows.Input.ICommand CancelCommand { get; private set; }

        // Отмена действия
        private void CancelEdit(object param)
        {
            // Удаление выполненных изменений
            if (Context.ChangeTracker.HasChanges())
                Context.UndoChanges();
            // Raised after the rollback, so the closing page never leaves unsaved edits tracked in
            // the shared context.
            OnRequestClose(this, new EventArgs());
        }

        #endregion

        #region Команда SaveCommand

        public System.Windows.Input.ICommand SaveCommand
        {
            get
            {
                // Built on first access and reused afterwards.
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
            // The entity is only touched here; until save, edits live in RouteView, so closing a
            // read-only view leaves the entity unchanged.
            CurrentObject.Nom = RouteView.Nom;
            CurrentObject.Objectives = RouteView.Objectives;
            CurrentObject.Resume = RouteView.Resume;
            CurrentObject.Site = RouteView.Site;
            // The match ignores case, so a typed "traverse" reuses an existing "Traverse" instead
            // of creating a duplicate.
            var rt = RouteTypes.FirstOrDefault(p => p.Name.Equals(RouteView.RouteType, StringComparison.InvariantCultureIgnoreCase));
            if (rt == null && !string.IsNullOrWhiteSpace(RouteView.RouteType))
            {
                rt = new RouteType() { Name = RouteView.RouteType };
                Context.RouteTypes.Add(rt);
            }
            CurrentObject.RouteType = rt;
            try
            {
                // Изменяем маршрут в базе данных
                Context.SaveChanges();
            }
            catch (DbUpdateException dbUpdateEx)
            {
                Context.UndoChanges();
                ModernDialog.ShowMessage(dbUpdateEx.Message, "Ошибка", MessageBoxButton.OK);
            }
            OnRequestClose(this, new EventArgs());
        }

        #endregion
    }
}
