/*
 * Holds the map app's shared state as fields that pages read and write: a position watcher, map
 * modes from the XAML resources, and the map, search and route values. The lifecycle handlers load
 * this state from isolated storage on launch and activation, and save it on closing and
 * deactivation. Setting UsePosition starts or stops the watcher. The frame is made the root visual
 * only after its first navigation.
 */
using System;
using System.Collections.Generic;
using System.Device.Location;
using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Controls.Maps.Core;
using Microsoft.Phone.Shell;
using System.IO.IsolatedStorage;
using MoreMaps.RouteService;
using Microsoft.Devices;

namespace MoreMaps
{
    public class App : Application
    {
        private readonly PhoneApplicationFrame frame;
        private bool usePosition;

        public App()
        {
            InitializeComponent();
            // The emulator gets a GeoPositionSimulator and a device gets a high-accuracy
            // GeoCoordinateWatcher. Both sit behind IGeoPositionWatcher, so callers use the same
            // Start and Stop either way.
            if (Microsoft.Devices.Environment.DeviceType == DeviceType.Emulator)
            {
                PositionWatcher = new GeoPositionSimulator();
            }
            else
            {
                PositionWatcher = new GeoCoordinateWatcher(GeoPositionAccuracy.High);
            }
            // Each resource is added with an `as` cast, so a resource that is not a MapMode puts a
            // null entry in MapModes. List order follows the enumeration order of Resources.Keys.
            foreach (string key in Resources.Keys)
            {
                MapModes.Add(Resources[key] as MapMode);
            }

            frame = new PhoneApplicationFrame();
            // The frame is not yet visible here. OnRootFrameNavigated installs it as RootVisual
            // once it has navigated.
            frame.Navigated += OnRootFrameNavigated;
        }

        public readonly IGeoPositionWatcher<GeoCoordinate> PositionWatcher;
        public readonly IList<MapMode> MapModes = new List<MapMode>();

        public bool UsePosition
        {
            get
            {
                return usePosition;
            }

            set
            {
                // The assignment stores the value and tests it in one step: true starts the
                // watcher and false stops it. Start or Stop is called on every set, even when the
                // value has not changed.
                if (usePosition = value)
                {
                    PositionWatcher.Start();
                }
                else
                {
                    PositionWatcher.Stop();
                }
            }
        }

        public int MapModeIndex;
        public double MapZoomLevel;
        public GeoCoordinate MapCenter;
        public bool MapCentered;
        public GeoCoordinate SearchResultLocation;
        public string SearchResultLabel;
        public string SearchQueryText;
        public TravelMode RouteMode;
        public RouteOptimization RouteOptimization;
        public Route Route;

        /// <summary>
        /// Passes through to PhoneApplicationService, so SaveSettings and LoadSettings persist this
        /// setting together with the app's own fields.
        /// </summary>
        public IdleDetectionMode IdleDetectionMode
        {
            get
            {
                return PhoneApplicationService.Current.UserIdleDetectionMode;
            }

            set
            {
                PhoneApplicationService.Current.UserIdleDetectionMode = value;
            }
        }

        // Code to execute when the application is launching (eg, from Start)
        // This code will not execute when the application is reactivated
        void OnApplicationLaunching(object sender, LaunchingEventArgs e)
        {
            LoadSettings();
        }

        // Code to execute when the application is closing (eg, user hit Back)
        // This code will not execute when the application is deactivated
        void OnApplicationClosing(object sender, ClosingEventArgs e)
        {
            SaveSettings();
        }

        // Code to execute when the application is activated (brought to foreground)
        // This code will not execute when the application is first launched
        void OnApplicationActivated(object sender, ActivatedEventArgs e)
        {
            LoadSettings();
        }

        // Code to execute when the application is deactivated (sent to background)
        // This code will not execute when the application is closing
        void OnApplicationDeactivated(object sender, DeactivatedEventArgs e)
        {
            SaveSettings();
        }

