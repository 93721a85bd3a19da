using System.Net.NetworkInformation;
using Microsoft.Phone.Controls.Maps;
using Microsoft.Phone.Controls.Maps.Core;
using System.Device.Location;
using System.Windows;
using System.Windows.Controls;

namespace MapModes
{
    /// <summary>
    /// The bing maps road mode.
    /// This is a road map in the bing mode of
    /// Windows Phone.
    /// </summary>
    public class BingRoadMode : RoadMode
    {
        /// <summary>
        /// Gets or sets the mode name.
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// Gets or sets the mode discription.
        /// </summary>
        public string Description { get; set; }
    }
}
