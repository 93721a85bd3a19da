// Stand-in for the Windows Phone 7.1 SDK: the Bing Maps control (Microsoft.Phone.Controls.Maps and
// .Core), only what the project calls. It draws nothing: it keeps the view (centre, zoom level, size
// of a portrait phone screen) and projects with the Mercator projection; it hands the view to its
// mode as the real control does.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Device.Location;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using Microsoft.Phone.Controls.Maps.Core;

namespace Microsoft.Phone.Controls.Maps
{
    public class MapEventArgs : EventArgs { }

    public class MapInputEventArgs : EventArgs { }

    public abstract class CredentialsProvider { }

    public class ApplicationIdCredentialsProvider : CredentialsProvider
    {
        public ApplicationIdCredentialsProvider(string applicationId) { }
    }

    public class MapBase : Control
    {
        MapMode mode;
        GeoCoordinate center = new GeoCoordinate(0, 0);
        double zoomLevel = 1;

        public MapBase() { Children = new List<UIElement>(); }

        public IList<UIElement> Children { get; private set; }
        public CredentialsProvider CredentialsProvider { get; set; }

        public event EventHandler<MapEventArgs> ViewChangeOnFrame;
        public event EventHandler<MapInputEventArgs> MapPan;
        public event EventHandler<MapInputEventArgs> MapZoom;

        /// <summary>Deactivates the old mode and activates the new one in a layer of this map, at the map's size.</summary>
        public MapMode Mode
        {
            get { return mode; }
            set
            {
                if (mode != null) mode.Deactivating();
                var previous = mode;
                mode = value;
                if (mode != null)
                {
                    mode.ViewportSize = new Size(ActualWidth, ActualHeight);
                    mode.Activating(previous, new MapLayer { ParentMap = this }, new MapLayer { ParentMap = this });
                }
                OnViewChanged();
            }
        }

        public GeoCoordinate Center
        {
            get { return center; }
            set { center = value; OnViewChanged(); }
        }

        public double ZoomLevel
        {
            get { return zoomLevel; }
            set { zoomLevel = value; OnViewChanged(); }
        }

        public Point LocationToViewportPoint(GeoCoordinate location)
        {
            Point p = MercatorUtility.LocationToLogicalPoint(location), c = MercatorUtility.LocationToLogicalPoint(center);
            double scale = WorldSize;
            return new Point((p.X - c.X) * scale + ActualWidth / 2, (p.Y - c.Y) * scale + ActualHeight / 2);
        }

        public GeoCoordinate ViewportPointToLocation(Point viewportPoint)
        {
            Point c = MercatorUtility.LocationToLogicalPoint(center);
            double scale = WorldSize;
            return MercatorUtility.LogicalPointToLocation(new Point(c.X + (viewportPoint.X - ActualWidth / 2) / scale, c.Y + (viewportPoint.Y - ActualHeight / 2) / scale));
        }

        /// <summary>Pixels across the world at the current zoom level (256 pixel tiles).</summary>
        double WorldSize { get { return 256 * Math.Pow(2, zoomLevel); } }

        void OnViewChanged()
        {
            if (ViewChangeOnFrame != null) ViewChangeOnFrame(this, new MapEventArgs());
        }

        /// <summary>What the user's finger does to the map: pans it to a new centre.</summary>
        internal void Pan(GeoCoordinate newCenter)
        {
            Center = newCenter;
            if (MapPan != null) MapPan(this, new MapInputEventArgs());
        }
    }

    public class Map : MapBase { }

    public class MapLayer : MapLayerBase
    {
        public static readonly DependencyProperty PositionProperty = new DependencyProperty();

        public MapBase ParentMap { get; internal set; }
    }

    public class MapItemsControl : ItemsControl { }

    public class LocationCollection : List<GeoCoordinate> { }

    public class MapPolyline : Shape
    {
        public LocationCollection Locations { get; set; }
    }

    public class Pushpin : ContentControl
    {
        public GeoCoordinate Location { get; set; }
    }

    public class MapTileLayer : FrameworkElement
    {
        public MapTileLayer() { TileSources = new List<TileSource>(); }
        public IList<TileSource> TileSources { get; private set; }
    }

    public class AttributionInfo
    {
        public string Text { get; set; }
    }

    /// <summary>The road map is drawn on a light background, the aerial imagery on a dark one.</summary>
    public class RoadMode : MercatorMode
    {
        public override ModeBackground ModeBackground { get { return ModeBackground.Light; } }
    }

    public class AerialMode : MercatorMode { }

    /// <summary>The key of a tile: one base-4 digit a level, from the top level down, x bits odd, y bits even.</summary>
    public class QuadKey
    {
        public QuadKey(int x, int y, int zoomLevel)
        {
            var key = new StringBuilder();
            for (int level = zoomLevel; level > 0; --level)
            {
                int mask = 1 << (level - 1);
                key.Append((char)('0' + ((x & mask) != 0 ? 1 : 0) + ((y & mask) != 0 ? 2 : 0)));
            }
            Key = key.ToString();
        }

        public string Key { get; private set; }
    }
}

namespace Microsoft.Phone.Controls.Maps.Core
{
    public enum ModeBackground { Dark, Light }

    public class Range<T>
    {
        public Range(T from, T to) { From = from; To = to; }
        public T From { get; private set; }
        public T To { get; private set; }
    }

    public class MapLayerBase : Panel { }

    public class AttributionCollection : ReadOnlyCollection<AttributionInfo>, INotifyCollectionChanged
    {
        public AttributionCollection(ObservableCollection<AttributionInfo> list) : base(list)
        {
            list.CollectionChanged += (o, e) => { if (CollectionChanged != null) CollectionChanged(this, e); };
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;
    }

    public abstract class MapMode
    {
        /// <summary>The Bing imagery's own attribution, for the modes that show it.</summary>
        readonly AttributionCollection attributions = new AttributionCollection(new ObservableCollection<AttributionInfo> { new AttributionInfo { Text = "© Microsoft Corporation" } });

        public Size ViewportSize { get; set; }
        public virtual UIElement Content { get { return null; } }
        public virtual AttributionCollection Attributions { get { return attributions; } }
        public virtual ModeBackground ModeBackground { get { return ModeBackground.Dark; } }
        public virtual Range<double> ZoomRange { get { return new Range<double>(1, 21); } }
        public virtual void Activating(MapMode previousMode, MapLayerBase modeLayer, MapLayerBase modeForegroundLayer) { }
        public virtual void Deactivating() { }
    }

    public abstract class MercatorMode : MapMode { }

    public abstract class TileSource
    {
        public abstract Uri GetUri(int x, int y, int zoomLevel);
    }

    /// <summary>The Mercator projection onto the logical square 0..1 (0,0 top left at 85.05 N, 180 W).</summary>
    public static class MercatorUtility
    {
        public static Point LocationToLogicalPoint(GeoCoordinate location)
        {
            double sin = Math.Sin(location.Latitude * Math.PI / 180);
            return new Point((location.Longitude + 180) / 360, 0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI));
        }

        internal static GeoCoordinate LogicalPointToLocation(Point point)
        {
            double latitude = 90 - 360 * Math.Atan(Math.Exp((point.Y - 0.5) * 2 * Math.PI)) / Math.PI;
            return new GeoCoordinate(latitude, point.X * 360 - 180);
        }
    }
}
