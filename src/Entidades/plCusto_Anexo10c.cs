/*
 * Stores and reads the fut and fuf values of one cost sheet in table plcusto_anexo10c, keyed by
 * id_plcusto. criarPlanilha inserts the bare row, atualizar writes both values through
 * carregarParametros, and carregar reads them into a new instance, converting each column through
 * Validacoes. Every catch also calls Desconectar, so the connection is closed on failure as well
 * as on success.
 */
using Npgsql;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Trafego.Negocio;

namespace Trafego.Entidades
{
    class plCusto_Anexo10c
    {
        DAL.ConexaoPG conexao = new DAL.ConexaoPG();

        public int id { get; set; }
        public int id_plcusto { get; set; }
        public double fut { get; set; }
        public double fuf { get; set; }

        NpgsqlCommand carregarParametros(NpgsqlCommand cmd, plCusto_Anexo10c obj)
        {
            cmd.Parameters.AddWithValue("@id",obj.id);
            cmd.Parameters.AddWithValue("@id_plcusto", obj.id_plcusto);
            cmd.Parameters.AddWithValue("@fut", obj.fut);
            cmd.Parameters.AddWithValue("@fuf", obj.fuf);
            return cmd;
        }

        /// <summary>
        /// Inserts a row holding only the sheet key. It returns true once the insert runs, or false
        /// after the error dialog.
        /// </summary>
        public bool criarPlanilha(int idPlanilha)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.plcusto_anexo10c (id_plcusto) values (@id_plcusto)");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Parameters.AddWithValue("@id_plcusto", idPlanilha);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql.ToString();
                cmd.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("ERRO SQL na inclusão: " + ex.Message + Environment.NewLine + "String: " + sql.ToString(), "Informação",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                conexao.Desconectar();
                return false;
            }
        }
        /// <summary>
        /// Sets fut and fuf on every row whose id_plcusto equals obj.id_plcusto. For example, with
        /// key 3, fut 1.5 and fuf 2.0, each row keyed 3 gets those two values. The method returns
        /// true even when no row matched, because the affected-row count is not read.
        /// </summary>
        public bool atualizar(plCusto_Anexo10c obj)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update public.plcusto_anexo10c set");
            sql.Append(" id_plcusto = @id_plcusto");
            sql.Append(", fut = @fut");
            sql.Append(", fuf = @fuf");
            sql.Append(" where id_plcusto = @id_plcusto");
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd = carregarParametros(cmd, obj);
                cmd.Connection = conexao.c;
                cmd.CommandText = sql.ToString();
                cmd.ExecuteNonQuery();

                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                conexao.Desconectar();
                return false;
            }
        }

        /// <summary>
        /// Returns a new instance built from the matching rows. With no match, all four properties
        /// stay 0; with several matches, the last row read wins; after an SQL error, it returns
        /// null.
        /// </summary>
        public plCusto_Anexo10c carregar(int idPlanilha)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select id, id_plcusto");
            sql.Append(", fut, fuf");
            sql.Append(" from public.plcusto_anexo10c where id_plcusto=@id_plcusto");
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                cmd.Parameters.AddWithValue("@id_plcusto", idPlanilha);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                plCusto_Anexo10c obj = new plCusto_Anexo10c();
                while (dr.Read())
                {
                    // Each column is first turned into its text form and then parsed by
                    // Validacoes.valorInt or valorDouble. How a database null or unparsable text
                    // ends up therefore depends on those helpers, not on an exception here.
                    obj.id = Validacoes.valorInt(dr["id"].ToString());

                    obj.id_plcusto = Validacoes.valorInt(dr["id_plcusto"].ToString());

                    obj.fut = Validacoes.valorDouble(dr["fut"].ToString());

                    obj.fuf = Validacoes.valorDouble(dr["fuf"].ToString());

                }
                conexao.Desconectar();
                return obj;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                conexao.Desconectar();
                return null;
            }
        }
    }
}
