/*
 * Keeps three average values for one id_plcusto in public.plcusto_anexo10_ats, locating the row by
 * that key rather than by its own id. criarPlanilha must run first to insert the row holding only
 * id_plcusto; atualizar then overwrites the averages, and carregar reads them back, both matching
 * on id_plcusto. Each public method calls Conectar and Desconectar on the conexao field around one
 * command and reports database errors in a message box.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using Trafego.DAL;
using Trafego.Negocio;
using System.Text;

namespace Trafego.Entidades
{
    class plCusto_Anexo10ATS
    {
        public int id { get; set; }

        /// <summary>
        /// Every statement in this class selects its row by this value, not by id.
        /// </summary>
        public int id_plcusto { get; set; }

        public double media_ats_motorista { get; set; }

        public double media_ats_trafego { get; set; }

        public double media_ats_cobrador { get; set; }

        private ConexaoPG conexao = new ConexaoPG();


        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, plCusto_Anexo10ATS obj)
        {
            cmd.Parameters.AddWithValue("@id", obj.id);
            cmd.Parameters.AddWithValue("@id_plcusto", obj.id_plcusto);
            cmd.Parameters.AddWithValue("@media_ats_motorista", obj.media_ats_motorista);
            cmd.Parameters.AddWithValue("@media_ats_trafego", obj.media_ats_trafego);
            cmd.Parameters.AddWithValue("@media_ats_cobrador", obj.media_ats_cobrador);

            return cmd;
        }

        /// <summary>
        /// Inserts only the key. The three average columns receive whatever the table gives columns
        /// left out of an insert.
        /// </summary>
        public Boolean criarPlanilha(int idPlanilha)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.plcusto_anexo10_ats (id_plcusto) values (@id_plcusto)");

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
                MessageBox.Show("ERRO SQL na inclusão: " + ex.Message
                    + Environment.NewLine + "String: " + sql.ToString(), "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                conexao.Desconectar();
                return false;
            }
        }

        public Boolean atualizar(plCusto_Anexo10ATS obj)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update public.plcusto_anexo10_ats set");
            sql.Append(" id_plcusto = @id_plcusto");
            sql.Append(", media_ats_motorista = @media_ats_motorista");
            sql.Append(", media_ats_trafego = @media_ats_trafego");
            sql.Append(", media_ats_cobrador = @media_ats_cobrador");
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
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                conexao.Desconectar();
                return false;
            }
        }

        /// <summary>
        /// If several rows share the id_plcusto, the last one read wins; if none do, the object
        /// keeps 0 in every field. Null means only that the query failed.
        /// </summary>
        public plCusto_Anexo10ATS carregar(int idPlanilha)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select id, id_plcusto");
            sql.Append(", media_ats_motorista, media_ats_trafego, media_ats_cobrador");
            sql.Append(" from public.plcusto_anexo10_ats where id_plcusto = @id_plcusto");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                cmd.Parameters.AddWithValue("@id_plcusto", idPlanilha);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                plCusto_Anexo10ATS obj = new plCusto_Anexo10ATS();

                while (dr.Read())
                {
                    // Each column is read as text and converted by Validacoes.valorInt or
                    // valorDouble, so a NULL reaches them as an empty string.
                    obj.id = Validacoes.valorInt(dr["id"].ToString());
                    obj.id_plcusto = Validacoes.valorInt(dr["id_plcusto"].ToString());
                    obj.media_ats_motorista = Validacoes.valorDouble(dr["media_ats_motorista"].ToString());
                    obj.media_ats_trafego = Validacoes.valorDouble(dr["media_ats_trafego"].ToString());
                    obj.media_ats_cobrador = Validacoes.valorDouble(dr["media_ats_cobrador"].ToString());
                }

                conexao.Desconectar();
                return obj;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                conexao.Desconectar();
                return null;
            }
        }
    }
}
