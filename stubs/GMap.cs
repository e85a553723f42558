// Stand-in for GMap.NET (GMap.NET.Core / GMap.NET.WindowsForms): a plain map control with no
// tiles and no map provider. Only the namespaces the program imports and the members its map
// screens call are here.
namespace GMap.NET
{
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng) { Lat = lat; Lng = lng; }
        public double Lat { get; set; }
        public double Lng { get; set; }
    }
}

namespace GMap.NET.MapProviders
{
    public static class GMapProviders { }
}

namespace GMap.NET.WindowsForms
{
    public class GMapControl : System.Windows.Forms.UserControl { }
}

namespace GMap.NET.WindowsForms.Markers
{
    public class GMarkerGoogle { }
}
