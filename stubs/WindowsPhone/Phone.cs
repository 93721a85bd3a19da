// Stand-in for the Windows Phone 7.1 SDK: Microsoft.Phone.Controls (pages, frame, pivot, toggle
// switch), Microsoft.Phone.Shell, Microsoft.Phone.Tasks, Microsoft.Devices and
// IsolatedStorageSettings, only what the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
    public enum PageOrientation { None, Portrait, Landscape, PortraitUp, PortraitDown, LandscapeLeft, LandscapeRight }

    public class OrientationChangedEventArgs : EventArgs
    {
        public OrientationChangedEventArgs(PageOrientation orientation) { Orientation = orientation; }
        public PageOrientation Orientation { get; private set; }
    }

    public class PhoneApplicationPage : UserControl
    {
        public PhoneApplicationPage() { Orientation = PageOrientation.PortraitUp; }

        public IApplicationBar ApplicationBar { get; set; }
        public PageOrientation Orientation { get; internal set; }
        public NavigationService NavigationService { get; internal set; }

        protected virtual void OnNavigatedTo(NavigationEventArgs e) { }
        protected virtual void OnNavigatedFrom(NavigationEventArgs e) { }
        protected virtual void OnBackKeyPress(CancelEventArgs e) { }
        protected virtual void OnOrientationChanged(OrientationChangedEventArgs e) { }

        internal void NavigatedTo(NavigationEventArgs e) { OnNavigatedTo(e); }
        internal void NavigatedFrom(NavigationEventArgs e) { OnNavigatedFrom(e); }
        internal void BackKeyPress(CancelEventArgs e) { OnBackKeyPress(e); }
        internal void OrientationChanged(OrientationChangedEventArgs e) { OnOrientationChanged(e); }
    }

    /// <summary>
    /// Navigates to a page's .xaml in the application's assembly: creates the class its x:Class
    /// names, and keeps the pages it left for GoBack.
    /// </summary>
    public class PhoneApplicationFrame : ContentControl
    {
        readonly Stack<PhoneApplicationPage> backStack = new Stack<PhoneApplicationPage>();

        public PhoneApplicationFrame() { Current = this; }

        /// <summary>The frame the application made last: the one the host navigates.</summary>
        internal static PhoneApplicationFrame Current;

        public event NavigatedEventHandler Navigated;

        public bool CanGoBack { get { return backStack.Count > 0; } }

        /// <summary>
        /// Navigation is synchronous here: the old page's OnNavigatedFrom, the new page's
        /// OnNavigatedTo and Navigated all run before this returns, and it returns void, whereas
        /// the library's Navigate returns a bool and completes asynchronously.
        /// </summary>
        public void Navigate(Uri source)
        {
            var assembly = Application.Current.GetType().Assembly;
            string className = XamlLoader.ClassName(XamlLoader.Read(assembly, source.OriginalString.TrimStart('/')));
            var page = (PhoneApplicationPage)Activator.CreateInstance(assembly.GetType(className));
            Show(page, source, true);
        }

        public void GoBack()
        {
            Show(backStack.Pop(), null, false);
        }

        void Show(PhoneApplicationPage page, Uri source, bool keepOld)
        {
            var old = Content as PhoneApplicationPage;
            if (old != null)
            {
                old.NavigatedFrom(new NavigationEventArgs(page, source));
                if (keepOld) backStack.Push(old);
            }
            Content = page;
            page.NavigationService = new NavigationService(this);
            var e = new NavigationEventArgs(page, source);
            page.NavigatedTo(e);
            if (Navigated != null) Navigated(this, e);
        }
    }

    public class Pivot : ItemsControl
    {
        public int SelectedIndex { get; set; }
    }

    public class PivotItem : ContentControl { }

    public class ToggleSwitch : System.Windows.Controls.Primitives.ToggleButton { }
}

namespace Microsoft.Phone.Shell
{
    public interface IApplicationBar
    {
        bool IsVisible { get; set; }
        IList Buttons { get; }
        IList MenuItems { get; }
    }

