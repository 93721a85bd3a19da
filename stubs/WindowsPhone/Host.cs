// Stand-in for the Windows Phone 7.1 SDK: the phone itself, as the host of the app. What the system
// and the phone's user do to a running app, the host does through these calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Controls.Maps;
using Microsoft.Phone.Shell;

namespace WindowsPhone
{
    public static class Host
    {
        /// <summary>The page the application's frame shows.</summary>
        public static PhoneApplicationPage Page
        {
            get { return (PhoneApplicationPage)PhoneApplicationFrame.Current.Content; }
        }

        /// <summary>A new install: no stored settings.</summary>
        public static void Install() { IsolatedStorageSettings.Reset(); }

        public static void Launch() { PhoneApplicationService.Current.RaiseLaunching(); }

        /// <summary>Closing and deactivation leave the page first, as on the phone.</summary>
        public static void Close()
        {
            Page.NavigatedFrom(new NavigationEventArgs(null, null));
            PhoneApplicationService.Current.RaiseClosing();
        }

        public static void Deactivate()
        {
            Page.NavigatedFrom(new NavigationEventArgs(null, null));
            PhoneApplicationService.Current.RaiseDeactivated();
        }

        public static void Activate()
        {
            PhoneApplicationService.Current.RaiseActivated();
            Page.NavigatedTo(new NavigationEventArgs(Page, null));
        }

        /// <summary>Navigates the application's frame, as the phone does to the start page.</summary>
        public static void Navigate(string uri) { PhoneApplicationFrame.Current.Navigate(new Uri(uri, UriKind.Relative)); }

        /// <summary>Presses an enabled application bar button or menu item by its text.</summary>
        public static void Press(string text)
        {
            var item = Commands().Single(i => i.Text == text);
            if (!item.IsEnabled) throw new InvalidOperationException(text + " is not enabled");
            item.RaiseClick();
        }

        /// <summary>The application bar's enabled buttons and menu items.</summary>
        public static string[] EnabledCommands()
        {
            return Commands().Where(i => i.IsEnabled).Select(i => i.Text).ToArray();
        }

        static IEnumerable<ApplicationBarMenuItem> Commands()
        {
            var bar = Page.ApplicationBar;
            return bar.Buttons.Cast<ApplicationBarMenuItem>().Concat(bar.MenuItems.Cast<ApplicationBarMenuItem>());
        }

        public static T Find<T>(string name) { return (T)Page.FindName(name); }

        public static void Click(string name) { Find<Button>(name).RaiseClick(); }
        public static void KeyUp(string name, Key key) { Find<UIElement>(name).RaiseKeyUp(new KeyEventArgs(key)); }
        public static void LostFocus(string name) { Find<UIElement>(name).RaiseLostFocus(); }
        public static void Tap(string name, Point point) { Find<UIElement>(name).RaiseTap(new GestureEventArgs(point)); }
        public static void Hold(string name, Point point) { Find<UIElement>(name).RaiseHold(new GestureEventArgs(point)); }
        public static void Select(string name, int index) { Find<ListBox>(name).SelectedIndex = index; }
        public static void Pan(string name, System.Device.Location.GeoCoordinate center) { Find<MapBase>(name).Pan(center); }

        /// <summary>Checks or unchecks a toggle; checking a radio button unchecks the others of its group.</summary>
        public static void Check(string name, bool isChecked)
        {
            var toggle = Find<ToggleButton>(name);
            var radio = toggle as RadioButton;
            if (radio != null && isChecked)
                foreach (var other in Page.Names.Values.OfType<RadioButton>().Where(r => r != radio && r.GroupName == radio.GroupName))
                    other.IsChecked = false;
            toggle.IsChecked = isChecked;
        }

        /// <summary>The Back key: the page may cancel it; else the frame goes back, or the app closes on its first page.</summary>
        public static void Back()
        {
            var e = new CancelEventArgs();
            Page.BackKeyPress(e);
            if (e.Cancel) return;
            if (PhoneApplicationFrame.Current.CanGoBack) PhoneApplicationFrame.Current.GoBack();
            else Close();
        }

        /// <summary>Turns the phone, so the page takes the new orientation.</summary>
        public static void Turn(PageOrientation orientation)
        {
            Page.Orientation = orientation;
            Page.OrientationChanged(new OrientationChangedEventArgs(orientation));
        }
    }
}
