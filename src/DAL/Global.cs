namespace Trafego
{
    /// <summary>
    /// Process-wide values: the last database message and the company of the logged-in user
    /// (0 for staff, the company's id for a company login).
    /// </summary>
    public class Global
    {
        public static string msg { get; set; }
        public static int idEmpresa { get; set; }
    }
}
