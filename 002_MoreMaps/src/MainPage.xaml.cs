/*
 * Drives the main map page by keeping the map, search pushpin, route overlay and position
 * indicator in step with state held on the App object. Commands start asynchronous geocoding or
 * route requests on the client and show a progress strip. The completion handlers store results on
 * App and call UpdateSearchResult or UpdateRoute, which redraw and then call UpdateMenu to enable
 * or disable commands. Map center and zoom are saved to App on leaving the page and restored in
 * the constructor. Three panels (search, progress, route list) slide by animating their height,
 * and several handlers read those heights to decide whether the app bar and map gestures are
 * active.
 */
namespace MoreMaps {
	using Microsoft.Phone.Controls;
	using Microsoft.Phone.Controls.Maps;
	using Microsoft.Phone.Controls.Maps.Core;
	using Microsoft.Phone.Shell;
	using System;
	using System.ComponentModel;
	using System.Device.Location;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Data;
	using System.Windows.Input;
	using System.Windows.Media;
	using System.Windows.Navigation;
	using System.Windows.Shapes;

	public partial class MainPage: PhoneApplicationPage {
		/// <summary>
		/// Commands are built in code and kept in fields so UpdateMenu can toggle IsEnabled; those
		/// created disabled stay so until UpdateMenu first runs.
		/// </summary>
		private readonly ApplicationBarIconButton centerOwnLocationButton;
		private readonly ApplicationBarIconButton centerSearchResultButton;
		private readonly ApplicationBarIconButton searchAddressButton;
		private readonly ApplicationBarIconButton settingsButton;

		private readonly ApplicationBarMenuItem clearMapItem;
		private readonly ApplicationBarMenuItem calculateRouteItem;
		private readonly ApplicationBarMenuItem calculateRouteHereItem;
		private readonly ApplicationBarMenuItem routeDetailsItem;

		/// <summary>
		/// Client for address, location and route requests; results arrive through the events wired
		/// in the constructor.
		/// </summary>
		private readonly BingMapsClient bingMapsClient;
		/// <summary>
		/// Two shapes swapped into the position indicator: a circle of radius 10 when no course is
		/// known, and the indicator's XAML geometry, shown rotated to the course while moving.
		/// </summary>
		private readonly Geometry fixedLocationGeometry;
		private readonly Geometry movingLocationGeometry;

		/// <summary>
		/// Because UpdateSearchResult and UpdateRoute at the end both call UpdateMenu, the disabled
		/// defaults set here are corrected from App state before the page is shown.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public MainPage() {
			this.InitializeComponent();

			this.centerOwnLocationButton = new ApplicationBarIconButton {
				IconUri = new Uri("/Images/appbar.center.png", UriKind.Relative),
				Text = AppResources.CenterOwnLocation,
				IsEnabled = false
			};
			this.centerOwnLocationButton.Click += this.OnCenterOwnLocation;
			this.ApplicationBar.Buttons.Add(this.centerOwnLocationButton);

			this.centerSearchResultButton = new ApplicationBarIconButton {
				IconUri = new Uri("/Images/appbar.pushpin.png", UriKind.Relative),
				Text = AppResources.CenterSearchResult,
				IsEnabled = false
			};
			this.centerSearchResultButton.Click += this.OnCenterSearchResult;
			this.ApplicationBar.Buttons.Add(this.centerSearchResultButton);

			this.searchAddressButton = new ApplicationBarIconButton {
				IconUri = new Uri("/Images/appbar.feature.search.rest.png", UriKind.Relative),
				Text = AppResources.SearchAddress
			};
			this.searchAddressButton.Click += this.OnSearchAddress;
			this.ApplicationBar.Buttons.Add(this.searchAddressButton);

			this.settingsButton = new ApplicationBarIconButton {
				IconUri = new Uri("/Images/appbar.feature.settings.rest.png", UriKind.Relative),
				Text = AppResources.Settings
			};
			this.settingsButton.Click += this.OnSettings;
			this.ApplicationBar.Buttons.Add(this.settingsButton);

			this.clearMapItem = new ApplicationBarMenuItem {
				Text = AppResources.ClearMap,
				IsEnabled = false
			};
			this.clearMapItem.Click += this.OnClearMap;
			this.ApplicationBar.MenuItems.Add(this.clearMapItem);

