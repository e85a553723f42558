/*
 * Maintains the rows of public.pontos_tipos, each with a nome and a descricao;
 * PontosCaracteristicas joins this table on id. Insert, update and delete go through the
 * instance's own ConexaoPG. carregar and listar map rows to objects, and listarTable returns the
 * same columns as a DataTable through ConexaoDT.Connection. Failures are shown in a message box
 * and turned into false or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Trafego.DAL;

namespace Trafego.Entidades
{
    class PontosTipos
    {
        /// <summary>
        /// Created per instance, so every PontosTipos built by listar also constructs its own
        /// ConexaoPG.
        /// </summary>
        ConexaoPG conexao = new ConexaoPG();

        public int id { get; set; }
        public string nome { get; set; }
        public string descricao { get; set; }

        /// <summary>
        /// Sends nome and descricao only, so the table supplies id. On a database error it calls
        /// Desconectar before showing the SQL text and returning false.
        /// </summary>
        public bool incluir(PontosTipos pontosTipos)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.pontos_tipos (");
            sql.Append("nome, descricao");
            sql.Append(") values (");
            sql.Append("@nome, @descricao");
            sql.Append(")");

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand();
                comando.Parameters.AddWithValue("@nome", pontosTipos.nome);
                comando.Parameters.AddWithValue("@descricao", pontosTipos.descricao);
                comando.Connection = conexao.c;
                comando.CommandText = sql.ToString();
                comando.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Overwrites both text fields of row pontosTipos.id; an id that matches nothing still
        /// returns true.
        /// </summary>
        public bool atualizar(PontosTipos pontosTipos)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update public.pontos_tipos set");
            sql.Append(" nome = @nome");
            sql.Append(", descricao = @descricao");
            sql.Append(" where id = @id");

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand();
                comando.Parameters.AddWithValue("@id", pontosTipos.id);
                comando.Parameters.AddWithValue("@nome", pontosTipos.nome);
                comando.Parameters.AddWithValue("@descricao", pontosTipos.descricao);
                comando.Connection = conexao.c;
                comando.CommandText = sql.ToString();
                comando.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                conexao.Desconectar();
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Deletes the type by id. This method touches no pontos_caracteristicas rows that carry
        /// the same id_tipo.
        /// </summary>
        public bool excluir(int id)
        {
            string sql = "delete from public.pontos_tipos where id = " + id;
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
        /// With no matching row, the caller gets an object with id 0 and null nome and descricao;
        /// null follows only a database error.
        /// </summary>
        public PontosTipos carregar(int id)
        {
            string aux = "select id, nome, descricao from public.pontos_tipos where id = " + id;

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand(aux, conexao.c);
                Npgsql.NpgsqlDataReader registro = comando.ExecuteReader();
                PontosTipos pontosTipos = new PontosTipos();

                while (registro.Read())
                {
                    pontosTipos.id = Convert.ToInt32(registro["id"]);
                    pontosTipos.nome = registro["nome"].ToString();
                    // NULL text columns come back as empty strings rather than null.
                    pontosTipos.descricao = registro["descricao"].ToString();
                }

                conexao.Desconectar();
                return pontosTipos;

            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("String: " + aux + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }

        public List<PontosTipos> listar(string condicao, string order)
        {
            List<PontosTipos> listagem = new List<PontosTipos>();

            // A space follows the table name, so condicao may begin with "where", for example
            // "where nome ilike 'a%'". order needs its own leading space, such as " order by
            // nome". Pass empty strings for neither.
            string aux = "select id, nome, descricao from public.pontos_tipos " + condicao + order;

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand(aux, conexao.c);
                Npgsql.NpgsqlDataReader registro = comando.ExecuteReader();

                while (registro.Read())
                {
                    PontosTipos pontosTipos = new PontosTipos();

                    pontosTipos.id = Convert.ToInt32(registro["id"]);
                    pontosTipos.nome = registro["nome"].ToString();
                    pontosTipos.descricao = registro["descricao"].ToString();

                    // Each row becomes its own PontosTipos. No rows gives an empty list, as
                    // opposed to null on a database error.
                    listagem.Add(pontosTipos);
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

        /// <summary>
        /// Returns the same columns as listar, id, nome and descricao, in a DataTable. Fill handles
        /// opening the ConexaoDT connection, and null signals a database error.
        /// </summary>
        public System.Data.DataTable listarTable(string condicao, string order)
        {
            string aux = "select id, nome, descricao from public.pontos_tipos " + condicao + order;

            try
            {
                Npgsql.NpgsqlConnection com = ConexaoDT.Connection;
                Npgsql.NpgsqlDataAdapter adapter = new Npgsql.NpgsqlDataAdapter();
                adapter.SelectCommand = new Npgsql.NpgsqlCommand(aux, com);
                System.Data.DataTable dt = new System.Data.DataTable();
                adapter.Fill(dt);

                return dt;
            }
            catch (Npgsql.NpgsqlException ex)
            {
                MessageBox.Show("DATATABLE String: " + aux + " - " + ex.Message, "Informação de Erro.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }
    }
}
