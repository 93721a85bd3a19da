using System.Collections.Generic;
using MoreMaps.RouteService;
using System.Text.RegularExpressions;
using System.Collections.ObjectModel;
using System.Device.Location;
using System.ComponentModel;
using System.Globalization;

namespace MoreMaps
{
    /// <summary>
    /// Value type: reading an element out of Path gives a copy, so changing that copy does not
    /// change the list.
    /// </summary>
    public struct Location
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class RoutePoint
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Distance { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// Only IsCurrentItem raises PropertyChanged. A bound view shows the other properties only as
    /// they were when bound, which is why SetPoints sets them all before Add.
    /// </summary>
    public class RoutePointItem : INotifyPropertyChanged
    {
        public GeoCoordinate Location { get; set; }
        public string Number { get; set; }
        public string Distance { get; set; }
        public string TotalDistance { get; set; }
        public string Text { get; set; }
        private bool isCurrentItem;
        public bool IsCurrentItem
        {
            get { return isCurrentItem; }
            // Raises the event even when the value is unchanged.
            set
            {
                isCurrentItem = value;
                if (propertyChanged != null)
                    propertyChanged(this, new PropertyChangedEventArgs("IsCurrentItem"));
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged
        {
            // The handler field is changed under a lock on this instance, but the setter above
            // reads it without the lock.
            add { lock (this) propertyChanged += value;  }
            remove { lock (this) propertyChanged -= value; }
        }
        private PropertyChangedEventHandler propertyChanged;

        #endregion
    }

    public class RoutePointList : ObservableCollection<RoutePointItem>
    {
        /// <summary>
        /// Rebuilds the list. Numbering starts at 1, and TotalDistance includes the point's own
        /// Distance. For distances 0, 5 and 3 the totals read "-", "5.00 km" and "8.00 km".
        /// </summary>
        public void SetPoints(ICollection<RoutePoint> points)
        {
            this.Clear();
            int n = 0;
            double totalDistance = 0;
            foreach (RoutePoint rp in points)
            {
                totalDistance += rp.Distance;
                RoutePointItem item = new RoutePointItem();
                item.Location = new GeoCoordinate(rp.Latitude, rp.Longitude);
                item.Number = (++n).ToString();
                item.Distance = DistanceString(rp.Distance);
                item.TotalDistance = DistanceString(totalDistance);
                item.Text = rp.Text;
                this.Add(item);
            }
        }

        /// <summary>
        /// Zero or negative gives "-". Below 10 shows two decimals, below 100 shows one, and
        /// anything larger shows none: 3.456 gives "3.46 km", 42.36 gives "42.4 km" and 123.6 gives
        /// "124 km". Invariant culture keeps the decimal point whatever the phone's locale.
        /// </summary>
        private static string DistanceString(double distance)
        {
            if (distance <= 0.0)
                return "-";
            else if (distance < 10.0)
                return string.Format(CultureInfo.InvariantCulture, "{0:0.00} km", distance);
            else if (distance < 100.0)
                return string.Format(CultureInfo.InvariantCulture, "{0:0.0} km", distance);
            else
                return string.Format(CultureInfo.InvariantCulture, "{0:0} km", distance);
        }
    }

    /// <summary>
    /// Route defines a route which consists of a list of route points and a path along which the route goes.
    /// Path is a dense set of points used for displaying the route on the map. Points are key waypoints
    /// along the route. Path is usually approximately ordered with the points meaning that, in general,
    /// two points that are further in a route are also further in path.
    /// Both, the path and the points can be set manually or they can be retrieved from the MapRoute service.
    /// </summary>
    public class Route
    {
        /// <summary>
        /// Points orders points along the route. Every element contains information about
        /// the waypoint geotag, distance from the previous point (0 for the first point),
        /// and a human readable description of the point.
        /// </summary>
        public List<RoutePoint> Points { get; set; }

        /// <summary>
        /// Path specifies a dense, ordered set of geotags along the route. Can be used for
        /// making a polyline that shows the route on the map.
        /// Unlike Points the members of the Path set can be dense and in many cases straight line
        /// can be drawn between consecutive route points to approximate the route. For better
        /// accuracy a polyline needs to be drawn with help of a dense Path list. This Path is
        /// typically derived from a dense underlying map data model, usually contains hundreds
        /// or even thousands of points depending on the distance.
        /// </summary>
        public List<Location> Path { get; set; }

        /// <summary>
        /// Creates an empty route.
        /// </summary>
        public Route()
        {
        }

        /// <summary>
        /// Creates a route from the XML data.
        /// </summary>
        /// <param name="routeLegs"></param>
        /// <param name="routePath"></param>
        /// <param name="routeSummary"></param>
        public Route(IEnumerable<RouteLeg> routeLegs, RoutePath routePath, RouteSummary routeSummary)
        {
            // Matches opening or closing tags with the VirtualEarth prefix, such as
            // <VirtualEarth:X> and </VirtualEarth:X>. The text between the tags is kept.
            Regex re = new Regex(@"</*VirtualEarth:\w+>");     // remove any tags from the text

            Points = new List<RoutePoint>();

            foreach (RouteLeg rl in routeLegs)
            {
                // add points from the route legs:
                foreach (ItineraryItem i in rl.Itinerary)
                {
                    string text = re.Replace(i.Text, "");
                    // Each hint goes on its own line after the instruction text.
                    foreach (ItineraryItemHint h in i.Hints)
                        text = text + "\n" + re.Replace(h.Text, "");

                    // There is one RoutePoint per itinerary item, across all legs in order.
                    // Distance is the item's own summary distance, not a running total.
                    Points.Add(new RoutePoint
                        {
                            Latitude = i.Location.Latitude,
                            Longitude = i.Location.Longitude,
                            Distance = i.Summary.Distance,
                            Text = text,
                        });
                }
            }

            // copy the path:
            Path = new List<Location>();
            foreach (var p in routePath.Points)
                Path.Add(
                    new Location
                    {
                        Latitude = p.Latitude,
                        Longitude = p.Longitude,
                    });

            // Dense paths are thinned to at most 500 points for drawing.
            if (Path.Count > 500)
            {
                ReducePathPoints(500);
            }

        }

        /// <summary>
        /// Waypoints found on the path are passed as fixed points, so the simplified line still
        /// passes through them.
        /// </summary>
        private void ReducePathPoints(int maxCount)
        {
            var path = Path;
            var pointAliases = new List<int>();

            double tolerance = 0.0001;

            // Each waypoint is matched to the first later path index within 0.000001 degrees on
            // both axes. This keeps aliases ascending and lets no path index serve two waypoints.
            // A waypoint with no match stops all later matching.
            if (Points.Count >= 2)
            {
                int j = 0;
                var tp = Points[j];
                for (int i = 0; i < path.Count; ++i)
                {
                    var p = path[i];
                    if (System.Math.Abs(p.Latitude - tp.Latitude) < 0.000001 && System.Math.Abs(p.Longitude - tp.Longitude) < 0.000001)
                    {
                        pointAliases.Add(i);
                        if (++j == Points.Count) break;
                        tp = Points[j];
                    }
                }
            }

            // Each pass simplifies the full Path again with double the tolerance (0.0001, 0.0002,
            // 0.0004 degrees and so on) until the result fits maxCount.
            while (path.Count > maxCount)
            {
                path = DouglasPeucker.ReducePoints(Path, tolerance, pointAliases);
                tolerance *= 2;
            }
            // Path is replaced only once, with the result of the last pass.
            Path = path;
        }

    }


}
