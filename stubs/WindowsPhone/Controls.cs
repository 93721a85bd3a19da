// Stand-in for the Windows Phone 7.1 SDK: System.Windows.Controls, .Media, .Media.Animation,
// .Shapes, .Data and System.ComponentModel.ICollectionView, only what the project calls. Plain:
// nothing is drawn, laid out, templated or bound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public enum Orientation { Vertical, Horizontal }

    public class Control : FrameworkElement
    {
        /// <summary>
        /// Always reports success. In Silverlight, Focus returns false when the control cannot take
        /// focus, for example when it is not visible or not in the tree.
        /// </summary>
        public bool Focus() { return true; }
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }
    }

    public class UserControl : Control
    {
        public UIElement Content { get; set; }
    }

    public class Panel : FrameworkElement
    {
        public Panel() { Children = new List<UIElement>(); }
        public IList<UIElement> Children { get; private set; }
    }

    public class Grid : Panel { }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        internal void RaiseClick() { if (Click != null) Click(this, new RoutedEventArgs()); }
    }

    namespace Primitives
    {
        public class ToggleButton : ContentControl
        {
            bool? isChecked = false;

            public event RoutedEventHandler Checked;
            public event RoutedEventHandler Unchecked;

            public bool? IsChecked
            {
                get { return isChecked; }
                set
                {
                    if (isChecked == value) return;
                    isChecked = value;
                    // Setting null raises Unchecked here. Silverlight's ToggleButton raises
                    // Indeterminate for null.
                    var handler = value == true ? Checked : Unchecked;
                    if (handler != null) handler(this, new RoutedEventArgs());
                }
            }
        }
    }

    /// <summary>
    /// Checking one RadioButton leaves the others of its GroupName checked, unlike Silverlight,
    /// which unchecks them.
    /// </summary>
    public class RadioButton : Primitives.ToggleButton
    {
        public string GroupName { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class TextBox : Control
    {
        public string Text { get; set; }
        /// <summary>
        /// Does nothing in this stub; in Silverlight it selects the whole text.
        /// </summary>
        public void SelectAll() { }
    }

    public class ProgressBar : Control
    {
        public bool IsIndeterminate { get; set; }
    }

    public class ItemsControl : Control
    {
        public ItemsControl() { Items = new List<object>(); }
        public IList<object> Items { get; private set; }
        public IEnumerable ItemsSource { get; set; }
        public DataTemplate ItemTemplate { get; set; }

        internal IList<object> ShownItems
        {
            get { return ItemsSource != null ? ItemsSource.Cast<object>().ToList() : Items; }
        }
    }

    public class SelectionChangedEventArgs : RoutedEventArgs { }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class ListBox : ItemsControl
    {
        int selectedIndex = -1;

        public event SelectionChangedEventHandler SelectionChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (selectedIndex == value) return;
                selectedIndex = value;
                if (SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs());
            }
        }

        public object SelectedItem
        {
            get { return selectedIndex >= 0 && selectedIndex < ShownItems.Count ? ShownItems[selectedIndex] : null; }
        }

        /// <summary>
        /// Empty in this stub; Silverlight scrolls the list until the item is shown.
        /// </summary>
        public void ScrollIntoView(object item) { }
    }

    /// <summary>The image of a multiscale tile source: it asks the source for the tiles it shows.</summary>
    public class MultiScaleImage : FrameworkElement
    {
        public bool UseSprings { get; set; }
        public MultiScaleTileSource Source { get; set; }
        public Point ViewportOrigin { get; set; }
        public double ViewportWidth { get; set; }

        /// <summary>What the image asks its source for one tile it draws: that tile's image layers.</summary>
        public IList<object> GetTileLayers(int tileLevel, int tilePositionX, int tilePositionY)
        {
            var layers = new List<object>();
            Source.TileLayers(tileLevel, tilePositionX, tilePositionY, layers);
            return layers;
        }
    }

    public abstract class MultiScaleTileSource
    {
        protected MultiScaleTileSource(int imageWidth, int imageHeight, int tileWidth, int tileHeight, int tileOverlap) { }

        protected abstract void GetTileLayers(int tileLevel, int tilePositionX, int tilePositionY, IList<object> tileImageLayerSources);

        internal void TileLayers(int tileLevel, int tilePositionX, int tilePositionY, IList<object> layers)
        {
            GetTileLayers(tileLevel, tilePositionX, tilePositionY, layers);
        }
    }
}

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A, R, G, B;

        public static Color FromArgb(byte a, byte r, byte g, byte b) { return new Color { A = a, R = r, G = g, B = b }; }
    }

    public static class Colors
    {
        public static Color Black { get { return Color.FromArgb(255, 0, 0, 0); } }
        public static Color White { get { return Color.FromArgb(255, 255, 255, 255); } }
    }

    public class Brush { }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush() { }
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    /// <summary>A shape's outline; markup geometry is kept, not parsed.</summary>
    public class Geometry { }

    public class EllipseGeometry : Geometry
    {
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
    }

    public class Transform { }

    public class RotateTransform : Transform
    {
        public double Angle { get; set; }
    }

    public static class VisualTreeHelper
    {
        /// <summary>Nothing is laid out, so no element is found at any point.</summary>
        public static IEnumerable<UIElement> FindElementsInHostCoordinates(Point intersectingPoint, UIElement subtree)
        {
            return Enumerable.Empty<UIElement>();
        }
    }
}

