// Замена System.Device.Location (приёмник GPS Windows; в Mono его нет). Это устройство, поэтому здесь
// простая подмена: координаты берутся из текстового файла, имя которого задаёт переменная среды
// SHERPA_GPS_FILE, по строке "долгота широта" (точка как разделитель) примерно раз в секунду.
// После запуска приёмник переходит в Ready и сообщает координаты в потоке, где вызван Start
// (в программе это поток окна); в конце файла или без переменной среды — NoData.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace System.Device.Location
{
    public enum GeoPositionStatus
    {
        Ready,
        Initializing,
        NoData,
        Disabled
    }

    public class GeoCoordinate
    {
        public GeoCoordinate(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public class GeoPosition<T>
    {
        public GeoPosition(T location) { Location = location; }
        public T Location { get; }
    }

    public class GeoPositionChangedEventArgs<T> : EventArgs
    {
        public GeoPositionChangedEventArgs(GeoPosition<T> position) { Position = position; }
        public GeoPosition<T> Position { get; }
    }

    public class GeoPositionStatusChangedEventArgs : EventArgs
    {
        public GeoPositionStatusChangedEventArgs(GeoPositionStatus status) { Status = status; }
        public GeoPositionStatus Status { get; }
    }

    public class GeoCoordinateWatcher
    {
        public const string FileVariable = "SHERPA_GPS_FILE";

        private Queue<GeoCoordinate> fixes;
        private SynchronizationContext context;
        private Timer timer;

        public GeoPositionStatus Status { get; private set; } = GeoPositionStatus.NoData;

        public event EventHandler<GeoPositionStatusChangedEventArgs> StatusChanged;
        public event EventHandler<GeoPositionChangedEventArgs<GeoCoordinate>> PositionChanged;

        public void Start()
        {
            fixes = new Queue<GeoCoordinate>();
            var path = Environment.GetEnvironmentVariable(FileVariable);
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                foreach (var line in File.ReadAllLines(path))
                {
                    var parts = line.Split(new[] { ' ', '\t', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length >= 2
                        && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double lon)
                        && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double lat))
                        fixes.Enqueue(new GeoCoordinate(lat, lon));
                }
            }
            context = SynchronizationContext.Current;
            if (fixes.Count == 0)
            {
                SetStatus(GeoPositionStatus.NoData);
                return;
            }
            SetStatus(GeoPositionStatus.Initializing);
            timer = new Timer(_ => Post(Tick), null, 1000, 1000);
        }

        private void Post(Action action)
        {
            if (context != null)
                context.Post(_ => action(), null);
            else
                action();
        }

        private void Tick()
        {
            if (timer == null)
                return;
            if (fixes.Count == 0)
            {
                timer.Dispose();
                timer = null;
                SetStatus(GeoPositionStatus.NoData);
                return;
            }
            if (Status != GeoPositionStatus.Ready)
                SetStatus(GeoPositionStatus.Ready);
            var fix = fixes.Dequeue();
            PositionChanged?.Invoke(this, new GeoPositionChangedEventArgs<GeoCoordinate>(new GeoPosition<GeoCoordinate>(fix)));
        }

        private void SetStatus(GeoPositionStatus status)
        {
            Status = status;
            StatusChanged?.Invoke(this, new GeoPositionStatusChangedEventArgs(status));
        }
    }
}
