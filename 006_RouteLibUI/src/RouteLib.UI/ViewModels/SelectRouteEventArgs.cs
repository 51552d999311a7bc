/*
 * Carries a Route data model to handlers of a route selection event.
 */
using System;

namespace RouteLib.UI.ViewModels
{
    // Аргументы события выбора маршрута 
    public class SelectRouteEventArgs : EventArgs
    {
        public SelectRouteEventArgs(Sherpa.Data.Models.Route data)
        {
            this.Data = data;
        }

        /// <summary>
        /// Assigned only in the constructor.
        /// </summary>
        public Sherpa.Data.Models.Route Data { get; private set; } 
    }
}
