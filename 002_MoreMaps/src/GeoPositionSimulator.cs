using System;
using System.Device.Location;
using System.Windows.Threading;

namespace MoreMaps
{
    /// <summary>
    /// Provides simulation for the GeoCoordinateWatcher (a System.Device.Location component for retrieving geographical location based
    /// on the GPS or WiFi). The class implements the same interface as the GeoCoordinateWatcher and it can be used
    /// when developing a location-based application in the non-mobile environment where the GPS or WiFi-based service
    /// are not available.
    /// </summary>
    public class GeoPositionSimulator : IGeoPositionWatcher<GeoCoordinate>
    {
        public GeoPositionStatus Status { get; private set; }

        public GeoPosition<GeoCoordinate> Position
        {
            get { return position; }
        }

        public event EventHandler<GeoPositionStatusChangedEventArgs> StatusChanged;
        public event EventHandler<GeoPositionChangedEventArgs<GeoCoordinate>> PositionChanged;

        /// <summary>
        /// DispatcherTimer raises Tick on the UI thread, so position events fire there once a
        /// second.
        /// </summary>
        private DispatcherTimer timer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(1.0) };
        /// <summary>
        /// Fixed starting point with 20 m horizontal accuracy.
        /// </summary>
        private GeoPosition<GeoCoordinate> position = new GeoPosition<GeoCoordinate>(DateTimeOffset.Now, new GeoCoordinate(52.520, 13.400) { HorizontalAccuracy = 20.0 });

        /// <summary>
        /// Latitude step per tick. It shrinks by 0.00002 each tick, reaches zero after 50 ticks and
        /// turns negative after that, so the track curves while longitude moves a steady 0.001.
        /// </summary>
        private double dy = 0.001;

        public GeoPositionSimulator()
        {
            Status = GeoPositionStatus.NoData;
            timer.Tick += new EventHandler(TimerTick);
        }

        public bool TryStart(bool suppressPermissionPrompt, TimeSpan timeout)
        {
            Start(); return true;
        }

        public void Start(bool suppressPermissionPrompt)
        {
            Start();
        }

        public void Start()
        {
            timer.Start();
        }

        public void Stop()
        {
            if (timer.IsEnabled) timer.Stop();
        }

        private void TimerTick(object sender, EventArgs eventArgs)
        {
            // Status moves from NoData to Initializing once, on the first tick; the simulator
            // makes no other status change.
            if (Status == GeoPositionStatus.NoData)
            {
                Status = GeoPositionStatus.Initializing;
                if (StatusChanged != null)
                    StatusChanged(this, new GeoPositionStatusChangedEventArgs(Status));
            }

            GeoCoordinate location = position.Location;
            // Altitude, accuracy, speed and course are carried over unchanged.
            GeoCoordinate next = new GeoCoordinate(location.Latitude + dy, location.Longitude + 0.001, location.Altitude, location.HorizontalAccuracy, location.VerticalAccuracy, location.Speed, location.Course);
            dy -= 0.00002;
            // The same position instance is updated and passed on every tick, so a handler holding
            // it sees later moves.
            position.Timestamp = DateTimeOffset.Now;
            position.Location = next;

            if (PositionChanged != null)
                PositionChanged(this, new GeoPositionChangedEventArgs<GeoCoordinate>(position));
        }
    }
}
