/*
 * Reads and writes the row of public.plcusto_anexo8 that belongs to one cost sheet, keyed by
 * id_plcusto, which holds a vehicle class, a useful life, a residual value, eleven factor columns
 * and a final value. criarPlanilha inserts a row with only id_plcusto set. atualizar then
 * overwrites every other column of the rows with that id_plcusto, so it has nothing to change
 * until that insert has run. carregar reads the row back into a new instance. Each method opens
 * the instance's conexao, runs one command and closes it, and on NpgsqlException shows a message
 * box with the SQL text and returns false or null instead of throwing.
 */
using Npgsql;
using System;
using System.Text;
using System.Windows.Forms;
using Trafego.DAL;

namespace Trafego.Entidades
{
    class plCusto_Anexo8
    {
        /// <summary>
        /// A single ConexaoPG per instance, reused by every method through Conectar before its
        /// command and Desconectar after it.
        /// </summary>
        ConexaoPG conexao = new ConexaoPG();

        public int id { set; get; }
        public int id_plcusto { set; get; }
        public string deprec_classe_veiculo { set; get; }
        public int deprec_vida_util { set; get; }
        public double deprec_valor_residual { set; get; }

        /// <summary>
        /// The eleven factor properties run from fator0_1 to fator10_11, and each one maps to a
        /// column and a parameter of the same name in carregarParametros, atualizar and carregar,
        /// so a new factor must be added in all four places.
        /// </summary>
        public double deprec_fator0_1 { set; get; }
        public double deprec_fator1_2 { set; get; }
        public double deprec_fator2_3 { set; get; }
        public double deprec_fator3_4 { set; get; }
        public double deprec_fator4_5 { set; get; }

        public double deprec_fator5_6 { set; get; }
        public double deprec_fator6_7 { set; get; }
        public double deprec_fator7_8 { set; get; }
        public double deprec_fator8_9 { set; get; }
        public double deprec_fator9_10 { set; get; }

        public double deprec_fator10_11 { set; get; }

        public double deprec_valor { set; get; }

        private NpgsqlCommand carregarParametros(NpgsqlCommand cmd, plCusto_Anexo8 obj)
        {
            cmd.Parameters.AddWithValue("@id", obj.id);
            cmd.Parameters.AddWithValue("@id_plcusto", obj.id_plcusto);
            cmd.Parameters.AddWithValue("@deprec_classe_veiculo", obj.deprec_classe_veiculo);
            cmd.Parameters.AddWithValue("@deprec_vida_util", obj.deprec_vida_util);
            cmd.Parameters.AddWithValue("@deprec_valor_residual", obj.deprec_valor_residual);
            cmd.Parameters.AddWithValue("@deprec_fator0_1", obj.deprec_fator0_1);
            cmd.Parameters.AddWithValue("@deprec_fator1_2", obj.deprec_fator1_2);
            cmd.Parameters.AddWithValue("@deprec_fator2_3", obj.deprec_fator2_3);
            cmd.Parameters.AddWithValue("@deprec_fator3_4", obj.deprec_fator3_4);
            cmd.Parameters.AddWithValue("@deprec_fator4_5", obj.deprec_fator4_5);
            cmd.Parameters.AddWithValue("@deprec_fator5_6", obj.deprec_fator5_6);
            cmd.Parameters.AddWithValue("@deprec_fator6_7", obj.deprec_fator6_7);
            cmd.Parameters.AddWithValue("@deprec_fator7_8", obj.deprec_fator7_8);
            cmd.Parameters.AddWithValue("@deprec_fator8_9", obj.deprec_fator8_9);
            cmd.Parameters.AddWithValue("@deprec_fator9_10", obj.deprec_fator9_10);
            cmd.Parameters.AddWithValue("@deprec_fator10_11", obj.deprec_fator10_11);
            cmd.Parameters.AddWithValue("@deprec_valor", obj.deprec_valor);

            return cmd;
        }

        /// <summary>
        /// Inserts a row with only id_plcusto filled, so every other column takes the table's
        /// default. The integer is concatenated straight into the text. For example, idPlanilha 7
        /// gives "... (id_plcusto) values (7)". Returns true once the insert executes.
        /// </summary>
        public Boolean criarPlanilha(int idPlanilha)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into public.plcusto_anexo8 (id_plcusto) values (" + idPlanilha + ")");

