using System;
using System.Collections.ObjectModel;
using System.Device.Location;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls.Maps;
using Microsoft.Phone.Controls.Maps.Core;

namespace MapModes
{
    /// <summary>
    /// The tile layer map mode.
    /// A mode that connects to a server and returns tiles.
    /// </summary>
    public class TileLayerMapMode : MercatorMode
    {
        readonly AttributionCollection attributionsCollection;
        readonly MapTileLayer tileLayer = new MapTileLayer();
        readonly MapTileSource tileSource = new MapTileSource();
        readonly ObservableCollection<AttributionInfo> attributions = new ObservableCollection<AttributionInfo>();

        /// <summary>
        /// The constructor.
        /// </summary>
        public TileLayerMapMode()
        {
            // The source is attached once here; later url and zoom changes go straight to the same
            // object.
            tileLayer.TileSources.Add(tileSource); 
            attributions.Add(new AttributionInfo() { Text = string.Empty});
            attributionsCollection = new AttributionCollection(attributions);
        }

        /// <summary>
        /// Gets or sets the mode name.
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// Gets or sets the mode discription.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the mode background.
        /// This will only be shown if the mode can be seen.
        /// </summary>
        public ModeBackground Background { get; set; }
        
        /// <summary>
        /// Gets or sets the tile url format, including parameters.
        /// Example: http://h.ecn.t0.tiles.virtualearth.net/tiles/h{1}.jpeg?g=3824&amp;mkt=en-gb
        /// </summary>
        public string TileUrlFormat
        {
            get { return tileSource.TileUrlFormat; }
            set { tileSource.TileUrlFormat = value; }
        }

        /// <summary>
        /// Gets or sets the maximum zoom level the map provides.
        /// </summary>
        public int MaxZoomLevel
        {
            get { return tileSource.MaxZoomLevel; }
            set { tileSource.MaxZoomLevel = value; }
        }
        
        /// <summary>
        /// Gets or sets the copyright. Changing the year in the string
        /// to {0} will correctly show the current year.
        /// </summary>
        public string Copyright 
        { 
            // The year is formatted once when set. Literal braces must be doubled, or
            // String.Format throws.
            set { attributions[0].Text = String.Format(value, DateTime.Now.Year.ToString()); }
            get { return attributions[0].Text; } 
        }

        /// <summary>
        /// Gets the visual content of this map mode
        /// </summary>
        public override UIElement Content
        {
            get { return tileLayer; }
        }

        /// <summary>
        /// Gets the attribution collection of strings representing 
        /// the copyright of the tiles and terms of use links.
        /// </summary>
        public override AttributionCollection Attributions
        {
            get { return attributionsCollection; }
        }

        /// <summary>
        /// Gets the background for this mode
        /// </summary>
        public override ModeBackground ModeBackground
        {
            get { return Background; }
        }

        /// <summary>
        /// Gets the zoom level range this mode supports.
        /// </summary>
        public override Range<double> ZoomRange
        {
            // Tied to the tile source's maximum, so the map and GetUri reject the same zoom
            // levels.
            get { return new Range<double>(1d, tileSource.MaxZoomLevel); }
        }
    }
    
    /// <summary>
    /// The map tile source. Returns the uri of tiles
    /// to supply to the ui elements.
    /// </summary>
    class MapTileSource : TileSource
    {
        /// <summary>
        /// The tile url format. Includes slots for the location
        /// to be inserted via string.Format.
        /// </summary>
        public string TileUrlFormat;

        /// <summary>
        /// Gets the maximum zoom level the map provides.
        /// </summary>
        public int MaxZoomLevel = 18;

        /// <summary>
        /// Gets the tile uri from the tile url format.
        /// The first parameter is the zoom level, the next two
        /// are the x and y tile coordinates. No uri is returned
        /// above the maximum zoom level.
        /// </summary>
        /// <param name="x">The x tile position.</param>
        /// <param name="y">The y tile position.</param>
        /// <param name="zoomLevel">The zoom.</param>
        public override Uri GetUri(int x, int y, int zoomLevel)
        {
            // A null uri means no tile is requested for this position.
            Uri u = null;
            if (zoomLevel <= MaxZoomLevel)
            {
                // Throws if TileUrlFormat is null or not an absolute uri. {0} is zoom, {1} is x
                // and {2} is y.
                u = new Uri(String.Format(TileUrlFormat, zoomLevel, x, y));
            }
            return u;
        }
    }
}
