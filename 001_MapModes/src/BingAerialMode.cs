using System.Net.NetworkInformation;
using Microsoft.Phone.Controls.Maps;
using Microsoft.Phone.Controls.Maps.Core;
using System.Device.Location;
using System.Windows;
using System.Windows.Controls;

namespace MapModes
{
    /// <summary>
    /// The bing maps aerial mode.
    /// This is the satelite imagery in the bing 
    /// mode of Windows Phone.
    /// </summary>
    public class BingAerialMode : AerialMode
    {
        /// <summary>
        /// Not used by the map itself; it is only there to be shown with Description.
        /// </summary>
        public string Name { get; set; }

        public string Description { get; set; }
    }
}