            try
            {
                conexao.Conectar();
                NpgsqlCommand nc = new NpgsqlCommand();
                nc.Connection = conexao.c;
                nc.CommandText = sql.ToString();
                nc.ExecuteNonQuery();
                conexao.Desconectar();
                return true;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show("ERRO SQL na inclusão: " + ex.Message + Environment.NewLine + "String: " + sql.ToString(), "Informação",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Sets every column of the rows whose id_plcusto equals obj.id_plcusto. Because the same
        /// parameter is used in both the set list and the filter, id_plcusto itself never changes.
        /// The affected-row count from ExecuteNonQuery is ignored, so a sheet with no row still
        /// returns true without writing anything.
        /// </summary>
        public Boolean atualizar(plCusto_Anexo8 obj)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update public.plcusto_anexo8 set");
            sql.Append(" id_plcusto = @id_plcusto");
            sql.Append(", deprec_classe_veiculo = @deprec_classe_veiculo");
            sql.Append(", deprec_vida_util = @deprec_vida_util");
            sql.Append(", deprec_valor_residual = @deprec_valor_residual");
            sql.Append(", deprec_fator0_1 = @deprec_fator0_1");
            sql.Append(", deprec_fator1_2 = @deprec_fator1_2");
            sql.Append(", deprec_fator2_3 = @deprec_fator2_3");
            sql.Append(", deprec_fator3_4 = @deprec_fator3_4");
            sql.Append(", deprec_fator4_5 = @deprec_fator4_5");
            sql.Append(", deprec_fator5_6 = @deprec_fator5_6");
            sql.Append(", deprec_fator6_7 = @deprec_fator6_7");
            sql.Append(", deprec_fator7_8 = @deprec_fator7_8");
            sql.Append(", deprec_fator8_9 = @deprec_fator8_9");
            sql.Append(", deprec_fator9_10 = @deprec_fator9_10");
            sql.Append(", deprec_fator10_11 = @deprec_fator10_11");
            sql.Append(", deprec_valor = @deprec_valor");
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
                MessageBox.Show(("String: " + sql.ToString() + " - ") + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns a new instance for the sheet. If no row matches, the loop never runs and the
        /// object keeps its defaults: 0 for numbers and null for deprec_classe_veiculo. If several
        /// rows match, each pass overwrites the same object, so the last row read wins. Returns
        /// null only after an NpgsqlException.
        /// </summary>
        public plCusto_Anexo8 carregar(int idPlanilha)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select id, id_plcusto");
            sql.Append(", deprec_classe_veiculo, deprec_vida_util, deprec_valor_residual, deprec_valor");
            sql.Append(", deprec_fator0_1, deprec_fator1_2, deprec_fator2_3, deprec_fator3_4, deprec_fator4_5");
            sql.Append(", deprec_fator5_6, deprec_fator6_7, deprec_fator7_8, deprec_fator8_9, deprec_fator9_10, deprec_fator10_11");
            sql.Append(" from public.plcusto_anexo8 where id_plcusto=" + idPlanilha);

            try
            {
                conexao.Conectar();
                NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), conexao.c);
                NpgsqlDataReader dr = cmd.ExecuteReader();

                plCusto_Anexo8 objeto = new plCusto_Anexo8();

                while (dr.Read())
                {
                    // Each numeric read is wrapped so that a NULL column, which arrives as DBNull
                    // and makes Convert throw, or a value that cannot be converted, becomes 0
                    // instead of aborting the load.
                    try { objeto.id = Convert.ToInt32(dr["id"]); } catch { objeto.id = 0; }
                    try { objeto.id_plcusto = Convert.ToInt32(dr["id_plcusto"]); } catch { objeto.id_plcusto = 0; }

                    // Not wrapped, because DBNull.ToString() does not throw: a NULL class column
                    // yields an empty string here rather than null.
                    objeto.deprec_classe_veiculo = dr["deprec_classe_veiculo"].ToString();
                    try { objeto.deprec_vida_util = Convert.ToInt32(dr["deprec_vida_util"]); } catch { objeto.deprec_vida_util = 0; }
                    try { objeto.deprec_valor_residual = Convert.ToDouble(dr["deprec_valor_residual"]); } catch { objeto.deprec_valor_residual = 0; }

                    try { objeto.deprec_fator0_1 = Convert.ToDouble(dr["deprec_fator0_1"]); } catch { objeto.deprec_fator0_1 = 0; }
                    try { objeto.deprec_fator1_2 = Convert.ToDouble(dr["deprec_fator1_2"]); } catch { objeto.deprec_fator1_2 = 0; }
                    try { objeto.deprec_fator2_3 = Convert.ToDouble(dr["deprec_fator2_3"]); } catch { objeto.deprec_fator2_3 = 0; }
                    try { objeto.deprec_fator3_4 = Convert.ToDouble(dr["deprec_fator3_4"]); } catch { objeto.deprec_fator3_4 = 0; }
                    try { objeto.deprec_fator4_5 = Convert.ToDouble(dr["deprec_fator4_5"]); } catch { objeto.deprec_fator4_5 = 0; }

                    try { objeto.deprec_fator5_6 = Convert.ToDouble(dr["deprec_fator5_6"]); } catch { objeto.deprec_fator5_6 = 0; }
                    try { objeto.deprec_fator6_7 = Convert.ToDouble(dr["deprec_fator6_7"]); } catch { objeto.deprec_fator6_7 = 0; }
                    try { objeto.deprec_fator7_8 = Convert.ToDouble(dr["deprec_fator7_8"]); } catch { objeto.deprec_fator7_8 = 0; }
                    try { objeto.deprec_fator8_9 = Convert.ToDouble(dr["deprec_fator8_9"]); } catch { objeto.deprec_fator8_9 = 0; }
                    try { objeto.deprec_fator9_10 = Convert.ToDouble(dr["deprec_fator9_10"]); } catch { objeto.deprec_fator9_10 = 0; }

                    try { objeto.deprec_fator10_11 = Convert.ToDouble(dr["deprec_fator10_11"]); } catch { objeto.deprec_fator10_11 = 0; }

                    // deprec_valor is selected in the second group of columns but read last; the
                    // reader looks columns up by name, so the order in the select list does not
                    // matter.
                    try { objeto.deprec_valor = Convert.ToDouble(dr["deprec_valor"]); } catch { objeto.deprec_valor = 0; }
                }
                conexao.Desconectar();
                return objeto;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(("String: " + sql.ToString() + " - ") + ex.Message, "Informação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