			this.calculateRouteItem = new ApplicationBarMenuItem {
				Text = AppResources.CalculateRoute,
				IsEnabled = false
			};
			this.calculateRouteItem.Click += this.OnCalculateRoute;
			this.ApplicationBar.MenuItems.Add(this.calculateRouteItem);

			this.calculateRouteHereItem = new ApplicationBarMenuItem {
				Text = AppResources.CalculateRouteHere,
				IsEnabled = false
			};
			this.calculateRouteHereItem.Click += this.OnCalculateRouteHere;
			this.ApplicationBar.MenuItems.Add(this.calculateRouteHereItem);

			this.routeDetailsItem = new ApplicationBarMenuItem {
				Text = AppResources.RouteDetails,
				IsEnabled = false
			};
			this.routeDetailsItem.Click += this.OnRouteDetails;
			this.ApplicationBar.MenuItems.Add(this.routeDetailsItem);

			// The watcher belongs to App; every status or position change refreshes the indicator
			// and, through UpdateLocationStatus, the menu.
			this.App.PositionWatcher.StatusChanged += (o, e) => this.UpdateLocationStatus();
			this.App.PositionWatcher.PositionChanged += (o, e) => this.UpdateLocation();

			// CurrentChanging clears the old item's flag before CurrentChanged flags the new one
			// and centers the map on it.
			this.RoutePointsView.CurrentChanging += this.OnCurrentRoutePointChanging;
			this.RoutePointsView.CurrentChanged += this.OnCurrentRoutePointChanged;

			// The same application id serves as the request key and as the map control's
			// credentials.
			this.bingMapsClient = new BingMapsClient(AppResources.ApplicationId);
			this.bingMapsClient.RequestFailed += this.OnBingRequestFailed;
			this.bingMapsClient.AddressLocationCompleted += this.OnAddressLocationCompleted;
			this.bingMapsClient.RouteCalculationCompleted += this.OnRouteCalculationCompleted;

			this.mapView.CredentialsProvider = new ApplicationIdCredentialsProvider(AppResources.ApplicationId);
			// Restores the view that OnNavigatedFrom saved on App.
			this.mapView.Center = this.App.MapCenter;
			this.mapView.ZoomLevel = this.App.MapZoomLevel;

			this.fixedLocationGeometry = new EllipseGeometry { RadiusX = 10, RadiusY = 10 };
			// The XAML geometry is captured here, before UpdateLocationStatus or UpdateLocation
			// can replace the indicator's Data.
			this.movingLocationGeometry = this.locationIndicator.Data;

			// Refills the search box with the last query, selected so new typing replaces it.
			if (this.App.SearchQueryText != null) {
				this.searchText.Text = this.App.SearchQueryText;
				this.searchText.SelectAll();
			}

			this.UpdateSearchResult();
			this.UpdateRoute();
		}

		private App App {
			get { return (App)Application.Current; }
		}

		/// <summary>
		/// Backs the route pushpins and the route list; UpdateRoute fills or clears it.
		/// </summary>
		private RoutePointList RoutePoints {
			get { return (RoutePointList)this.Resources["RoutePoints"]; }
		}

		/// <summary>
		/// Current-item tracking on this view decides which route point is highlighted.
		/// </summary>
		private ICollectionView RoutePointsView {
			get { return ((CollectionViewSource)this.Resources["RoutePointsViewSource"]).View; }
		}

		protected override void OnNavigatedTo(NavigationEventArgs e) {
			base.OnNavigatedTo(e);

			// The mode is swapped only when it differs, so an unchanged mode keeps its attribution
			// handler, colors and zoom.
			var newMapMode = this.App.MapModes[this.App.MapModeIndex];

			if (this.mapView.Mode != newMapMode) {
				if (this.mapView.Mode != null)
					this.mapView.Mode.Attributions.CollectionChanged -= this.OnMapModeAttributionsChanged;

				this.mapView.Mode = newMapMode;
				// After subscribing, the shared ForegroundBrush is set black over light map
				// backgrounds and white over any other.
				newMapMode.Attributions.CollectionChanged += this.OnMapModeAttributionsChanged;

				((SolidColorBrush)this.Resources["ForegroundBrush"]).Color = newMapMode.ModeBackground == ModeBackground.Light ?
					Colors.Black :
					Colors.White;

				// On a mode change zoom is capped at 17 in both the map and the stored value, e.g.
				// 19 becomes 17.
				if (this.App.MapZoomLevel > 17)
					this.mapView.ZoomLevel = this.App.MapZoomLevel = 17;

				this.UpdateCopyrightText();
			}

			// Run on every arrival so the indicator and menu reflect the current UsePosition
			// setting and watcher state.
			this.UpdateLocationStatus();
			this.UpdateLocation();
		}

