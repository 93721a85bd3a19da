using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Device.Location;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Phone.Controls.Maps;
using Microsoft.Phone.Controls.Maps.Core;

namespace MapModes
{
    /// <summary>
    /// The deep zoom map mode. Shows tiles through a
    /// multiscale image that follows the view of the parent map.
    /// </summary>
    public class DeepZoomMapMode : MercatorMode
    {
        readonly AttributionCollection attributionsCollection;
        MapBase parentMap;
        readonly MultiScaleImage mapImage = new MultiScaleImage() {  UseSprings = false };
        readonly ObservableCollection<AttributionInfo> attributions = new ObservableCollection<AttributionInfo>();

        /// <summary>
        /// The constructor.
        /// </summary>
        public DeepZoomMapMode()
        {
            // Matches the default of the tile layer mode; must be set before Activating, which
            // reads it.
            MaxZoomLevel = 18;
            attributions.Add(new AttributionInfo() { Text = string.Empty });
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
        /// Gets or sets the tile url format, including parameters.
        /// Example: http://h.ecn.t0.tiles.virtualearth.net/tiles/h{1}.jpeg?g=3824&amp;mkt=en-gb
        /// </summary>
        public string TileUrlFormat { get; set; }
        
        /// <summary>
        /// Gets or sets the mode background.
        /// This will only be shown if the mode can be seen.
        /// </summary>
        public ModeBackground Background { get; set; }

        /// <summary>
        /// Gets or sets the maximum zoom level the map provides.
        /// </summary>
        public int MaxZoomLevel { get; set; }
        
        /// <summary>
        /// Gets or sets the copyright. Changing the year in the string
        /// to {0} will correctly show the current year.
        /// </summary>
        public string Copyright 
        { 
            // The year is formatted once, when the value is set. Braces other than {0} in the
            // string must be doubled, or String.Format throws.
            set { attributions[0].Text = String.Format(value, DateTime.Now.Year.ToString()); }
            get { return attributions[0].Text; } 
        }

        /// <summary>
        /// Gets the visual content of this map mode
        /// </summary>
        public override UIElement Content
        {
            get { return mapImage; }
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
            // The zoom range comes from MaxZoomLevel, so the map cannot zoom in further than the
            // tile source provides.
            get { return new Range<double>(1.0, MaxZoomLevel); } 
        }

        /// <summary>
        /// Activates the map mode and takes control.
        /// </summary>
        /// <param name="previousMode">The previous mode.</param>
        /// <param name="modeLayer">The map layer to place visible content.</param>
        /// <param name="modeForegroundLayer">The map layer above the mode layer.</param>
        public override void Activating(MapMode previousMode, MapLayerBase modeLayer, MapLayerBase modeForegroundLayer)
        {
            base.Activating(previousMode, modeLayer, modeForegroundLayer);
            // A new source is built on every activation, so changes to TileUrlFormat or
            // MaxZoomLevel made while the mode is inactive take effect the next time it is shown.
            mapImage.Source = new DeepZoomTileSource(TileUrlFormat, 256, MaxZoomLevel);
            // This cast throws if the layer passed in is not a MapLayer.
            parentMap = ((MapLayer)modeLayer).ParentMap;
            // Unsubscribed in Deactivating; the same parentMap field must still hold the map at
            // that point.
            parentMap.ViewChangeOnFrame += MapViewChanged;
        }

        /// <summary>
        /// Deactivates the map mode and gives control up.
        /// </summary>
        public override void Deactivating()
        {
            base.Deactivating();
            parentMap.ViewChangeOnFrame -= MapViewChanged;
            // Clearing the source stops the image from requesting tiles while another mode is
            // shown.
            mapImage.Source = null;
        }
        
        /// <summary>
        /// Called when the view in the parent map changes.
        /// </summary>
        void MapViewChanged(object sender, MapEventArgs e)
        {
            SetView(parentMap.Center, parentMap.ZoomLevel);
        }

        /// <summary>
        /// Sets the center point and zoom level that the mode should be using.
        /// </summary>
        /// <param name="center">The center of the view.</param>
        /// <param name="zoomLevel">The new zoom level.</param>
        void SetView(GeoCoordinate center, double zoomLevel)
        {
            Point centerLoc = MercatorUtility.LocationToLogicalPoint(center);
            // Pixels across the whole world at this zoom level, with 256 pixel tiles: zoom 0 gives
            // 256, zoom 1 gives 512, zoom 3 gives 2048.
            double scaleFactor = 256d * Math.Pow(2, zoomLevel);
            // The origin is the center minus half the viewport in logical units, so the map center
            // sits in the middle. Example: at zoom 1 the scale is 512, so a 480 pixel wide
            // viewport spans 480/512 = 0.9375 logical units and the origin X is the center X minus
            // 0.46875.
            mapImage.ViewportOrigin = new Point(centerLoc.X - (0.5 * ViewportSize.Width / scaleFactor), centerLoc.Y - (0.5 * ViewportSize.Height / scaleFactor));
            // ViewportWidth is in logical units where 1.0 is the full image width, so it shrinks
            // by half with each zoom step.
            mapImage.ViewportWidth = ViewportSize.Width / scaleFactor;
        }
    }
    
