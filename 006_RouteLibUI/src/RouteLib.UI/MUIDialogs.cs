using DotSpatial.Topology;
using FirstFloor.ModernUI.Windows.Controls;
using RouteLib.UI.ViewModels;
using Sherpa.Data;
using Sherpa.Data.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity.Infrastructure;
using System.IO;
using System.Linq;
using System.Windows;
using Point = Sherpa.Data.Models.Point;

namespace RouteLib.UI
{
    /// <summary>
    /// Окна и модели представления RouteLib.UI для программ (IRoutesUI): выбор и создание маршрута,
    /// просмотр и правка маршрутов, точек, заданий и объектов пользователя.
    /// Конструктор и поля не касаются типов WPF: объект создаётся и там, где WPF нет;
    /// окна открываются в отдельных методах.
    /// </summary>
    public class MUIDialogs : IRoutesUI
    {
        private readonly RoutesLibrary library;
        private readonly double scale;
        private readonly IMessageInterface messages;

        public MUIDialogs(RoutesLibrary library, double scale, IMessageInterface messages)
        {
            this.library = library;
            this.scale = scale;
            this.messages = messages;
        }

        private RoutesContext Context => library.Context;

        #region Маршруты

        public Route SelectRoute()
        {
            Route result = null;
            var vm = new RouteWindowViewModel(Context, null) { MessagingInterface = messages };
            vm.Routes = new ObservableCollection<Route>(Context.Routes.ToList().OrderBy(r => r.RouteDate));
            var window = new RouteWindow { Scale = scale, DataContext = vm };
            vm.OnRequestClose += (s, e) => window.Close();
            vm.OnRequestNavigate += (s, e) => window.NavigateToPage();
            vm.OnSelectObject += (s, e) => { result = e.Data; window.Close(); };
            window.ShowDialog();
            return result;
        }

        public void ShowRoute(Guid id)
        {
            showRoute(id, false);
        }

        public void EditRoute(Guid id)
        {
            showRoute(id, true);
        }

        private void showRoute(Guid id, bool editable)
        {
            var route = findRoute(id);
            var vm = new EditRouteViewModel(Context, route, editable) { MessagingInterface = messages };
            var window = new EditRouteWindow { Scale = scale, DataContext = vm };
            vm.OnRequestClose += (s, e) => window.Close();
            window.ShowDialog();
        }

        private Route findRoute(Guid id)
        {
            var route = Context.Routes.Find(id);
            if (route == null)
                throw new ArgumentException($"Не найден маршрут с id={id}", nameof(id));
            return route;
        }

        #endregion

        #region Точки

        public Point AddPoint(Guid routeId, double lon, double lat, PointTypeEnum ptyp, bool onRouteLine)
        {
            return AddPoint(routeId, lon, lat, ptyp, null, onRouteLine);
        }

        public Point AddPoint(Guid routeId, double lon, double lat, PointTypeEnum ptyp, PointPositionContext ppc, bool onRouteLine)
        {
            var route = findRoute(routeId);
            string msg;
            if (!Context.CanAddRoutePoint(route, ptyp, out msg))
            {
                showMessage(msg, "Новая точка");
                return null;
            }
            // вершина — только точка линии маршрута, без описания
            if (ptyp == PointTypeEnum.Vertex)
                return addVertex(route, lon, lat, onRouteLine);
            return addPoint(route, route.Author, lon, lat, ptyp, ppc, onRouteLine);
        }

        public Point AddPoint(double lon, double lat, PointTypeEnum ptyp)
        {
            return addPoint(null, null, lon, lat, ptyp, null, false);
        }

        private Point addVertex(Route route, double lon, double lat, bool onRouteLine)
        {
            var point = new Point() { Id = library.NewId(), Lon = lon, Lat = lat, PointType = PointTypeEnum.Vertex };
            route.AddPoint(point, onRouteLine);
            try
            {
                Context.SaveChanges();
            }
            catch (DbUpdateException ex)
            {
                Context.UndoChanges();
                showMessage(ex.Message, "Ошибка");
                return null;
            }
            return point;
        }

        private Point addPoint(Route route, Author author, double lon, double lat, PointTypeEnum ptyp, PointPositionContext ppc, bool onRouteLine)
        {
            if (ptyp == PointTypeEnum.Task)
                return showTaskPoint(new EditTaskViewModel(Context, route, author, lon, lat, onRouteLine));
            var vm = new EditPointViewModel(Context, route, author, lon, lat, ptyp, library.ImagesPath, onRouteLine) { PointInformation = ppc };
            return showPoint(vm);
        }

        public void ShowPoint(Guid id)
        {
            showPoint(id, null, false);
        }

        public void ShowPoint(Guid id, PointPositionContext ppc)
        {
            showPoint(id, ppc, false);
        }

        public void EditPoint(Guid id)
        {
            showPoint(id, null, true);
        }

        public void EditPoint(Guid id, PointPositionContext ppc)
        {
            showPoint(id, ppc, true);
        }

        private void showPoint(Guid id, PointPositionContext ppc, bool editable)
        {
            var point = Context.Points.Find(id);
            if (point == null)
            {
                // программы передают сюда и объекты пользователя (линии, полигоны, точки)
                var obj = Context.UserObjects.Find(id);
                if (obj == null)
                    throw new ArgumentException($"Не найден объект наблюдения с id={id}", nameof(id));
                showUserObject(new EditUserObjectViewModel(Context, obj, editable));
            }
            else if (point.PointType == PointTypeEnum.Task)
                showTaskPoint(new EditTaskViewModel(Context, point, editable));
            else
                showPoint(new EditPointViewModel(Context, point, editable, library.ImagesPath) { PointInformation = ppc });
        }

        private Point showPoint(EditPointViewModel vm)
        {
            Point result = null;
            vm.MessagingInterface = messages;
            // папка снимков приложения «Камера» Windows
            vm.CameraRollPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "Camera Roll");
            var window = new PointWindow { Scale = scale, DataContext = vm };
            vm.OnRequestClose += (s, e) => window.Close();
            vm.OnSelectObject += (s, e) => { result = e.Data; window.Close(); };
            window.ShowDialog();
            return result;
        }

        private Point showTaskPoint(EditTaskViewModel vm)
        {
            Point result = null;
            vm.MessagingInterface = messages;
            var window = new TaskPointWindow { Scale = scale, DataContext = vm };
            vm.OnRequestClose += (s, e) => window.Close();
            vm.OnSelectObject += (s, e) => { result = e.Data; window.Close(); };
            window.ShowDialog();
            return result;
        }

        #endregion

        #region Объекты пользователя

        public UserObject AddUserObject(double lon, double lat, IList<Coord> points, FeatureType geomType)
        {
            return showUserObject(new EditUserObjectViewModel(Context, null, points, geomType));
        }

        private UserObject showUserObject(EditUserObjectViewModel vm)
        {
            UserObject result = null;
            vm.MessagingInterface = messages;
            var window = new LineObservationWindow { Scale = scale, DataContext = vm };
            vm.OnRequestClose += (s, e) => window.Close();
            vm.OnSelectObject += (s, e) => { result = e.Data; window.Close(); };
            window.ShowDialog();
            return result;
        }

        #endregion

        private void showMessage(string text, string title)
        {
            if (messages != null)
                messages.ShowMessage(text, title, MessageBoxButton.OK);
            else
                ModernDialog.ShowMessage(text, title, MessageBoxButton.OK);
        }
    }
}
