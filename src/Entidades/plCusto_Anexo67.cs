/*
 * Handles the plcusto_anexo67 rows of one cost sheet, keyed by id_plcusto: six consumo_pecas
 * values plus a minimum and maximum custo_ambiental. criarPlanilha inserts a row with just the
 * key, atualizar overwrites all columns from an object via carregarParametros, and carregar reads
 * them back into a fresh instance. Each method opens conexao, runs one command and closes it. An
 * NpgsqlException is shown in a message box and returned as false or null, while other exception
 * types reach the caller.
 */
using Npgsql;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Trafego.Entidades
{
    class plCusto_Anexo67
    {

        /// <summary>
        /// The connection belongs to this instance, and each method below opens and closes it
        /// around its one command.
        /// </summary>
        DAL.ConexaoPG conexao = new DAL.ConexaoPG();

        public int id { get; set; }
        public int id_plcusto { get; set; }
        public double consumo_pecas_02 { get; set; }
        public double consumo_pecas_34 { get; set; }
        public double consumo_pecas_56 { get; set; }
        public double consumo_pecas_78 { get; set; }
        public double consumo_pecas_910 { get; set; }
        public double consumo_pecas_10 { get; set; }
        public double custo_ambiental_minimo { get; set; }
        public double custo_ambiental_maximo { get; set; }

        NpgsqlCommand carregarParametros(NpgsqlCommand cmd, plCusto_Anexo67 obj)
        {
            cmd.Parameters.AddWithValue("@id", obj.id);
            cmd.Parameters.AddWithValue("@id_plcusto", obj.id_plcusto);
            cmd.Parameters.AddWithValue("@consumo_pecas_02", obj.consumo_pecas_02);
            cmd.Parameters.AddWithValue("@consumo_pecas_34", obj.consumo_pecas_34);
            cmd.Parameters.AddWithValue("@consumo_pecas_56", obj.consumo_pecas_56);
            cmd.Parameters.AddWithValue("@consumo_pecas_78", obj.consumo_pecas_78);
            cmd.Parameters.AddWithValue("@consumo_pecas_910", obj.consumo_pecas_910);
            cmd.Parameters.AddWithValue("@consumo_pecas_10", obj.consumo_pecas_10);
            cmd.Parameters.AddWithValue("@custo_ambiental_minimo", obj.custo_ambiental_minimo);
            cmd.Parameters.AddWithValue("@custo_ambiental_maximo", obj.custo_ambiental_maximo);
            return cmd;
        }

        /// <summary>
        /// Adds the row for cost sheet idPlanilha with only id_plcusto set, so atualizar has
        /// something to match afterwards. Returns true after the insert, or false after the error
        /// dialog.
        /// </summary>
        public bool criarPlanilha(int idPlanilha)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.plcusto_anexo67 (id_plcusto) values (@id_plcusto)");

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
                // The dialog includes the statement text next to the server message, so the
                // failing insert is visible to the user.
                MessageBox.Show("ERRO SQL na inclusão: " + ex.Message + Environment.NewLine + "String: " + sql.ToString(), "Informação",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Rewrites all columns of every row keyed by obj.id_plcusto. For example, with key 7,
        /// consumo_pecas_02 = 0.8 and custo_ambiental_maximo = 150, each row keyed 7 receives those
        /// values and id_plcusto is rewritten as 7. The affected-row count is not checked, so the
        /// method returns true even when no row matched.
        /// </summary>
        public bool atualizar(plCusto_Anexo67 obj)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update public.plcusto_anexo67 set");
            sql.Append(" id_plcusto = @id_plcusto");
            sql.Append(", consumo_pecas_02 = @consumo_pecas_02");
            sql.Append(", consumo_pecas_34 = @consumo_pecas_34");
            sql.Append(", consumo_pecas_56 = @consumo_pecas_56");
            sql.Append(", consumo_pecas_78 = @consumo_pecas_78");
            sql.Append(", consumo_pecas_910 = @consumo_pecas_910");
            sql.Append(", consumo_pecas_10 = @consumo_pecas_10");
            sql.Append(", custo_ambiental_minimo = @custo_ambiental_minimo");
            sql.Append(", custo_ambiental_maximo = @custo_ambiental_maximo");
            sql.Append(" where id_plcusto = @id_plcusto");
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                // The helper adds the parameters to the command it receives and hands that same
                // command back.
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
                return false;
            }
        }

        /// <summary>
        /// Returns a new object loaded from the rows matching idPlanilha, or null when an
        /// NpgsqlException occurs. With no matching row, all ten properties stay at 0 rather than
        /// the result being null.
        /// </summary>
        public plCusto_Anexo67 carregar(int idPlanilha)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select id, id_plcusto");
            sql.Append(", consumo_pecas_02, consumo_pecas_34, consumo_pecas_56, consumo_pecas_78");
            sql.Append(", consumo_pecas_910, consumo_pecas_10, custo_ambiental_minimo, custo_ambiental_maximo");
            sql.Append(" from public.plcusto_anexo67 where id_plcusto=@id_plcusto");
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                cmd.Parameters.AddWithValue("@id_plcusto", idPlanilha);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                plCusto_Anexo67 obj = new plCusto_Anexo67();
                // Every row read overwrites the same object, so with duplicate keys the last row
                // read decides the result.
                while (dr.Read())
                {
                    // Each column is converted in its own try so that one bad value does not stop
                    // the rest. Convert throws on DBNull.Value, so a null consumo_pecas_34 becomes
                    // 0 while a stored 2.5 loads as 2.5.
                    try { obj.id = Convert.ToInt32(dr["id"]); }
                    catch { obj.id = 0; }
                    try { obj.id_plcusto = Convert.ToInt32(dr["id_plcusto"]); }
                    catch { obj.id_plcusto = 0; }
                    try { obj.consumo_pecas_02 = Convert.ToDouble(dr["consumo_pecas_02"]); }
                    catch { obj.consumo_pecas_02 = 0; }
                    try { obj.consumo_pecas_34 = Convert.ToDouble(dr["consumo_pecas_34"]); }
                    catch { obj.consumo_pecas_34 = 0; }
                    try { obj.consumo_pecas_56 = Convert.ToDouble(dr["consumo_pecas_56"]); }
                    catch { obj.consumo_pecas_56 = 0; }
                    try { obj.consumo_pecas_78 = Convert.ToDouble(dr["consumo_pecas_78"]); }
                    catch { obj.consumo_pecas_78 = 0; }
                    try { obj.consumo_pecas_910 = Convert.ToDouble(dr["consumo_pecas_910"]); }
                    catch { obj.consumo_pecas_910 = 0; }
                    try { obj.consumo_pecas_10 = Convert.ToDouble(dr["consumo_pecas_10"]); }
                    catch { obj.consumo_pecas_10 = 0; }
                    try { obj.custo_ambiental_minimo = Convert.ToDouble(dr["custo_ambiental_minimo"]); }
                    catch { obj.custo_ambiental_minimo = 0; }
                    try { obj.custo_ambiental_maximo = Convert.ToDouble(dr["custo_ambiental_maximo"]); }
                    catch { obj.custo_ambiental_maximo = 0; }

                }
                conexao.Desconectar();
                return obj;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("String: " + sql.ToString() + " - " + ex.Message, "Informação",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