    /// <summary>
    /// The deep zoom tile source. Returns the uri of tiles
    /// to supply to the Multiscale Image.
    /// </summary>
    class DeepZoomTileSource : MultiScaleTileSource
    {
        string tileUrlFormat;
        int maxZoomLevel;
        bool usesQuadKey;
        
        /// <summary>
        /// The constructor. 
        /// </summary>
        /// <param name="tileUrlFormat">
        /// The tile url format. Includes slots for the location
        /// to be inserted via string.format.
        /// </param>
        /// <param name="tileSize">The size in pixels of the tile.</param>
        /// <param name="maxZoomLevel">
        /// The maximum zoom level supported by the tile layer. 
        /// This is not the supported max zoom level of the parent
        /// map, but of this mode.
        /// </param>
        public DeepZoomTileSource(string tileUrlFormat, int tileSize, int maxZoomLevel)
            : base(tileSize * (1 << maxZoomLevel), tileSize * (1 << maxZoomLevel), tileSize, tileSize, 0)
        {
            this.tileUrlFormat = tileUrlFormat;
            this.maxZoomLevel = maxZoomLevel;
            // Only urls on this host are given quadkeys; every other format gets zoom, x and y.
            this.usesQuadKey = tileUrlFormat.Contains("tiles.virtualearth.net/");
        }

        /// <summary>
        /// Gets the uri of images for a deep zoom image pyramid.
        /// </summary>
        /// <param name="tileLevel">The level of this tile from the multiscale imagery. Map zoom level 0 is level 8.</param>
        /// <param name="tilePositionX">The x position of the tile on the level.</param>
        /// <param name="tilePositionY">The y position of the tile on the level.</param>
        /// <param name="tileImageLayerSources">Return layers to overlay for details.</param>
        protected override void GetTileLayers(int tileLevel, int tilePositionX, int tilePositionY, IList<object> tileImageLayerSources)
        {
            // The full image is 256 * 2^maxZoomLevel pixels wide, and levels below 8 are smaller
            // than one 256 pixel tile, so level 8 is map zoom 0. Example: tile level 11 is map
            // zoom 3.
            int effectiveLevel = tileLevel - 8;
            
            // Zoom 0 is never requested, and levels past the maximum would ask for tiles the
            // server does not provide; the layer list is left empty for them.
            if (effectiveLevel >= 1 && effectiveLevel <= maxZoomLevel)
            {
                string uri;
                if (usesQuadKey)
                {
                    string quad = new QuadKey(tilePositionX, tilePositionY, effectiveLevel).Key;
                    // Quadkey servers take the quadkey's last digit as {0}, which picks one of
                    // the numbered hosts, and the quadkey as {1}.
                    uri = string.Format(tileUrlFormat, quad[quad.Length - 1], quad);
                }
                else
                {
                    uri = string.Format(tileUrlFormat, effectiveLevel, tilePositionX, tilePositionY);
                }
                tileImageLayerSources.Add(new Uri(uri));
            }
        }
    }
}
