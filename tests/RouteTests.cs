/*
 * Checks how Route turns route service legs, path and summary into display points and a reduced
 * path, how RoutePointList formats points for a list, and how DouglasPeucker thins a polyline. At
 * and Item build the service's data objects by hand, so each test controls the exact coordinates,
 * distances and tagged text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MoreMaps.RouteService;
using Xunit;

namespace MoreMaps.Tests
{
    public class RouteTests
    {
        static RouteService.Location At(double latitude, double longitude)
        {
            return new RouteService.Location { Latitude = latitude, Longitude = longitude };
        }

        /// <summary>
        /// Each hint string becomes an ItineraryItemHint. The distance goes into the item's own
        /// Summary, which Route reads as that point's distance.
        /// </summary>
        static ItineraryItem Item(RouteService.Location location, double distance, string text, params string[] hints)
        {
            return new ItineraryItem
            {
                Location = location,
                Summary = new RouteSummary { Distance = distance },
                Text = text,
                Hints = hints.Select(h => new ItineraryItemHint { Text = h }).ToArray()
            };
        }

        [Fact]
        public void RouteStripsTagsPutsHintsOnTheirOwnLinesAndReducesALongPathKeepingTheWaypoints()
        {
            // 1001 points along a zigzag; the middle waypoint sits on a point that the reduction
            // would drop for being within tolerance of its neighbours.
            var path = Enumerable.Range(0, 1001).Select(i => At(52 + i * 0.0001, 13 + (i % 2) * 0.00002)).ToArray();
            // The three items sit on path points 0, 501 and 1000, and Route must keep all three in
            // the reduced path. Index 501 is odd, so it lies 0.00002 east of both neighbours.
            var legs = new[]
            {
                new RouteLeg { Itinerary = new[]
                {
                    Item(path[0], 0, "<VirtualEarth:Action>Depart</VirtualEarth:Action> from <VirtualEarth:Name>Home</VirtualEarth:Name>", "<VirtualEarth:Hint>Bakery</VirtualEarth:Hint> on the left"),
                    Item(path[501], 5.5, "Turn"),
                    Item(path[1000], 5.6, "<VirtualEarth:Action>Arrive</VirtualEarth:Action>")
                } }
            };

            // The summary's 11.1 is not checked here; the points take their distances from the
            // items.
            var route = new Route(legs, new RoutePath { Points = path }, new RouteSummary { Distance = 11.1 });

            // Tags are removed and their inner text is kept, and each hint follows on a new line.
            Assert.Equal("Depart from Home\nBakery on the left", route.Points[0].Text);
            Assert.Equal("Arrive", route.Points[2].Text);
            Assert.Equal(5.5, route.Points[1].Distance);
            // 1001 points exceed 500, so the path is reduced, but it never drops below the three
            // waypoints.
            Assert.InRange(route.Path.Count, 3, 500);
            foreach (var waypoint in new[] { path[0], path[501], path[1000] })
                Assert.Contains(route.Path, p => p.Latitude == waypoint.Latitude && p.Longitude == waypoint.Longitude);
        }

        [Fact]
        public void ShortPathIsKeptWhole()
        {
            var path = Enumerable.Range(0, 500).Select(i => At(52 + i * 0.0001, 13)).ToArray();
            var legs = new[] { new RouteLeg { Itinerary = new[] { Item(path[0], 0, "a"), Item(path[499], 5, "b") } } };

            // A path of exactly 500 points is not over the limit, so all 500 points are kept.
            Assert.Equal(500, new Route(legs, new RoutePath { Points = path }, new RouteSummary()).Path.Count);
        }

        [Fact]
        public void RoutePointListNumbersThePointsWithDistancesAndRunningTotalsInEachRange()
        {
            var list = new RoutePointList();
            // Four points with distances 0, 3.456, 42.36 and 123.6, and longitudes 13 to 16.
            list.SetPoints(new[] { 0, 3.456, 42.36, 123.6 }.Select((d, i) => new RoutePoint { Latitude = 52, Longitude = 13 + i, Distance = d, Text = "p" + i }).ToList());

            Assert.Equal(new[] { "1", "2", "3", "4" }, list.Select(p => p.Number));
            // Distances show three significant digits: 3.456 becomes 3.46, 42.36 becomes 42.4 and
            // 123.6 becomes 124. A zero shows as a dash.
            Assert.Equal(new[] { "-", "3.46 km", "42.4 km", "124 km" }, list.Select(p => p.Distance));
            // Totals are running sums in the same format: 3.456 + 42.36 = 45.816 gives 45.8, and
            // adding 123.6 gives 169.416, which shows as 169.
            Assert.Equal(new[] { "-", "3.46 km", "45.8 km", "169 km" }, list.Select(p => p.TotalDistance));
            Assert.Equal(16, list[3].Location.Longitude);
        }

        [Fact]
        public void DouglasPeuckerDropsPointsWithinToleranceAndKeepsFarOnesAndFixedOnes()
        {
            var points = new List<Location>
            {
                new Location { Latitude = 0, Longitude = 0 },
                new Location { Latitude = 0.50001, Longitude = 1 },
                new Location { Latitude = 1, Longitude = 2 },
                new Location { Latitude = 0.5, Longitude = 3 },
                new Location { Latitude = 0, Longitude = 4 }
            };

            // The point at longitude 2 is 1 away from the line joining the ends, so it is kept.
            // The point at longitude 3 lies exactly on the line from longitude 2 to 4, and the
            // point at longitude 1 is only about 0.00001 off the line from 0 to 2, so both are
            // dropped.
            var reduced = DouglasPeucker.ReducePoints(points, 0.001);
            // The third argument lists indices kept regardless of tolerance, so index 1 survives
            // even though it lies within tolerance.
            var fixedKept = DouglasPeucker.ReducePoints(points, 0.001, new List<int> { 0, 1, 4 });

            Assert.Equal(new[] { 0.0, 2, 4 }, reduced.Select(p => p.Longitude));
            Assert.Equal(new[] { 0.0, 1, 2, 4 }, fixedKept.Select(p => p.Longitude));
        }
    }
}
