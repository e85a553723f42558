// Stand-in for GMap.NET (GMap.NET.Core / GMap.NET.WindowsForms): a plain map control with no
// tiles and no map provider. Only the namespaces the program imports and the members its map
// screens call are here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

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
    /// <summary>
    /// This class has no members here, unlike GMap.NET, where it lists the map providers, so no
    /// provider can be chosen or named.
    /// </summary>
    public static class GMapProviders { }
}

namespace GMap.NET.WindowsForms
{
    /// <summary>
    /// Draws the routes and markers of its overlays on a blank surface. Position is the point at
    /// the centre; at Zoom z, 360 degrees span 256 * 2^z pixels. The right button drags the map,
    /// the wheel zooms; a left click is left to the screen (FromLocalToLatLng).
    /// </summary>
    public class GMapControl : UserControl
    {
        const int MinZoom = 2, MaxZoom = 18;
        PointLatLng position;
        double zoom = 12;
        Point? arrasto;

        public GMapControl()
        {
            BackColor = Color.White;
            BorderStyle = BorderStyle.FixedSingle;
            DoubleBuffered = true;
            Overlays = new List<GMapOverlay>();
        }

        public List<GMapOverlay> Overlays { get; private set; }

        public PointLatLng Position
        {
            get { return position; }
            set { position = value; Invalidate(); }
        }

        public double Zoom
        {
            get { return zoom; }
            set { zoom = Math.Max(MinZoom, Math.Min(MaxZoom, value)); Invalidate(); }
        }

        /// <summary>
        /// Degrees map linearly to pixels for latitude as well as longitude. GMap.NET instead uses
        /// a Mercator projection, where the latitude scale grows away from the equator. Points and
        /// clicks far from the centre therefore land at other pixels here than on a real map. At
        /// zoom 12 this gives 256 * 4096 / 360, about 2913 pixels per degree.
        /// </summary>
        double PixelsPorGrau { get { return 256 * Math.Pow(2, zoom) / 360; } }

        public PointLatLng FromLocalToLatLng(int x, int y)
        {
            return new PointLatLng(position.Lat - (y - Height / 2.0) / PixelsPorGrau, position.Lng + (x - Width / 2.0) / PixelsPorGrau);
        }

        PointF Local(PointLatLng p)
        {
            return new PointF((float)(Width / 2.0 + (p.Lng - position.Lng) * PixelsPorGrau), (float)(Height / 2.0 - (p.Lat - position.Lat) * PixelsPorGrau));
        }

        /// <summary>
        /// Centres the markers of the overlay named (of every overlay when null) at the largest zoom
        /// that shows them all; false when there is none.
        /// </summary>
        public bool ZoomAndCenterMarkers(string overlayId)
        {
            List<PointLatLng> pontos = Overlays.Where(o => overlayId == null || o.Id == overlayId)
                .SelectMany(o => o.Markers).Select(m => m.Position).ToList();
            if (pontos.Count == 0) return false;
            double norte = pontos.Max(p => p.Lat), sul = pontos.Min(p => p.Lat);
            double leste = pontos.Max(p => p.Lng), oeste = pontos.Min(p => p.Lng);
            position = new PointLatLng((norte + sul) / 2, (leste + oeste) / 2);
            double graus = Math.Max(Math.Max(norte - sul, leste - oeste), 1e-6);
            int lado = Math.Max(Math.Min(Width, Height) - 60, 50);
            Zoom = Math.Floor(Math.Log(lado * 360 / (256 * graus), 2));
            return true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            foreach (GMapOverlay overlay in Overlays)
            {
                foreach (GMapRoute rota in overlay.Routes.Where(r => r.Points.Count > 1))
                    g.DrawLines(rota.Stroke, rota.Points.Select(Local).ToArray());
                foreach (GMapMarker marcador in overlay.Markers)
                {
                    PointF p = Local(marcador.Position);
                    using (Brush cor = new SolidBrush(marcador.Cor))
                        g.FillEllipse(cor, p.X - 5, p.Y - 5, 10, 10);
                    g.DrawEllipse(Pens.Black, p.X - 5, p.Y - 5, 10, 10);
                    if (!string.IsNullOrEmpty(marcador.ToolTipText))
                        g.DrawString(marcador.ToolTipText, Font, Brushes.Black, p.X + 7, p.Y - 7);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) arrasto = e.Location;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (arrasto.HasValue)
            {
                position = new PointLatLng(position.Lat + (e.Y - arrasto.Value.Y) / PixelsPorGrau, position.Lng - (e.X - arrasto.Value.X) / PixelsPorGrau);
                arrasto = e.Location;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            arrasto = null;
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            Zoom = zoom + Math.Sign(e.Delta);
            base.OnMouseWheel(e);
        }
    }

    public class GMapOverlay
    {
        public GMapOverlay(string id)
        {
            Id = id;
            Markers = new List<GMapMarker>();
            Routes = new List<GMapRoute>();
        }

        public string Id { get; private set; }
        public List<GMapMarker> Markers { get; private set; }
        public List<GMapRoute> Routes { get; private set; }
    }

    public abstract class GMapMarker
    {
        protected GMapMarker(PointLatLng position) { Position = position; }
        public PointLatLng Position { get; set; }
        /// <summary>Written beside the marker at all times.</summary>
        public string ToolTipText { get; set; }
        internal abstract Color Cor { get; }
    }

    public class GMapRoute
    {
        public GMapRoute(IEnumerable<PointLatLng> points, string name)
        {
            Points = new List<PointLatLng>(points);
            Name = name;
            Stroke = new Pen(Color.Blue, 3);
        }

        public List<PointLatLng> Points { get; private set; }
        public string Name { get; set; }
        public Pen Stroke { get; set; }

        /// <summary>Length in km along the points (great circles on a 6371 km sphere).</summary>
        public double Distance
        {
            get
            {
                double km = 0;
                for (int i = 1; i < Points.Count; i++)
                {
                    double lat1 = Points[i - 1].Lat * Math.PI / 180, lat2 = Points[i].Lat * Math.PI / 180;
                    double dLat = lat2 - lat1, dLng = (Points[i].Lng - Points[i - 1].Lng) * Math.PI / 180;
                    double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(dLng / 2), 2);
                    km += 2 * 6371 * Math.Asin(Math.Min(1, Math.Sqrt(a)));
                }
                return km;
            }
        }
    }
}

namespace GMap.NET.WindowsForms.Markers
{
    /// <summary>
    /// Only three colours exist here, unlike GMap.NET's much longer list of marker types.
    /// </summary>
    public enum GMarkerGoogleType { green, red, blue }

    /// <summary>
    /// Drawn as a filled 10-pixel circle with a black outline instead of GMap.NET's pin image. Its
    /// colour comes from Cor: green, red, or blue for any other type.
    /// </summary>
    public class GMarkerGoogle : GMapMarker
    {
        readonly GMarkerGoogleType type;

        public GMarkerGoogle(PointLatLng p, GMarkerGoogleType type) : base(p) { this.type = type; }

        internal override Color Cor
        {
            get { return type == GMarkerGoogleType.green ? Color.Green : type == GMarkerGoogleType.red ? Color.Red : Color.Blue; }
        }
    }
}