		protected override void OnNavigatedFrom(NavigationEventArgs e) {
			base.OnNavigatedFrom(e);

			// Saved so the constructor can restore the view if the page is built again.
			this.App.MapCenter = this.mapView.Center;
			this.App.MapZoomLevel = this.mapView.ZoomLevel;
		}

		protected override void OnBackKeyPress(CancelEventArgs e) {
			base.OnBackKeyPress(e);

			// A nonzero route grid height means the route list is open or animating; Back then
			// closes it instead of leaving the page.
			if (this.routeGrid.Height > 0) {
				this.ShowRoutePoints(-1);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Steps to the next whole level, with 0.1 slack so a near-whole level counts as whole:
		/// 12.0 or 11.95 goes to 13, 12.3 goes to 14.
		/// </summary>
		private void OnZoomIn(object sender, RoutedEventArgs e) {
			this.mapView.ZoomLevel = Math.Ceiling(this.mapView.ZoomLevel - 0.1) + 1;
		}

		/// <summary>
		/// Mirror of OnZoomIn: 12.0 or 11.95 goes to 11, and 12.7 also goes to 11.
		/// </summary>
		private void OnZoomOut(object sender, RoutedEventArgs e) {
			this.mapView.ZoomLevel = Math.Floor(this.mapView.ZoomLevel + 0.1) - 1;
		}

		/// <summary>
		/// MapCentered makes UpdateLocation follow later fixes; panning, zooming and the other
		/// centering actions clear it.
		/// </summary>
		private void OnCenterOwnLocation(object sender, EventArgs e) {
			this.App.MapCentered = true;
			this.mapView.Center = this.App.PositionWatcher.Position.Location;
		}

		private void OnCenterSearchResult(object sender, EventArgs e) {
			this.App.MapCentered = false;
			this.mapView.Center = this.searchResultPushpin.Location;
		}

		private void OnSettings(object sender, EventArgs e) {
			this.NavigationService.Navigate(new Uri("/SettingsPage.xaml", UriKind.Relative));
		}

		private void OnSearchAddress(object sender, EventArgs e) {
			this.ShowApplicationBar(false);

			// Slides the search panel open to 72 pixels with the app bar hidden;
			// OnSearchGridStoryboardCompleted brings the bar back after it closes.
			this.searchGridAnimation.To = 72;
			this.searchGridStoryboard.Begin();
			this.searchText.Focus();
		}

		/// <summary>
		/// Clearing App state first lets each Update method hide its overlay and refresh the menu.
		/// </summary>
		private void OnClearMap(object sender, EventArgs e) {
			this.App.SearchResultLocation = null;
			this.App.SearchResultLabel = null;
			this.UpdateSearchResult();

			this.App.Route = null;
			this.UpdateRoute();
		}

		/// <summary>
		/// Routes from the current position to the search result; OnCalculateRouteHere swaps the
		/// two ends.
		/// </summary>
		private void OnCalculateRoute(object sender, EventArgs e) {
			this.ShowProgress(AppResources.CalculatingRoute);
			this.bingMapsClient.CalculateRoute(this.App.PositionWatcher.Position.Location, null, this.App.SearchResultLocation, this.App.SearchResultLabel,
				this.App.RouteMode, this.App.RouteOptimization);
		}

		private void OnCalculateRouteHere(object sender, EventArgs e) {
			this.ShowProgress(AppResources.CalculatingRoute);
			this.bingMapsClient.CalculateRoute(this.App.SearchResultLocation, this.App.SearchResultLabel, this.App.PositionWatcher.Position.Location, null,
				this.App.RouteMode, this.App.RouteOptimization);
		}

		/// <summary>
		/// Runs before the view's current item moves, so the old item is still current here.
		/// </summary>
		private void OnCurrentRoutePointChanging(object sender, EventArgs e) {
			var oldCurrentItem = this.RoutePointsView.CurrentItem as RoutePointItem;

			if (oldCurrentItem != null)
				oldCurrentItem.IsCurrentItem = false;
		}

		/// <summary>
		/// A null current item, as after the list closes, leaves the map where it is.
		/// </summary>
		private void OnCurrentRoutePointChanged(object sender, EventArgs e) {
			var newCurrentItem = this.RoutePointsView.CurrentItem as RoutePointItem;

			if (newCurrentItem != null) {
				newCurrentItem.IsCurrentItem = true;
				this.mapView.Center = newCurrentItem.Location;
			}
		}

		private void OnRouteDetails(object sender, EventArgs e) {
			this.ShowRoutePoints(0);
		}

		/// <summary>
		/// The storyboard serves both opening and closing: a target of 0 means the list closed, so
		/// the app bar returns; otherwise the selected point is scrolled into view once the list
		/// has height.
		/// </summary>
		private void OnRouteGridStoryboardCompleted(object sender, EventArgs e) {
			if (this.routeGridAnimation.To == 0) {
				this.ShowApplicationBar(true);
			} else {
				this.routePointList.ScrollIntoView(this.routePointList.SelectedItem);
			}
		}

		/// <summary>
		/// After the search panel closes, the app bar returns only if the route list is also
		/// closed.
		/// </summary>
		private void OnSearchGridStoryboardCompleted(object sender, EventArgs e) {
			if (this.searchGridAnimation.To == 0)
				this.ShowApplicationBar(this.routeGrid.Height == 0);
		}

		/// <summary>
		/// Losing focus, including when Enter moves focus to the map, closes the search panel.
		/// </summary>
		private void OnSearchTextLostFocus(object sender, RoutedEventArgs e) {
			this.searchGridAnimation.To = 0;
			this.searchGridStoryboard.Begin();
		}

		private void OnSearchTextKeyUp(object sender, KeyEventArgs e) {
			if (e.Key == Key.Enter) {
				this.mapView.Focus();

				// The trimmed query is stored even when blank, but a blank query starts no
				// request.
				this.App.SearchQueryText = this.searchText.Text.Trim();

				if (!String.IsNullOrEmpty(this.App.SearchQueryText)) {
					this.ShowProgress(AppResources.SearchingAddress);
					// With UsePosition on, the current location is sent along with the query;
					// otherwise null.
					this.bingMapsClient.FindLocation(this.App.SearchQueryText, this.App.UsePosition ? this.App.PositionWatcher.Position.Location : null);
				}
			}
		}

		private void OnMapModeAttributionsChanged(object sender, EventArgs e) {
			this.UpdateCopyrightText();
		}

		/// <summary>
		/// Any manual pan or zoom stops the map from following the position.
		/// </summary>
		private void OnMapPanOrZoom(object sender, MapInputEventArgs e) {
			this.App.MapCentered = false;
		}

		private void OnMapTap(object sender, System.Windows.Input.GestureEventArgs e) {
			// Taps inside the zoom button panel's bounds are ignored, and the route list opens
			// only in portrait.
			var zoomButtonPanelPosition = e.GetPosition(this.zoomButtonPanel);

			if (this.Orientation == PageOrientation.PortraitUp &&
				(zoomButtonPanelPosition.X < 0 || zoomButtonPanelPosition.X > this.zoomButtonPanel.ActualWidth ||
				zoomButtonPanelPosition.Y < 0 || zoomButtonPanelPosition.Y > this.zoomButtonPanel.ActualHeight)) {
				// Hit-tests the tapped point within the route layer: a route pushpin opens the
				// list at its point, while any other tap passes -1 and closes the list if open.
				var pushpin = VisualTreeHelper.FindElementsInHostCoordinates(e.GetPosition(this.mapView), this.route)
					.FirstOrDefault(p => p is Pushpin) as Pushpin;
				RoutePointItem routePoint;
				var pushpinPointIndex = -1;

				if (pushpin != null) {
					if ((routePoint = pushpin.DataContext as RoutePointItem) != null)
						pushpinPointIndex = this.RoutePoints.IndexOf(routePoint);
				}

				this.ShowRoutePoints(pushpinPointIndex);
			}
		}

		private void OnMapHold(object sender, System.Windows.Input.GestureEventArgs e) {
			var zoomButtonPanelPosition = e.GetPosition(this.zoomButtonPanel);

			// Holding drops a pushpin only while the route, progress and search panels are all
			// closed and the touch is outside the zoom buttons.
			if (this.routeGrid.Height == 0 && this.progressGrid.Height == 0 && this.searchGrid.Height == 0 &&
				(zoomButtonPanelPosition.X < 0 || zoomButtonPanelPosition.X > this.zoomButtonPanel.ActualWidth ||
				zoomButtonPanelPosition.Y < 0 || zoomButtonPanelPosition.Y > this.zoomButtonPanel.ActualHeight)) {
				this.App.SearchResultLocation = this.mapView.ViewportPointToLocation(e.GetPosition(this.mapView));
				this.App.SearchResultLabel = null;
				// The "..." content marks the pin as awaiting an address; ShowErrorMessage uses it
				// to remove the pin if the lookup fails.
				this.searchResultPushpin.Content = "...";
				this.UpdateSearchResult();

				this.ShowProgress(AppResources.SearchingLocation);
				this.bingMapsClient.FindAddress(this.App.SearchResultLocation);
			}
		}

		private void OnBingRequestFailed(object sender, RequestFailedEventArgs e) {
			this.ShowProgress(null);
			this.ShowErrorMessage(e.Error.Message, AppResources.RequestFailed);
		}

		private void OnAddressLocationCompleted(object sender, AddressLocationCompletedEventArgs e) {
			this.ShowProgress(null);

			if (!String.IsNullOrEmpty(e.Address)) {
				// Search results are always shown and centered; reverse-lookup results are shown
				// only if their location is still in view, else an error appears.
				if (e.IsSearch || this.IsLocationVisible(e.Location)) {
					this.App.SearchResultLocation = e.Location;
					this.App.SearchResultLabel = e.Address;
					this.UpdateSearchResult();

					if (e.IsSearch) {
						this.App.MapCentered = false;
						this.mapView.Center = e.Location;
					}
				} else {
					if (e.IsSearch) {
						this.ShowErrorMessage(AppResources.AddressNotFound, AppResources.UnknownAddress);
					} else {
						this.ShowErrorMessage(AppResources.LocationNotFound, AppResources.UnknownLocation);
					}
				}
			} else {
				if (e.IsSearch) {
					this.ShowErrorMessage(AppResources.AddressNotFound, AppResources.UnknownAddress);
				} else {
					this.ShowErrorMessage(AppResources.LocationNotFound, AppResources.UnknownLocation);
				}
			}
		}

		private void OnRouteCalculationCompleted(object sender, RouteCalculationCompletedEventArgs e) {
			// The route is stored on App before progress is hidden and UpdateRoute redraws from
			// it.
			this.App.Route = new Route(e.Legs, e.Path, e.Summary);
			this.ShowProgress(null);
			this.UpdateRoute();
		}

		private bool IsLocationVisible(GeoCoordinate location) {
			// Converts to viewport pixels and checks them against the map's actual size, edges
			// included.
			var viewportPoint = this.mapView.LocationToViewportPoint(location);
			return viewportPoint.X >= 0 && viewportPoint.X <= this.mapView.ActualWidth && viewportPoint.Y >= 0 && viewportPoint.Y <= this.mapView.ActualHeight;
		}

		private void ShowApplicationBar(bool visible) {
			// The system tray and app bar are shown or hidden together.
			SystemTray.IsVisible = this.ApplicationBar.IsVisible = visible;

			// With the route list open the zoom buttons drop their margin; otherwise, in portrait
			// only, they are raised 108 pixels, and landscape margins are left to
			// OnOrientationChanged.
			if (this.routePointList.Visibility == Visibility.Visible) {
				this.zoomButtonPanel.Margin = new Thickness();
			} else {
				if (this.Orientation == PageOrientation.PortraitUp)
					this.zoomButtonPanel.Margin = new Thickness(0, 0, 0, 108);
			}
		}

		private void ShowErrorMessage(string message, string caption) {
			MessageBox.Show(message, caption, MessageBoxButton.OK);

			// Only a pending hold pushpin, marked by "...", is removed; an earlier labelled result
			// stays.
			if ((string)this.searchResultPushpin.Content == "...") {
				this.App.SearchResultLocation = null;
				this.App.SearchResultLabel = null;
				this.UpdateSearchResult();
			}
		}

		/// <summary>
		/// A nonnegative index opens the list at half the map height with that point current; a
		/// negative one closes the list if open and clears the current item so its highlight goes
		/// away.
		/// </summary>
		private void ShowRoutePoints(int pointIndex) {
			if (pointIndex >= 0) {
				this.App.MapCentered = false;
				// The index is used on RoutePoints directly, so it has to be within the list.
				this.RoutePointsView.MoveCurrentTo(this.RoutePoints[pointIndex]);
				this.routePointList.Visibility = Visibility.Visible;
				this.routeGridAnimation.To = this.mapGrid.ActualHeight / 2;
				this.routeGridStoryboard.Begin();
				this.ShowApplicationBar(false);
			} else {
				if (this.routePointList.Visibility == Visibility.Visible) {
					this.RoutePointsView.MoveCurrentTo(null);
					this.routePointList.Visibility = Visibility.Collapsed;
					this.routeGridAnimation.To = 0;
					this.routeGridStoryboard.Begin();
				}
			}
		}

		private void ShowProgress(string text) {
			if (text != null) {
				this.progressText.Text = text;

				this.progressBar.IsIndeterminate = true;
				// Showing waits 0.5 seconds before sliding in, so a reply that hides the strip
				// sooner restarts the storyboard toward 0 and the strip may never appear; hiding
				// starts at once.
				this.progressGridAnimation.BeginTime = TimeSpan.FromSeconds(0.5);
				this.progressGridAnimation.To = 72;
				this.progressGridStoryboard.Begin();
			} else {
				this.progressBar.IsIndeterminate = false;
				this.progressGridAnimation.BeginTime = TimeSpan.Zero;
				this.progressGridAnimation.To = 0;
				this.progressGridStoryboard.Begin();
			}
		}

		private void UpdateSearchResult() {
			if (this.App.SearchResultLocation != null) {
				if (this.App.SearchResultLabel != null)
					this.searchResultPushpin.Content = this.App.SearchResultLabel.Replace(", ", "\n");
				this.searchResultPushpin.Location = this.App.SearchResultLocation;
				this.searchResultPushpin.Visibility = Visibility.Visible;
			} else {
				this.searchResultPushpin.Visibility = Visibility.Collapsed;
				this.searchResultPushpin.Location = null;
			}

			this.UpdateMenu();
		}

		private void UpdateRoute() {
			if (this.App.Route != null) {
				this.RoutePoints.SetPoints(this.App.Route.Points);
				// The path is copied into a new LocationCollection of fresh coordinates for the
				// polyline.
				this.routePath.Locations = new LocationCollection();

				foreach (var point in this.App.Route.Path)
					this.routePath.Locations.Add(new GeoCoordinate(point.Latitude, point.Longitude));

				this.route.Visibility = Visibility.Visible;
			} else {
				this.RoutePoints.Clear();
				this.routePath.Locations = null;
				this.route.Visibility = Visibility.Collapsed;
			}

			this.UpdateMenu();
		}

		private void UpdateLocationStatus() {
			// The position marker and accuracy ring are hidden except while the watcher is
			// initializing or ready with position use on; UpdateLocation draws them again when a
			// fix arrives.
			if (!this.App.UsePosition || (this.App.PositionWatcher.Status != GeoPositionStatus.Initializing && this.App.PositionWatcher.Status != GeoPositionStatus.Ready)) {
				this.locationIndicator.Data = null;
				this.accuracyIndicator.Width = 0;
			}

			this.UpdateMenu();
		}

		private void UpdateLocation() {
			var currentLocation = this.App.PositionWatcher.Position.Location;

			if (this.App.UsePosition && !currentLocation.IsUnknown) {
				// While following, the map recenters only when the fix is more than 10 meters from
				// the center.
				if (this.App.MapCentered && this.mapView.Center.GetDistanceTo(currentLocation) > 10)
					this.mapView.Center = currentLocation;

				// A known course shows the captured shape rotated to that heading; a NaN course
				// shows the circle unrotated.
				if (!Double.IsNaN(currentLocation.Course)) {
					this.locationIndicator.Data = this.movingLocationGeometry;
					this.locationIndicatorRotation.Angle = currentLocation.Course;
				} else {
					this.locationIndicator.Data = this.fixedLocationGeometry;
					this.locationIndicatorRotation.Angle = 0;
				}

				this.locationIndicator.SetValue(MapLayer.PositionProperty, currentLocation);

				// Better accuracy gives a wider ring: 15 meters falls in the second band and gets
				// width 42, and anything over 80 meters gets 12.
				if (currentLocation.HorizontalAccuracy <= 10) {
					this.accuracyIndicator.Width = 52;
				} else if (currentLocation.HorizontalAccuracy <= 20) {
					this.accuracyIndicator.Width = 42;
				} else if (currentLocation.HorizontalAccuracy <= 40) {
					this.accuracyIndicator.Width = 32;
				} else if (currentLocation.HorizontalAccuracy <= 80) {
					this.accuracyIndicator.Width = 22;
				} else {
					this.accuracyIndicator.Width = 12;
				}
			}
		}

		private void UpdateCopyrightText() {
			var text = String.Empty;
			// lineStartIndex is where the current line begins in text; a new line starts when the
			// line would pass 60 characters.
			var lineStartIndex = 0;

			// Attributions whose text equals "© AND" are skipped.
			foreach (var attribution in this.mapView.Mode.Attributions.Where(a => a.Text != "© AND")) {
				if (text.Length == 0) {
					text = attribution.Text;
				} else if (text.Length + attribution.Text.Length <= lineStartIndex + 60) {
					text = text + ", " + attribution.Text;
				} else {
					text = text + ",\n" + attribution.Text;
					lineStartIndex = text.Length - attribution.Text.Length;
				}
			}

			this.copyrightText.Text = text;
		}

		private void UpdateMenu() {
			// Position counts as known only with UsePosition on and a fix available.
			var isPositionKnown = this.App.UsePosition && !this.App.PositionWatcher.Position.Location.IsUnknown;

			this.centerOwnLocationButton.IsEnabled = isPositionKnown;
			this.centerSearchResultButton.IsEnabled = (this.App.SearchResultLocation != null);
			this.clearMapItem.IsEnabled = (this.App.SearchResultLocation != null) || (this.App.Route != null);
			// Both route items need a labelled result, so a hold pushpin still waiting for its
			// address cannot be routed.
			this.calculateRouteItem.IsEnabled = isPositionKnown && (this.App.SearchResultLabel != null);
			this.calculateRouteHereItem.IsEnabled = isPositionKnown && (this.App.SearchResultLabel != null);
			// Route details are offered only in portrait, matching where OnMapTap opens the list.
			this.routeDetailsItem.IsEnabled = (this.App.Route != null) && (this.Orientation == PageOrientation.PortraitUp);
		}

		[SuppressMessage("Microsoft.Readability", "CA1506:AvoidExcessiveClassCoupling")]
		protected override void OnOrientationChanged(OrientationChangedEventArgs e) {
			base.OnOrientationChanged(e);

			// Landscape closes the route list and stacks the zoom buttons vertically, with a right
			// margin of 78 only for LandscapeLeft; any other orientation restores the tray, a
			// horizontal row and the 108 bottom margin.
			switch (this.Orientation) {
				case PageOrientation.LandscapeLeft:
					this.ShowRoutePoints(-1);
					this.zoomButtonPanel.Orientation = System.Windows.Controls.Orientation.Vertical;
					this.zoomButtonPanel.Margin = new Thickness(0, 0, 78, 0);
					break;

				case PageOrientation.LandscapeRight:
					this.ShowRoutePoints(-1);
					this.zoomButtonPanel.Orientation = System.Windows.Controls.Orientation.Vertical;
					this.zoomButtonPanel.Margin = new Thickness();
					break;

				default:
					SystemTray.IsVisible = true;
					this.zoomButtonPanel.Orientation = System.Windows.Controls.Orientation.Horizontal;
					this.zoomButtonPanel.Margin = new Thickness(0, 0, 0, 108);
					break;
			}

			this.UpdateMenu();
		}
	}
}
