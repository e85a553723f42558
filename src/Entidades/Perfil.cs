/*
 * Keeps one user's id, name, sector, two text values and a set of permission flags in static
 * properties. Every part of the program that reads Perfil therefore sees the same single copy, and
 * any assignment replaces the value for all readers.
 */
using Npgsql;
using System.Windows.Forms;

namespace Trafego.Entidades
{
    public class Perfil
    {
        /// <summary>
        /// Static properties keep their values for the life of the process and are never cleared
        /// automatically, so loading another user must reassign each flag later code checks, or the
        /// previous value stays.
        /// </summary>
        public static int idUsuario { get; set; }
        public static string usuario { get; set; }
        public static string setor { get; set; }
        public static string conexaoaccess { get; set; }
        public static bool usuarioConexaoBD { get; set; }
        public static bool usuarioCadastroUsuarios { get; set; }
        public static bool usuarioGerente { get; set; }
        public static bool usuarioMovimento { get; set; }
        public static bool usuarioFiscal { get; set; }
        public static bool usuarioFiscalGerente { get; set; }
        public static bool usuarioControladorCentral { get; set; }
        public static bool usuarioControladorVila { get; set; }
        public static bool usuarioEmpresas { get; set; }
        public static bool usuarioOcorrencias { get; set; }
        public static int usuarioEmpresasTipo { get; set; }
        public static bool usuarioConfereMovimento { get; set; }
        public static bool usuarioConfereOperacional { get; set; }
        public static bool usuarioConfereFinanceiro { get; set; }

        public static string arquivos { get; set; }

        public static bool somenteConsultar { get; set; }
    }
}
