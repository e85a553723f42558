/*
 * Links points to types through public.pontos_caracteristicas, where each row pairs an id_ponto
 * with an id_tipo. Links are added and removed one at a time. Reading joins public.pontos_tipos so
 * that each entry carries the type's nome in descricao. listar builds objects using the instance's
 * ConexaoPG, while listarTable fills a DataTable using ConexaoDT.Connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Trafego.DAL;

namespace Trafego.Entidades
{
    class PontosCaracteristicas
    {
        ConexaoPG conexao = new ConexaoPG();

        public int id { get; set; }
        public int id_ponto { get; set; }
        public int id_tipo { get; set; }
        /// <summary>
        /// Not a column of this table; listar fills it from pontos_tipos.nome.
        /// </summary>
        public string descricao { get; set; }

        /// <summary>
        /// Stores only id_ponto and id_tipo. id is not sent, and descricao is never written.
        /// </summary>
        public bool incluir(PontosCaracteristicas ponto)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.pontos_caracteristicas (id_ponto, id_tipo) values (@id_ponto, @id_tipo)");

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand();
                comando.Parameters.AddWithValue("@id_ponto", ponto.id_ponto);
                comando.Parameters.AddWithValue("@id_tipo", ponto.id_tipo);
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
        /// Removes one link by its own id, not by point or by type.
        /// </summary>
        public bool excluir(int id)
        {
            string sql = "delete from public.pontos_caracteristicas where id = " + id;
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
        /// condicao follows the join condition with no space, so it must start with one. Columns
        /// should be qualified because both tables have id, for example " where p.id_ponto = 5".
        /// </summary>
        public List<PontosCaracteristicas> listar(string condicao, string order)
        {
            List<PontosCaracteristicas> listagem = new List<PontosCaracteristicas>();

            string aux = "select p.id, p.id_ponto, p.id_tipo, t.nome";
            aux += " from public.pontos_caracteristicas p";
            aux += " left join public.pontos_tipos t on p.id_tipo = t.id" + condicao + order;

            try
            {
                conexao.Conectar();
                Npgsql.NpgsqlCommand comando = new Npgsql.NpgsqlCommand(aux, conexao.c);
                Npgsql.NpgsqlDataReader registro = comando.ExecuteReader();

                while (registro.Read())
                {
                    PontosCaracteristicas caracteristicas = new PontosCaracteristicas();

                    caracteristicas.id = Convert.ToInt32(registro["id"]);

                    try
                    {
                        // A NULL id makes Convert.ToInt32 throw, and the catch sets 0; id_ponto
                        // below is handled the same way.
                        caracteristicas.id_tipo = Convert.ToInt32(registro["id_tipo"]);
                    }
                    catch
                    {
                        caracteristicas.id_tipo = 0;
                    }

                    try
                    {
                        caracteristicas.id_ponto = Convert.ToInt32(registro["id_ponto"]);
                    }
                    catch
                    {
                        caracteristicas.id_ponto = 0;
                    }
                    // The left join keeps links whose id_tipo has no row in pontos_tipos. Their
                    // nome is NULL, so descricao becomes an empty string.
                    caracteristicas.descricao = registro["nome"].ToString();
                    listagem.Add(caracteristicas);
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
        /// Runs the same query as listar and returns it as a DataTable with columns id, id_ponto,
        /// id_tipo and nome. NpgsqlDataAdapter.Fill opens the connection itself if it is closed,
        /// and restores that state afterwards.
        /// </summary>
        public System.Data.DataTable listarTable(string condicao, string order)
        {
            string aux = "select p.id, p.id_ponto, p.id_tipo, t.nome";
            aux += " from public.pontos_caracteristicas p ";
            aux += " left join public.pontos_tipos t on p.id_tipo = t.id" + condicao + order;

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
