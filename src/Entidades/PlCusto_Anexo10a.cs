/*
 * Holds the fut and fuf values for one id_plcusto in public.plcusto_anexo10a. criarPlanilha
 * inserts the row with just that key; atualizar then writes both values and carregar reads them,
 * each finding the row by id_plcusto instead of id. On success every public method wraps one
 * command between Conectar and Desconectar on the conexao field, and database errors are shown in
 * a message box.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using Trafego.DAL;
using Trafego.Negocio;
using System.Text;

namespace Trafego.Entidades
{
    class plCusto_Anexo10a
    {
        public int id { get; set; }

        public int id_plcusto { get; set; }

        public double fut { get; set; }

        public double fuf { get; set; }

        private ConexaoPG conexao = new ConexaoPG();


        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, plCusto_Anexo10a obj)
        {
            cmd.Parameters.AddWithValue("@id", obj.id);
            cmd.Parameters.AddWithValue("@id_plcusto", obj.id_plcusto);
            cmd.Parameters.AddWithValue("@fut", obj.fut);
            cmd.Parameters.AddWithValue("@fuf", obj.fuf);

            return cmd;
        }

        /// <summary>
        /// Only the key is written, and fut and fuf take the table's value for unlisted columns.
        /// Call this before atualizar, which changes existing rows only.
        /// </summary>
        public Boolean criarPlanilha(int idPlanilha)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.plcusto_anexo10a (id_plcusto) values (@id_plcusto)");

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
                return false;
            }
        }

        /// <summary>
        /// The row is found by id_plcusto, not obj.id. With no such row nothing changes, and the
        /// method still returns true.
        /// </summary>
        public Boolean atualizar(plCusto_Anexo10a obj)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update public.plcusto_anexo10a set");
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
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// With no matching row, the returned object has id, id_plcusto, fut and fuf all 0. With
        /// more than one, the last row read is kept. Null means the query itself failed.
        /// </summary>
        public plCusto_Anexo10a carregar(int idPlanilha)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select id, id_plcusto");
            sql.Append(", fut, fuf");
            sql.Append(" from public.plcusto_anexo10a where id_plcusto = @id_plcusto");

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                cmd.Parameters.AddWithValue("@id_plcusto", idPlanilha);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                plCusto_Anexo10a obj = new plCusto_Anexo10a();

                while (dr.Read())
                {
                    // Values pass through their text form into Validacoes.valorInt and
                    // valorDouble, so a NULL column arrives there as an empty string.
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
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
