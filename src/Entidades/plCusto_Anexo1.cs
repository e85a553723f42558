/*
 * Reads and writes the plcusto_anexo1 rows that belong to one cost sheet, keyed by id_plcusto.
 * criarPlanilha inserts a row holding only that key, atualizar then overwrites every column from
 * an object's properties through carregarParametros, and carregar reads the values back into a new
 * instance. Each method opens the instance's conexao, runs one command and closes it after
 * success. An NpgsqlException is shown in a message box and turned into false or null instead of
 * being thrown.
 */
using Npgsql;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Trafego.Entidades
{
    class plCusto_Anexo1
    {

        /// <summary>
        /// Each instance creates its own ConexaoPG, and every method below opens and closes it
        /// around a single command.
        /// </summary>
        DAL.ConexaoPG conexao = new DAL.ConexaoPG();

        public int id { get; set; }
        public int id_plcusto { get; set; }
        public int qtdade2 { get; set; }
        public int qtdade7 { get; set; }
        public int qtdade8 { get; set; }
        public double kms_dia2 { get; set; }
        public double kms_dia7 { get; set; }
        public double kms_dia8 { get; set; }
        public double kms_total2 { get; set; }
        public double kms_total7 { get; set; }
        public double kms_total8 { get; set; }
        public double kms_programada_total { get; set; }
        public double kms_programada_media { get; set; }
        public double kms_ociosa_mensal { get; set; }
        public double kms_consolidada { get; set; }

        NpgsqlCommand carregarParametros(NpgsqlCommand cmd, plCusto_Anexo1 obj)
        {
            cmd.Parameters.AddWithValue("@id", obj.id);
            cmd.Parameters.AddWithValue("@id_plcusto", obj.id_plcusto);
            cmd.Parameters.AddWithValue("@qtdade2", obj.qtdade2);
            cmd.Parameters.AddWithValue("@qtdade7", obj.qtdade7);
            cmd.Parameters.AddWithValue("@qtdade8", obj.qtdade8);
            cmd.Parameters.AddWithValue("@kms_dia2", obj.kms_dia2);
            cmd.Parameters.AddWithValue("@kms_dia7", obj.kms_dia7);
            cmd.Parameters.AddWithValue("@kms_dia8", obj.kms_dia8);
            cmd.Parameters.AddWithValue("@kms_total2", obj.kms_total2);
            cmd.Parameters.AddWithValue("@kms_total7", obj.kms_total7);
            cmd.Parameters.AddWithValue("@kms_total8", obj.kms_total8);
            cmd.Parameters.AddWithValue("@kms_programada_total", obj.kms_programada_total);
            cmd.Parameters.AddWithValue("@kms_programada_media", obj.kms_programada_media);
            cmd.Parameters.AddWithValue("@kms_ociosa_mensal", obj.kms_ociosa_mensal);
            cmd.Parameters.AddWithValue("@kms_consolidada", obj.kms_consolidada);
            return cmd;
        }

        /// <summary>
        /// Creates the row for cost sheet idPlanilha with only id_plcusto filled, leaving every
        /// other column to the table itself. Returns true once the insert has run, or false after
        /// showing the SQL error.
        /// </summary>
        public bool criarPlanilha(int idPlanilha)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.plcusto_anexo1 (id_plcusto) values (@id_plcusto)");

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
                // Shows both the server message and the statement text, so the failing SQL can be
                // read from the dialog.
                MessageBox.Show("ERRO SQL na inclusão: " + ex.Message + Environment.NewLine + "String: " + sql.ToString(), "Informação",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Overwrites all columns of every row whose id_plcusto equals obj.id_plcusto, and writes
        /// id_plcusto back with the same value it matched on. For example, with obj.id_plcusto = 5
        /// and qtdade2 = 12, each row keyed 5 ends with qtdade2 12. The affected-row count is
        /// discarded, so the method returns true even when no row matched, as happens before
        /// criarPlanilha has run.
        /// </summary>
        public bool atualizar(plCusto_Anexo1 obj)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update public.plcusto_anexo1 set");
            sql.Append(" id_plcusto = @id_plcusto");
            sql.Append(", qtdade2 = @qtdade2");
            sql.Append(", qtdade7 = @qtdade7");
            sql.Append(", qtdade8 = @qtdade8");
            sql.Append(", kms_dia2 = @kms_dia2");
            sql.Append(", kms_dia7 = @kms_dia7");
            sql.Append(", kms_dia8 = @kms_dia8");
            sql.Append(", kms_total2 = @kms_total2");
            sql.Append(", kms_total7 = @kms_total7");
            sql.Append(", kms_total8 = @kms_total8");
            sql.Append(", kms_programada_total = @kms_programada_total");
            sql.Append(", kms_programada_media = @kms_programada_media");
            sql.Append(", kms_ociosa_mensal = @kms_ociosa_mensal");
            sql.Append(", kms_consolidada = @kms_consolidada");
            
            sql.Append(" where id_plcusto = @id_plcusto");
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand();
                // carregarParametros returns the same command it was given, so this assignment
                // keeps one instance, now holding every parameter.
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
        /// Returns a new object filled from the rows matching idPlanilha, or null after an SQL
        /// error. When no row matches, every property stays 0, so an empty result looks the same as
        /// a stored row of zeros.
        /// </summary>
        public plCusto_Anexo1 carregar(int idPlanilha)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select id, id_plcusto");
            sql.Append(", qtdade2, qtdade7, qtdade8, kms_dia2, kms_dia7, kms_dia8, kms_total2, kms_total7, kms_total8");
            sql.Append(", kms_programada_total, kms_programada_media, kms_ociosa_mensal, kms_consolidada");
           
            sql.Append(" from public.plcusto_anexo1 where id_plcusto=@id_plcusto");
            // Only NpgsqlException is caught here, so any other exception type propagates to the
            // caller.
            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                cmd.Parameters.AddWithValue("@id_plcusto", idPlanilha);
                NpgsqlDataReader dr = cmd.ExecuteReader();
                plCusto_Anexo1 obj = new plCusto_Anexo1();
                // Each row read overwrites the same object, so if several rows share the key, the
                // last one read wins.
                while (dr.Read())
                {
                    // Convert throws on DBNull.Value, so a database null falls into the catch and
                    // becomes 0. A stored 12 in qtdade2 gives 12, and a null gives 0. Only the
                    // failing column falls back, and the rest of the row still loads.
                    try { obj.id = Convert.ToInt32(dr["id"]); }
                    catch { obj.id = 0; }
                    try { obj.id_plcusto = Convert.ToInt32(dr["id_plcusto"]); }
                    catch { obj.id_plcusto = 0; }
                    try { obj.qtdade2 = Convert.ToInt32(dr["qtdade2"]); }
                    catch { obj.qtdade2 = 0; }
                    try { obj.qtdade7 = Convert.ToInt32(dr["qtdade7"]); }
                    catch { obj.qtdade7 = 0; }
                    try { obj.qtdade8 = Convert.ToInt32(dr["qtdade8"]); }
                    catch { obj.qtdade8 = 0; }
                    try { obj.kms_dia2 = Convert.ToDouble(dr["kms_dia2"]); }
                    catch { obj.kms_dia2 = 0; }
                    try { obj.kms_dia7 = Convert.ToDouble(dr["kms_dia7"]); }
                    catch { obj.kms_dia7 = 0; }
                    try { obj.kms_dia8 = Convert.ToDouble(dr["kms_dia8"]); }
                    catch { obj.kms_dia8 = 0; }
                    try { obj.kms_total2 = Convert.ToDouble(dr["kms_total2"]); }
                    catch { obj.kms_total2 = 0; }
                    try { obj.kms_total7 = Convert.ToDouble(dr["kms_total7"]); }
                    catch { obj.kms_total7 = 0; }
                    try { obj.kms_total8 = Convert.ToDouble(dr["kms_total8"]); }
                    catch { obj.kms_total8 = 0; }
                    try { obj.kms_programada_total = Convert.ToDouble(dr["kms_programada_total"]); }
                    catch { obj.kms_programada_total = 0; }
                    try { obj.kms_programada_media = Convert.ToDouble(dr["kms_programada_media"]); }
                    catch { obj.kms_programada_media = 0; }
                    try { obj.kms_ociosa_mensal = Convert.ToDouble(dr["kms_ociosa_mensal"]); }
                    catch { obj.kms_ociosa_mensal = 0; }
                    try { obj.kms_consolidada = Convert.ToDouble(dr["kms_consolidada"]); }
                    catch { obj.kms_consolidada = 0; }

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