namespace System.Windows.Media.Animation
{
    public class Timeline
    {
        internal string TargetName, TargetProperty;
        internal object Target;

        public TimeSpan? BeginTime { get; set; }
        public event EventHandler Completed;

        internal void RaiseCompleted() { if (Completed != null) Completed(this, EventArgs.Empty); }
    }

    public class DoubleAnimation : Timeline
    {
        public double? To { get; set; }
    }

    /// <summary>Begin runs at once: each animation sets its target's property to its To, then Completed is raised.</summary>
    public class Storyboard : Timeline
    {
        public Storyboard() { Children = new List<Timeline>(); }

        public IList<Timeline> Children { get; private set; }

        public static void SetTargetName(Timeline element, string name) { element.TargetName = name; }

        public static void SetTargetProperty(Timeline element, string path) { element.TargetProperty = path; }

        /// <summary>
        /// In Silverlight, Begin returns before anything changes: values move over each animation's
        /// duration, BeginTime delays the start, and Completed comes later. Here BeginTime and
        /// TargetName are not read, the reflection lookup works from Target and TargetProperty, and
        /// Completed is raised before Begin returns.
        /// </summary>
        public void Begin()
        {
            foreach (var animation in Children.OfType<DoubleAnimation>().Where(a => a.To.HasValue))
                animation.Target.GetType().GetProperty(animation.TargetProperty).SetValue(animation.Target, animation.To.Value);
            RaiseCompleted();
        }
    }
}

namespace System.Windows.Shapes
{
    public class Shape : FrameworkElement { }

    public class Path : Shape
    {
        public Geometry Data { get; set; }
    }

    public class Ellipse : Shape { }
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, Globalization.CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, Globalization.CultureInfo culture);
    }

    public class CollectionViewSource
    {
        ICollectionView view;

        public object Source { get; set; }

        public ICollectionView View
        {
            // The view is built once from the first Source and cast to IList. Setting Source later
            // keeps the old view, unlike Silverlight, where a new Source gives a new View.
            get { return view ?? (view = new ListCollectionView((IList)Source)); }
        }
    }

    /// <summary>A view over a list that keeps a current item.</summary>
    class ListCollectionView : ICollectionView
    {
        readonly IList source;

        public ListCollectionView(IList source) { this.source = source; }

        public object CurrentItem { get; private set; }
        public event EventHandler CurrentChanging;
        public event EventHandler CurrentChanged;

        public bool MoveCurrentTo(object item)
        {
            if (CurrentChanging != null) CurrentChanging(this, EventArgs.Empty);
            CurrentItem = item != null && source.Contains(item) ? item : null;
            if (CurrentChanged != null) CurrentChanged(this, EventArgs.Empty);
            return CurrentItem != null;
        }
    }
}

namespace System.ComponentModel
{
    public interface ICollectionView
    {
        object CurrentItem { get; }
        event EventHandler CurrentChanging;
        event EventHandler CurrentChanged;
        bool MoveCurrentTo(object item);
    }
}
