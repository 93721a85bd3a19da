// Stand-in for the Windows Phone 7.1 SDK: System.Windows (Silverlight for Windows Phone), only what
// the project calls. Plain: properties, events and collections; nothing is drawn, laid out,
// templated or bound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace System.Windows
{
    public struct Point
    {
        public Point(double x, double y) : this() { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    public struct Size
    {
        public Size(double width, double height) : this() { Width = width; Height = height; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public struct Thickness
    {
        public Thickness(double uniform) : this(uniform, uniform, uniform, uniform) { }
        public Thickness(double left, double top, double right, double bottom) : this()
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }

    public enum Visibility { Visible, Collapsed }

    public sealed class DependencyProperty
    {
        internal DependencyProperty() { }
    }

    public class DependencyObject
    {
        readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public void SetValue(DependencyProperty dp, object value) { values[dp] = value; }

        public object GetValue(DependencyProperty dp)
        {
            object value;
            // An unset property gives null here, unlike Silverlight, where GetValue returns the
            // default value from the property's metadata.
            return values.TryGetValue(dp, out value) ? value : null;
        }
    }

    public class RoutedEventArgs : EventArgs { }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class UIElement : DependencyObject
    {
        public Visibility Visibility { get; set; }
        public Transform RenderTransform { get; set; }

        public event EventHandler<Input.GestureEventArgs> Tap;
        public event EventHandler<Input.GestureEventArgs> Hold;
        public event Input.KeyEventHandler KeyUp;
        public event RoutedEventHandler LostFocus;

        internal void RaiseTap(Input.GestureEventArgs e) { if (Tap != null) Tap(this, e); }
        internal void RaiseHold(Input.GestureEventArgs e) { if (Hold != null) Hold(this, e); }
        internal void RaiseKeyUp(Input.KeyEventArgs e) { if (KeyUp != null) KeyUp(this, e); }
        internal void RaiseLostFocus() { if (LostFocus != null) LostFocus(this, new RoutedEventArgs()); }
    }

    public class FrameworkElement : UIElement
    {
        /// <summary>The names registered by the .xaml this element was loaded from.</summary>
        internal Dictionary<string, object> Names = new Dictionary<string, object>();

        public FrameworkElement()
        {
            Width = double.NaN;
            Height = double.NaN;
            Resources = new ResourceDictionary();
        }

        public string Name { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public Thickness Margin { get; set; }
        public object DataContext { get; set; }
        public object Tag { get; set; }
        public ResourceDictionary Resources { get; set; }

        /// <summary>Nothing is laid out: an element of no set size fills the phone's portrait screen.</summary>
        public double ActualWidth { get { return double.IsNaN(Width) ? 480 : Width; } }
        public double ActualHeight { get { return double.IsNaN(Height) ? 800 : Height; } }

        public object FindName(string name)
        {
            object element;
            return Names.TryGetValue(name, out element) ? element : null;
        }
    }

    public class ResourceDictionary
    {
        readonly List<object> keys = new List<object>();
        readonly Dictionary<object, object> values = new Dictionary<object, object>();

        /// <summary>Found by the indexer, but not among Keys (the phone's theme resources).</summary>
        internal ResourceDictionary Theme;

        public ICollection Keys { get { return keys.ToArray(); } }

        public object this[object key]
        {
            get
            {
                object value;
                if (values.TryGetValue(key, out value)) return value;
                return Theme != null ? Theme[key] : null;
            }
            set
            {
                if (!values.ContainsKey(key)) keys.Add(key);
                values[key] = value;
            }
        }

        public void Add(object key, object value) { this[key] = value; }

        public bool Contains(object key) { return values.ContainsKey(key); }
    }

    /// <summary>Kept as written: templates are not applied.</summary>
    public class DataTemplate
    {
        internal Xml.Linq.XElement Markup;
    }

    public class Application
    {
        public Application()
        {
            Current = this;
            Resources = new ResourceDictionary { Theme = PhoneTheme() };
            ApplicationLifetimeObjects = new List<object>();
        }

        public static Application Current { get; private set; }

        public ResourceDictionary Resources { get; set; }
        public UIElement RootVisual { get; set; }
        public IList ApplicationLifetimeObjects { get; private set; }

        /// <summary>Builds the object tree of an embedded .xaml ("/Assembly;component/Path") onto the given root.</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(new[] { ";component/" }, StringSplitOptions.None);
            XamlLoader.Load(component, XamlLoader.Read(Reflection.Assembly.Load(parts[0]), parts[1]));
        }

        static ResourceDictionary PhoneTheme()
        {
            var theme = new ResourceDictionary();
            // The theme is fixed to a black background, white foreground and one accent colour,
            // where on the phone these brushes follow the theme and accent the user has chosen.
            theme["PhoneAccentBrush"] = new SolidColorBrush(Color.FromArgb(255, 27, 161, 226));
            theme["PhoneBackgroundBrush"] = new SolidColorBrush(Colors.Black);
            theme["PhoneForegroundBrush"] = new SolidColorBrush(Colors.White);
            return theme;
        }
    }

    public enum MessageBoxButton { OK, OKCancel }

    public enum MessageBoxResult { None, OK, Cancel }

    public static class MessageBox
    {
        /// <summary>Prints what the phone would show; the user answers OK.</summary>
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Console.WriteLine("[MessageBox] " + caption + ": " + messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}

namespace System.Windows.Input
{
    public enum Key { None, Enter, Escape }

    public class KeyEventArgs : RoutedEventArgs
    {
        public KeyEventArgs(Key key) { Key = key; }
        public Key Key { get; private set; }
    }

    public delegate void KeyEventHandler(object sender, KeyEventArgs e);

    public class GestureEventArgs : RoutedEventArgs
    {
        readonly Point position;

        public GestureEventArgs(Point position) { this.position = position; }

        /// <summary>Nothing is laid out, so every element sees the point where the gesture was made.</summary>
        public Point GetPosition(UIElement relativeTo) { return position; }
    }
}

namespace System.Windows.Threading
{
    /// <summary>A timer that really ticks, on a thread of the pool.</summary>
    public class DispatcherTimer
    {
        global::System.Threading.Timer timer;

        public TimeSpan Interval { get; set; }
        public bool IsEnabled { get { return timer != null; } }
        public event EventHandler Tick;

        public void Start()
        {
            // Tick runs on pool threads, so handlers can run alongside other code and each other,
            // unlike Silverlight's DispatcherTimer, which raises Tick on the UI thread.
            if (timer == null)
                timer = new global::System.Threading.Timer(_ => { if (Tick != null) Tick(this, EventArgs.Empty); }, null, Interval, Interval);
        }

        public void Stop()
        {
            if (timer != null) timer.Dispose();
            timer = null;
        }
    }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(object content, Uri uri) { Content = content; Uri = uri; }
        public object Content { get; private set; }
        public Uri Uri { get; private set; }
    }

    public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);

    public class NavigationService
    {
        readonly Microsoft.Phone.Controls.PhoneApplicationFrame frame;

        internal NavigationService(Microsoft.Phone.Controls.PhoneApplicationFrame frame) { this.frame = frame; }

        /// <summary>
        /// Always gives true, where the phone's Navigate gives false when navigation does not
        /// start.
        /// </summary>
        public bool Navigate(Uri source) { frame.Navigate(source); return true; }

        public void GoBack() { frame.GoBack(); }
    }
}
