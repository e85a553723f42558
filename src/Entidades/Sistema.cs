/*
 * Reads the database server's current date and time, and the current database's collation. Each
 * method does its own Desconectar, Conectar, query and Desconectar on the instance's ConexaoPG.
 * carregar returns a new Sistema instead of filling the one it is called on. On a database error
 * it falls back to the local machine's date with an empty hora.
 */
using Npgsql;
using Trafego.DAL;

using System;
using System.Windows.Forms;

namespace Trafego.Entidades
{
    public class Sistema
    {
        ConexaoPG conexao = new ConexaoPG();
        public DateTime data { get; set; }
        public string hora { get; set; }

        public Sistema carregar()
        {
            DateTime dt = DateTime.Parse(DateTime.Now.ToShortDateString());

            string SQL = "select current_date as data, current_time as hora";

            Sistema sistema = new Sistema();
            try
            {
                conexao.Desconectar();
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(SQL, conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Passing DateTime.Now through ToShortDateString and then Parse keeps only the
                    // date part, set to midnight.
                    try { sistema.data = Convert.ToDateTime(dr["data"]); } catch { sistema.data = DateTime.Parse(DateTime.Now.ToShortDateString()); }
                    sistema.hora = dr["hora"].ToString();
                    // Keeps the five characters starting at index 11 of the value's text form, so
                    // that text must be at least 16 characters long. ArgumentOutOfRangeException
                    // is not an NpgsqlException, so the handler below does not catch it.
                    sistema.hora = sistema.hora.Substring(11, 5);
                }
                conexao.Desconectar();
            }
            catch (NpgsqlException ex)
            {
                sistema.data = DateTime.Parse(DateTime.Now.ToShortDateString());
                sistema.hora = "";
                conexao.Desconectar();
                Global.msg = ex.Message;
                MessageBox.Show("ERRO! (" + SQL + ") - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return sistema;
        }

        /// <summary>
        /// Returns datcollate for the current database. The result is "" when the query fails or
        /// returns no row.
        /// </summary>
        public string collation()
        {
            string collation = "";
            string SQL = "SELECT datcollate FROM pg_database WHERE datname = Current_database(); ";

            try
            {
                conexao.Desconectar();
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(SQL, conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    collation = dr["datcollate"].ToString();
                }

                conexao.Desconectar();
            }
            catch (NpgsqlException ex)
            {
                conexao.Desconectar();
                MessageBox.Show("ERRO! (" + SQL + ") - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return collation;
        }
    }
}
