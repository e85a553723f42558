using System;
using Npgsql;
using Trafego.Entidades;

namespace Trafego.DAL
{
    /// <summary>
    /// One connection to the database named in BancoDados. A failed connection does not throw:
    /// status then starts with "ERRO" and Global.msg holds the message.
    /// </summary>
    public class ConexaoPG
    {
        public NpgsqlConnection c { get; set; }
        public string status { get; set; } = "DESCONECTADO";

        public void Conectar()
        {
            try
            {
                c = new NpgsqlConnection(BancoDados.stringConexao);
                c.Open();
                status = "CONECTADO";
            }
            catch (Exception ex)
            {
                status = "ERRO: " + ex.Message;
                Global.msg = ex.Message;
            }
        }

        public void Desconectar()
        {
            if (c != null && c.State != System.Data.ConnectionState.Closed)
            {
                c.Close();
            }
        }
    }
}
