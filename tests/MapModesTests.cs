/*
 * Checks the map modes from the MapModes namespace. Bing modes carry a name and description, and a
 * tile layer mode turns its URL format into tile addresses within its zoom range. A deep zoom mode
 * drives a MultiScaleImage from the map's view and builds either quadkey or zoom/x/y tile URLs.
 * Each test builds a mode directly, and the deep zoom tests attach it to a Map so the mode can
 * read the map's view.
 */
using System;
using System.Device.Location;
using System.Windows.Controls;
using MapModes;
using Microsoft.Phone.Controls.Maps;
using Microsoft.Phone.Controls.Maps.Core;
using Xunit;

namespace MoreMaps.Tests
{
    public class MapModesTests
    {
        [Fact]
        public void BingModesCarryNameAndDescriptionForTheModeList()
        {
            var road = new BingRoadMode { Name = "Road", Description = "Streets" };
            var aerial = new BingAerialMode { Name = "Aerial", Description = "Imagery" };

            Assert.Equal("Road: Streets", road.Name + ": " + road.Description);
            Assert.Equal("Aerial: Imagery", aerial.Name + ": " + aerial.Description);
        }

        [Fact]
        public void TileLayerModeGivesZoomXYUrlsUpToItsMaximumWithItsRangeCopyrightAndBackground()
        {
            var mode = new TileLayerMapMode
            {
                TileUrlFormat = "http://tiles.example.org/{0}/{1}/{2}.png",
                MaxZoomLevel = 15,
                Copyright = "© {0} Example",
                Background = ModeBackground.Light
            };
            // The mode's content is a MapTileLayer. Its first tile source turns (x, y, zoom) into
            // a URL by filling {0} with the zoom, {1} with x and {2} with y.
            var source = ((MapTileLayer)mode.Content).TileSources[0];

            Assert.Equal(new Uri("http://tiles.example.org/15/3/4.png"), source.GetUri(3, 4, 15));
            // Zoom 16 is past MaxZoomLevel 15, so no tile URL is given.
            Assert.Null(source.GetUri(3, 4, 16));
            Assert.Equal(1.0, mode.ZoomRange.From);
            Assert.Equal(15.0, mode.ZoomRange.To);
            Assert.Equal("© " + DateTime.Now.Year + " Example", mode.Attributions[0].Text);
            Assert.Equal(ModeBackground.Light, mode.ModeBackground);
        }

        [Fact]
        public void DeepZoomModeFollowsTheMapsViewWhileActive()
        {
            var mode = new DeepZoomMapMode { TileUrlFormat = "http://tiles.example.org/{0}/{1}/{2}.png" };
            var image = (MultiScaleImage)mode.Content;
            var map = new Map { Mode = mode };

            // The expected Y origin takes the map view as 800 pixels tall, so half of it is 400.
            map.Center = new GeoCoordinate(0, 0);
            map.ZoomLevel = 1;

            // 480 pixels of a 512 pixel world, centred on (0.5, 0.5).
            Assert.Equal(480.0 / 512, image.ViewportWidth, 9);
            Assert.Equal(0.5 - 240.0 / 512, image.ViewportOrigin.X, 9);
            Assert.Equal(0.5 - 400.0 / 512, image.ViewportOrigin.Y, 9);

            // Once another mode is active, the deep zoom mode clears its image source and stops
            // updating the viewport, so zooming to 3 leaves the width as it was at zoom 1.
            map.Mode = new BingRoadMode();
            map.ZoomLevel = 3;

            Assert.Null(image.Source);
            Assert.Equal(480.0 / 512, image.ViewportWidth, 9);
        }

        [Fact]
        public void DeepZoomTilesUseQuadkeysOnVirtualEarthHostsAndZoomXYElsewhereWithin1ToMax()
        {
            var quadMode = new DeepZoomMapMode { TileUrlFormat = "http://h.ecn.t0.tiles.virtualearth.net/tiles/h{1}.jpeg?g=3824&mkt=en-gb", MaxZoomLevel = 3 };
            var xyMode = new DeepZoomMapMode { TileUrlFormat = "http://tiles.example.org/{0}/{1}/{2}.png", MaxZoomLevel = 3 };
            // Each mode is attached to a map before its tiles are requested; the maps themselves
            // are not used again.
            new Map { Mode = quadMode };
            new Map { Mode = xyMode };
            var quadImage = (MultiScaleImage)quadMode.Content;
            var xyImage = (MultiScaleImage)xyMode.Content;

            // Level 11 is zoom 3; tile (5, 2) is quadkey 121.
            Assert.Equal(new Uri("http://h.ecn.t0.tiles.virtualearth.net/tiles/h121.jpeg?g=3824&mkt=en-gb"), Assert.Single(quadImage.GetTileLayers(11, 5, 2)));
            Assert.Equal(new Uri("http://tiles.example.org/3/5/2.png"), Assert.Single(xyImage.GetTileLayers(11, 5, 2)));
            // Levels 8 and 12 correspond to zooms 0 and 4, outside the range of 1 to MaxZoomLevel
            // 3, so no tiles come back.
            Assert.Empty(xyImage.GetTileLayers(8, 0, 0));
            Assert.Empty(xyImage.GetTileLayers(12, 5, 2));
        }
    }
}
