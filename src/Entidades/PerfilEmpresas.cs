/*
 * Holds one pairing of user and company, with its numbered access flags, as static properties.
 * Only one such pairing exists at a time, and each assignment overwrites it program-wide.
 */
namespace Trafego.Entidades
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal and visible only inside its
    /// own assembly.
    /// </summary>
    class PerfilEmpresas
    {
        public static int idUsuario { get; set; }
        public static string usuario { get; set; }
        public static int idEmpresa { get; set; }
        public static string nomeEmpresa { get; set; }
        public static bool acesso1 { get; set; }
        public static bool acesso2 { get; set; }
        public static bool acesso3 { get; set; }
        public static bool acesso4 { get; set; }
        public static bool acesso5 { get; set; }
        public static bool cadastroUsuarios { get; set; }
        public static bool confereMovimento { get; set; }
        public static bool confereOperacional { get; set; }
        public static bool confereFinanceiro { get; set; }
        public static bool inativo { get; set; }
        public static bool admin { get; set; }
    }
}
