using System;
using System.Device.Location;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using MoreMaps.RouteService;
using Xunit;

namespace MoreMaps.Tests
{
    /// <summary>The Bing Maps services stand-in, started once on a free loopback port.</summary>
    public sealed class ServicesFixture : IDisposable
    {
        /// <summary>
        /// Port 0 lets the operating system pick a free port, and Urls then holds the actual
        /// address, which the constructor reads.
        /// </summary>
        public readonly WebApplication Services = BingMapsServices.Services.Start("http://127.0.0.1:0");

        /// <summary>
        /// The address is static, so it applies to every client created afterwards, in every test
        /// of the collection.
        /// </summary>
        public ServicesFixture() { BingMapsClient.ServiceAddress = Services.Urls.First(); }

        public void Dispose() { Services.StopAsync().Wait(); }
    }

    /// <summary>
    /// Tests in one xUnit collection share a single fixture instance and don't run in parallel with
    /// each other. The unreachable-service test relies on this when it swaps the static address.
    /// </summary>
    [CollectionDefinition("services")]
    public class ServicesCollection : ICollectionFixture<ServicesFixture> { }

    [Collection("services")]
    public class BingMapsClientTests
    {
        static T Await<T>(Action<BingMapsClient, TaskCompletionSource<T>> call)
        {
            var done = new TaskCompletionSource<T>();
            var client = new BingMapsClient("test");
            // Whichever of success or RequestFailed comes first settles the task, and TrySet
            // ignores any later event. A failed request makes Task.Wait below throw
            // AggregateException instead of returning false.
            client.RequestFailed += (o, e) => done.TrySetException(e.Error);
            call(client, done);
            Assert.True(done.Task.Wait(TimeSpan.FromSeconds(30)));
            return done.Task.Result;
        }

        static AddressLocationCompletedEventArgs Lookup(Action<BingMapsClient> call)
        {
            return Await<AddressLocationCompletedEventArgs>((client, done) =>
            {
                client.AddressLocationCompleted += (o, e) => done.TrySetResult(e);
                call(client);
            });
        }

        [Fact]
        public void FindLocationOfAListedPlaceGivesItsAddressAndLocation()
        {
            var e = Lookup(client => client.FindLocation("alexanderplatz", new GeoCoordinate(52.5, 13.4)));

            Assert.True(e.IsSearch);
            Assert.Equal("Alexanderplatz, Berlin", e.Address);
            Assert.Equal(52.5219, e.Location.Latitude, 6);
            Assert.Equal(13.4132, e.Location.Longitude, 6);
        }

        [Fact]
        public void FindLocationWithNoMatchGivesNoAddress()
        {
            var e = Lookup(client => client.FindLocation("Atlantis", null));

            Assert.True(e.IsSearch);
            Assert.Null(e.Address);
            Assert.Null(e.Location);
        }

        [Fact]
        public void FindAddressNextToAListedPlaceGivesThatPlace()
        {
            var e = Lookup(client => client.FindAddress(new GeoCoordinate(52.5165, 13.3780)));

            Assert.False(e.IsSearch);
            Assert.Equal("Brandenburger Tor, Berlin", e.Address);
        }

        [Fact]
        public void CalculateRouteGivesLegsPathAndSummaryThatRouteBuildsOn()
        {
            var e = Await<RouteCalculationCompletedEventArgs>((client, done) =>
            {
                client.RouteCalculationCompleted += (o, args) => done.TrySetResult(args);
                client.CalculateRoute(new GeoCoordinate(52.52, 13.40), null, new GeoCoordinate(52.4045, 13.0385), "Schloss Sanssouci, Potsdam", TravelMode.Walking, RouteOptimization.MinimizeDistance);
            });

            // Route gets the raw legs, path and summary exactly as the event delivered them.
            var route = new Route(e.Legs, e.Path, e.Summary);

            Assert.Equal(2, route.Points.Count);
            // The start was given no name (null above), so its text shows its coordinates to four
            // decimals.
            Assert.Equal("Walk from 52.5200, 13.4000\nHead south-west", route.Points[0].Text);
            Assert.Equal("Arrive at Schloss Sanssouci, Potsdam", route.Points[1].Text);
            Assert.InRange(route.Points[1].Distance, 27, 28);
            // With one stretch from start to end, the arrival point's distance equals the whole
            // route's distance.
            Assert.Equal(route.Points[1].Distance, e.Summary.Distance);
            // The service path has more than 500 points, so the next check shows that Route
            // reduced it.
            Assert.True(e.Path.Points.Length > 500);
            Assert.InRange(route.Path.Count, 2, 500);
        }

        [Fact]
        public void UnreachableServiceRaisesRequestFailed()
        {
            string address = BingMapsClient.ServiceAddress;
            BingMapsClient.ServiceAddress = "http://127.0.0.1:9";
            try
            {
                // The failure arrives as RequestFailed and faults the task, and Task.Wait inside
                // Await rethrows it wrapped in an AggregateException.
                var failure = Assert.ThrowsAny<AggregateException>(() => Lookup(client => client.FindLocation("Mitte", null)));
                Assert.NotNull(failure.InnerException);
            }
            finally
            {
                BingMapsClient.ServiceAddress = address;
            }
        }
    }
}
