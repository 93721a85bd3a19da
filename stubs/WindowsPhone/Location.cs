// Stand-in for the Windows Phone 7.1 SDK: System.Device.Location, only what the project calls.
using System;

namespace System.Device.Location
{
    /// <summary>
    /// This stub does not override Equals or the == operator, so two coordinates with equal
    /// latitude and longitude compare unequal, unlike the library's GeoCoordinate.
    /// </summary>
    public class GeoCoordinate
    {
        public static readonly GeoCoordinate Unknown = new GeoCoordinate();

        public GeoCoordinate() : this(double.NaN, double.NaN) { }

        public GeoCoordinate(double latitude, double longitude) : this(latitude, longitude, double.NaN) { }

        public GeoCoordinate(double latitude, double longitude, double altitude)
            : this(latitude, longitude, altitude, double.NaN, double.NaN, double.NaN, double.NaN) { }

        /// <summary>
        /// Any value is accepted here and by the setters, whereas the library's GeoCoordinate
        /// throws ArgumentOutOfRangeException for a latitude outside -90..90 or a longitude outside
        /// -180..180.
        /// </summary>
        public GeoCoordinate(double latitude, double longitude, double altitude, double horizontalAccuracy, double verticalAccuracy, double speed, double course)
        {
            Latitude = latitude;
            Longitude = longitude;
            Altitude = altitude;
            HorizontalAccuracy = horizontalAccuracy;
            VerticalAccuracy = verticalAccuracy;
            Speed = speed;
            Course = course;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public double HorizontalAccuracy { get; set; }
        public double VerticalAccuracy { get; set; }
        public double Speed { get; set; }
        public double Course { get; set; }

        public bool IsUnknown
        {
            get { return double.IsNaN(Latitude) && double.IsNaN(Longitude); }
        }

        /// <summary>Great-circle distance in metres (haversine on a sphere of the earth's mean radius).</summary>
        public double GetDistanceTo(GeoCoordinate other)
        {
            const double radius = 6371000.0, rad = Math.PI / 180.0;
            // An unknown (NaN) coordinate gives NaN here, where the library's GetDistanceTo throws
            // ArgumentException.
            double dLat = (other.Latitude - Latitude) * rad, dLon = (other.Longitude - Longitude) * rad;
            double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(Latitude * rad) * Math.Cos(other.Latitude * rad) * Math.Pow(Math.Sin(dLon / 2), 2);
            return 2 * radius * Math.Asin(Math.Min(1.0, Math.Sqrt(a)));
        }

        public override string ToString()
        {
            return IsUnknown ? "Unknown" : string.Format(Globalization.CultureInfo.InvariantCulture, "{0:0.#####}, {1:0.#####}", Latitude, Longitude);
        }
    }

    public class GeoPosition<T>
    {
        public GeoPosition(DateTimeOffset timestamp, T location)
        {
            Timestamp = timestamp;
            Location = location;
        }

        public DateTimeOffset Timestamp { get; set; }
        public T Location { get; set; }
    }

    public enum GeoPositionStatus { Ready, Initializing, NoData, Disabled }

    public enum GeoPositionAccuracy { Default, High }

    public class GeoPositionStatusChangedEventArgs : EventArgs
    {
        public GeoPositionStatusChangedEventArgs(GeoPositionStatus status) { Status = status; }
        public GeoPositionStatus Status { get; private set; }
    }

    public class GeoPositionChangedEventArgs<T> : EventArgs
    {
        public GeoPositionChangedEventArgs(GeoPosition<T> position) { Position = position; }
        public GeoPosition<T> Position { get; private set; }
    }

    public interface IGeoPositionWatcher<T>
    {
        GeoPosition<T> Position { get; }
        GeoPositionStatus Status { get; }
        event EventHandler<GeoPositionChangedEventArgs<T>> PositionChanged;
        event EventHandler<GeoPositionStatusChangedEventArgs> StatusChanged;
        void Start();
        void Start(bool suppressPermissionPrompt);
        bool TryStart(bool suppressPermissionPrompt, TimeSpan timeout);
        void Stop();
    }

    /// <summary>
    /// The phone's location service. This stand-in has no receiver: it reports Disabled and an
    /// unknown position (the emulator takes the app's own simulator instead).
    /// </summary>
    public class GeoCoordinateWatcher : IGeoPositionWatcher<GeoCoordinate>
    {
        public GeoCoordinateWatcher(GeoPositionAccuracy desiredAccuracy)
        {
            Position = new GeoPosition<GeoCoordinate>(DateTimeOffset.Now, GeoCoordinate.Unknown);
            Status = GeoPositionStatus.Disabled;
        }

        public GeoPosition<GeoCoordinate> Position { get; private set; }
        public GeoPositionStatus Status { get; private set; }
        public event EventHandler<GeoPositionChangedEventArgs<GeoCoordinate>> PositionChanged { add { } remove { } }
        public event EventHandler<GeoPositionStatusChangedEventArgs> StatusChanged { add { } remove { } }
        public void Start() { }
        public void Start(bool suppressPermissionPrompt) { }
        public bool TryStart(bool suppressPermissionPrompt, TimeSpan timeout) { return false; }
        public void Stop() { }
    }
}
