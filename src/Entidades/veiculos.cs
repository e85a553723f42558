using System;

namespace Trafego.Entidades
{
    /// <summary>
    /// A vehicle of a line in the passengers' app feed (AppLinha.AppVeiculos).
    /// It carries the car's last GPS fix (public.carros gps_*).
    /// </summary>
    class veiculos
    {
        public string carro { get; set; }
        public string latitude { get; set; }
        public string longitude { get; set; }
        public DateTime data { get; set; }
        public int idViagem { get; set; }
    }
}