        private void LoadSettings()
        {
            var settings = IsolatedStorageSettings.ApplicationSettings;
            
            // TryGetValue writes the backing field directly. Assigning it back through the
            // property is what actually starts or stops the watcher. With no stored key, the out
            // value is false but UsePosition becomes true, so tracking is on by default.
            if (settings.TryGetValue<bool>("UsePosition", out usePosition))
            {
                UsePosition = usePosition;
            }
            else
            {
                UsePosition = true;
            }

            IdleDetectionMode idleDetectionMode;

            if (settings.TryGetValue<IdleDetectionMode>("IdleDetectionMode", out idleDetectionMode))
            {
                IdleDetectionMode = idleDetectionMode;
            }
            
            // With no stored key, the out parameter leaves MapModeIndex at 0, so the first entry
            // in MapModes is used.
            settings.TryGetValue<int>("MapModeIndex", out MapModeIndex);

            if (!settings.TryGetValue<double>("MapZoomLevel", out MapZoomLevel))
            {
                MapZoomLevel = 15;
            }

            // The center is stored as a Location and rebuilt as a GeoCoordinate. With nothing
            // saved, the map starts at latitude 52.52, longitude 13.4 and zoom level 15.
            Location location;

            if (settings.TryGetValue<Location>("MapCenter", out location))
            {
                MapCenter = new GeoCoordinate(location.Latitude, location.Longitude);
            }
            else
            {
                MapCenter = new GeoCoordinate(52.52, 13.4);
            }

            if (!settings.TryGetValue<bool>("MapCentered", out MapCentered))
            {
                MapCentered = true;
            }

            if (settings.TryGetValue<Location>("SearchResultLocation", out location))
            {
                SearchResultLocation = new GeoCoordinate(location.Latitude, location.Longitude);
            }
            else
            {
                // Set explicitly so that a missing key yields null and never an earlier value.
                SearchResultLocation = null;
            }

            // Missing keys give null for the strings and the default value 0 for the enums and
            // Route.
            settings.TryGetValue<string>("SearchResultLabel", out SearchResultLabel);
            settings.TryGetValue<string>("SearchQueryText", out SearchQueryText);
            settings.TryGetValue<TravelMode>("RouteMode", out RouteMode);
            settings.TryGetValue<RouteOptimization>("RouteOptimization", out RouteOptimization);
            settings.TryGetValue<Route>("Route", out Route);
        }

        private void SaveSettings()
        {
            var settings = IsolatedStorageSettings.ApplicationSettings;

            // Writes the backing field, so saving has no side effect on the watcher.
            settings["UsePosition"] = usePosition;
            settings["IdleDetectionMode"] = IdleDetectionMode;
            settings["MapModeIndex"] = MapModeIndex;
            settings["MapZoomLevel"] = MapZoomLevel;
            settings["MapCenter"] = new Location { Latitude = MapCenter.Latitude, Longitude = MapCenter.Longitude };
            settings["MapCentered"] = MapCentered;

            // Optional values are removed from storage when they are null. Otherwise the next
            // LoadSettings would bring back a stale location, label, query or route.
            if (SearchResultLocation != null)
            {
                settings["SearchResultLocation"] = new Location { Latitude = SearchResultLocation.Latitude, Longitude = SearchResultLocation.Longitude };
            }
            else if (settings.Contains("SearchResultLocation"))
            {
                settings.Remove("SearchResultLocation");
            }

            if (SearchResultLabel != null)
            {
                settings["SearchResultLabel"] = SearchResultLabel;
            }
            else if (settings.Contains("SearchResultLabel"))
            {
                settings.Remove("SearchResultLabel");
            }

            if (SearchQueryText != null)
            {
                settings["SearchQueryText"] = SearchQueryText;
            }
            else if (settings.Contains("SearchQueryText"))
            {
                settings.Remove("SearchQueryText");
            }

            settings["RouteMode"] = RouteMode;
            settings["RouteOptimization"] = RouteOptimization;

            if (Route != null)
            {
                settings["Route"] = Route;
            }
            else if (settings.Contains("Route"))
            {
                settings.Remove("Route");
            }

            // Without this call, the changes written to the settings dictionary are not flushed to
            // isolated storage.
            settings.Save();
        }

        // Handle the event from the transition completed
        private void OnRootFrameNavigated(object sender, NavigationEventArgs e)
        {
            // Unregister event hook
            frame.Navigated -= OnRootFrameNavigated;

            // The handler has already unhooked itself, so RootVisual is assigned only once, on the
            // first navigation.
            RootVisual = frame;
        }

        #region Phone application initialization

        // Avoid double-initialization
        private bool _contentLoaded;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/MoreMaps;component/App.xaml", System.UriKind.Relative));
        }

        #endregion        
    }
}
