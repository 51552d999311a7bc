/*
 * Declares the UI operations the route library offers: picking, showing and editing routes and
 * points by Guid, and adding points by longitude and latitude. A point can optionally be tied to a
 * route and a position context. A user object can be added from coordinates and a geometry type.
 */
using RouteLib.UI.ViewModels;
using Sherpa.Data.Models;
using System;
using System.Collections.Generic;
using DotSpatial.Topology;
using Sherpa.Data;
using Point = Sherpa.Data.Models.Point;

namespace RouteLib.UI
{
    public interface IRoutesUI
    {
        Route SelectRoute();
        void ShowRoute(Guid id);
        void EditRoute(Guid id);

        Point AddPoint(Guid routeId, double lon, double lat, PointTypeEnum ptyp, bool onRouteLine);
        Point AddPoint(Guid routeId, double lon, double lat, PointTypeEnum ptyp, PointPositionContext ppc, bool onRouteLine);
        Point AddPoint(double lon, double lat, PointTypeEnum ptyp);

        void ShowPoint(Guid id);
        void ShowPoint(Guid id, PointPositionContext ppc);
        void EditPoint(Guid id);
        void EditPoint(Guid id, PointPositionContext ppc);

        UserObject AddUserObject(double lon, double lat, IList<Coord> points, FeatureType geomType);
    }
}
