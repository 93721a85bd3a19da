/*
 * Lets the user view and change app-wide map, position, idle-detection and routing preferences
 * that live on the App object. OnNavigatedTo copies the App values into the controls, and the
 * Checked/Unchecked handlers only refresh labels while the user edits. OnNavigatedFrom writes the
 * toggle and radio states back to App. Map mode is the exception: OnSelectedModeChanged stores it
 * as soon as the selection changes. The pivot index is kept in PhoneApplicationService state under
 * "SettingsIndex" so the same pivot page reopens on the next visit.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls.Maps.Core;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using Microsoft.Phone.Shell;
using System.Reflection;
using MoreMaps.RouteService;

namespace MoreMaps
{
    public partial class SettingsPage : PhoneApplicationPage
    {
        private App App
        {
            // The as-cast gives null if the running application is not an App, and every setting
            // access below would then throw.
            get { return Application.Current as App; }
        }

        public SettingsPage()
        {
            // Required to initialize variables
            InitializeComponent();

            AssemblyName name = new AssemblyName(Assembly.GetExecutingAssembly().FullName);
            version.Text += name.Version.Major + "." + name.Version.Minor;
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // List of available map modes
            mapModeList.ItemsSource = this.App.MapModes;

            // Current map mode
            mapModeList.SelectedIndex = this.App.MapModeIndex;

            // Position usage
            if (this.App.UsePosition)
            {
                // Content and info text are set here as well, because the Checked and Unchecked
                // handlers run only when IsChecked actually changes.
                usePosition.IsChecked = true;
                usePosition.Content = AppResources.On;
                usePositionInfo.Text = AppResources.UsePositionOn;
            }
            else
            {
                usePosition.IsChecked = false;
                usePosition.Content = AppResources.Off;
                usePositionInfo.Text = AppResources.UsePositionOff;
            }

            // Idle detection
            if (this.App.IdleDetectionMode == IdleDetectionMode.Enabled)
            {
                idleDetectionMode.IsChecked = true;
                idleDetectionMode.Content = AppResources.On;
                idleDetectionInfo.Text = AppResources.IdleDetectionOn;
            }
            else
            {
                idleDetectionMode.IsChecked = false;
                idleDetectionMode.Content = AppResources.Off;
                idleDetectionInfo.Text = AppResources.IdleDetectionOff;
            }

            // Driving / walking
            if (this.App.RouteMode == TravelMode.Driving)
            {
                // Any mode other than Driving selects the walking button.
                driving.IsChecked = true;
            }
            else
            {
                walking.IsChecked = true;
            }

            // Minimize time / distance
            if (this.App.RouteOptimization == RouteOptimization.MinimizeTime)
            {
                minimizeTime.IsChecked = true;
            }
            else
            {
                minimizeDistance.IsChecked = true;
            }

            // Navigation state
            if (PhoneApplicationService.Current.State.ContainsKey("SettingsIndex"))
            {
                // The cast to int matches the value OnNavigatedFrom stores under this key.
                pivot.SelectedIndex = (int)PhoneApplicationService.Current.State["SettingsIndex"];
            }
        }

        /// <summary>
        /// Each (bool) cast needs IsChecked to be non-null. An unchecked driving button saves
        /// Walking, and an unchecked minimizeTime saves MinimizeDistance.
        /// </summary>
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            // Navigation state
            PhoneApplicationService.Current.State["SettingsIndex"] = pivot.SelectedIndex;

            // Position usage
            this.App.UsePosition = (bool) usePosition.IsChecked;

            // Idle detection
            this.App.IdleDetectionMode = (bool)idleDetectionMode.IsChecked ? IdleDetectionMode.Enabled : IdleDetectionMode.Disabled;

            // Driving / walking
            this.App.RouteMode = (bool)driving.IsChecked ? TravelMode.Driving : TravelMode.Walking;

            // Minimize time / distance
            this.App.RouteOptimization = (bool)minimizeTime.IsChecked ? RouteOptimization.MinimizeTime : RouteOptimization.MinimizeDistance;
        }

        private void OnSelectedModeChanged(object sender, SelectionChangedEventArgs e)
        {
            // Setting SelectedIndex in OnNavigatedTo also fires this handler, which stores the
            // same index back.
            this.App.MapModeIndex = mapModeList.SelectedIndex;
        }

        private void OnMapModeButtonClicked(object sender, RoutedEventArgs e)
        {
            // The button's Tag carries its MapMode, and IndexOf maps it to a position in
            // App.MapModes (-1 if it is absent). The SelectedIndex change fires
            // OnSelectedModeChanged before GoBack leaves the page.
            mapModeList.SelectedIndex = this.App.MapModes.IndexOf((MapMode)((Button)sender).Tag);

            NavigationService.GoBack();
        }

        private void OnUsePositionChecked(object sender, RoutedEventArgs e)
        {
            // Only the labels change here; App.UsePosition is written when the page is left.
            usePosition.Content = AppResources.On;
            usePositionInfo.Text = AppResources.UsePositionOn;
        }

        private void OnUsePositionUnchecked(object sender, RoutedEventArgs e)
        {
            usePosition.Content = AppResources.Off;
            usePositionInfo.Text = AppResources.UsePositionOff;
        }

        private void OnIdleDetectionModeChecked(object sender, RoutedEventArgs e)
        {
            idleDetectionMode.Content = AppResources.On;
            idleDetectionInfo.Text = AppResources.IdleDetectionOn;
        }

        private void OnIdleDetectionModeUnchecked(object sender, RoutedEventArgs e)
        {
            idleDetectionMode.Content = AppResources.Off;
            idleDetectionInfo.Text = AppResources.IdleDetectionOff;
        }

        private void OnFeedbackButtonClick(object sender, RoutedEventArgs e)
        {
            // The recipient address is the text shown on the email button.
            new EmailComposeTask { To = (string) emailButton.Content, Subject = "MoreMaps Feedback" }.Show();
        }
    }
}
