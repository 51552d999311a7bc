using System.Collections.Generic;
using System.IO;
using System.Linq;
using RouteLib.UI;
using Sherpa.Data;
using Sherpa.Data.Models;
using Xunit;

namespace Sherpa.Tests
{
    public class RouteLibUITests
    {
        // новая вершина ставится на маршрут без окна (окна RouteLib.UI открываются только там, где есть WPF)
        [Fact]
        public void AddVertexPutsPointOnRoute()
        {
            var b = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "BASE");
            Directory.CreateDirectory(Path.Combine(b, "db"));
            var lib = RoutesLibrary.CreateDatabase(b);
            var route = Route.CreateRoute();
            route.Author = lib.Context.GetAuthor("Иванов");
            route.RoutePoints = new List<RoutePoint>();
            lib.Context.Routes.Add(route);
            var op = new Point { PointType = PointTypeEnum.Observation };
            route.AddPoint(op, true);
            lib.Context.ObservationPoints.Add(new ObservationPoint(op) { PointNum = "1" });
            lib.Context.SaveChanges();

            var v = new MUIDialogs(lib, 1.5, null).AddPoint(route.Id, 30.5, 60.5, PointTypeEnum.Vertex, null, true);
            lib.Close();

            var rp = new RoutesLibrary(b).Context.RoutePoints.Single(x => x.PointId == v.Id);
            Assert.Equal(route.Id, rp.RouteId);
            Assert.Equal(1, rp.PointOrder);
            Assert.True(rp.InLineString);
            Assert.Equal(PointTypeEnum.Vertex, rp.Point.PointType);
        }

        // маршрут, открытый для правки, несёт свою дату, а не сегодняшнюю
        // (модель представления, которую строит EditRouteViewModel; сама страница WPF под Mono не открывается)
        [Fact]
        public void EditRouteKeepsStoredDate()
        {
            var route = Route.CreateRoute();
            route.Author = new Author { Code = "ИВ" };
            route.RouteDate = new System.DateTimeOffset(2015, 7, 10, 0, 0, 0, System.TimeSpan.FromHours(3));
            var view = new RouteLib.UI.ViewModels.RouteViewModel(route);
            Assert.Equal(new System.DateTime(2015, 7, 10), view.RouteDate);
        }
    }
}
