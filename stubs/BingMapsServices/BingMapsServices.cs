// Stand-in for the retired Bing Maps SOAP services: the geocode service (Geocode, ReverseGeocode)
// and the route service (CalculateRoute), over SOAP 1.1 as BasicHttpBinding sends it, at the
// service paths BingMapsClient uses. Requests and replies go through DataContractSerializer over the
// app's own contract types. It works on a small list of places (places.txt) and routes in straight
// lines between the waypoints.
using System;
using System.Collections.Generic;
using System.Device.Location;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using MoreMaps.GeocodeService;
using MoreMaps.RouteService;

namespace BingMapsServices
{
    public static class Services
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        const string GeocodeContract = "http://dev.virtualearth.net/webservices/v1/geocode/contracts";
        const string RouteContract = "http://dev.virtualearth.net/webservices/v1/route/contracts";
        /// <summary>How far from a place ReverseGeocode still names it, in metres.</summary>
        const double NearDistance = 500;
        /// <summary>The spacing of a route's path points, in km.</summary>
        const double PathStep = 0.05;

        static void Main(string[] args)
        {
            var app = Start(args.Length > 0 ? args[0] : "http://127.0.0.1:8080");
            Console.WriteLine("Bing Maps services stand-in on " + app.Urls.First());
            app.WaitForShutdown();
        }

        /// <summary>Starts the services on a loopback address ("http://127.0.0.1:0" takes a free port; app.Urls tells which).</summary>
        public static WebApplication Start(string url)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(url);
            var app = builder.Build();
            var places = File.ReadLines(Path.Combine(AppContext.BaseDirectory, "places.txt"))
                .Where(line => !line.StartsWith("#")).Select(line => new Place(line.Split(';'))).ToList();