    public class ApplicationBar : IApplicationBar
    {
        public ApplicationBar()
        {
            IsVisible = true;
            // These plain lists take any number of items of any type, whereas the library's
            // application bar throws on a fifth button.
            Buttons = new List<object>();
            MenuItems = new List<object>();
        }

        public bool IsVisible { get; set; }
        public IList Buttons { get; private set; }
        public IList MenuItems { get; private set; }
    }

    public class ApplicationBarMenuItem
    {
        public ApplicationBarMenuItem() { IsEnabled = true; }

        public string Text { get; set; }
        public bool IsEnabled { get; set; }
        public event EventHandler Click;

        internal void RaiseClick() { if (Click != null) Click(this, EventArgs.Empty); }
    }

    public class ApplicationBarIconButton : ApplicationBarMenuItem
    {
        public Uri IconUri { get; set; }
    }

    public static class SystemTray
    {
        public static bool IsVisible { get; set; }
    }

    public enum IdleDetectionMode { Enabled, Disabled }

    public class LaunchingEventArgs : EventArgs { }
    public class ClosingEventArgs : EventArgs { }
    public class ActivatedEventArgs : EventArgs { }
    public class DeactivatedEventArgs : EventArgs { }

    /// <summary>Raises the application's lifetime events when the host says so.</summary>
    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
            UserIdleDetectionMode = IdleDetectionMode.Enabled;
            State = new Dictionary<string, object>();
        }

        public static PhoneApplicationService Current { get; private set; }

        public IdleDetectionMode UserIdleDetectionMode { get; set; }
        public IDictionary<string, object> State { get; private set; }

        public event EventHandler<LaunchingEventArgs> Launching;
        public event EventHandler<ClosingEventArgs> Closing;
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;

        internal void RaiseLaunching() { if (Launching != null) Launching(this, new LaunchingEventArgs()); }
        internal void RaiseClosing() { if (Closing != null) Closing(this, new ClosingEventArgs()); }
        internal void RaiseActivated() { if (Activated != null) Activated(this, new ActivatedEventArgs()); }
        internal void RaiseDeactivated() { if (Deactivated != null) Deactivated(this, new DeactivatedEventArgs()); }
    }
}

namespace Microsoft.Phone.Tasks
{
    public class EmailComposeTask
    {
        public string To { get; set; }
        public string Subject { get; set; }

        /// <summary>Prints the e-mail the phone would open for writing.</summary>
        public void Show() { Console.WriteLine("[EmailComposeTask] To: " + To + ", Subject: " + Subject); }
    }
}

namespace Microsoft.Devices
{
    public enum DeviceType { Device, Emulator }

    public static class Environment
    {
        /// <summary>This stand-in is the emulator.</summary>
        public static DeviceType DeviceType { get { return DeviceType.Emulator; } }
    }
}

namespace System.IO.IsolatedStorage
{
    /// <summary>The application's settings store; it keeps its values for as long as the process runs.</summary>
    public class IsolatedStorageSettings
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static IsolatedStorageSettings ApplicationSettings { get; private set; } = new IsolatedStorageSettings();

        public object this[string key]
        {
            get { return values[key]; }
            set { values[key] = value; }
        }

        public bool TryGetValue<T>(string key, out T value)
        {
            object stored;
            bool found = values.TryGetValue(key, out stored) && stored is T;
            value = found ? (T)stored : default(T);
            return found;
        }

        public bool Contains(string key) { return values.ContainsKey(key); }

        public bool Remove(string key) { return values.Remove(key); }

        /// <summary>
        /// Writes nothing, unlike the library's Save, which persists the settings to isolated
        /// storage.
        /// </summary>
        public void Save() { }

        /// <summary>A new install of the application: no settings.</summary>
        internal static void Reset() { ApplicationSettings = new IsolatedStorageSettings(); }
    }
}
