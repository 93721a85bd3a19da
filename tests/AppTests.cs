using System;
using System.Device.Location;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using MapModes;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Controls.Maps;
using Microsoft.Phone.Shell;
using MoreMaps.RouteService;
using WindowsPhone;
using Xunit;

namespace MoreMaps.Tests
{
    /// <summary>App and its pages, driven through the stand-in phone as a user would.</summary>
    [Collection("services")]
    public class AppTests
    {
        /// <summary>
        /// The App of the latest Start; a relaunch in the same test replaces it.
        /// </summary>
        App app;
        readonly StringWriter messages = new StringWriter();

        /// <summary>
        /// xUnit builds a new instance for each test, so each test captures its own console output
        /// in messages.
        /// </summary>
        public AppTests() { Console.SetOut(messages); }

        /// <summary>
        /// With newInstall true, Host.Install runs first and the app starts from its defaults; with
        /// false, it starts from what the previous Host.Close left. The App is built before
        /// Host.Launch and the navigation, and the cast expects the first page to be a MainPage.
        /// </summary>
        MainPage Start(bool newInstall = true)
        {
            if (newInstall) Host.Install();
            app = new App();
            Host.Launch();
            Host.Navigate("/MainPage.xaml");
            return (MainPage)Host.Page;
        }

        static void WaitFor(Func<bool> condition)
        {
            // Polls every 20 ms; after 30 s the assertion fails the test with "timed out" instead
            // of hanging.
            var end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// A progress grid of Height 0 is taken as the sign that no service request is pending.
        /// </summary>
        static void WaitForAnswer() { WaitFor(() => Host.Find<Grid>("progressGrid").Height == 0); }

        static Map MapView { get { return Host.Find<Map>("mapView"); } }
        static Pushpin SearchPin { get { return Host.Find<Pushpin>("searchResultPushpin"); } }
        /// <summary>
        /// Read again on each use, so it always comes from the page Host shows at that moment.
        /// </summary>
        static RoutePointList RoutePoints { get { return (RoutePointList)Host.Page.Resources["RoutePoints"]; } }

        /// <summary>
        /// Opens the search box through its command, types, presses Enter and then lets the box
        /// lose focus, in that order, before waiting for the answer.
        /// </summary>
        static void Search(string address)
        {
            Host.Press(AppResources.SearchAddress);
            Host.Find<TextBox>("searchText").Text = address;
            Host.KeyUp("searchText", Key.Enter);
            Host.LostFocus("searchText");
            WaitForAnswer();
        }

        [Fact]
        public void LaunchGivesDefaultsFirstAndWhatClosingSavedLater()
        {
            var page = Start();

            Assert.Same(page, ((PhoneApplicationFrame)app.RootVisual).Content);
            // Names are read by reflection, so any mode object with a public Name property can be
            // checked.
            Assert.Equal(new[] { "Bing Road", "Bing Aerial", "OpenStreetMap", "Bing Hybrid" },
                app.MapModes.Select(m => (string)m.GetType().GetProperty("Name").GetValue(m)));
            Assert.IsType<GeoPositionSimulator>(app.PositionWatcher);
            Assert.True(app.UsePosition && app.MapCentered);
            Assert.Same(app.MapModes[0], MapView.Mode);
            Assert.Equal(15, MapView.ZoomLevel);
            Assert.Equal(52.52, MapView.Center.Latitude);
            Assert.Equal("© Microsoft Corporation", Host.Find<TextBlock>("copyrightText").Text);

            // Each change made before Close is checked after the relaunch without install: the
            // zoom in from 15 gives 16, and mode 2, walking, disabled idle detection and the
            // search result all come back.
            Host.Click("zoomInButton");
            app.MapModeIndex = 2;
            app.RouteMode = TravelMode.Walking;
            app.IdleDetectionMode = IdleDetectionMode.Disabled;
            Search("Alexanderplatz");
            Host.Close();
            Start(newInstall: false);

            Assert.Equal(16, app.MapZoomLevel);
            Assert.Equal(TravelMode.Walking, app.RouteMode);
            Assert.Equal(IdleDetectionMode.Disabled, app.IdleDetectionMode);
            Assert.Equal("Alexanderplatz, Berlin", app.SearchResultLabel);
            Assert.Equal("Alexanderplatz\nBerlin", SearchPin.Content);
            Assert.Same(app.MapModes[2], MapView.Mode);
            Assert.Equal("© " + DateTime.Now.Year + " OpenStreetMap contributors, CC-BY-SA", Host.Find<TextBlock>("copyrightText").Text);
            Assert.Equal(Colors.Black, ((SolidColorBrush)Host.Page.Resources["ForegroundBrush"]).Color);
        }

        [Fact]
        public void ZoomButtonsStepWholeLevels()
        {
            Start();
            // From 12.5, zoom in is expected to give 14 and zoom out then 13: every step lands on
            // a whole level.
            MapView.ZoomLevel = 12.5;

            Host.Click("zoomInButton");
            Assert.Equal(14, MapView.ZoomLevel);
            Host.Click("zoomOutButton");
            Assert.Equal(13, MapView.ZoomLevel);
        }

        [Fact]
        public void OwnPositionIsShownFollowedWhileCentredAndCentredOnRequest()
        {
            Start();
            // Waits until the map is centred on the watcher's own location object and the accuracy
            // circle has been sized.
            WaitFor(() => MapView.Center == app.PositionWatcher.Position.Location && Host.Find<System.Windows.Shapes.Ellipse>("accuracyIndicator").Width > 0);

            Assert.IsType<System.Windows.Media.EllipseGeometry>(Host.Find<System.Windows.Shapes.Path>("locationIndicator").Data);
            Assert.Equal(42, Host.Find<System.Windows.Shapes.Ellipse>("accuracyIndicator").Width);

            // Panning away stops the following: after 1.5 s of possible position updates, the
            // centre is still where the pan left it.
            Host.Pan("mapView", new GeoCoordinate(52.4, 13.0));
            Thread.Sleep(1500);
            Assert.Equal(52.4, MapView.Center.Latitude);

            // The centre command turns following back on and puts the map on the watcher's
            // location at once, with no waiting.
            Host.Press(AppResources.CenterOwnLocation);
            Assert.True(app.MapCentered);
            Assert.Same(app.PositionWatcher.Position.Location, MapView.Center);
        }

        [Fact]
        public void SearchPutsTheLabelledPinAndCentresTheMapOrSaysNotFound()
        {
            Start();

            // A found address moves the centre onto the pin's location object and turns following
            // off.
            Search("brandenburger tor");
            Assert.Equal("Brandenburger Tor\nBerlin", SearchPin.Content);
            Assert.Equal(Visibility.Visible, SearchPin.Visibility);
            Assert.Same(SearchPin.Location, MapView.Center);
            Assert.False(app.MapCentered);

            // A failed search only adds a message; the earlier result and its label stay.
            Search("Atlantis");
            Assert.Contains(AppResources.AddressNotFound, messages.ToString());
            Assert.Equal("Brandenburger Tor, Berlin", app.SearchResultLabel);
        }

        [Fact]
        public void HoldGivesTheAddressPinOrAMessageAndNoPin()
        {
            Start();
            // The hold points below are read against this centre: the first is expected to resolve
            // to an address, the second, near the top right corner, to none.
            MapView.Center = new GeoCoordinate(52.5163, 13.3777);

            Host.Hold("mapView", new Point(250, 410));
            WaitForAnswer();
            Assert.Equal("Brandenburger Tor\nBerlin", SearchPin.Content);

            Host.Hold("mapView", new Point(470, 20));
            // Checked before waiting: while the lookup runs, the pin already shows "..." as a
            // provisional label.
            Assert.Equal("...", SearchPin.Content);
            WaitForAnswer();
            Assert.Contains(AppResources.LocationNotFound, messages.ToString());
            Assert.Equal(Visibility.Collapsed, SearchPin.Visibility);
            Assert.Null(app.SearchResultLocation);
        }

        [Fact]
        public void FailedRequestSaysSoAndDropsTheProvisionalPin()
        {
            string address = BingMapsClient.ServiceAddress;
            // The address is static, so finally restores it even if Start throws; the failing
            // request later shows that the address taken during Start stays in use after the
            // restore.
            BingMapsClient.ServiceAddress = "http://127.0.0.1:9";
            try
            {
                Start();
            }
            finally
            {
                BingMapsClient.ServiceAddress = address;
            }

            Host.Hold("mapView", new Point(300, 500));
            WaitForAnswer();

            Assert.Contains(AppResources.RequestFailed, messages.ToString());
            Assert.Equal(Visibility.Collapsed, SearchPin.Visibility);
        }

        [Fact]
        public void RouteFillsThePointsAndPathAndDetailsOpenAtAPointUntilBackOrLandscape()
        {
            Start();
            Search("Alexanderplatz");

            Host.Press(AppResources.CalculateRouteHere);
            WaitForAnswer();

            // A route between two places gives two numbered points, and the drawn line has as many
            // locations as the route's path.
            Assert.Equal(new[] { "1", "2" }, RoutePoints.Select(p => p.Number));
            Assert.StartsWith("Drive from Alexanderplatz, Berlin", RoutePoints[0].Text);
            Assert.Equal(app.Route.Path.Count, Host.Find<MapPolyline>("routePath").Locations.Count);
            Assert.True(app.Route.Path.Count > 2);
            Assert.Equal(Visibility.Visible, Host.Find<MapLayer>("route").Visibility);

            // Opening details makes the first point current, centres the map on it, raises the
            // route grid to 400 and hides the application bar.
            Host.Press(AppResources.RouteDetails);
            Assert.True(RoutePoints[0].IsCurrentItem);
            Assert.Same(RoutePoints[0].Location, MapView.Center);
            Assert.Equal(400, Host.Find<Grid>("routeGrid").Height);
            Assert.False(Host.Page.ApplicationBar.IsVisible);

            // Back closes the details and undoes each of those steps while the main page stays
            // shown.
            Host.Back();
            Assert.Equal(0, Host.Find<Grid>("routeGrid").Height);
            Assert.False(RoutePoints[0].IsCurrentItem);
            Assert.True(Host.Page.ApplicationBar.IsVisible);
            Assert.IsType<MainPage>(Host.Page);

            Host.Press(AppResources.RouteDetails);
            // A tap on the map also closes the details, and so does turning to landscape, which
            // also disables the details command.
            Host.Tap("mapView", new Point(300, 300));
            Assert.Equal(0, Host.Find<Grid>("routeGrid").Height);

            Host.Press(AppResources.RouteDetails);
            Host.Turn(PageOrientation.LandscapeLeft);
            Assert.Equal(0, Host.Find<Grid>("routeGrid").Height);
            Assert.DoesNotContain(AppResources.RouteDetails, Host.EnabledCommands());
        }

        [Fact]
        public void ClearMapRemovesPinAndRoute()
        {
            Start();
            Search("Alexanderplatz");
            Host.Press(AppResources.CalculateRoute);
            WaitForAnswer();

            // Clearing drops the pin and the whole route, after which only these three commands
            // stay enabled, in this order.
            Host.Press(AppResources.ClearMap);

            Assert.Equal(Visibility.Collapsed, SearchPin.Visibility);
            Assert.Empty(RoutePoints);
            Assert.Null(app.Route);
            Assert.Equal(new[] { AppResources.CenterOwnLocation, AppResources.SearchAddress, AppResources.Settings }, Host.EnabledCommands());
        }

        [Fact]
        public void SettingsApplyTheMapModeAtOnceAndTheRestOnLeavingWithTheZoomCapped()
        {
            Start();
            // The zoom of 18 set here comes back as 17 on both map and app once settings are left
            // with mode 3 chosen.
            MapView.ZoomLevel = 18;

            Host.Press(AppResources.Settings);
            var usePositionInfo = Host.Find<TextBlock>("usePositionInfo");
            Assert.Equal("Version 1.0", Host.Find<TextBlock>("version").Text);
            Assert.Equal(AppResources.UsePositionOn, usePositionInfo.Text);

            // The map mode applies on selection, while the route mode below stays Driving until
            // the page is left.
            Host.Select("mapModeList", 3);
            Assert.Equal(3, app.MapModeIndex);
            Host.Check("walking", true);
            Host.Check("minimizeDistance", true);
            Host.Check("usePosition", false);
            Host.Check("idleDetectionMode", false);
            Assert.Equal(AppResources.UsePositionOff, usePositionInfo.Text);
            Assert.Equal(TravelMode.Driving, app.RouteMode);
            Host.Click("emailButton");
            // The pivot index chosen before Back is expected again when settings reopen, along
            // with the chosen map mode and radio button.
            Host.Find<Pivot>("pivot").SelectedIndex = 2;
            Host.Back();

            Assert.Equal(TravelMode.Walking, app.RouteMode);
            Assert.Equal(RouteOptimization.MinimizeDistance, app.RouteOptimization);
            Assert.False(app.UsePosition);
            Assert.Equal(IdleDetectionMode.Disabled, app.IdleDetectionMode);
            // The e-mail button only prints the compose task to the console, which is why it shows
            // up in messages.
            Assert.Contains("[EmailComposeTask] To: moremaps.feedback@example.org", messages.ToString());
            Assert.IsType<DeepZoomMapMode>(MapView.Mode);
            Assert.Equal(17, MapView.ZoomLevel);
            Assert.Equal(17, app.MapZoomLevel);

            Host.Press(AppResources.Settings);
            Assert.Equal(2, Host.Find<Pivot>("pivot").SelectedIndex);
            Assert.Equal(3, Host.Find<ListBox>("mapModeList").SelectedIndex);
            Assert.True(Host.Find<RadioButton>("walking").IsChecked);
        }
    }
}
