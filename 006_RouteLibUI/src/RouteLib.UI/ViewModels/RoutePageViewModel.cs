/*
 * Holds the authors, routes and currently edited route for a route page. The save command is
 * enabled once the edited route has an author and a date. Running it builds a new Route with a
 * fresh Guid from those values and adds it to the Routes collection. Nothing in this class writes
 * to a context.
 */
using System.Collections.ObjectModel;
using Sherpa.Data;
using FirstFloor.ModernUI.Windows.Controls;
using FirstFloor.ModernUI.Presentation;
using System;
using System.Windows.Input;
using System.Windows;
using Sherpa.Data.Models;

namespace RouteLib.UI.ViewModels
{
    // Страница маршрута
    public class RoutePageViewModel 
    {
        private ICommand _saveCommand;

        // Перечень геологов
        public ObservableCollection<Author> Authors { get; set; }

        // Перечень маршрутов
        public ObservableCollection<Route> Routes { get; set; }

        // Выбранный маршрут 
        public RouteViewModel Route { get; set; }

        #region Команда SaveCommand

        // Команда сохранения нового маршрута в базу данных
        public System.Windows.Input.ICommand SaveCommand
        {
            get
            {
                if (_saveCommand == null)
                {
                    _saveCommand = new RelayCommand(
                    param => this.SaveObject(),
                    param => this.CanSave()
                    );
                }
                return _saveCommand;
            }
        }

        private bool CanSave()
        {
            // Route must already be assigned, since it is dereferenced without a check.
            return Route.Author != null && Route.RouteDate != null;
        }

        // Сохранение в базу данных
        private void SaveObject()
        {
            // Создадим новый маршрут             
            var newRoute = new Route();
            newRoute.Id = Guid.NewGuid();
            // The cast relies on CanSave having confirmed RouteDate is set.
            newRoute.RouteDate = (DateTimeOffset)Route.RouteDate;
            newRoute.Author = Route.Author;
            newRoute.FirstPointNum = Route.FirstPointNum;
            newRoute.RouteNum = Route.RouteNum;            
            // Only the bound collection changes, so a list bound to Routes shows the new route at
            // once.
            Routes.Add(newRoute);
        }

        #endregion

        public RoutePageViewModel() {}
    }
}
