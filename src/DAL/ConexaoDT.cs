using Npgsql;
using Trafego.Entidades;

namespace Trafego.DAL
{
    /// <summary>
    /// Connection handed to data adapters, which open and close it themselves.
    /// </summary>
    public class ConexaoDT
    {
        public static NpgsqlConnection Connection
        {
            get { return new NpgsqlConnection(BancoDados.stringConexao); }
        }
    }
}
