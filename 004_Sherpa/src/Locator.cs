namespace Sherpa
{
    using System;
    using System.Device.Location;
    using SherpaProject;
    using System.Runtime.CompilerServices;

    internal class Locator
    {
        [AccessedThroughProperty("Watcher")]
        private GeoCoordinateWatcher _Watcher;
        private double MinDlt;
        private bool FlagNoData;
        private double LastLatitude;
        private double LastLongitude;
        private DateTime LastDateTime;
        private NewPositionEventHandler NewPositionEvent;
        private NowReadyEventHandler NowReadyEvent;
        private NowEyelessEventHandler NowEyelessEvent;

        public event NewPositionEventHandler NewPosition
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.NewPositionEvent = (NewPositionEventHandler) Delegate.Combine(this.NewPositionEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.NewPositionEvent = (NewPositionEventHandler) Delegate.Remove(this.NewPositionEvent, value);
            }
        }

        public event NowEyelessEventHandler NowEyeless
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.NowEyelessEvent = (NowEyelessEventHandler) Delegate.Combine(this.NowEyelessEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.NowEyelessEvent = (NowEyelessEventHandler) Delegate.Remove(this.NowEyelessEvent, value);
            }
        }

        public event NowReadyEventHandler NowReady
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.NowReadyEvent = (NowReadyEventHandler) Delegate.Combine(this.NowReadyEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.NowReadyEvent = (NowReadyEventHandler) Delegate.Remove(this.NowReadyEvent, value);
            }
        }

        public Locator(double _MinDlt)
        {
            this.MinDlt = _MinDlt;
            this.FlagNoData = true;
            this.Watcher = new GeoCoordinateWatcher();
            this.Watcher.StatusChanged += new EventHandler<GeoPositionStatusChangedEventArgs>(this.Watcher_StatusChanged);
            this.Watcher.PositionChanged += new EventHandler<GeoPositionChangedEventArgs<GeoCoordinate>>(this.Watcher_PositionChanged);
            this.Watcher.Start();
        }

        private void Watcher_PositionChanged(object sender, GeoPositionChangedEventArgs<GeoCoordinate> e)
        {
            bool flag = true;
            if (!this.FlagNoData)
            {
                flag = (Math.Abs(this.LastLatitude - e.Position.Location.Latitude) > 0.0) || (Math.Abs(this.LastLongitude - e.Position.Location.Longitude) > 0.0);
            }
            this.LastLatitude = e.Position.Location.Latitude;
            this.LastLongitude = e.Position.Location.Longitude;
            this.LastDateTime = DateTime.Now;
            this.FlagNoData = false;
            if (flag && (this.NewPositionEvent != null))
            {
                this.NewPositionEvent();
            }
        }

        private void Watcher_StatusChanged(object sender, GeoPositionStatusChangedEventArgs e)
        {
            switch (e.Status)
            {
                case GeoPositionStatus.Disabled:
                case GeoPositionStatus.Initializing:
                case GeoPositionStatus.NoData:
                    if (this.NowEyelessEvent != null)
                    {
                        this.NowEyelessEvent();
                    }
                    break;

                case GeoPositionStatus.Ready:
                    if (this.NowReadyEvent != null)
                    {
                        this.NowReadyEvent();
                    }
                    break;
            }
        }

        public PointD GetWGS84Coordinate
        {
            get
            {
                if (this.FlagNoData)
                {
                    return null;
                }
                if (DateTime.Now.Subtract(this.LastDateTime).TotalSeconds > this.MinDlt)
                {
                    return null;
                }
                return new PointD(this.LastLongitude, this.LastLatitude);
            }
        }

        public bool IsReady
        {
            get
            {
                return (this.Watcher.Status == GeoPositionStatus.Ready);
            }
        }

        private GeoCoordinateWatcher Watcher
        {
            get
            {
                return this._Watcher;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Watcher = value;
            }
        }

        public delegate void NewPositionEventHandler();

        public delegate void NowEyelessEventHandler();

        public delegate void NowReadyEventHandler();
    }
}
