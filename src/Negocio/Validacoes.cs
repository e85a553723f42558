using System;
using System.Globalization;
using Trafego.Entidades;

namespace Trafego.Negocio
{
    /// <summary>
    /// Conversions between the texts shown on the screens (pt-BR: dd/MM/yyyy, decimal comma,
    /// hours as HH:mm) and the values the database and the calculations take.
    /// </summary>
    public static class Validacoes
    {
        static readonly CultureInfo ptBR = new CultureInfo("pt-BR");

        /// <summary>
        /// A date text (dd/MM/yyyy, with or without time, or already yyyy-MM-dd) as yyyy-MM-dd.
        /// A text that is no date comes back unchanged.
        /// </summary>
        public static string dataBD(string data)
        {
            DateTime dt;
            string texto = (data ?? "").Trim();
            if (DateTime.TryParseExact(texto, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)
                || DateTime.TryParse(texto, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt)
                || DateTime.TryParse(texto, ptBR, DateTimeStyles.None, out dt)
                || DateTime.TryParse(texto, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return dt.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            return data;
        }

        public static string txtDouble(double valor, int decimais)
        {
            return valor.ToString("N" + decimais, CultureInfo.CurrentCulture);
        }

        public static string txtInt(int valor)
        {
            return valor.ToString("N0", CultureInfo.CurrentCulture);
        }

        public static double valorDouble(string valor)
        {
            double resultado;
            if (double.TryParse((valor ?? "").Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out resultado))
                return resultado;
            return 0;
        }

        public static int valorInt(string valor)
        {
            return (int)Math.Round(valorDouble(valor), MidpointRounding.AwayFromZero);
        }

        /// <summary>"HH:mm" as minutes; an empty text is 0.</summary>
        internal static int minutos(string hora)
        {
            if (string.IsNullOrWhiteSpace(hora)) return 0;
            string[] partes = hora.Trim().Split(':');
            int horas, mins = 0;
            int.TryParse(partes[0], out horas);
            if (partes.Length > 1) int.TryParse(partes[1], out mins);
            return horas * 60 + mins;
        }

        static string hora(int minutos)
        {
            return (minutos / 60).ToString("00") + ":" + (minutos % 60).ToString("00");
        }

        /// <summary>Sum of two HH:mm texts, past 24:00 without wrapping.</summary>
        public static string HorasSomar(string hora1, string hora2)
        {
            return hora(minutos(hora1) + minutos(hora2));
        }

        /// <summary>hora1 less hora2; 00:00 when hora2 is the larger.</summary>
        public static string HorasDiminuir(string hora1, string hora2)
        {
            return hora(Math.Max(0, minutos(hora1) - minutos(hora2)));
        }

        /// <summary>Time from inicial to final, through midnight when final is earlier; 00:00 when either is empty.</summary>
        public static string HorasDiferenca(string inicial, string final)
        {
            if (string.IsNullOrWhiteSpace(inicial) || string.IsNullOrWhiteSpace(final)) return "00:00";
            int diferenca = minutos(final) - minutos(inicial);
            if (diferenca < 0) diferenca += 24 * 60;
            return hora(diferenca);
        }

        public static int tipoEmpresa(int idTipo)
        {
            return new Tipos().tipoEmpresa(idTipo);
        }
    }
}
