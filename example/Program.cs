// The start of MoreMaps here: does the phone's part (the Bing Maps services stand-in on loopback, the
// app's lifetime, navigation and what a user presses) and prints what the pages show.
using System;
using System.Device.Location;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Controls.Maps;
using MoreMaps;
using WindowsPhone;

static class Program
{
    /// <summary>
    /// Holds the App of the current run; Start replaces it, so after the relaunch every read of app
    /// sees the new instance and its restored settings.
    /// </summary>
    static App app;

    static void Main(string[] args)
    {
        // All arguments are joined with spaces, so a multi-word address can be passed without
        // quotes; with none, the default place is searched.
        string address = args.Length > 0 ? string.Join(" ", args) : "Schloss Sanssouci";
        var services = BingMapsServices.Services.Start("http://127.0.0.1:0");
        BingMapsClient.ServiceAddress = services.Urls.First();

        Start("Launched");
        WaitFor(() => app.PositionWatcher.Status == GeoPositionStatus.Initializing);
        Show("Own position moved: the map follows it");

        Host.Press(AppResources.SearchAddress);
        Host.Find<TextBox>("searchText").Text = address;
        Host.KeyUp("searchText", Key.Enter);
        Host.LostFocus("searchText");
        Show("Searched \"" + address + "\"", waitForAnswer: true);

        Host.Hold("mapView", new Point(460, 100));
        Show("Held on the map away from any place", waitForAnswer: true);
        Host.Hold("mapView", new Point(240, 400));
        Show("Held on the map at its centre", waitForAnswer: true);

        Host.Press(AppResources.CalculateRoute);
        Show("Route from own position to the search result", waitForAnswer: true);

        Host.Press(AppResources.RouteDetails);
        // Single throws unless exactly one route point is the current item.
        var current = ((RoutePointList)Host.Page.Resources["RoutePoints"]).Single(p => p.IsCurrentItem);
        Console.WriteLine("== Route details open at point " + current.Number + ", map centre " + Map().Center);
        Host.Back();
        // The height of routeGrid and the page's type name show whether Back only closed the
        // details or left the page.
        Console.WriteLine("== Back: route details height " + Host.Find<Grid>("routeGrid").Height + ", still on " + Host.Page.GetType().Name);

        Host.Press(AppResources.Settings);
        Host.Select("mapModeList", 2);
        Host.Check("walking", true);
        Console.WriteLine("== Settings: map mode " + app.MapModeIndex + " chosen, walking checked");
        Host.Back();
        Show("Back from the settings: travel mode " + app.RouteMode);

        Host.Close();
        Console.WriteLine("== Closed (settings saved)");
        // A new App is launched after Close, so the travel mode printed next is the one read back
        // from the saved settings.
        Start("Launched again (settings restored)");
        Console.WriteLine("   travel mode: " + app.RouteMode);
        services.StopAsync().Wait();
    }

    static void Start(string step)
    {
        app = new App();
        Host.Launch();
        Host.Navigate("/MainPage.xaml");
        Show(step);
    }

    static Map Map() { return Host.Find<Map>("mapView"); }

    static void WaitFor(Func<bool> condition)
    {
        // Polls every 50 ms for at most 600 tries, about 30 seconds. It ends silently on timeout,
        // so the caller goes on with whatever state the page has reached.
        for (int i = 0; i < 600 && !condition(); i++) Thread.Sleep(50);
    }

    /// <summary>Prints what the page shows; after a request, once its answer is in.</summary>
    static void Show(string step, bool waitForAnswer = false)
    {
        // A progressGrid height of 0 is taken to mean no request is outstanding.
        if (waitForAnswer) WaitFor(() => Host.Find<Grid>("progressGrid").Height == 0);
        var pushpin = Host.Find<Pushpin>("searchResultPushpin");
        var points = (RoutePointList)Host.Page.Resources["RoutePoints"];
        Console.WriteLine("== " + step);
        // MapModes items are read through dynamic, so Name is looked up at run time and throws if
        // the item has no such property.
        Console.WriteLine("   map: " + ((dynamic)app.MapModes[app.MapModeIndex]).Name + ", centre " + Map().Center + ", zoom " + Map().ZoomLevel);
        Console.WriteLine("   copyright: " + Host.Find<TextBlock>("copyrightText").Text.Replace("\n", " / "));
        if (pushpin.Visibility == Visibility.Visible)
            Console.WriteLine("   pushpin: " + ((string)pushpin.Content).Replace("\n", ", ") + " at " + pushpin.Location);
        foreach (var point in points)
            Console.WriteLine("   route " + point.Number + ". " + point.Text.Replace("\n", " / ") + " | " + point.Distance + " | total " + point.TotalDistance);
        if (points.Count > 0)
            Console.WriteLine("   route path: " + Host.Find<MapPolyline>("routePath").Locations.Count + " points");
        Console.WriteLine("   enabled: " + string.Join(", ", Host.EnabledCommands()));
    }
}
