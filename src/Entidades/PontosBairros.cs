/*
 * Reads and writes the bairro values in public.pontos_bairros with the same pattern as Pontos:
 * each call connects through the instance's own ConexaoPG, runs one Npgsql command and
 * disconnects. Writes return true or false. Reads return an object, a list, or null after a
 * database error, which is shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Trafego.DAL;

namespace Trafego.Entidades
{
    class PontosBairros
    {
        ConexaoPG conexao = new ConexaoPG();

        public int id { get; set; }
        public string bairro { get; set; }

        /// <summary>
        /// Sends only bairro; id is not in the column list, so the table has to provide it.
        /// </summary>
        public bool incluir(PontosBairros bairros)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.pontos_bairros (");
            sql.Append("bairro");
            sql.Append(") values (");
            sql.Append("@bairro");
            sql.Append(")");

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand();
                comando.Parameters.AddWithValue("@bairro", bairros.bairro);
                comando.Connection = conexao.c;
                comando.CommandText = sql.ToString();
                comando.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Renames row bairros.id through bound parameters; an id that matches no row still returns
        /// true.
        /// </summary>
        public bool atualizar(PontosBairros bairros)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update public.pontos_bairros set");
            sql.Append(" bairro = @bairro");
            sql.Append(" where id = @id");

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand();
                comando.Parameters.AddWithValue("@bairro", bairros.bairro);
                comando.Parameters.AddWithValue("@id", bairros.id);
                comando.Connection = conexao.c;
                comando.CommandText = sql.ToString();
                comando.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Deletes row id by building the number into the SQL text; the error message leaves out
        /// that text.
        /// </summary>
        public bool excluir(int id)
        {
            string sql = "delete from public.pontos_bairros where id = " + id;
            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand();
                comando.Connection = conexao.c;
                comando.CommandText = sql;
                comando.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("ERRO!" + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

        }

        /// <summary>
        /// With no matching row, the caller gets an object with id 0 and null bairro, not null;
        /// null follows only a database error.
        /// </summary>
        public PontosBairros carregar(int id)
        {
            string aux = "select id, bairro from public.pontos_bairros where id = " + id;

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand(aux, conexao.c);
                Npgsql.NpgsqlDataReader registro = comando.ExecuteReader();
                PontosBairros bairros = new PontosBairros();

                while (registro.Read())
                {
                    bairros.id = Convert.ToInt32(registro["id"]);
                    bairros.bairro = registro["bairro"].ToString();
                }

                conexao.Desconectar();
                return bairros;

            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("String: " + aux + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }

        public List<PontosBairros> listar(string condicao, string order)
        {
            List<PontosBairros> listagem = new List<PontosBairros>();

            // A space follows the table name, so condicao may start directly with "where", for
            // example "where bairro like 'C%'". order is appended right after condicao and needs
            // its own leading space, such as " order by bairro".
            string aux = "select id, bairro from public.pontos_bairros " + condicao + order;

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand(aux, conexao.c);
                Npgsql.NpgsqlDataReader registro = comando.ExecuteReader();

                while (registro.Read())
                {
                    PontosBairros bairros = new PontosBairros();

                    bairros.id = Convert.ToInt32(registro["id"]);
                    // A NULL bairro becomes an empty string here.
                    bairros.bairro = registro["bairro"].ToString();

                    listagem.Add(bairros);
                }

                conexao.Desconectar();
                return listagem;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("String: " + aux + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }
    }
}
