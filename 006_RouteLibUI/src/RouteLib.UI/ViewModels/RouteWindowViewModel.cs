/*
 * Backs the window for choosing or creating a route. The constructor loads route types sorted by
 * name and builds the commands. The view model never navigates or closes the window itself; it
 * raises events that the window handles. Saving turns the form's RouteViewModel into a Route with
 * a fresh Guid and saves the context. It then loads the route's points and reports the route
 * through the same selection event that the pick command uses.
 */
using FirstFloor.ModernUI.Presentation;
using RouteLib.UI.Dialogs;
using Sherpa.Data;
using Sherpa.Data.Models;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace RouteLib.UI.ViewModels
{
    /// <summary>
    /// Модель окна выбора и создания маршрута
    /// </summary>
    public class RouteWindowViewModel:BaseViewModel
    {
        private RoutesContext context;
        ICommand saveCommand;

        public event EventHandler OnRequestClose;
        public event EventHandler OnRequestNavigate;
        public event EventHandler<SelectRouteEventArgs> OnSelectObject;

        public RouteWindowViewModel()
        {
        }

        public RouteWindowViewModel(RoutesContext dataContext, Author author)
            : base(dataContext, null, author)
        {
            context = dataContext;
            //заполним список типов маршрутов
            RouteView = new RouteViewModel();
            RouteTypes = new ObservableCollection<RouteType>(context.RouteTypes.OrderBy(p => p.Name));
            //создадим команды
            CancelCommand = new RelayCommand(CancelEdit);
            PickCommand = new RelayCommand(PickRoute);
            CreateCommand = new RelayCommand(NavigateToNewRoutePage);
        }

        #region Public properties

        public RoutePageViewModel RoutePageModel { get; set; }

        public ObservableCollection<Route> Routes { get; set; }

        public ObservableCollection<RouteType> RouteTypes { get; set; }

        public RouteViewModel RouteView { get; set; }

        public ICommand CancelCommand { get; private set; }

        public ICommand PickCommand { get; private set; }

        public ICommand CreateCommand { get; private set; }

        public ICommand SaveCommand
        {
            get
            {
                // The command is created on first read, so every binding gets the same instance.
                // CanSave always returns true, so the button is never disabled and validation
                // happens inside SaveObject.
                return saveCommand ?? (saveCommand = new RelayCommand(param => this.SaveObject(), param => this.CanSave()));
            }
        }

        #endregion // Public properties

        #region Private Methods

        private bool CanSave()
        {
            return true;
        }

        /// <summary>
        /// Copies the form fields into a new Route that is not yet tracked. RouteDate.Value needs a
        /// date to be set, so validation must run first. The route type is matched by name ignoring
        /// case, so "traverse" matches an existing "Traverse". When no type matches and a non-blank
        /// name was given, a new RouteType is added to the context and saved along with the route.
        /// </summary>
        private Route convertToDTO(RouteViewModel view)
        {
            Route route = new Route();
            route.Id = view.Id;
            route.RouteDate = view.RouteDate.Value;
            route.Author = view.Author;
            route.FirstPointNum = view.FirstPointNum;
            route.RouteNum = view.RouteNum;
            route.Nom = view.Nom;
            route.Objectives = view.Objectives;
            route.Site = view.Site;
            // поищем тип маршрута
            RouteType rt = RouteTypes.FirstOrDefault(p => p.Name.Equals(view.RouteType, StringComparison.InvariantCultureIgnoreCase));
            // если не нашли а нам передали то надо добавить
            if (rt == null && !string.IsNullOrWhiteSpace(RouteView.RouteType))
            {
                rt = new RouteType() { Name = view.RouteType };
                Context.RouteTypes.Add(rt);
            }
            route.RouteType = rt;
            return route;
        }

        private void SaveObject()
        {
            if (RouteView.IsValid && this.IsFormValid)
            {
                Route route = convertToDTO(RouteView);
                // The Id copied from the view is replaced here, so saving always inserts a new
                // route and never updates an existing one.
                route.Id = Guid.NewGuid();
                context.Routes.Add(route);
                context.SaveChanges();
                // загрузить точки
                context.Entry(route).Collection(c => c.RoutePoints).Load();
                // The saved route goes through the same path as picking an existing one, so
                // handlers need not tell the two cases apart.
                PickRoute(route);
            }
            else
                AutoClosingMessageBox.Show(errMessage, "Проверка введенных данных", 2000);
        }

        private void CancelEdit(Object param)
        {
            OnRequestClose(this, new EventArgs());
        }

        private void NavigateToNewRoutePage(object param)
        {
            OnRequestNavigate(this, new EventArgs());
        }

        /// <summary>
        /// A parameter that is not a Route, null included, is ignored, and no selection event is
        /// raised.
        /// </summary>
        private void PickRoute(Object param)
        {
            Route route = param as Route;
            if (route != null)
            {
                OnSelectObject(this, new SelectRouteEventArgs(route));
            }
        }
        #endregion // Private Methods
    }
}
