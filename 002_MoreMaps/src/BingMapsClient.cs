/*
 * Wraps the generated Bing Maps geocode and route service clients behind three request methods and
 * three event fields. The constructor builds both service clients on one shared binding and hooks
 * their completion callbacks: a callback carrying an error raises RequestFailed, and one carrying
 * a result is unpacked into AddressLocationCompleted or RouteCalculationCompleted. Every request
 * call returns at once and its outcome arrives only through these events, so handlers should be
 * attached before a request is made. ServiceAddress is read only in the constructor, so changing
 * it later has no effect on existing clients.
 */
using System;
using System.Collections.Generic;
using System.Device.Location;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using MoreMaps.GeocodeService;
using MoreMaps.RouteService;

namespace MoreMaps
{
    /// <summary>
    /// Shared by all three request kinds; Error is the exception the service client reported on
    /// completion.
    /// </summary>
    public class RequestFailedEventArgs : EventArgs
    {
        public Exception Error { get; internal set; }
    }

    /// <summary>
    /// Provides information about the completion of a geocode request.
    /// </summary>
    public class AddressLocationCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// True when the result came from FindLocation (address to coordinate), false when it came
        /// from FindAddress (coordinate to address).
        /// </summary>
        public bool IsSearch { get; internal set; }
        /// <summary>
        /// Left null, as is Location, when the response has no result or its first result has no
        /// locations.
        /// </summary>
        public string Address { get; internal set; }
        public GeoCoordinate Location { get; internal set; }
    }

    /// <summary>
    /// Provides information about the completion of a route calculation request.
    /// </summary>
    public class RouteCalculationCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// These three values are taken unchanged from the route response's Result.
        /// </summary>
        public ICollection<RouteLeg> Legs { get; internal set; }
        public RoutePath Path { get; internal set; }
        public RouteSummary Summary { get; internal set; }
    }

    /// <summary>
    /// Provides a simple api for communication with the Bing Maps geocode and route services.
    /// </summary>
    public class BingMapsClient
    {
        /// <summary>
        /// The address of the Bing Maps services, read when a client is created.
        /// </summary>
        public static string ServiceAddress = "http://dev.virtualearth.net";

        /// <summary>
        /// Placed in the Credentials of every request this client sends.
        /// </summary>
        private readonly string applicationId;

        private readonly GeocodeServiceClient geocodeClient;

        private readonly RouteServiceClient routeClient;

        /// <summary>
        /// Raised when the geocode or route calculation request fails.
        /// </summary>
        public EventHandler<RequestFailedEventArgs> RequestFailed;

        /// <summary>
        /// Raised when a geocode request is handled.
        /// </summary>
        public EventHandler<AddressLocationCompletedEventArgs> AddressLocationCompleted;

        /// <summary>
        /// Raised when a route has been calculated.
        /// </summary>
        public EventHandler<RouteCalculationCompletedEventArgs> RouteCalculationCompleted;

        /// <summary>
        /// Each instance owns its own pair of service clients, built from the ServiceAddress value
        /// at the time of construction.
        /// </summary>
        public BingMapsClient(string appId)
        {
            applicationId = appId;

            // Setting both size limits to int.MaxValue lets large replies be accepted, such as
            // route paths returned as many points, which the WCF default message size limit could
            // reject.
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.None) { MaxBufferSize = int.MaxValue, MaxReceivedMessageSize = int.MaxValue };

            // instantiate generated service clients
            geocodeClient = new GeocodeServiceClient(binding, new EndpointAddress(ServiceAddress + "/webservices/v1/geocodeservice/geocodeservice.svc"));
            // A failed call raises only RequestFailed and returns, so a given request raises
            // exactly one of the two events.
            geocodeClient.GeocodeCompleted += (o, e) =>
            {
                if (e.Error != null)
                {
                    OnRequestFailed(e.Error);
                    return;
                }

                // Forward and reverse geocoding both return a GeocodeResponse, so one method
                // handles both and the flag tells subscribers which request completed.
                OnAddressLocationCompleted(e.Result, true);
            };
            geocodeClient.ReverseGeocodeCompleted += (o, e) =>
            {
                if (e.Error != null)
                {
                    OnRequestFailed(e.Error);
                    return;
                }

                OnAddressLocationCompleted(e.Result, false);
            };

            // Uses the same binding object as the geocode client, so both services share the
            // raised size limits.
            routeClient = new RouteServiceClient(binding, new EndpointAddress(ServiceAddress + "/webservices/v1/routeservice/routeservice.svc"));
            routeClient.CalculateRouteCompleted += (o, e) =>
            {
                if (e.Error != null)
                {
                    OnRequestFailed(e.Error);
                    return;
                }

                OnRouteCalculationCompleted(e.Result);
            };
        }

        /// <summary>
        /// Requests the location of an address from the geocode service.
        /// </summary>
        public void FindLocation(string address, GeoCoordinate currentLocation)
        {
            // Count = 1 asks the service for a single match; OnAddressLocationCompleted reads only
            // the first result in any case.
            var request = new GeocodeRequest
            {
                Culture = CultureInfo.CurrentUICulture.ToString(),
                Credentials = new GeocodeService.Credentials { ApplicationId = applicationId },
                UserProfile = new GeocodeService.UserProfile { DeviceType = DeviceType.Mobile },
                Options = new GeocodeOptions { Count = 1 },
                Query = address
            };

            // The current location is optional: a null or unknown coordinate is simply left out of
            // the user profile.
            if (currentLocation != null && !currentLocation.IsUnknown)
            {
                request.UserProfile.CurrentLocation = new UserLocation { Latitude = currentLocation.Latitude, Longitude = currentLocation.Longitude };
            }

            geocodeClient.GeocodeAsync(request);
        }

        /// <summary>
        /// Requests the address of a location from the geocode service.
        /// </summary>
        public void FindAddress(GeoCoordinate location)
        {
            // Unlike FindLocation, location is read without a null check, so it must not be null.
            var request = new ReverseGeocodeRequest
            {
                Culture = CultureInfo.CurrentUICulture.ToString(),
                Credentials = new GeocodeService.Credentials { ApplicationId = applicationId },
                Location = new GeocodeService.Location { Latitude = location.Latitude, Longitude = location.Longitude }
            };

            geocodeClient.ReverseGeocodeAsync(request);
        }

        /// <summary>
        /// Calculates a route between start and end points.
        /// </summary>
        public void CalculateRoute(GeoCoordinate startPoint, string startPointAddress, GeoCoordinate endPoint, string endPointAddress, TravelMode travelMode, RouteOptimization routeOptimization)
        {
            // Each waypoint keeps its caller-supplied address as Description; the order start then
            // end defines the route direction.
            var start = new Waypoint { Location = new RouteService.Location { Latitude = startPoint.Latitude, Longitude = startPoint.Longitude }, Description = startPointAddress };
            var end = new Waypoint { Location = new RouteService.Location { Latitude = endPoint.Latitude, Longitude = endPoint.Longitude }, Description = endPointAddress };

            // Points as RoutePathType makes the response include the path geometry that becomes
            // the event's Path; traffic data is not used.
            var request = new RouteRequest
            {
                Culture = CultureInfo.CurrentUICulture.ToString(),
                Credentials = new RouteService.Credentials { ApplicationId = applicationId },
                Waypoints = new[] { start, end },
                Options = new RouteOptions { Mode = travelMode, Optimization = routeOptimization, TrafficUsage = TrafficUsage.None, RoutePathType = RoutePathType.Points }
            };

            routeClient.CalculateRouteAsync(request);
        }

        private void OnRequestFailed(Exception error)
        {
            // Event fields with no subscribers are null, and invoking one would throw, hence the
            // check.
            if (RequestFailed != null)
            {
                RequestFailed(this, new RequestFailedEventArgs { Error = error });
            }
        }

        private void OnAddressLocationCompleted(GeocodeResponse response, bool isSearch)
        {
            if (AddressLocationCompleted != null)
            {
                var e = new AddressLocationCompletedEventArgs
                {
                    IsSearch = isSearch
                };
                // An empty Results array gives null here; the event is still raised, carrying only
                // IsSearch.
                var result = response.Results.FirstOrDefault();
                if (result != null && result.Locations.Length > 0)
                {
                    e.Address = result.DisplayName;
                    // Altitude is copied along with latitude and longitude from the first location
                    // of the first result.
                    e.Location = new GeoCoordinate(result.Locations[0].Latitude, result.Locations[0].Longitude, result.Locations[0].Altitude);
                }
                AddressLocationCompleted(this, e);
            }
        }

        private void OnRouteCalculationCompleted(RouteResponse response)
        {
            if (RouteCalculationCompleted != null)
            {
                // response.Result is read without a null check once the call has completed without
                // an error.
                var e = new RouteCalculationCompletedEventArgs
                {
                    Legs = response.Result.Legs,
                    Path = response.Result.RoutePath,
                    Summary = response.Result.Summary,
                };
                RouteCalculationCompleted(this, e);
            }
        }
    }
}