            // Credentials, Culture and UserProfile of a request are never read, so any application
            // key gets an answer. The Bing Maps services required a valid one. Any operation name
            // other than Geocode is read as a ReverseGeocode request.
            app.MapPost("/webservices/v1/geocodeservice/geocodeservice.svc", context => Answer(context, GeocodeContract, (operation, request) =>
                operation == "Geocode" ? Geocode(Read<GeocodeRequest>(request, GeocodeContract), places)
                    : ReverseGeocode(Read<ReverseGeocodeRequest>(request, GeocodeContract), places)));
            app.MapPost("/webservices/v1/routeservice/routeservice.svc", context => Answer(context, RouteContract, (operation, request) =>
                CalculateRoute(Read<RouteRequest>(request, RouteContract))));
            app.Start();
            return app;
        }

        static T Read<T>(XElement request, string contract)
        {
            return (T)new DataContractSerializer(typeof(T), "request", contract).ReadObject(request.CreateReader());
        }

        /// <summary>Reads the operation and its request from the envelope, and writes the operation's reply in one.</summary>
        static async Task Answer(HttpContext context, string contract, Func<string, XElement, object> operate)
        {
            var envelope = await XDocument.LoadAsync(context.Request.Body, LoadOptions.None, context.RequestAborted);
            var operation = envelope.Root.Element(Soap + "Body").Elements().First();
            string name = operation.Name.LocalName;
            // An exception thrown by an operation is not turned into a SOAP Fault envelope here,
            // whereas a WCF service such as Bing's replied with a fault the client could read.
            object result = operate(name, operation.Elements().First());

            var reply = new MemoryStream();
            using (var writer = XmlWriter.Create(reply))
            {
                writer.WriteStartElement("s", "Envelope", Soap.NamespaceName);
                writer.WriteStartElement("s", "Body", Soap.NamespaceName);
                writer.WriteStartElement(name + "Response", contract);
                new DataContractSerializer(result.GetType(), name + "Result", contract).WriteObject(writer, result);
                writer.WriteEndDocument();
            }
            context.Response.ContentType = "text/xml; charset=utf-8";
            await context.Response.Body.WriteAsync(reply.ToArray(), context.RequestAborted);
        }

        /// <summary>A line of places.txt: name, city and where it is.</summary>
        class Place
        {
            public readonly string DisplayName;
            public readonly string[] Words;
            public readonly GeoCoordinate At;

            public Place(string[] fields)
            {
                DisplayName = fields[0] + ", " + fields[1];
                Words = Services.Words(fields[0] + " " + fields[1]);
                At = new GeoCoordinate(double.Parse(fields[2], CultureInfo.InvariantCulture), double.Parse(fields[3], CultureInfo.InvariantCulture));
            }
        }

        static GeocodeResponse Found(Place place)
        {
            var location = new MoreMaps.GeocodeService.Location { Latitude = place.At.Latitude, Longitude = place.At.Longitude };
            return new GeocodeResponse { Results = new[] { new GeocodeResult { DisplayName = place.DisplayName, Locations = new[] { location } } } };
        }

        static string[] Words(string text)
        {
            return text.ToLowerInvariant().Split(text.Where(c => !char.IsLetterOrDigit(c)).Distinct().ToArray(), StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>The place that shares the most words with the query (the one of fewest words among equals); none shares one, no result.</summary>
        static GeocodeResponse Geocode(GeocodeRequest request, List<Place> places)
        {
            var query = Words(request.Query ?? "");
            var best = places
                .Select(p => new { Place = p, Matched = p.Words.Count(query.Contains), Extra = p.Words.Count(w => !query.Contains(w)) })
                .Where(p => p.Matched > 0).OrderByDescending(p => p.Matched).ThenBy(p => p.Extra).FirstOrDefault();
            // Returns at most one result and never reads Options.Count. The Bing geocode service
            // could return several candidates, up to that count.
            return best != null ? Found(best.Place) : new GeocodeResponse { Results = new GeocodeResult[0] };
        }

        /// <summary>The place nearest to the location, if it is near.</summary>
        static GeocodeResponse ReverseGeocode(ReverseGeocodeRequest request, List<Place> places)
        {
            var at = new GeoCoordinate(request.Location.Latitude, request.Location.Longitude);
            var nearest = places.Select(p => new { Place = p, Distance = at.GetDistanceTo(p.At) }).OrderBy(p => p.Distance).First();
            // A location farther than NearDistance from every listed place gets an empty result.
            // With no places at all, First throws.
            return nearest.Distance <= NearDistance ? Found(nearest.Place) : new GeocodeResponse { Results = new GeocodeResult[0] };
        }

        /// <summary>A straight line from waypoint to waypoint, with a path point every 50 m and an itinerary item at each waypoint.</summary>
        static RouteResponse CalculateRoute(RouteRequest request)
        {
            var waypoints = request.Waypoints;
            var path = new List<MoreMaps.RouteService.Location> { waypoints[0].Location };
            var items = new List<ItineraryItem>();
            double total = 0;
            for (int i = 0; i < waypoints.Length; i++)
            {
                var to = waypoints[i].Location;
                double distance = 0;
                if (i > 0)
                {
                    var from = waypoints[i - 1].Location;
                    distance = Kilometres(from, to);
                    int steps = Math.Max(1, (int)Math.Ceiling(distance / PathStep));
                    for (int step = 1; step < steps; step++)
                        path.Add(new MoreMaps.RouteService.Location { Latitude = from.Latitude + (to.Latitude - from.Latitude) * step / steps, Longitude = from.Longitude + (to.Longitude - from.Longitude) * step / steps });
                    path.Add(to);
                }
                total += distance;
                items.Add(new ItineraryItem
                {
                    Location = to,
                    Summary = new RouteSummary { Distance = distance },
                    Text = Instruction(i, waypoints, request.Options.Mode),
                    Hints = i < waypoints.Length - 1
                        ? new[] { new ItineraryItemHint { Text = "Head <VirtualEarth:Direction>" + Direction(to, waypoints[i + 1].Location) + "</VirtualEarth:Direction>" } }
                        : new ItineraryItemHint[0]
                });
            }
            return new RouteResponse
            {
                Result = new RouteResult
                {
                    Legs = new[] { new RouteLeg { Itinerary = items.ToArray() } },
                    RoutePath = new RoutePath { Points = path.ToArray() },
                    Summary = new RouteSummary { Distance = total }
                }
            };
        }

        static string Instruction(int index, Waypoint[] waypoints, TravelMode mode)
        {
            var waypoint = waypoints[index];
            string name = waypoint.Description ?? string.Format(CultureInfo.InvariantCulture, "{0:0.0000}, {1:0.0000}", waypoint.Location.Latitude, waypoint.Location.Longitude);
            // The travel mode changes only the verb of the first instruction. Path and distances
            // are the same for walking and driving, unlike the Bing route service, which computed
            // a different route for each mode.
            string action = index == 0 ? (mode == TravelMode.Walking ? "Walk" : "Drive") + " from" : index == waypoints.Length - 1 ? "Arrive at" : "Pass";
            return "<VirtualEarth:Action>" + action + "</VirtualEarth:Action> <VirtualEarth:WaypointName>" + name + "</VirtualEarth:WaypointName>";
        }

        static double Kilometres(MoreMaps.RouteService.Location from, MoreMaps.RouteService.Location to)
        {
            return new GeoCoordinate(from.Latitude, from.Longitude).GetDistanceTo(new GeoCoordinate(to.Latitude, to.Longitude)) / 1000;
        }

        /// <summary>The compass direction from one location to another, in eight points.</summary>
        static string Direction(MoreMaps.RouteService.Location from, MoreMaps.RouteService.Location to)
        {
            double north = to.Latitude - from.Latitude, east = (to.Longitude - from.Longitude) * Math.Cos(from.Latitude * Math.PI / 180);
            double bearing = (Math.Atan2(east, north) * 180 / Math.PI + 360) % 360;
            return new[] { "north", "north-east", "east", "south-east", "south", "south-west", "west", "north-west" }[(int)Math.Round(bearing / 45) % 8];
        }
    }
}
