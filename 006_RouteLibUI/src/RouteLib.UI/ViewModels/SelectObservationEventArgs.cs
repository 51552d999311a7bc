/*
 * Two event argument types that carry a selected Point or UserObject. Data is set only by the
 * constructor, so handlers cannot replace it.
 */
using Sherpa.Data.Models;
using System;

namespace RouteLib.UI.ViewModels
{
    public class SelectObservationEventArgs : EventArgs
    {
        public SelectObservationEventArgs(Point data)
        {
            this.Data = data;
        }

        public Point Data { get; private set; }
    }

    public class SelectUserObjectEventArgs : EventArgs
    {
        public SelectUserObjectEventArgs(UserObject data)
        {
            this.Data = data;
        }

        public UserObject Data { get; private set; }
    }
}
