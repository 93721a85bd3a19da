using System;
using System.Device.Location;
using System.Threading;
using System.Windows;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MoreMaps.Tests
{
    public class AppPartsTests
    {
        [Fact]
        public void CurrentRouteItemConverterMarksTheCurrentItemWithTheAccentBrush()
        {
            var application = new Application();
            var converter = new CurrentRouteItemConverter();
            Func<object, string, object> convert = (value, parameter) => converter.Convert(value, typeof(object), parameter, null);

            Assert.Same(application.Resources["PhoneAccentBrush"], convert(true, "Background"));
            Assert.Same(application.Resources["PhoneBackgroundBrush"], convert(false, "Background"));
            Assert.Same(application.Resources["PhoneAccentBrush"], convert(true, "Foreground"));
            Assert.Same(application.Resources["PhoneForegroundBrush"], convert(false, "Foreground"));
            Assert.Null(convert(true, "Border"));
            Assert.Null(convert("yes", "Background"));
        }

        [Fact]
        public void GeoPositionSimulatorMovesAfterStartAndStopsAfterStop()
        {
            var simulator = new GeoPositionSimulator();
            var moved = new ManualResetEventSlim();
            simulator.PositionChanged += (o, e) => moved.Set();

            simulator.Start();
            Assert.True(moved.Wait(TimeSpan.FromSeconds(3)));
            simulator.Stop();
            var stopped = simulator.Position.Location;
            // The pause after Stop gives any late update time to arrive; the final Assert.Same
            // then shows the location object was not replaced.
            Thread.Sleep(1500);

            Assert.True(stopped.Latitude > 52.520 && stopped.Longitude > 13.400);
            Assert.Equal(GeoPositionStatus.Initializing, simulator.Status);
            Assert.Same(stopped, simulator.Position.Location);
        }
    }
}
